/*
 * When nextStart runs, writes state into the poolState integer of the all object's Animator.
 */
using UnityEngine;

public class SallAnimChange : MonoBehaviour {
    public GameObject all;
    public int state;

    void nextStart()
    {
        all.GetComponent<Animator>().SetInteger("poolState", state);

    }
}
