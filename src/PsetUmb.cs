/*
 * Each time the object is enabled, shows only the child at the stored umb index. Awake deletes
 * that key, so GetInt returns 0 afterwards.
 */
using UnityEngine;

public class PsetUmb : MonoBehaviour {
    void Awake()
    {
        PlayerPrefs.DeleteKey("umb");
    }
    void OnEnable()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        transform.GetChild(PlayerPrefs.GetInt("umb")).gameObject.SetActive(true);
    }
}
