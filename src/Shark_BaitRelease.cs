/*
 * Shows a bait-release reveal, then picks the next scene. Start loads the texture named by the
 * released bait's Pass and shows the shatter already open with its sound off. PlayMovie fades in,
 * shows the loop image, plays sound and after 3 s sets IsPlayEnd. Update then decides once: unlock
 * another bait and reload this scene, show the clear-movie dialog, or close the shatter. Later
 * frames wait for the fade or animation before loading the matching scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class Shark_BaitRelease : MonoBehaviour {
	public Fade fader;
	public Animator shatter;
	public AudioSource sePlayer;
	public Image baitImage;
	public GameObject LoopImage;
	public GameObject ClearMovieDialog;

	private bool IsPlayEnd;
	private bool IsEnd;
	private bool IsBaitRelease;
	private bool IsSharkClear;

	private bool IsButtonOn;

	void Start() {
		var tex = Resources.Load(CommonParameter.GetBaitData(CommonParameter.Instance.ReleaseBaitID).Pass) as Texture2D;
		var sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
		baitImage.sprite = sprite;

		// Normalized time 1.0 starts OpenAnim at its end, so it appears open without animating.
		shatter.Play("OpenAnim", 0, 1.0f);
		shatter.gameObject.GetComponent<Shatter_SE>().IsPlay = false;

		StartCoroutine(PlayMovie());
	}

	void Update() {
		if (IsPlayEnd) {
			if (!IsEnd) {
				bool flg = false;
                // Only the first unreleased table entry is tested, since both paths break there.
                // It unlocks once BaitGetCount reaches 200 times its position plus one, so the
                // third entry needs 600.
                for (int i = 0; i < CommonParameter.ReleaseBaitTable.Count; i++)
                {
                    if (CommonParameter.Instance.GetIsBaitRelease(CommonParameter.ReleaseBaitTable[i]) == false)
                    {
                        if (CommonParameter.Instance.BaitGetCount >= 200 * (i + 1))
                        {
                            CommonParameter.Instance.SetIsBaitRelease(CommonParameter.ReleaseBaitTable[i]);
                            CommonParameter.Instance.ReleaseBaitID = CommonParameter.ReleaseBaitTable[i];
                            fader.StartFadeOut(1.0f);
                            IsBaitRelease = true;

                            flg = true;
                            break;
                        }
                        break;
                    }
                }

                if (!flg)
                {
                    // The clear movie runs once: SharkClearMovie is set here, so later visits with
                    // 50 or more baits take the close path.
                    if (CommonParameter.Instance.SharkGetBaitCount >= 50 && !CommonParameter.Instance.SharkClearMovie)
                    {
                        CommonParameter.Instance.SharkClearMovie = true;
                        fader.StartFadeOut(1.0f);
                        IsSharkClear = true;
                    }
                    else
                    {
                        shatter.Play("CloseAnim");
                        shatter.gameObject.GetComponent<Shatter_SE>().IsPlay = true;
                    }
                }

				// IsEnd keeps the decision above to a single frame; afterwards the else branch
				// only polls.
				IsEnd = true;
			} else {
				if (IsBaitRelease) {
					if (fader.GetIsEndFade()) {
						SceneManager.LoadScene("shark_baitRelease");
					}
				} else if (IsSharkClear) {
					if (fader.GetIsEndFade()) {
						ClearMovieDialog.SetActive(true);
						// IsButtonOn is set only by OnButtonOn; until then the dialog is re-shown
						// each frame.
						if (IsButtonOn) {
							ClearMovieDialog.SetActive(false);
							SceneManager.LoadScene("shark_clearMovie");
						}
					}
				} else {
					if (shatter.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f) {
						SceneManager.LoadScene("shark_get");
					}
				}
			}
		}

	}

	public void OnButtonOn() {
		IsButtonOn = true;
	}


	private IEnumerator PlayMovie() {
		yield return new WaitForSeconds(0.1f);
		fader.StartFadeIn(1.0f);
		LoopImage.SetActive(true);
		sePlayer.Play();
		yield return new WaitForSeconds(1.0f);
		// Together with the earlier wait, IsPlayEnd is set about 3.1 s after Start.
		yield return new WaitForSeconds(2.0f);

		IsPlayEnd = true;
	}

}
