/*
 * Feeds the stop flag into the Animator's "Stop" bool every frame. The flag latches true once x
 * exceeds xx or after touching an object named "square", and nothing here clears it.
 */
using UnityEngine;

public class StopAt : MonoBehaviour {
public 	bool stop;
 	 
	public Animator anim;

public float xx;

	void Awake () {
		anim = (Animator)GetComponent( typeof( Animator ) );		
		
	}

	void Start () {




	}
	

	void Update () {

		anim.SetBool ("Stop", stop);
		
		if (transform.position.x > xx) stop = true;

	}
	



	/// <summary>
	/// Call On Collesion.
	/// </summary>
	/// <param name="coll">Coll.</param> 

	void OnCollisionEnter2D(Collision2D coll) {

		print("hit11");

		if (coll.gameObject.name == ("square")) {

			print ("hit");

		stop = true ;

		}



	}
	



}
