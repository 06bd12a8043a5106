using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One description of a thing, in each language of the game.
/// </summary>
[System.Serializable]
public class objectDescriptClass {
	public string itemDesc;
	public string itemDescEng;
	public string itemDescCh;
}

/// <summary>
/// A thing in the room that Type describes. Need names the inventory item it takes; a Pickable
/// thing gets no remark about a wrong item.
/// </summary>
[System.Serializable]
public class Objects : MonoBehaviour {
	public string Need = string.Empty;
	public bool Pickable;
	public List<objectDescriptClass> itemDescription = new List<objectDescriptClass>();
}
