/*
 * Handles three consumable item buttons, each acting only when its count in CommonParameter is
 * above zero. A use changes saved times, decrements and saves the count, refreshes both count
 * labels, and grays the button if the count reached zero. Two of the items then leave the scene
 * through the ChangeScene on the backBt object. Start fills the labels and grays any empty
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class use_item : MonoBehaviour
{
    public Text anrakushi_count_text;
    public Text sokujikikan_count_text;
    public Text jyumyoureset_count_text;

    public Text anrakushi_count_text2;
    public Text sokujikikan_count_text2;
    public Text jyumyoureset_count_text2;

    public Button anrakushi_Button;
    public Button sokujikikan_Button;
    public Button jyumyoureset_Button;

    public void OnClick_anrakushi()
    {
        if (CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.anrakushi) > 0)
        {
            // Setting both hunger and life time to now leaves no remaining time for either; the
            // scene then returns to shark_main.
            CommonParameter.Instance.HungryTime = System.DateTime.Now;
            CommonParameter.Instance.LifeTime = System.DateTime.Now;
            CommonParameter.Instance.AddItemCount(CommonParameter.ItemID.anrakushi, -1);
            CommonParameter.Instance.Save();
            anrakushi_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.anrakushi).ToString();

            anrakushi_count_text2.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.anrakushi).ToString();
            ItemNumCheck();
            GameObject.Find("backBt").GetComponent<ChangeScene>().OnClick("shark_main");
        }
    }

    public void OnClick_sokujikikan()
    {
        if (CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.sokujikikan) > 0)
        {
            // Sets HakenTime to now, then starts fever time and moves to the shark_get scene.
            CommonParameter.Instance.HakenTime = System.DateTime.Now;
            CommonParameter.Instance.AddItemCount(CommonParameter.ItemID.sokujikikan, -1);
            CommonParameter.Instance.Save();
            sokujikikan_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.sokujikikan).ToString();

            sokujikikan_count_text2.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.sokujikikan).ToString();
            ItemNumCheck();
            CommonParameter.Instance.StartFeverTime();
            GameObject.Find("backBt").GetComponent<ChangeScene>().OnClick("shark_get");
        }
    }

    public void OnClick_jyumyoureset()
    {
        if (CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.jyumyoureset) > 0)
        {
            // Life time is reset to now plus the full life span of the current shark type; this
            // item does not change scene.
            CommonParameter.Instance.LifeTime = System.DateTime.Now + CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).LifeTimeSpan;
            CommonParameter.Instance.AddItemCount(CommonParameter.ItemID.jyumyoureset, -1);
            CommonParameter.Instance.Save();
            jyumyoureset_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.jyumyoureset).ToString();

            jyumyoureset_count_text2.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.jyumyoureset).ToString();
            ItemNumCheck();
        }

    }
    // Use this for initialization
    void Start()
    {
        // Both label sets show the same three counts.
        anrakushi_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.anrakushi).ToString();

        sokujikikan_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.sokujikikan).ToString();

        jyumyoureset_count_text.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.jyumyoureset).ToString();

        anrakushi_count_text2.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.anrakushi).ToString();

        sokujikikan_count_text2.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.sokujikikan).ToString();

        jyumyoureset_count_text2.text = CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.jyumyoureset).ToString();

        ItemNumCheck();
    }

    /// <summary>
    /// アイテム数を確認してボタンの見た目変更
    /// </summary>
    private void ItemNumCheck()
    {
        // Disabling the Button component stops its clicks and the gray tint marks it. Nothing in
        // this class re-enables a button, and counts only go down here.
        if (CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.anrakushi) <= 0)
        {
            anrakushi_Button.enabled = false;
            anrakushi_Button.image.color = Color.gray;
        }

        if (CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.sokujikikan) <= 0)
        {
            sokujikikan_Button.enabled = false;
            sokujikikan_Button.image.color = Color.gray;
        }
        if (CommonParameter.Instance.GetItemCount(CommonParameter.ItemID.jyumyoureset) <= 0)
        {
            jyumyoureset_Button.enabled = false;
            jyumyoureset_Button.image.color = Color.gray;
        }
    }
}
