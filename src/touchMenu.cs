/*
 * Draws a main menu and a quit-confirmation dialog with Unity's immediate-mode GUI, in a Persian
 * layout or in one layout shared by English and Chinese, chosen by the "lang" player preference.
 * Each OnGUI pass scales the GUI from an 800x480 design size and starts exitGui, which draws
 * either the dialog or, through theFirstMenu, the menu buttons. A menu click plays a sound, moves
 * the button down 3 units for 0.1 s, waits, then sets goFade and dokme to report the choice. The
 * shared flags once and ExitDisable block further menu clicks and the dialog once an action has
 * begun. ExitTheGame and HideShowExtraBtnsEn toggle the dialog and the extra button objects.
 */
using System;
using System.Collections;
using UnityEngine;
using PersianFix;
[Serializable()]
public class touchMenu : MonoBehaviour
{
	public Texture2D BtnTex1 ;
	public Texture2D BtnTex1disbl ;
	public Texture2D BtnTex2 ;
	public Texture2D BtnTex3 ;
	public Texture2D BtnTex1eng ;
	public Texture2D BtnTex1disbleng ;
	public Texture2D BtnTex2eng ;
	public Texture2D BtnTex3eng ;
	public GUISkin newSkin ;
	/// <summary>
	/// Set to true when a menu action finishes its press animation and sound; dokme is set at the
	/// same moment to 1, 2 or 3 to say which button caused it.
	/// </summary>
	public bool goFade ;
	public float dokme ;
	/// <summary>
	/// Left edge of the menu buttons in 800x480 design units; FaseleLeftEng replaces it in the
	/// English/Chinese layout.
	/// </summary>
	public int FaseleLeft ;
	public int FaseleLeftEng ;
	public int FaseleUp ;
	/// <summary>
	/// Per-button vertical offsets that are added to FaseleUp. Pressing a button shifts its own
	/// offset by +3 for 0.1 s to animate the press.
	/// </summary>
	public int FaseleDokme1 ;
	public int FaseleDokme2 ;
	public int FaseleDokme3 ;
	public int FaseleDokme4 ;
	public int ErtefaDokme ;
	public int TulDokme ;
	public Transform EffectPrefab ;
	public int FaseleLeftLogo ;
	public int FaseleUpLogo ;
	public int ErtefaLogo ;
	public int TulLogo ;
	/// <summary>
	/// Becomes true when a menu action starts its click sound. While it is true, exitGui skips the
	/// quit dialog and ExitTheGame stays silent.
	/// </summary>
	bool ExitDisable ;
	public AudioClip SoundClip ;
	public AudioClip SoundStart ;
	/// <summary>
	/// SoundSource plays click sounds, and its isPlaying state gates every click. SoundSourceStart
	/// plays only the start clip, so that clip does not count as playing for those checks.
	/// </summary>
	AudioSource SoundSource ;
	AudioSource SoundSourceStart ;
	/// <summary>
	/// Toggled by ExitTheGame. While it is true and ExitDisable is false, exitGui draws the quit
	/// dialog in place of the menu.
	/// </summary>
	bool showexit ;
	bool HideExtraBtns ;
	/// <summary>
	/// Dialog button positions in design units. The y values and the two heights are nudged by +3
	/// during a press, the same way the menu offsets are.
	/// </summary>
	public float yesx ;
	public float nox ;
	public float ratex ;
	public float yesy ;
	public float noy ;
	public float RateHeight ;
	public float SocialHeight ;
	/// <summary>
	/// Fixed in Awake from whether a saved "GameLevel" exists. It decides whether the first menu
	/// button is live or drawn with its disabled texture.
	/// </summary>
	bool CanResume ;
	/// <summary>
	/// Cleared by the first accepted menu click, and set again only by the constructor and Awake.
	/// While it is false, no further menu button click is acted on.
	/// </summary>
	bool once ;
	public GameObject Extrabtns1 ;
	public GameObject Extrabtns2 ;
	public GameObject Extrabtns3 ;
	public GameObject Extrabtns4 ;
	public GameObject ExtrabtnsEn1 ;
	public GameObject ExtrabtnsEn2 ;
	public GameObject ExtrabtnsEn3 ;
	public GameObject ExtrabtnsEn4 ;
public touchMenu() // Constructor.
{
    this.once = true ;
}
public virtual void Awake ( )
{
	// Makes Persian the default language on first launch. Without a stored "lang" value, neither
	// language branch in the GUI methods would draw anything.
	if (!PlayerPrefs.HasKey ("lang")) {
		PlayerPrefs.SetString ("lang","fa") ;
		PlayerPrefs.Save ();
	}
	this.once = true ;
	// Each call adds a new AudioSource component. Awake therefore gives this object two separate
	// sources.
	this.SoundSource = (AudioSource)this.gameObject.AddComponent (typeof (AudioSource)) ;
	this.SoundSourceStart = (AudioSource)this.gameObject.AddComponent (typeof (AudioSource)) ;
	if (PlayerPrefs.HasKey ("GameLevel")) {
		this.CanResume = true ;
	}
}
public virtual IEnumerator theFirstMenu ( )
{
	// Any "lang" value other than "fa", "eng" or "ch" matches neither branch, so no menu is drawn.
	if (PlayerPrefs.GetString ("lang") == "fa") {
		if (this.CanResume) {
			// The click only counts while once is true. The button is still drawn after the lock,
			// but further presses are ignored.
			if (GUI.Button (new Rect (this.FaseleLeft, this.FaseleDokme1 + this.FaseleUp, this.TulDokme, this.ErtefaDokme), this.BtnTex1, GUIStyle.none) && this.once) {
				// The sound and the ExitDisable flag are skipped if a click sound is already
				// playing. The press animation and the waits still happen.
				if (!this.SoundSource.isPlaying) {
					this.ExitDisable = true ;
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.once = false ;
				this.FaseleDokme1 += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.FaseleDokme1 -= 3 ;
				// Waits the length of whichever clip SoundSource holds before the choice is
				// reported, so the click sound can finish.
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				if (PlayerPrefs.HasKey ("GameLevel")) {
					this.goFade = true ;
					this.dokme = 1 ;
				} else {
					if (!this.SoundSource.isPlaying) {
						this.SoundSource.clip = this.SoundClip ;
						this.SoundSource.Play ();
					}
					this.once = false ;
					this.FaseleDokme2 += 3 ;
					yield return new WaitForSeconds (0.1f);
					this.FaseleDokme2 -= 3 ;
					yield return new WaitForSeconds (this.SoundSource.clip.length);
					this.goFade = true ;
					this.dokme = 2 ;
				}
			}
		} else {
			// The return value is ignored, so pressing the disabled resume button does nothing.
			GUI.Button (new Rect (this.FaseleLeft, this.FaseleDokme1 + this.FaseleUp, this.TulDokme, this.ErtefaDokme), this.BtnTex1disbl, GUIStyle.none);
		}
		if (GUI.Button (new Rect (this.FaseleLeft, this.FaseleDokme2 + this.FaseleUp, this.TulDokme, this.ErtefaDokme), this.BtnTex2, GUIStyle.none) && this.once) {
			if (!this.SoundSource.isPlaying) {
				this.ExitDisable = true ;
				// Spawns the effect prefab at a fixed world position under this button. The
				// English/Chinese branch uses a different x coordinate.
				UnityEngine.Object.Instantiate (this.EffectPrefab, new Vector3 (0f, -2.58f, 0f), Quaternion.identity);
				this.SoundSourceStart.clip = this.SoundStart ;
				this.SoundSourceStart.Play ();
			}
			this.once = false ;
			this.FaseleDokme2 += 3 ;
			yield return new WaitForSeconds (0.1f);
			this.FaseleDokme2 -= 3 ;
			// Waits a fixed 1 s rather than a clip length, because the start sound plays on
			// SoundSourceStart.
			yield return new WaitForSeconds (1);
			this.goFade = true ;
			this.dokme = 2 ;
		}
		if (GUI.Button (new Rect (this.FaseleLeft, this.FaseleDokme3 + this.FaseleUp, this.TulDokme, this.ErtefaDokme), this.BtnTex3, GUIStyle.none) && this.once) {
			if (!this.SoundSource.isPlaying) {
				this.ExitDisable = true ;
				UnityEngine.Object.Instantiate (this.EffectPrefab, new Vector3 (0.1f, -2.85f, 0f), Quaternion.identity);
				this.SoundSource.clip = this.SoundClip ;
				this.SoundSource.Play ();
			}
			this.once = false ;
			this.FaseleDokme3 += 3 ;
			yield return new WaitForSeconds (0.1f);
			this.FaseleDokme3 -= 3 ;
			yield return new WaitForSeconds (this.SoundSource.clip.length);
			this.goFade = true ;
			this.dokme = 3 ;
		}
	}
	// Mirrors the Persian branch, using the English textures and FaseleLeftEng for the left edge.
	if (PlayerPrefs.GetString ("lang") == "eng" || PlayerPrefs.GetString ("lang") == "ch") {
		if (this.CanResume) {
			if (GUI.Button (new Rect (this.FaseleLeftEng, this.FaseleDokme1 + this.FaseleUp, this.TulDokme, this.ErtefaDokme), this.BtnTex1eng, GUIStyle.none) && this.once) {
				if (!this.SoundSource.isPlaying) {
					this.ExitDisable = true ;
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.once = false ;
				this.FaseleDokme1 += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.FaseleDokme1 -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				if (PlayerPrefs.HasKey ("GameLevel")) {
					this.goFade = true ;
					this.dokme = 1 ;
				} else {
					if (!this.SoundSource.isPlaying) {
						this.SoundSource.clip = this.SoundClip ;
						this.SoundSource.Play ();
					}
					this.once = false ;
					this.FaseleDokme2 += 3 ;
					yield return new WaitForSeconds (0.1f);
					this.FaseleDokme2 -= 3 ;
					yield return new WaitForSeconds (this.SoundSource.clip.length);
					this.goFade = true ;
					this.dokme = 2 ;
				}
			}
		} else {
			GUI.Button (new Rect (this.FaseleLeftEng, this.FaseleDokme1 + this.FaseleUp, this.TulDokme, this.ErtefaDokme), this.BtnTex1disbleng, GUIStyle.none);
		}
		if (GUI.Button (new Rect (this.FaseleLeftEng, this.FaseleDokme2 + this.FaseleUp, this.TulDokme, this.ErtefaDokme), this.BtnTex2eng, GUIStyle.none) && this.once) {
			if (!this.SoundSource.isPlaying) {
				this.ExitDisable = true ;
				UnityEngine.Object.Instantiate (this.EffectPrefab, new Vector3 (-2f, -2.58f, 0f), Quaternion.identity);
				this.SoundSourceStart.clip = this.SoundStart ;
				this.SoundSourceStart.Play ();
			}
			this.once = false ;
			this.FaseleDokme2 += 3 ;
			yield return new WaitForSeconds (0.1f);
			this.FaseleDokme2 -= 3 ;
			yield return new WaitForSeconds (1);
			this.goFade = true ;
			this.dokme = 2 ;
		}
		if (GUI.Button (new Rect (this.FaseleLeftEng, this.FaseleDokme3 + this.FaseleUp, this.TulDokme, this.ErtefaDokme), this.BtnTex3eng, GUIStyle.none) && this.once) {
			if (!this.SoundSource.isPlaying) {
				this.ExitDisable = true ;
				UnityEngine.Object.Instantiate (this.EffectPrefab, new Vector3 (-2f, -2.85f, 0f), Quaternion.identity);
				this.SoundSource.clip = this.SoundClip ;
				this.SoundSource.Play ();
			}
			this.once = false ;
			this.FaseleDokme3 += 3 ;
			yield return new WaitForSeconds (0.1f);
			this.FaseleDokme3 -= 3 ;
			yield return new WaitForSeconds (this.SoundSource.clip.length);
			this.goFade = true ;
			this.dokme = 3 ;
		}
	}
}
public virtual void OnGUI ( )
{
	// A lower depth draws in front, so -400 keeps this GUI above GUI drawn at higher depths.
	// Scaling around the origin maps the 800x480 layout to the screen; on a 1600x960 screen the
	// scale is 2, so x = 100 draws at 200.
	GUI.depth = -400 ;
	GUI.skin = this.newSkin ;
	GUIUtility.ScaleAroundPivot (new Vector2 (Screen.width / (800f), Screen.height / (480f)), Vector2.zero);
	// StartCoroutine runs the iterator at once up to its first yield. The GUI calls before that
	// yield therefore run inside the current OnGUI pass.
	this.StartCoroutine (this.exitGui ());
}
/// <summary>
/// Draws the quit dialog when it is open and allowed. Otherwise it hands the frame to theFirstMenu.
/// </summary>
public virtual IEnumerator exitGui ( )
{
	if (PlayerPrefs.GetString ("lang") == "fa") {
		// Reads the dialog's label and link-button styles by name from the skin that OnGUI
		// assigned.
		GUIStyle exitstyle = GUI.skin.GetStyle ("exit") ;
		GUIStyle exitstylerate = GUI.skin.GetStyle ("rate") ;
		if (this.showexit && !this.ExitDisable) {
			// The 800x480 label covers the whole design area, so the question is placed by the
			// "exit" style.
			GUI.Label (new Rect (0, 0, 800, 480), Persian.Fix ("آیا میخواهید از بازی خارج شوید؟", 99), exitstyle);
			if (GUI.Button (new Rect (this.yesx, this.yesy, this.TulDokme, this.ErtefaDokme), Persian.Fix ("بله", 99), string.Empty)) {
				if (!this.SoundSource.isPlaying) {
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				// The press animation works as it does in the menu, but the dialog buttons do not
				// check once. They stay usable after a menu click, as long as the dialog is shown.
				this.yesy += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.yesy -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				Application.Quit ();
			}
			if (GUI.Button (new Rect (this.nox, this.noy, this.TulDokme, this.ErtefaDokme), Persian.Fix ("خیر", 99), string.Empty)) {
				if (!this.SoundSource.isPlaying) {
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.noy += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.noy -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				// Closes the dialog, so the next frame draws the menu again.
				this.showexit = false ;
			}
			if (GUI.Button (new Rect (this.ratex, this.RateHeight, this.TulDokme, this.ErtefaDokme), Persian.Fix ("پیج اینستاگرام بازی", 99), exitstylerate)) {
				if (!this.SoundSource.isPlaying) {
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.RateHeight += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.RateHeight -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				// Opens an external page once the click sound has finished.
				Application.OpenURL ("https://www.instagram.com/examplegamestudio/");
			}
			if (GUI.Button (new Rect (this.ratex, this.SocialHeight, this.TulDokme, this.ErtefaDokme), Persian.Fix ("کانال تلگرام بازی", 99), exitstylerate)) {
				if (!this.SoundSource.isPlaying) {
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.SocialHeight += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.SocialHeight -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				Application.OpenURL ("http://Telegram.me/ExampleGameStudio");
			}
		} else {
			this.StartCoroutine (this.theFirstMenu ());
		}
	}
	// Uses the "exitEng" and "rateEng" styles for the dialog, with fixed Chinese text for both
	// "eng" and "ch".
	if (PlayerPrefs.GetString ("lang") == "eng" || PlayerPrefs.GetString ("lang") == "ch") {
		GUIStyle exitstyleEng = GUI.skin.GetStyle ("exitEng") ;
		GUIStyle exitstylerateEng = GUI.skin.GetStyle ("rateEng") ;
		if (this.showexit && !this.ExitDisable) {
			GUI.Label (new Rect (0, 0, 800, 480), "你确定要退出吗?", exitstyleEng);
			if (GUI.Button (new Rect (this.yesx, this.yesy, this.TulDokme, this.ErtefaDokme), "是", exitstylerateEng)) {
				if (!this.SoundSource.isPlaying) {
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.yesy += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.yesy -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				Application.Quit ();
			}
			if (GUI.Button (new Rect (this.nox, this.noy, this.TulDokme, this.ErtefaDokme), "否", exitstylerateEng)) {
				if (!this.SoundSource.isPlaying) {
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.noy += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.noy -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				this.showexit = false ;
			}
			if (GUI.Button (new Rect (this.ratex, this.RateHeight, this.TulDokme, this.ErtefaDokme), "微信公众号:", exitstylerateEng)) {
				if (!this.SoundSource.isPlaying) {
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.RateHeight += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.RateHeight -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				Application.OpenURL ("market://details?id=com.example.game&hl=en");
			}
			if (GUI.Button (new Rect (this.ratex, this.SocialHeight, this.TulDokme, this.ErtefaDokme), "示例工作室", exitstylerateEng)) {
				if (!this.SoundSource.isPlaying) {
					this.SoundSource.clip = this.SoundClip ;
					this.SoundSource.Play ();
				}
				this.SocialHeight += 3 ;
				yield return new WaitForSeconds (0.1f);
				this.SocialHeight -= 3 ;
				yield return new WaitForSeconds (this.SoundSource.clip.length);
				Application.OpenURL ("https://twitter.com/ExampleGameStudio");
			}
		} else {
			this.StartCoroutine (this.theFirstMenu ());
		}
	}
}
/// <summary>
/// Flags the MusicManager on the object named "MenuMusicManager". If no such object exists, it does
/// nothing.
/// </summary>
public virtual void DisableMusic ( )
{
    if (GameObject.Find("MenuMusicManager"))
    {
        ((MusicManager)GameObject.Find("MenuMusicManager").GetComponent(typeof(MusicManager))).DeleteBul = true;
    }
}
public virtual void ExitTheGame ( )
{
    // Plays the button sound through AudioController unless a menu action has started. The toggle
    // still happens either way.
    if (!this.ExitDisable)
    {
        AudioController.Play("btn", 1f, 0f, 0f);
    }
    this.showexit = !this.showexit;
}
/// <summary>
/// Each call flips HideExtraBtns and then shows or hides objects 1, 3 and 4 of the set for the
/// current language. Any value other than "fa" uses the En set, and object 2 of each set is never
/// changed here.
/// </summary>
public virtual void HideShowExtraBtnsEn ( )
{
	this.HideExtraBtns = !this.HideExtraBtns;
	if (this.HideExtraBtns) {
		if (PlayerPrefs.GetString ("lang") != "fa") {
			this.ExtrabtnsEn1.SetActive (false);
			this.ExtrabtnsEn3.SetActive (false);
			this.ExtrabtnsEn4.SetActive (false);
		}
       
		if (PlayerPrefs.GetString ("lang") == "fa") {
			this.Extrabtns1.SetActive (false);
			this.Extrabtns3.SetActive (false);
			this.Extrabtns4.SetActive (false);
		}
	}
	if (!this.HideExtraBtns) {
		if (PlayerPrefs.GetString ("lang") != "fa") {
			this.ExtrabtnsEn1.SetActive (true);
			this.ExtrabtnsEn3.SetActive (true);
			this.ExtrabtnsEn4.SetActive (true);
		}
        
		if (PlayerPrefs.GetString ("lang") == "fa") {
			this.Extrabtns1.SetActive (true);
			this.Extrabtns3.SetActive (true);
			this.Extrabtns4.SetActive (true);
		}
	}
}
/// <summary>
/// Has an empty body, so calling it has no effect.
/// </summary>
public virtual void Main ( )
{
}
} // class touchMenu
