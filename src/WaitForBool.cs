using UnityEngine;

/// <summary>
/// StartWaitからEndWaitまで待つ。
/// </summary>
public class WaitForBool : CustomYieldInstruction
{
	private bool IsWait;

	public void StartWait()
	{
		IsWait = true;
	}

	public void EndWait()
	{
		IsWait = false;
	}

	public override bool keepWaiting
	{
		get { return IsWait; }
	}
}
