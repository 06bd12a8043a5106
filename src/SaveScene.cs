/*
 * Records the current scene as the saved level, then shows a fixed label that fades in, stays and
 * fades out before the object destroys itself. Awake stores the scene name, and Start's coroutine
 * drives guiAlpha, which OnGUI reads each frame to draw the label.
 */
using UnityEngine;
using System.Collections;

public class SaveScene : MonoBehaviour {
	public float WaitToShow = 2;
	public float TimeToShow = 3;
	public float xx = 48;
	public float yy = 384;
	
	public GUIStyle TextStyle;
	private float guiAlpha;
	private bool once;

	void Awake() {

		PlayerPrefs.SetString ("GameLevel", Application.loadedLevelName);

		// PlayerPrefs.Save writes the key to disk at once rather than waiting for a normal quit.
		PlayerPrefs.Save ();

	}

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
		
		// Runs until the fade-out sets once back to false.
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
		
		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);
		
		GUI.Button(new Rect(xx,yy,0,0), "保存",TextStyle);
			


	}


}
