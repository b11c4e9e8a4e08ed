/*
 * Static game state that outlives each scene: the score and two display flags.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {

	public static int score;
	public static bool isHideCrossOver;
	public static bool isRedarShowing;
}
