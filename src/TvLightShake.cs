using System;
using System.Collections;
using UnityEngine;
[Serializable()]
public class TvLightShake : MonoBehaviour
{
	public float MaxAlpha ;
	public string AudioName ;
	public Transform me ;
public TvLightShake() // Constructor.
{
    // The upper bound of the random alpha; the lower bound is fixed at -0.3.
    this.MaxAlpha = 0.6f;
}
public virtual void OnEnable ( )
{
    // Starts a new flicker loop each time the object is enabled. Unity stops the coroutine on
    // disable, so loops do not pile up.
    StartCoroutine(this.Shake());
}
public virtual IEnumerator Shake ( )
{
	// The renderers are collected once. Children added later do not flicker.
	SpriteRenderer[] children = this.GetComponentsInChildren<SpriteRenderer>();
	for (; ; ) {
		// The range starts below zero, so a good share of the draws gives a fully transparent
		// light. With MaxAlpha 0.6, a draw falls in [-0.3, 0.6].
		float alpha = UnityEngine.Random.Range (-0.3f, this.MaxAlpha);
		foreach (SpriteRenderer renderer in children) {
			Color color = renderer.color;
			color.a = alpha;
			renderer.color = color;
		}
		// Sound plays only on bright draws above 0.3, and only while me is assigned. Volume is
		// alpha + 0.4, so with MaxAlpha 0.6 it lies between 0.7 and 1.0.
		if (!(alpha <= 0.3f) && this.me) {
			AudioController.Play (this.AudioName, this.me, alpha + 0.4f, 0f, 0f);
		}
		// A random 0.01 to 0.2 s pause between changes gives an uneven flicker.
		yield return new WaitForSeconds (UnityEngine.Random.Range (0.01f, 0.2f));
	}
}
public virtual void Main ( )
{
}
} // class TvLightShake
