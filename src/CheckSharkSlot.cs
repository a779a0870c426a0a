/*
 * Greys out this object's image and disables its Button once GetIsSlotOpenSituation returns true
 * for slotNumber.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckSharkSlot : MonoBehaviour
{
	public int slotNumber;
    void Start()
    {
		if (CommonParameter.Instance.GetIsSlotOpenSituation(slotNumber))
		{
			GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
			GetComponent<Button>().enabled = false;
		}
	}
	/// <summary>
	/// The check is repeated every frame, so a value that becomes true after Start also takes
	/// effect.
	/// </summary>
	void Update()
    {
		if (CommonParameter.Instance.GetIsSlotOpenSituation(slotNumber))
		{
			GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
			GetComponent<Button>().enabled = false;
		}

	}
}
