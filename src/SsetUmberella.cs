/*
 * Hides every child of all, then shows the one at index, which must be below childCount, and saves
 * index to PlayerPrefs as umb.
 */
using UnityEngine;

public class SsetUmberella : MonoBehaviour {
	public GameObject all;
	public int index;

	public void setumberella(){
		if(AppController.isSound && GetComponent<AudioSource>() && !GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play ();
		}

		for(int i = 0; i < all.transform.childCount; i++){
			all.transform.GetChild(i).gameObject.SetActive(false);
		}
		all.transform.GetChild (index).gameObject.SetActive (true);
		PlayerPrefs.SetInt ("umb", index);
	}

}
