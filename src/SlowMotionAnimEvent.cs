/*
 * Sets Time.timeScale and matches the pitch of any attached AudioSource, e.g. 0.5 halves both;
 * SlowMotionEND puts both back to 1.
 */
using UnityEngine;

public class SlowMotionAnimEvent : MonoBehaviour {

	public void SlowMotion ( float TimeScale){

		Time.timeScale = TimeScale;
		if ( GetComponent<AudioSource>() ) GetComponent<AudioSource>().pitch = TimeScale;

	}


	public void SlowMotionEND (){

		Time.timeScale = 1;
		if ( GetComponent<AudioSource>() ) GetComponent<AudioSource>().pitch = 1;
	}



}
