using UnityEngine;
using UnityEngine.UI;

public class LevelSelectPrefs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows the balance once at start; a missing key reads as 0.
		GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();

		
	}
	

}
