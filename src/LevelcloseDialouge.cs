/*
 * Hides the parent dialogue, playing a click sound when sound is on, and clears the shared
 * dialogue flag so painting resumes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelcloseDialouge : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public void close()
	{
		if(AppController.isSound)
	    {
		GetComponent<AudioSource>().Play();
		}
		this.gameObject.transform.parent.gameObject.SetActive(false);
		AppController._isDialogue = false;
		
	}
}
