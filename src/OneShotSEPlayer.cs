using UnityEngine;

/// <summary>
/// SEを一回鳴らす。
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class OneShotSEPlayer : MonoBehaviour
{
	public AudioClip clip;

	public void PlaySE()
	{
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
