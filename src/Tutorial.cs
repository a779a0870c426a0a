/*
 * Pages through five tutorial images held in Resources, starting on the first at Start. For every
 * non-Japanese system language the folder prefix Tutorial/ is swapped for Tutorial_Localize/
 * before loading. Each page's texture is wrapped in a new center-pivoted Sprite covering the whole
 * texture, and Nextpage destroys the previous Sprite before showing the next one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
	public Image Tutorial_Image;

	int nowPage = 0;

	string[] textPass = new string[]{
		"Tutorial/tutorial1",
		"Tutorial/tutorial2",
		"Tutorial/tutorial3",
		"Tutorial/tutorial4",
		"Tutorial/tutorial5",
	};

    void Start()
    {
		string pass = textPass[nowPage];

		if (Application.systemLanguage != SystemLanguage.Japanese)
		{
			pass = pass.Replace("Tutorial/", "Tutorial_Localize/");
		}

		Texture2D texture = Resources.Load(pass) as Texture2D;

		Sprite animSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));

		Tutorial_Image.sprite = animSprite;

	}

	/// <summary>
	/// Trace: calls one to four show pages two to five; the fifth call makes nowPage 5, fails the
	/// check, frees the last sprite and removes this tutorial object.
	/// </summary>
	public void Nextpage()
	{
		nowPage++;
	
		if(nowPage < textPass.Length)
		{
			Destroy(Tutorial_Image.sprite);
			Tutorial_Image.sprite = null;

			string pass = textPass[nowPage];

			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				pass = pass.Replace("Tutorial/", "Tutorial_Localize/");
			}

			Texture2D texture = Resources.Load(pass) as Texture2D;

			Sprite animSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));

			Tutorial_Image.sprite = animSprite;
		}
		else
		{
			Destroy(Tutorial_Image.sprite);
			Tutorial_Image.sprite = null;
			Destroy(this.gameObject);
		}
	}
}
