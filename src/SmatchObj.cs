/*
 * Lets the player drag the object with the pointer and, after release, eases it toward the local
 * target (x, y). OnMouseDown records the camera distance and starts dragging. Each frame, move
 * keeps the object under the pointer at that depth. OnMouseUp plays a sound and hands over to the
 * easing that Update drives through t.
 */
using UnityEngine;

public class SmatchObj : MonoBehaviour {

    bool dragging = false;
    bool mov = false;
    public GameObject hand;
    float distance;
    public float x, y;
    float t;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

        move();

        if (mov == true)
        {
            if (t < 1)
            {
                // Lerp starts from the current position every frame, so each step covers a
                // fraction of the remaining gap and the motion slows near the target.
                gameObject.transform.localPosition = new Vector3(Mathf.Lerp(gameObject.transform.transform.localPosition.x, x, t), Mathf.Lerp(gameObject.transform.localPosition.y, y, t), 0);
                // t grows by 0.1 per second, so it takes ten seconds to pass 1 and restart from 0.
                t += 0.1f * Time.deltaTime;
            }
            else
            {
                t = 0;
            }
        }
        else
        {
            t = 0;
        }
	}

    void OnMouseDown()
    {
        Destroy(hand);
        // The ray point at this distance keeps the dragged object at the depth it was grabbed
        // from.
        distance = Vector3.Distance(transform.position, Camera.main.transform.position);
        dragging = true;
        mov = false;


    }

    void OnMouseUp()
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
        mov = true;
        dragging = false;



    }
    void move()
    {
        if (dragging)
        {
            Ray rayPoint = Camera.main.ScreenPointToRay(Input.mousePosition);
            Vector3 pos = rayPoint.GetPoint(distance);
            // z is forced to 0 so the object stays on the 2D plane.
            transform.position = new Vector3(pos.x, pos.y, 0);
        }


    }
}
