using UnityEngine;

/// <summary>
/// On the MenuMusicManager object with the menu's music; once DeleteBul is set, the object and its
/// music go.
/// </summary>
public class MusicManager : MonoBehaviour {
	public bool DeleteBul;

	void Update () {
		if (DeleteBul) Destroy(gameObject);
	}
}
