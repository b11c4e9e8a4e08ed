/*
 * An empty behaviour that Status keeps as activationCode.
 */
using UnityEngine;

public class ActivationCodeHitDown : MonoBehaviour {
}
