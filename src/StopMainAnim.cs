using UnityEngine;

public class StopMainAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void StopAnim()
	{
		// Disabling the Animator freezes the object in its current pose.
		GetComponent<Animator> ().enabled = false;
	}
}
