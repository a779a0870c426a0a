/*
 * Handles shop purchases: each button method adds items or sets a slot through CommonParameter and
 * calls Save right away, so the change is stored as it happens. Update rewrites the three
 * item-count labels every frame, so they follow count changes from any source, not only from these
 * buttons.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class shop : MonoBehaviour
{
	public Text anrakushi_count_text;
	public Text sokujikikan_count_text;
	public Text jyumyoureset_count_text;

    public void shop_anrakushi()
    {
		CommonParameter.Instance.AddItemCount(CommonParameter.ItemID.anrakushi, 1);
		CommonParameter.Instance.Save();
	}
	public void shop_sokujikikan()
	{
		// One purchase adds 5 of this item, against 1 for the other two items.
		CommonParameter.Instance.AddItemCount(CommonParameter.ItemID.sokujikikan, 5);
		CommonParameter.Instance.Save();
	}
	public void shop_jyumyoureset()
	{
		CommonParameter.Instance.AddItemCount(CommonParameter.ItemID.jyumyoureset, 1);
		CommonParameter.Instance.Save();
	}
	public void shop_slot_1()
	{
		// Sets slot 1, the value CheckSharkSlot reads through GetIsSlotOpenSituation when its
		// slotNumber is 1.
		CommonParameter.Instance.SetIsSlotOpenSituation(1, true);
		CommonParameter.Instance.Save();
	}

	public void shop_slot_2()
	{
		CommonParameter.Instance.SetIsSlotOpenSituation(2, true);
		CommonParameter.Instance.Save();
	}

	// Update is called once per frame
	void Update()
    {
		anrakushi_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.anrakushi).ToString();
		sokujikikan_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.sokujikikan).ToString();
		jyumyoureset_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.jyumyoureset).ToString();
	}
}
