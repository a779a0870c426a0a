using UnityEngine;

/// <summary>
/// フェードが終わるまで待つ。
/// </summary>
public class WaitForFade : CustomYieldInstruction
{
	private Fade fade;

	public WaitForFade(Fade fade)
	{
		this.fade = fade;
	}

	public override bool keepWaiting
	{
		get { return !fade.GetIsEndFade(); }
	}
}
