using System;
using UnityEngine;
[Serializable()]
public class TouchToLoad : MonoBehaviour
{
	public bool continuee ;
	public bool exit ;
/// <summary>
/// Called only when this object has a collider that is touched or clicked. Each flag picks a scene
/// by name, and those names must be in the build settings.
/// </summary>
public virtual void OnMouseDown ( )
{
	if (this.continuee) {
		Application.LoadLevel ("Level02");
	}
	if (this.exit) {
		Application.LoadLevel ("02.MenuSound");
	}
}
public virtual void Main ( )
{
}
} // class TouchToLoad
