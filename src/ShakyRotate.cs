using UnityEngine;
using System.Collections;

public class ShakyRotate : MonoBehaviour {
public 	float ShakyAmount =1;
public 	float speed = 0.5f;

private float RotateSpeed;

	/// <summary>
	/// OnEnable and Start each start a Shake loop; Start first ends the one OnEnable started, so a
	/// first enable runs one.
	/// </summary>
	void OnEnable () {

		StartCoroutine( Shake() );	
		
	}

	// Use this for initialization
	void  Start () {
		
		StopAllCoroutines();
		StartCoroutine( Shake() );	
		
	}
	
	IEnumerator  Shake (){
		while(true){

			// Picks a random rotation speed in [-ShakyAmount, ShakyAmount], applied for one frame
			// before a random wait up to speed.
			RotateSpeed = Random.Range (-ShakyAmount, ShakyAmount );

			transform.Rotate(Vector3.back * RotateSpeed * Time.deltaTime);

			yield return new WaitForSeconds ( Random.Range(0.001f, speed) );
		}

	}	
}
