/*
 * Unlocks an item by spending coins. The price is read from the coins label and checked against
 * the stored coin balance. If the balance covers it, the pref flag is saved, the parent button is
 * enabled, the lock overlay is hidden and the price is deducted. Start hides the overlay again
 * whenever the flag already exists, so an unlock lasts across sessions.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CheckCoins : MonoBehaviour {
    public Text coins;
    public Text mainText;
    int i = 0;
    public GameObject dialouge, text, image;
	public string pref;


	// Use this for initialization
	void Start () 
	{
		
		if(PlayerPrefs.HasKey(pref))
		{
			this.gameObject.transform.parent.GetComponent<Button>().interactable = true;
			text.SetActive(false);
			image.SetActive(false);
			gameObject.SetActive(false);

		}

	
	}


    public void coinsCheck()
    {
        
        // If the label cannot be parsed, TryParse leaves i at 0, so any non-negative balance
        // passes the check below.
        int.TryParse(coins.text, out i);
            if (AppController.isSound)
        {
            GetComponent<AudioSource>().Play();
        }
        if (i <= PlayerPrefs.GetInt("coins"))
        {
			PlayerPrefs.SetInt (pref,1);
			this.gameObject.transform.parent.GetComponent<Button>().interactable = true;
            text.SetActive(false);
            image.SetActive(false);
            gameObject.SetActive(false);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - i);
            mainText.text = PlayerPrefs.GetInt("coins").ToString();

        }
        else
        {
            dialouge.SetActive(true);
        }
    }
}
