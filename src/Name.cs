/*
 * Shows the stored shark name in a Text label, moving it to a fixed anchored position for every
 * non-Japanese language.
 */
using UnityEngine;
using UnityEngine.UI;

public class Name : MonoBehaviour
{
	public Text shark_name_text;

	void Start()
	{
		shark_name_text.text = CommonParameter.Instance.SharkName;

		if (Application.systemLanguage != SystemLanguage.Japanese)
		{
			shark_name_text.GetComponent<RectTransform>().anchoredPosition
				= new Vector2(1420f, -170f);
		}
	}


}
