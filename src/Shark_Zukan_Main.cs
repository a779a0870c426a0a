/*
 * Resets a scroll view to its top-left corner when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;
	
public class Shark_Zukan_Main : MonoBehaviour {
	public ScrollRect rect;
	void Start () {
		rect.horizontalNormalizedPosition = 0;
		rect.verticalNormalizedPosition = 1;
	}
}
