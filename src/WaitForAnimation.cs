using UnityEngine;

/// <summary>
/// アニメーションが最後まで再生されるまで待つ（normalizedTimeが1に達するまで）。
/// </summary>
public class WaitForAnimation : CustomYieldInstruction
{
	private Animator animator;
	private int layer;

	public WaitForAnimation(Animator animator, int layer = 0)
	{
		this.animator = animator;
		this.layer = layer;
	}

	public override bool keepWaiting
	{
		get { return animator.GetCurrentAnimatorStateInfo(layer).normalizedTime < 1.0f; }
	}
}
