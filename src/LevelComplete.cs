/*
 * Adds completeCoins to the stored coin balance every time the object is enabled.
 */
using UnityEngine;


public class LevelComplete : MonoBehaviour {
	public int completeCoins;

	void OnEnable() {

		PlayerPrefs.SetInt("coins" , PlayerPrefs.GetInt("coins") + completeCoins);

    }	
}
