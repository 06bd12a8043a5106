/*
 * When this object is clicked, it hides ObjectsToDisable and zooms the orthographic camera in
 * toward this object. It then waits WaitTime, zooms back out to the starting size and position,
 * and shows the objects again. OnDestroy reactivates the objects in case this component is
 * destroyed while they are hidden.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ZoomIfTouch : MonoBehaviour{


public Camera Cam;

private float FirstZoom;
public float TargetZoom;
public float ZoomInSpeed;
public float ZoomOutSpeed;
public float MoveSpeed;
public float WaitTime;
public bool once = true;
public GameObject[] ObjectsToDisable;

public GameObject Key;

public IEnumerator OnMouseDown() {

        for (int i = 0; i < ObjectsToDisable.Length; i++) if (ObjectsToDisable[i]) ObjectsToDisable[i].SetActive(false);

		// once stays false for the whole run, so clicks during a zoom only hide the objects again
		// and start no second zoom.
		if (once) {
			
			once=false;
			
			FirstZoom = Cam.orthographicSize;
			
			Vector3 OrPos = Cam.transform.position;
			// Each step shrinks the size by ZoomInSpeed per second and moves the camera toward
			// this object; the loop ends once the size reaches or passes TargetZoom, so the size
			// may end up to one step below it.
			while (Cam.orthographicSize > TargetZoom) {
				
			
				Vector3 pos = Cam.transform.position;
				
				Cam.orthographicSize -= ZoomInSpeed * Time.deltaTime;
				Cam.transform.position = Vector3.MoveTowards (pos, transform.position, Time.deltaTime * MoveSpeed);
				yield return new WaitForSeconds (0.01f);
				
			}
			yield return new WaitForSeconds (WaitTime);
			
			// Zooming out mirrors this toward the recorded size and position, and may overshoot
			// FirstZoom by one step.
			while (Cam.orthographicSize < FirstZoom) {
				
				
				Vector3 pos = Cam.transform.position;
				
				Cam.orthographicSize += ZoomOutSpeed * Time.deltaTime;
				Cam.transform.position = Vector3.MoveTowards (pos, OrPos, Time.deltaTime * MoveSpeed);
				yield return new WaitForSeconds (0.01f);
				
			}

            for (int i = 0; i < ObjectsToDisable.Length; i++) if (ObjectsToDisable[i]) ObjectsToDisable[i].SetActive(true);
			once=true;
			
		}
}
	
	public void OnDestroy() {
		
		for (int i = 0; i < ObjectsToDisable.Length; i++) if (ObjectsToDisable[i]) ObjectsToDisable[i].SetActive(true);
        
		
	}



}
