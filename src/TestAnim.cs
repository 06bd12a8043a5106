/*
 * Sets the Animator's "name" integer from input: mouse buttons 0, 1 and 2 give 1, 2 and 3,
 * pressing space gives 4 and releasing it gives 0.
 */
using UnityEngine;

public class TestAnim : MonoBehaviour {

	void Start () {


		

	}
	

	void Update () {

		if(Input.GetMouseButtonDown(0)) ((Animator)GetComponent( typeof( Animator ) ) ).SetInteger("name",1);
		if(Input.GetMouseButtonDown(1)) ((Animator)GetComponent( typeof( Animator ) ) ).SetInteger("name",2);
		if(Input.GetMouseButtonDown(2)) ((Animator)GetComponent( typeof( Animator ) ) ).SetInteger("name",3);

		if(Input.GetKeyDown ("space")) ((Animator)GetComponent( typeof( Animator ) ) ).SetInteger("name",4);
		if(Input.GetKeyUp ("space")) ((Animator)GetComponent( typeof( Animator ) ) ).SetInteger("name",0);

	}

}
