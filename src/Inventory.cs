using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the player's items as buttons; a press selects one for Type, which reads NeedName and
/// clears selected.
/// </summary>
[System.Serializable]
public class Inventory : MonoBehaviour {
	public List<string> Items = new List<string>();
	public float xx = 700;
	public float yy = 80;
	public float ww = 90;
	public float hh = 60;
	public GUIStyle ItemStyle;

	public string NeedName = string.Empty;
	public bool selected;

	void OnGUI () {

		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);

		for (int i = 0; i < Items.Count; i++) {
			if (GUI.Button(new Rect(xx, yy + i * hh, ww, hh), Items[i], ItemStyle)) {
				selected = true;
				NeedName = Items[i];
			}
		}
	}
}
