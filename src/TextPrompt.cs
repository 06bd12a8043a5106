/*
 * Shows Text after WaitToShow seconds, fades it in and out in 0.01 steps around a TimeToShow hold,
 * then destroys its object.
 */
using UnityEngine;
using System.Collections;

public class TextPrompt : MonoBehaviour {

	public float WaitToShow = 2;
	public float TimeToShow = 3;
	public float xx = 48;
	public float yy = 384;
	public string Text;
	
	public GUIStyle TextStyle;
	private float guiAlpha;
	private bool once;

	IEnumerator Start () {

		guiAlpha = 0;


		yield return new WaitForSeconds(WaitToShow);

		while (once == false) {
		
		if(guiAlpha < 1) guiAlpha += 0.01f;
			else { 
				guiAlpha = 1;
				once = true;
			}
			
			yield return new WaitForSeconds(0.01f);
		}
	
		yield return new WaitForSeconds(TimeToShow);
	
		while (once) {
			
		if(guiAlpha > 0) guiAlpha -= 0.01f;
			else { guiAlpha = 0;
				once = false;
				Destroy(gameObject);
			}
			
			yield return new WaitForSeconds(0.01f);
			
		}
	}
	
	
	
	void OnGUI () {
				
		GUI.depth = -1100;
		
		Color color = GUI.color;
		color.a = guiAlpha;
		GUI.color = color;
		
		// Scales from an 800 x 480 layout, so on a 1600 x 960 screen xx 48 lands at 96 pixels.
		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);
		
		// The click result is ignored, so the button only displays text.
		GUI.Button(new Rect(xx,yy,0,0), Text,TextStyle);


	}


}
