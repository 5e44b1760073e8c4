using UnityEngine;
using UnityEngine.SceneManagement;


public class dialogclose : MonoBehaviour {
    public GameObject dialog;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Polls every frame, and a click on this object hides dialog.
        if (Utility.isClicked_2D(gameObject))
        {
            dialog.SetActive(false);
        }
	}
}
