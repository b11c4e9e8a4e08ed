/*
 * An empty behaviour, added to the player when a script has a field of this type.
 */
using UnityEngine;

public class TankMover : MonoBehaviour {
}
