using UnityEngine;
using System.Collections.Generic;

public enum objDistance { Near, Far }

/// <summary>
/// A thing or person that Type describes, with no item to take.
/// </summary>
[System.Serializable]
public class ObjectSimple : MonoBehaviour {
	public objDistance ObjectDistance;
	public List<objectDescriptClass> objectDescription = new List<objectDescriptClass>();
}
