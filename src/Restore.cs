/*
 * Marks open-state entry 1 or 2 as open, saves, and then redraws the Slot2 or Slot3 panel as an
 * open slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class Restore : MonoBehaviour {
	
	public GameObject Slot2, Slot3;

	public void Restore_slot1 () {
		CommonParameter.Instance.SetIsSlotOpenSituation(1,true);
		CommonParameter.Instance.Save();
		Slot2.GetComponent<Slot>().SetOpenData();
	}
	public void Restore_slot2 () {
		CommonParameter.Instance.SetIsSlotOpenSituation(2,true);
		CommonParameter.Instance.Save();
		Slot3.GetComponent<Slot>().SetOpenData();
	}
}
