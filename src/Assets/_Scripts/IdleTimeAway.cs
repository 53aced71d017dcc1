/*
 * Holds only a public SoundManager reference, set from outside.
 */
using UnityEngine;

public class IdleTimeAway : MonoBehaviour {

    public SoundManager soundManager;
}
