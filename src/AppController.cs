/*
 * Holds static state shared across scenes, such as paint colour and tool modes, audio toggles,
 * dialogue and purchase flags, and play counters. It also converts lengths between a 1280x720
 * reference layout and actual screen pixels.
 */
using UnityEngine;

public class AppController : MonoBehaviour {

	public static string spriteToLoad;
	public static string selectMod;
	public static string selectMod1;
	public static int CurentTaskNumber;

	public static Sprite saveDesignLoad;

	public static Color c; 
	public static Color selectedColor; 
	public static Color lastColor;
	public static bool isReadyToPaint=true;

	public static int modLevel;
	public static bool isMusic=true;
	public static bool isSound=true;
	public static bool isFloodFIll;
	public static bool isRemover;
	public static bool multiColor;
	public static bool isMagicScene;
	public static bool isSameColor;
	public static bool allow;
	public static bool _isDialogue;

	public static int paintColorSelected;
	public static Vector2 offset;
	public static Vector3 initialPosition;

	public static bool chartBoostShow;
	public static bool chartBoostMainMenu;
	public static bool chartBoost;

	public static bool isDialogue;

	public static bool showPurchaseDialogue;

	public static int isPurchased;

	public static int gamePlayed=1;

	public static bool isEating;
	public static int alreadyRated;

	public static int toPlay = 1;

    /// <summary>
    /// Scales a width in 1280-wide reference units to screen pixels. For example, 640 on a
    /// 1920-pixel-wide screen gives 50%, which becomes 960.
    /// </summary>
    public static float getMWidth(float pWidth)
	{
		float x = pWidth * 100f / 1280f;

		return x / 100f * Screen.width;
	}

	public static float getMHeight(float pHeight)
	{

		// Same scaling as getMWidth, but against a reference height of 720 and Screen.height.
		float x = pHeight * 100f / 720f;
		
		return x / 100f * Screen.height;
	}

	/// <summary>
	/// Inverse of getMWidth. For example, 960 screen pixels on a 1920-wide screen maps back to 640.
	/// </summary>
	public static float getRWidth(float pWidth)
	{
		float x = pWidth * 100f / Screen.width;
		
		return x / 100f * 1280f;
	}
	
	/// <summary>
	/// Inverse of getMHeight, mapping screen pixels back to 720-high reference units.
	/// </summary>
	public static float getRHeight(float pHeight)
	{
		float x = pHeight * 100f / Screen.height;
		
		return x / 100f * 720f;
	}

}
