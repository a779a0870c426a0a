/*
 * Moves the attached ScrollRect to its right end when IsShopAdvanceMove is true, otherwise to its
 * left end, once at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdvanceMovement : MonoBehaviour
{
	void Start()
	{

		if (CommonParameter.Instance.IsShopAdvanceMove)
		{
			GetComponent<ScrollRect>().horizontalNormalizedPosition = 1;
		}
		else
		{
			GetComponent<ScrollRect>().horizontalNormalizedPosition = 0;
		}
	}

	void Update()
	{

	}
}
