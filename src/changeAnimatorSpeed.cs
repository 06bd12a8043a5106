/*
 * Sets the Animator's playback speed, either to a given value or to a random one between MinSpeed
 * and MaxSpeed.
 */
using UnityEngine;

[System.Serializable]
public class changeAnimatorSpeed : MonoBehaviour {

	public float MinSpeed;
	public float MaxSpeed;

	public void AnimationSpeed(float AnimSpeed) {
		((Animator)this.GetComponent(typeof(Animator))).speed = AnimSpeed;

		// Any AudioSource pitch follows the speed, so a speed of 0.5 also gives a pitch of 0.5.
		if (GetComponent<AudioSource>()) GetComponent<AudioSource>().pitch = ((Animator)this.GetComponent(typeof(Animator))).speed;
	}

	public void RandomSpeed(float RndPutZero) {
		((Animator)this.GetComponent(typeof(Animator))).speed = Random.Range(MinSpeed, MaxSpeed);

		if (GetComponent<AudioSource>()) GetComponent<AudioSource>().pitch = ((Animator)this.GetComponent(typeof(Animator))).speed;
	}

}
