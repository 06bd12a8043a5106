/*
 * Stores the current scene name under the "SavedLevel" PlayerPrefs key when the object starts.
 */
using UnityEngine;

public class SaveSystem : MonoBehaviour {

	void Start () {

		PlayerPrefs.SetString ("SavedLevel", Application.loadedLevelName);


	}

}
