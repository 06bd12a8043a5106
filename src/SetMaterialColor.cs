/*
 * Copies the colour of ColorObject's SpriteRenderer onto this object's material every frame.
 */
using UnityEngine;

public class SetMaterialColor : MonoBehaviour {
public 	GameObject ColorObject;


	void Start () {




	}
	

	void Update () {

		GetComponent<Renderer>().material.color = ((SpriteRenderer)ColorObject.GetComponent( typeof( SpriteRenderer ) )).color;



	}

}
