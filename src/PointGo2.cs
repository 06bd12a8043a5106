using UnityEngine;

/// <summary>
/// Walks the player along x to the clicked point, and keeps what the click hit for Type and
/// StartTalking.
/// </summary>
public class PointGo2 : MonoBehaviour {
	public static RaycastHit2D hit;
	public static bool typekon;

	public float speed = 5;
	public int chek;
	public bool FacingRight;
	public bool DisableWalking;

	private float targetX;
	private Collider2D lastHit;

	void Start () {
		targetX = transform.position.x;
	}

	void Update () {

		chek = 0;

		if (Input.GetMouseButtonDown (0) && !DisableWalking) {

			Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			hit = Physics2D.Raycast (point, Vector2.zero);

			// typekon tells Type to show the clicked object's text; chek tells it that another
			// object than the last one was clicked.
			if (hit.collider) {
				typekon = true;
				if (hit.collider != lastHit) chek = 1;
				lastHit = hit.collider;
			}

			targetX = point.x;
		}

		if (DisableWalking) targetX = transform.position.x;

		// StartTalking reads FacingRight as false while the player walks right.
		if (transform.position.x != targetX) {
			FacingRight = targetX < transform.position.x;
			Vector3 vc = transform.position;
			vc.x = Mathf.MoveTowards (vc.x, targetX, speed * Time.deltaTime);
			transform.position = vc;
		}
	}
}
