/*
 * Enables all's Animator, sets its bathroom parameter to 6 and removes pipe's BmovePipe.
 */
using UnityEngine;

public class BAllremove : MonoBehaviour {
	public GameObject all, pipe;

	void changeState(){
		all.GetComponent<Animator> ().enabled = true;
		all.GetComponent<Animator> ().SetInteger ("bathroom", 6);
		Destroy (pipe.GetComponent<BmovePipe> ());
	}


		
}
