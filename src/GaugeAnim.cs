using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ゲージアニメ。Animates the fill of the Image it sits on from one value to another.
/// </summary>
[RequireComponent(typeof(Image))]
public class GaugeAnim : MonoBehaviour
{
	private float startValue;
	private float endValue;
	private float animTime;
	private float timer;
	private bool IsAnimation;

	public void StartAnim(float start, float end, float time)
	{
		startValue = start;
		endValue = end;
		animTime = time;
		timer = 0.0f;
		IsAnimation = true;
		GetComponent<Image>().fillAmount = start;
	}

	//アニメ中に目標値を変える
	public void SetEndValue(float end)
	{
		endValue = end;
	}

	//アニメしていないときはすぐに反映
	public void SetEndValueDirect(float end)
	{
		if (!IsAnimation) {
			GetComponent<Image>().fillAmount = end;
		}
	}

	public bool GetIsAnimation()
	{
		return IsAnimation;
	}

	void Update()
	{
		if (IsAnimation) {
			timer += Time.deltaTime;
			GetComponent<Image>().fillAmount = Mathf.Lerp(startValue, endValue, timer / animTime);
			if (timer >= animTime) {
				IsAnimation = false;
			}
		}
	}
}
