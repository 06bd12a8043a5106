using UnityEngine;

/// <summary>
/// Keeps the camera over target in x and y; its z stays.
/// </summary>
public class CameraFollow : MonoBehaviour {
	public Transform target;

	void LateUpdate () {
		if (target) transform.position = new Vector3(target.position.x, target.position.y, transform.position.z);
	}
}
