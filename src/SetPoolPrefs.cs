/*
 * When enabled after the pool has been cleaned (cleanpool of 1 or more), shows child 2, hides
 * children 1 and 3, stops this animator and starts child 5's.
 */
using UnityEngine;

public class SetPoolPrefs : MonoBehaviour {

 
    void OnEnable() {
        if (PlayerPrefs.GetInt("cleanpool") >= 1)
        {
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(2).gameObject.SetActive(true);
            transform.GetChild(3).gameObject.SetActive(false);
            GetComponent<Animator>().enabled = false;
            transform.GetChild(5).gameObject.GetComponent<Animator>().enabled = true;
        }
    }	
}
