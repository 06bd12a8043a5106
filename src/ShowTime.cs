/*
 * Counts seconds since start and draws "Time" followed by the count in the top-left corner.
 */
using UnityEngine;
using System.Collections;

public class ShowTime : MonoBehaviour {
	public int Second = -1;
	
	public GUIStyle TextStyle;

	IEnumerator Start () {


		while(true)
		{
			
			// Second starts at -1, so the first increment shows 0.
			Second++;
			yield return new WaitForSeconds( 1 );
		}
		
	}
	



	void OnGUI () {
		
		GUI.depth = -1000;
		
		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);
		
		GUI.Label(new Rect(0,0,800,480), "Time" + Second,TextStyle);
		
	}	
	
	
}
