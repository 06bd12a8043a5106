using UnityEngine;

/// <summary>
/// The pause button: each press toggles isPaused, and time stands still while paused.
/// </summary>
[System.Serializable]
public class TouchPauseMenu : MonoBehaviour {
	public Texture2D PauseTex;
	public float xx = 740;
	public float yy = 10;
	public float ww = 50;
	public float hh = 50;

	public bool isPaused;

	void OnGUI () {

		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);

		if (GUI.Button(new Rect(xx, yy, ww, hh), PauseTex, GUIStyle.none)) {
			isPaused = !isPaused;
			Time.timeScale = isPaused ? 0 : 1;
		}
	}
}
