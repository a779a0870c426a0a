/*
 * Represents one shark entry in a collection list, swapping in the off sprites when
 * GetSharkEvoCheck is false for its sharkView.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shark_Zukan_Contents : MonoBehaviour
{
    public CommonParameter.SharkViewID sharkView;
    public Image shark_Image;
    public Sprite shark_Image_off;
    public Image shark_name;
    public Sprite shark_name_off;

	void Start()
	{
		if(CommonParameter.Instance.GetSharkEvoCheck(sharkView) == false)
		{
			shark_Image.sprite = shark_Image_off;

			shark_name.sprite = shark_name_off;


		}
	}

	/// <summary>
	/// Stores this entry's sharkView in ZukanSharkView before changing to the details scene, so
	/// that scene can read which shark was chosen.
	/// </summary>
	public void OnClick()
	{
		CommonParameter.Instance.ZukanSharkView = sharkView;
		GameObject.Find("SceneChange").GetComponent<ChangeScene>().OnClick("shark_zukan_details");
	}
}
