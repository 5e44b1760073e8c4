using UnityEngine;

using Firebase;
using Firebase.Analytics;

public class InitialiseFirebase : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Sends the string as a Firebase Analytics event name and echoes it to the console.
    /// </summary>
    public void LogFireBaseEvent(string Log)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent(Log);
        
        Debug.Log(Log);
    }
}
