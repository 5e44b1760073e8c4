/*
 * Clicking plays the object's sound when sound is on, destroys the hint hand and the collider so
 * the object reacts only once, and starts its animator. The static count is shared by every
 * instance.
 */
using UnityEngine;

public class ColObj : MonoBehaviour {
    public GameObject hand;
    public static int count = 0;

	void OnMouseDown()
	{
		if(AppController.isSound == true)
		{
			if(GetComponent<AudioSource>() != null)
			{
				if(GetComponent<AudioSource>().isPlaying == false)
				{
					GetComponent<AudioSource>().Play ();
				}
			}
		}
		
        Destroy(hand);
        Destroy(GetComponent<Collider2D>());
        GetComponent<Animator>().enabled = true;
	}

    void UpdateCount()
    {
        count++;
    }

    void Update()
    {
        // Every instance checks the shared count, and the first to see six sets the pool animation
        // and resets it.
        if (count == 6)
        {
            transform.parent.transform.parent.gameObject.GetComponent<Animator>().SetInteger("pool", 1);
            count = 0;
        }

    }
}
