/*
 * Shows the AutoText entries one after another, starting on a click; each fades in, pauses and
 * fades out. OnMouseDown puts the next entry into currentWord and starts text(). text() fades
 * textAlpha and then calls OnMouseDown again for the following entry. OnGUI draws currentWord at
 * textAlpha.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PersianFix;

[System.Serializable]
public class texttClass{
public string Text;
public string TextEng;
}

[System.Serializable]
public class TextFadeMonolog : MonoBehaviour {
	
	private int h;
	private string currentWord = string.Empty;
	private int j = -1;
	public float xx;
	public float yy;
	public float PauseForSeconds;
	private float textAlpha;
	public float FadeSpeed = 0.1f;
	private bool once = true;
	private int numbers;
	
	public GUIStyle TextStyle;
	public GUIStyle TextStyleEng;
	public List<texttClass> AutoText = new List<texttClass>();
	/// <summary>
	/// Only acts while currentWord is empty, so a click during a shown line does nothing; j is
	/// pre-incremented from -1, so the first entry is index 0.
	/// </summary>
	void OnMouseDown () {
		
		for (int i = 0; i < AutoText.Count; i++) {

		if (currentWord == string.Empty) { 
			j++;
		
			if (PlayerPrefs.HasKey("lang")) {
			
				if ( PlayerPrefs.GetString("lang") == "eng") 
					currentWord = AutoText[j].TextEng ;
				
				else currentWord = AutoText[j].Text ;
			
			}
				StartCoroutine(text () );
			}  
		
		}
	
	}
	
	

	
	
	
	void OnGUI () {
		
	

	
	// While ZoomIfTouch.once is set, the sequence resets every GUI call.
	if ( (ZoomIfTouch)GetComponent( typeof( ZoomIfTouch ) ) && ((ZoomIfTouch)GetComponent( typeof( ZoomIfTouch ) ) ).once ){
			text2();
		}
	
		GUI.depth = -990;
		
		Color color = GUI.color;
		color.a = textAlpha;
		GUI.color = color;
		
		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);
		if (PlayerPrefs.HasKey("lang")) {
			
			if ( PlayerPrefs.GetString("lang") == "eng") GUI.Label(new Rect(xx,yy,800,50), currentWord,TextStyleEng);
			else  GUI.Label(new Rect(xx,yy,800,50),PersianFix.Persian.Fix(currentWord,99),TextStyle);
			
		}

	}
	
	
	IEnumerator text() {
		// Each step adds FadeSpeed times the frame time, so a fade lasts roughly 1/FadeSpeed
		// seconds when each wait spans one frame, e.g. 10 s at 0.1.
		while (textAlpha < 1) {
			
			textAlpha += FadeSpeed * Time.deltaTime;
			
			yield return new WaitForSeconds(0.01f);
			
		}
		
		yield return new WaitForSeconds(PauseForSeconds);
		
		while (textAlpha > 0) {
			
			textAlpha -= FadeSpeed * Time.deltaTime;
			
			yield return new WaitForSeconds(0.01f);
			
		}

		numbers++;

		if (numbers  < AutoText.Count) {

			currentWord = string.Empty ;
			OnMouseDown();
		}


	}
	
	public void text2() {
		
		currentWord = string.Empty;
		numbers = 0;
		j = -1;

		}
	
	
}
