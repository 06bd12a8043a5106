/*
 * Draws a list of text entries at fixed spots on each GUI call, picking the text by the "lang"
 * preference; link entries become buttons that open their Link. Any value other than "fa" or
 * "eng", including a missing key, draws nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using PersianFix;

[System.Serializable]
public class TextClass {
	public string Text;
	public string TextEng;
	public int LineLength;
	public float xx;
	public float yy;
	public bool IsPersian;

	public bool IsLink;
	public string Link;
}

[System.Serializable]
public class TextStatic : MonoBehaviour {

	public List<TextClass> Textt = new List<TextClass>();
	public GUIStyle TextStyle;
	public GUIStyle EngStyle;

	
	void OnGUI () {
		
		
		
		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);
		
		for (int i=0; i< Textt.Count; i++) {
			
			
			if (PlayerPrefs.GetString("lang") == "fa") {
				// Under "fa", only Persian entries pass through PersianFix with their LineLength;
				// others show Text as is.
				if (Textt[i].IsPersian) 	
					if( !Textt[i].IsLink)GUI.Label(new Rect( Textt[i].xx,Textt[i].yy,800,480), PersianFix.Persian.Fix(Textt[i].Text,Textt[i].LineLength), TextStyle);
				
				if ( (Textt[i].IsPersian == false) ) 	 	
					if( !Textt[i].IsLink) GUI.Label(new Rect(Textt[i].xx,Textt[i].yy,800,480), Textt[i].Text, TextStyle);
				
				if (Textt[i].IsLink)
					
					if (GUI.Button(new Rect( Textt[i].xx,Textt[i].yy,800,60), Textt[i].Text, TextStyle)) Application.OpenURL(Textt[i].Link);
			}
			
			////////////Eng//////////////	
			if (PlayerPrefs.GetString("lang") == "eng") {
				// Rewrites the stored TextEng, e.g. "Hello//World" becomes two lines; later calls
				// find no "//" and leave it unchanged.
				Textt[i].TextEng = Textt[i].TextEng.Replace("//","\n");
				
				
				// Both IsPersian branches draw the same English label.
				if (Textt[i].IsPersian) 	
					if( !Textt[i].IsLink)GUI.Label(new Rect( Textt[i].xx,Textt[i].yy,800,480), Textt[i].TextEng, EngStyle);
				
				if ( (Textt[i].IsPersian == false) ) 	 	
					if (!Textt[i].IsLink)GUI.Label(new Rect( Textt[i].xx,Textt[i].yy,800,480), Textt[i].TextEng, EngStyle);
				
				if (Textt[i].IsLink)
					
					if (GUI.Button(new Rect( Textt[i].xx,Textt[i].yy,800,60), Textt[i].TextEng, EngStyle)) Application.OpenURL(Textt[i].Link);
			}
			
		}
		
	}
	
	
}
