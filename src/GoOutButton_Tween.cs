/*
 * Loops a half-second tween from 0.8 scale up to the object's own scale.
 */
using UnityEngine;

public class GoOutButton_Tween : MonoBehaviour {
	
	void Start () {
		iTween.ScaleFrom (gameObject, iTween.Hash ("x", 0.8, "y", 0.8, "loopType", "loop", "time", 0.5f));
	}
}
