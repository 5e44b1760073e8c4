using UnityEngine;
using System.Linq;

public class Utility {

	public static bool isTouched()
	{
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D(int i)
	{
		return Input.GetTouch(i).phase;
	}

	public static Vector2 getPositionVector2()
	{
		return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	}

	public static bool isClicked_2D(GameObject obj)
	{
		return isTouched() && getTouched_Phase2D(0) == TouchPhase.Began
			&& Physics2D.OverlapPointAll(getPositionVector2()).Any(c => c.gameObject == obj);
	}
}
