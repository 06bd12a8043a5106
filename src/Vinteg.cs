/*
 * Draws VintegTexture over the whole 800 by 480 reference screen, scaled to the real screen on
 * each GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class Vinteg : MonoBehaviour {


	public Texture2D VintegTexture;


	public void OnGUI () {



		GUI.depth = -500;
		GUIUtility.ScaleAroundPivot (new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);


		GUI.DrawTexture (new Rect (0, 0, 800, 480), VintegTexture);
		
	}
}
