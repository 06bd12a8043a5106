/*
 * Plays the Text lines in order from Start, each fading in, pausing and fading out, then removes
 * the component after the last line. Start loads the next line and starts text(), which calls
 * Start again while lines remain.
 */
using UnityEngine;
using System.Collections;

using PersianFix;

[System.Serializable]
public class TextFadeSimple : MonoBehaviour {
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
	
	public string[] Text;
	public string[] TextEng;
	
	/// <summary>
	/// An empty Text array starts nothing, so no line ever shows.
	/// </summary>
	void Start () {

	for (int i = 0; i < Text.Length; i++) {
		
		if (currentWord == string.Empty) { 
			j++;
			
			if (PlayerPrefs.HasKey("lang")) {
				
				// TextEng is read with the same index, so it needs as many entries as Text when
				// "eng" is set.
				if ( PlayerPrefs.GetString("lang") == "eng") 
					currentWord = TextEng[j] ;
				
				else currentWord = Text[j] ;
				
			}
			
				StartCoroutine(text () );
			
		}  
		
	}


		
	}
	



	
	void OnGUI () {
		
		
		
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
		
		if (numbers < Text.Length ) {currentWord = string.Empty ;	Start ();}
		// numbers > Length - 1 means every line has shown; e.g. with three lines, numbers reaches
		// 3 after the third.
		if (numbers > Text.Length -1) Destroy (this);


	}


}
