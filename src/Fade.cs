using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 画面のフェード。Fades the alpha of the full-screen Image it sits on: out to opaque, in to clear.
/// </summary>
[RequireComponent(typeof(Image))]
public class Fade : MonoBehaviour
{
	private float startAlpha;
	private float endAlpha;
	private float fadeTime;
	private float timer;
	private bool IsEndFade = true;

	public void StartFadeOut(float time = 1.0f)
	{
		StartFade(0.0f, 1.0f, time);
	}

	public void StartFadeIn(float time)
	{
		StartFade(1.0f, 0.0f, time);
	}

	public bool GetIsEndFade()
	{
		return IsEndFade;
	}

	void StartFade(float start, float end, float time)
	{
		startAlpha = start;
		endAlpha = end;
		fadeTime = time;
		timer = 0.0f;
		IsEndFade = false;
		SetAlpha(start);
	}

	void SetAlpha(float alpha)
	{
		Image image = GetComponent<Image>();
		image.color = new Color(image.color.r, image.color.g, image.color.b, alpha);
	}

	void Update()
	{
		if (!IsEndFade) {
			timer += Time.deltaTime;
			SetAlpha(Mathf.Lerp(startAlpha, endAlpha, timer / fadeTime));
			if (timer >= fadeTime) {
				IsEndFade = true;
			}
		}
	}
}
