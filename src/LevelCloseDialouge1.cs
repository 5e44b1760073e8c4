/*
 * Closes a dialogue: plays a click sound, restores the parent's child layout, hides the parent and
 * clears the dialogue flag that blocks painting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCloseDialouge1 : MonoBehaviour {

	public void closeDialouge()
	{
		if(AppController.isSound)
	    {
		GetComponent<AudioSource>().Play();
		}
		
		// The parent needs at least six children here; children 1 to 3 are shown again and 4 and 5
		// are hidden.
		transform.parent.transform.GetChild(1).gameObject.SetActive(true);
		transform.parent.transform.GetChild(2).gameObject.SetActive(true);
		transform.parent.transform.GetChild(3).gameObject.SetActive(true);
		transform.parent.transform.GetChild(4).gameObject.SetActive(false);
		transform.parent.transform.GetChild(5).gameObject.SetActive(false);

        transform.parent.gameObject.SetActive(false);
		AppController._isDialogue = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
