/*
 * Spawns the assigned prefab as a child of the object named Canvas, keeping the prefab's local
 * layout, when the button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class InstantiatePrefab : MonoBehaviour {

	[SerializeField]
	private GameObject InstantiateObj;

	public void OnClick()
	{
		Instantiate (InstantiateObj, GameObject.Find("Canvas").transform, false);
	}

}
