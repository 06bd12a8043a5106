/*
 * After a click, waits for the player to stand close to this object on a chosen side and facing a
 * chosen way, then starts its Dialogue and locks walking. Once the dialogue reports Finished, it
 * sets the end animator position, adds a description to ObjectSimple, unlocks walking, enables
 * ObjectSimple and removes this component.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (BoxCollider2D))]
[RequireComponent (typeof (Dialogue))]
[RequireComponent (typeof (ObjectSimple))]

public class StartTalking : MonoBehaviour {
public 	bool PlayerOnLeft;
public	GameObject Player;

	public int PosNumberStart;
	public int PosNumberEnd;

	public string InMyHead;
	public string InMyHeadEng;
	
	
private	bool once;

	IEnumerator OnMouseDown () {



		// The nested ifs need all four tests at once. For example, with PlayerOnLeft set, a player
		// at x 3 facing left beside an object at x 4 is within 1.5 and to its left, so the
		// dialogue starts.
		while (once == false) {

			if (PlayerOnLeft)
			if(((PointGo2 )Player.GetComponent( typeof( PointGo2 ) ) ).FacingRight == false)

			if (Mathf.Abs(Player.transform.position.x - transform.position.x) < 1.5F)

			if(Player.transform.position.x < transform.position.x) {


				((Animator )GetComponent( typeof( Animator ) )).SetInteger("Position",PosNumberStart);
				((Dialogue)GetComponent( typeof( Dialogue ) ) ).enabled = true ;
				((PointGo2 )Player.GetComponent( typeof( PointGo2 ) ) ).DisableWalking = true ;
				once = true;
			}

			if (PlayerOnLeft == false)
			if (((PointGo2 )Player.GetComponent( typeof( PointGo2 ) ) ).FacingRight) 

			if (Mathf.Abs(Player.transform.position.x - transform.position.x) < 1.5F)

			if(Player.transform.position.x > transform.position.x) {

				((Animator )GetComponent( typeof( Animator ) )).SetInteger("Position",PosNumberStart);

				((Dialogue)GetComponent( typeof( Dialogue ) ) ).enabled = true ;
				((PointGo2 )Player.GetComponent( typeof( PointGo2 ) ) ).DisableWalking = true;
				once = true;
			}

			yield return new WaitForSeconds(0.01f);
		}

		while (once) {
			
			if (((Dialogue)GetComponent( typeof( Dialogue ) ) ).Finished){


				((ObjectSimple )GetComponent( typeof( ObjectSimple ) ) ).ObjectDistance = objDistance.Far;

				// Adds a description entry that holds the thought.
				objectDescriptClass NewDescription = new objectDescriptClass();

				((ObjectSimple)GetComponent( typeof( ObjectSimple ) ) ).objectDescription.Add (NewDescription);
				((Animator)GetComponent( typeof( Animator ) )).SetInteger("Position",PosNumberEnd);
				((Dialogue)GetComponent( typeof( Dialogue ) ) ).enabled = false ;
				((PointGo2 )Player.GetComponent( typeof( PointGo2 ) ) ).DisableWalking = false;


				// Only one text field is filled: itemDescEng for "eng", and itemDesc for any other
				// value or a missing key.
				if (PlayerPrefs.GetString("lang") == "eng") NewDescription.itemDescEng = InMyHeadEng;
				else NewDescription.itemDesc = InMyHead;

	 			((ObjectSimple)GetComponent( typeof( ObjectSimple ) ) ).enabled = true ;
				// Destroy takes effect at the end of the frame, so the next line still runs and
				// ends the loop.
				Destroy( this );

				once = false;

			}

			
			yield return new WaitForSeconds(0.01f);
			
		}
	}



}
