/*
 * Holding the mouse on this object runs other's Animator and its sound; releasing stops both,
 * freezing the animation where it was.
 */
using UnityEngine;

public class SvaccumClean : MonoBehaviour {
	public GameObject other;

	void OnMouseDown(){
		if(AppController.isSound && GetComponent<AudioSource>() && !GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play ();
		}
		other.GetComponent<Animator> ().enabled = true;
	}
	void OnMouseUp(){
		if(GetComponent<AudioSource>()){
			GetComponent<AudioSource>().Stop ();
		}
		other.GetComponent<Animator> ().enabled = false;
	}
}
