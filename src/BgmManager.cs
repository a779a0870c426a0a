using UnityEngine;

/// <summary>
/// BGMの管理。One object kept across scenes, made on first use, playing "main" from the start.
/// Tracks load from Resources/BGM.
/// </summary>
public class BgmManager : MonoBehaviour
{
	private static BgmManager instance;

	public AudioSource CurrentAudioSource { get; private set; }

	public static BgmManager Instance
	{
		get
		{
			if (instance == null) {
				GameObject obj = new GameObject("BgmManager");
				DontDestroyOnLoad(obj);
				instance = obj.AddComponent<BgmManager>();
				instance.CurrentAudioSource = obj.AddComponent<AudioSource>();
				instance.CurrentAudioSource.loop = true;
				instance.Play("main");
			}
			return instance;
		}
	}

	//曲を切り替える
	public void Play(string name)
	{
		CurrentAudioSource.clip = Resources.Load("BGM/" + name) as AudioClip;
		CurrentAudioSource.Play();
	}

	public void Stop()
	{
		CurrentAudioSource.Stop();
	}
}
