/*
 * On a 2D click, plays its attached sound if sound is on and the clip is idle, then copies c to
 * AppController.c.
 */
using UnityEngine;
using UnityEngine.UI;

public class colorSelect : MonoBehaviour {
	public Color c;
	
	// Use this for initialization
	void Start () {
	}
	
	void Update () {
		if(Utility.isClicked_2D(gameObject)) {
			// play sound
			if(AppController.isSound && gameObject.GetComponent<AudioSource>() && gameObject.GetComponent<AudioSource>().isPlaying == false) {
				GetComponent<AudioSource>().Play();
			}
			
			AppController.c = c;
		}
	}
}
