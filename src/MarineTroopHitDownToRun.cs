/*
 * Holds only a static attack flag, which the tests expect a death to clear.
 */
using UnityEngine;

public class MarineTroopHitDownToRun : MonoBehaviour {

	public static bool isAttck;
}
