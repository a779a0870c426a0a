/*
 * Destroys the object this component sits on when the button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnButtonDestroy : MonoBehaviour {

	public void OnClick()
	{
		Destroy (gameObject);
	}
}
