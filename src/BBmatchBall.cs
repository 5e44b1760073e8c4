/*
 * Clicking plays sound, removes hand and starts this Animator; when the shared count equals seven,
 * the grandparent's basketball parameter becomes 1 and count resets.
 */
using UnityEngine;

public class BBmatchBall : MonoBehaviour {
	public GameObject hand;
	public static int count;

	void OnMouseDown(){
		if(AppController.isSound && GetComponent<AudioSource>()){
			GetComponent<AudioSource> ().Play();
		}
		Destroy (hand);
		if (GetComponent<Animator> ()) {
			GetComponent<Animator> ().enabled = true;
		}
	}
	void UpdateCount(){
		count++;
	}
	void Update () {
		if(count == 7){
			transform.parent.transform.parent.gameObject.GetComponent<Animator> ().SetInteger ("basketball", 1);
			count = 0;
		}
	}
}
