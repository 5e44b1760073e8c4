/*
 * When the scene starts, logs the active scene's name as an analytics event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LogEvent : InitialiseFirebase
{
    // Use this for initialization
    void Start () {
        InitialiseFirebase firebaseLogEvent = new InitialiseFirebase();
        firebaseLogEvent.LogFireBaseEvent(SceneManager.GetActiveScene().name);
    }
}
