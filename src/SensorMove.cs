/*
 * Moves this object by device tilt inside a fixed rectangle and faces it toward the tilt. It
 * destroys insect-tagged triggers it touches and plays a sound. An on-screen button switches which
 * transform the main camera's CameraFollow tracks.
 */
using UnityEngine;

public class SensorMove : MonoBehaviour {

	public float speed = 10f;

	public Transform Player;
	private Texture PlayerIcon;
	public Texture KhIcon;
	public Texture SinaIcon;

	public bool MainPlayerIsKh;


	void Start () {


	}

	void Update () {


		

			// Clamping runs before this frame's move, so the object may sit past a bound for one
			// frame before it is pulled back.
			if(transform.position.x < 56) {
			Vector3 vc = transform.position;
			vc.x = 56;
			transform.position = vc;
			}
		
			if(transform.position.x > 177.7F) {
			Vector3 vc = transform.position;
			vc.x = 177.7F;
			transform.position = vc;
			}

			if(transform.position.y < -3.72F) {
			Vector3 vc = transform.position;
			vc.y = -3.72F;
			transform.position = vc;
			}
			
			
			if(transform.position.y > -2) {
				Vector3 vc = transform.position;
				vc.y = -2;
				transform.position = vc;
			}




		if ( Input.acceleration.x > 0) {

			Vector3 vc = transform.localScale;
			vc.x = 0.14f;
			transform.localScale =vc;
		}

		if ( Input.acceleration.x < 0) {

			Vector3 vc = transform.localScale;
			vc.x = -0.14f;
			transform.localScale =vc;
		}


		Vector3 dir = Vector3.zero;
		dir.x = Input.acceleration.x;
		dir.y = Input.acceleration.y;

		// Only tilts longer than one are shortened, e.g. (0.9, 0.9) becomes about (0.71, 0.71);
		// smaller tilts keep proportional speed.
		if(dir.sqrMagnitude > 1)
			dir.Normalize();
		
		dir *= Time.deltaTime;

		transform.Translate(dir * speed);

	}


	void OnTriggerEnter2D(Collider2D coll) {

		if (coll.gameObject.tag == "insect") { 

			AudioController.Play ("plis", 1, 0,0);

			Destroy(coll.gameObject);

		}


	}


	void OnGUI () {
		
		GUI.depth = -800;
		GUIUtility.ScaleAroundPivot( new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);

		if(MainPlayerIsKh) PlayerIcon = SinaIcon;  else PlayerIcon = KhIcon; 
		
		if (GUI.Button (new Rect(12,410,64,64), PlayerIcon,string.Empty)) {

			MainPlayerIsKh = !MainPlayerIsKh;

			// When the flag turns false the camera follows Player, and when it turns true the
			// camera follows this object.
			if (MainPlayerIsKh == false)((CameraFollow)Camera.main.GetComponent(typeof(CameraFollow))).target = Player;
			else (( CameraFollow )Camera.main.GetComponent(typeof( CameraFollow ))).target = this.transform;




		}


	}







}
