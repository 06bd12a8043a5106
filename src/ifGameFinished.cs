/*
 * Holds two inspector-set strings, PrefName and PrefValue, and defines no methods.
 */
using UnityEngine;

[System.Serializable]
public class ifGameFinished : MonoBehaviour {

	public string PrefName;
	public string PrefValue;

}
