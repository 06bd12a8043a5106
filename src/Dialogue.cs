using UnityEngine;
using System.Collections.Generic;
using PersianFix;

/// <summary>
/// An NPC's lines, shown one at a time while enabled; a click moves to the next, and Finished turns
/// true after the last. StartTalking enables it.
/// </summary>
[System.Serializable]
public class Dialogue : MonoBehaviour {
	public List<texttClass> Lines = new List<texttClass>();
	public float xx;
	public float yy;
	public GUIStyle TextStyle;
	public GUIStyle TextStyleEng;

	public bool Finished;
	private int line;

	void Awake () {
		enabled = false;
	}

	void Update () {
		if (Input.GetMouseButtonDown(0) && line < Lines.Count) line++;
		Finished = line >= Lines.Count;
	}

	void OnGUI () {

		if (line >= Lines.Count) return;

		GUI.depth = -990;
		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);

		if (PlayerPrefs.GetString("lang") == "eng") GUI.Label(new Rect(xx,yy,800,50), Lines[line].TextEng, TextStyleEng);
		else GUI.Label(new Rect(xx,yy,800,50), Persian.Fix(Lines[line].Text,99), TextStyle);
	}
}
