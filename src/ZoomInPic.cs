/*
 * Zooms the main camera in continuously, shrinking its orthographic size by ZoomSpeed units per
 * second each frame.
 */
using UnityEngine;

[System.Serializable]
public class ZoomInPic : MonoBehaviour {
	
	public float ZoomSpeed;
    public void Update() {
			Camera.main.orthographicSize -= ZoomSpeed * Time.deltaTime;
		}

}
