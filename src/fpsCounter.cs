using System;
using UnityEngine;
using System.Collections;


[System.Serializable]
public class fpsCounter : MonoBehaviour
{

	public Rect startRect = new Rect(10, 10, 75, 50); // The rect the window is initially displayed at.
	public bool updateColor = true; // Do you want the color to change if the FPS gets low
	public bool allowDrag = true; // Do you want to allow the dragging of the FPS window
	public float frequency = 0.5F; // The update frequency of the fps
	public int nbDecimal = 1; // How many decimal do you want to display

	private float accum = 0f;
	private int frames = 0;
	private Color color = Color.white;
	private string sFPS = "";
	private GUIStyle style;
	
	public System.Collections.IEnumerator Start()
	{
		accum = 0f;
		// The first pass shows 0 because accum starts empty.
		frames = 1;
		while (Application.isPlaying)
		{
			// Update the FPS
			float fps = accum / (frames <= 0 ? 1 : frames);
			sFPS = fps.ToString("f" + Mathf.Clamp (nbDecimal, 0, 10));
			// Below 30 is red, 10 or less is yellow, and 30 or more is green.
			color = fps < 30 ? (fps <= 10 ? Color.yellow : Color.red) : Color.green;
			
			accum = 0;
			frames = 0;
			
			yield return new WaitForSeconds(frequency);
		}
	}
	
	public void Update()
	{
		// Adds each frame's instant rate. For example, 30 frames of 1/60 s sum to 1800, which
		// averages to 60 FPS.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
	}
	
	public void OnGUI ()
	{
		// Copy the default label skin, change the color and the alignement
		if (style == null)
		{
			style = new GUIStyle(GUI.skin.label);
			style.normal.textColor = Color.white;
			style.alignment = TextAnchor.MiddleCenter;
		}
		
		GUI.color = updateColor ? color : Color.white;
		// Window id 0 must stay unique among GUI windows.
		startRect = GUI.Window(0, startRect, DoMyWindow, "");
	}
	
	public void DoMyWindow (int windowID)
	{
		GUI.Label(new Rect(0, 0, startRect.width, startRect.height), sFPS + " FPS", style);
		// The drag area covers the whole window.
		if (allowDrag) GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
	}
}
