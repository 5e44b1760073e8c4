/*
 * On click, plays sound if enabled, halts its own Animator, activates next, then destroys its
 * collider so further clicks stop registering.
 */
using UnityEngine;

public class BBChangeOther : MonoBehaviour {
	public GameObject next;


	void OnMouseDown(){
		if(AppController.isSound){
			GetComponent<AudioSource>().Play ();
		}
		if(GetComponent<Animator>()){
			GetComponent<Animator> ().enabled = false;
		}
		next.SetActive (true);
		Destroy (GetComponent<Collider2D> ());
	}
}
