/*
 * Snaps the matched object onto this slot once their 2D colliders overlap. Both colliders and
 * matched's drag script are removed, which locks it in place. A static count shared by all slots
 * reaches five; then stars appear, and one second later NextOpen stores cleanpool 2, hides the
 * grandparent and shows done.
 */
using UnityEngine;

public class SplacedObj : MonoBehaviour
{
    public GameObject matched, done, stars;
    public static int count = 0;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // After a match this collider is destroyed, so each slot adds to the count only once.
        if (GetComponent<Collider2D>())
        {
            if (GetComponent<Collider2D>().bounds.Intersects(matched.GetComponent<Collider2D>().bounds))
            {
                Destroy(matched.GetComponent<Collider2D>());
                Destroy(matched.GetComponent<SmatchObj>());
                matched.transform.position = transform.position;
                Destroy(GetComponent<Collider2D>());
                count++;
            }
        }
        // The reset to 0 stops the Invoke from being scheduled again on later frames.
        if (count == 5)
        {
            Invoke("NextOpen", 1);
            stars.SetActive(true);
            count = 0;
        }

    }

    void NextOpen()
    {
        PlayerPrefs.SetInt("cleanpool", 2);
        transform.parent.transform.parent.gameObject.SetActive(false);
        done.SetActive(true);
    }
}
