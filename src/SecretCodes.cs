/*
 * Loads the scene named in SceneName whenever Escape is pressed.
 */
using UnityEngine;

public class SecretCodes : MonoBehaviour {

public	string SceneName;

	void Start () {




	}
	

	void Update () {

		if (Input.GetKeyDown ( KeyCode.Escape )) {

			Application.LoadLevel (SceneName);


		}


	}

}
