/*
 * Lets a ball be dragged by mouse until its collider overlaps matchBall's; a net ball then reveals
 * matchBall's sprite, others snap onto it, and the ball loses its collider and bumps the static
 * count shared by all balls. Released unmatched balls ease back toward their Start coordinates.
 * Six matches enable stars and done, and from the second time also schedule NectLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BBdragBall : MonoBehaviour {
	private bool dragging, mov, check;
	public GameObject hand, matchBall,stars, done;
	private float distance;
	public bool net;
	private float x, y, t;
	public static int count = 0;
	public static bool check2;

	void Start () {
		x = transform.position.x;
		y = transform.position.y;
		check = true;
		// Resets the shared count on each ball's Start, and the first round's balls disarm check2,
		// so a reloaded scene begins afresh.
		count = 0;
		if (!net) {
			check2 = false;
		}
	}


	/// <summary>
	/// Awards 30 coins and loads levelSelect, then shows a cached Chartboost interstitial, or else
	/// requests one and falls back to the interstitial on the object named AdMob.
	/// </summary>
	void NectLevel(){
		
		PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 30);
		SceneManager.LoadScene ("levelSelect");
		if (ChartboostSDK.Chartboost.hasInterstitial (ChartboostSDK.CBLocation.GameLoopEnd)) {
			ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.GameLoopEnd);
		} else {
			ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.GameLoopEnd);		
			GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
			Debug.Log ("Cb Pangay failover Game LoopEnd");
		}
	}

	void Update () {
		// Every ball runs this check, but the first to see six zeroes count, so only one instance
		// acts per round.
		if(count >= 6){

			stars.SetActive (true);
			// check2 is false until the first time six is reached in this play, so that pass only
			// shows stars and arms it.
			if (check2) {
				Invoke ("NectLevel", 2f);
			}
			if (done.GetComponent<Animator> ()) {
				done.GetComponent<Animator> ().enabled = true;
			}
			if (done.GetComponent<Collider2D> ()) {
				done.GetComponent<Collider2D> ().enabled = true;
			}
			count = 0;
			check2 = true;
		}
		if (GetComponent<Collider2D> ()) {
			if (gameObject.GetComponent<Collider2D> ().bounds.Intersects (matchBall.GetComponent<Collider2D> ().bounds)) {
			
				if (net) {
					matchBall.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				} else {
					gameObject.transform.position = matchBall.transform.position;
				}

				gameObject.GetComponent<Collider2D> ().enabled = false;
				dragging = false;
				// With the collider gone the guard above skips this block, so each ball adds to
				// count at most once.
				Destroy (GetComponent<Collider2D> ());
				mov = false;
				check = false;
				count++;
			}
		}
		move ();
		if (check) {
			if (mov) {
				// t grows 0.1 per second, so it wraps to 0 after about ten seconds; each frame
				// lerps from the current position, closing a growing share of the gap.
				if (t < 1) {
					gameObject.transform.localPosition = new Vector3 (Mathf.Lerp (gameObject.transform.transform.localPosition.x, x, t), Mathf.Lerp (gameObject.transform.localPosition.y, y, t), 0);
					t += 0.1f * Time.deltaTime;
				} else {
					t = 0;
				}
			} else {
				t = 0;
			}
		}
	}

	void OnMouseDown(){
		Destroy (hand);
		if(transform.parent.transform.parent.GetComponent<Animator>()){
			transform.parent.transform.parent.GetComponent<Animator> ().enabled = false;
		}
		// move projects the mouse ray to this depth, then flattens z to 0.
		distance = Vector3.Distance(transform.position, Camera.main.transform.position);
		dragging = true;
		mov = false;
	}
	void OnMouseUp(){
		if (AppController.isSound && GetComponent<AudioSource>()) {
			GetComponent<AudioSource> ().Play();
		}
		mov = true;
		dragging = false;
	}
	void move(){
		if (dragging) {
			Ray  rayPoint = Camera.main.ScreenPointToRay (Input.mousePosition);
			Vector3 rayPoint2 = rayPoint.GetPoint (distance);
			transform.position = new Vector3 (rayPoint2.x, rayPoint2.y, 0);
		}
	}
}
