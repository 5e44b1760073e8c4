using UnityEngine;
using UnityEngine.SceneManagement;

public class quit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Application.Quit has no effect in the editor.
        if(Utility.isClicked_2D(this.gameObject))
        {
            Application.Quit();
        }
	}
}
