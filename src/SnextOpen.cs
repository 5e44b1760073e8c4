/*
 * When clicked, advances to the next step: plays a sound, marks the pool as cleaned if this is the
 * last step, hides an ancestor and shows next. Awake clears cleanpool, so every load starts
 * uncleaned.
 */
using UnityEngine;

public class SnextOpen : MonoBehaviour {
    public GameObject next;
    public bool isLast = false;
    public bool check = false;

    void Awake()
    {
        PlayerPrefs.DeleteKey("cleanpool");
    }

    void OnMouseDown()
    {
        if (AppController.isSound == true)
        {
            if (GetComponent<AudioSource>() != null)
            {
                if (GetComponent<AudioSource>().isPlaying == false)
                {
                    GetComponent<AudioSource>().Play();
                }
            }
        }
        if (isLast == true) 
        {
            PlayerPrefs.SetInt("cleanpool", 1);
        }
        // With check set, the ancestor hidden is three levels up instead of two.
        if(check == true)
        {
            transform.parent.transform.parent.transform.parent.gameObject.SetActive(false);
            next.SetActive(true);
        }
        else
        {
            transform.parent.transform.parent.gameObject.SetActive(false);
            next.SetActive(true);
        }
    }

}
