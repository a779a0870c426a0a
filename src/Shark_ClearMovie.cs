/*
 * Plays the clear movie for the current shark type, then an ad, then loads shark_get. Start picks
 * the file by SharkView and requests an interstitial when the system language is not Japanese.
 * PlayMovie opens the shatter, plays the movie full screen, closes the shatter and sets IsEnd.
 * Update then shows MaioManager's ad for Japanese or the interstitial otherwise. If none is ready,
 * it loads shark_get at once. is_show stops a second attempt.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class Shark_ClearMovie : MonoBehaviour
{
	public Fade fader;
	public Animator shatter;

	private bool IsEnd;
	private InterstitialAd _interstitial;
    private bool is_show;
    void Start()
    {
        // Indexed by the numeric SharkView value, so this order pairs each type with its file; the
        // 15 entries cover values 0 to 14.
        string[] urlTable = { "clear_001.mp4", "clear_003.mp4", "clear_013.mp4", "clear_002.mp4", "clear_008.mp4",
                                "clear_006.mp4", "clear_015.mp4", "clear_011.mp4", "clear_007.mp4", "clear_004.mp4",
                                "clear_005.mp4", "clear_010.mp4", "clear_012.mp4", "clear_009.mp4", "clear_014.mp4" };

        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            // Create an interstitial.
            RequestInterstitial();
        }

		// Mutes the shatter sound for the opening; it is turned back on before CloseAnim.
		shatter.gameObject.GetComponent<Shatter_SE>().IsPlay = false;
		StartCoroutine(PlayMovie(urlTable[(int)CommonParameter.Instance.SharkView]));
    }

	void Update()
	{
        if (IsEnd && !is_show)
        {
            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                if (MaioManager.CanShow())
                {
                    MaioManager.Show(() =>
                    {
                        HandleAdClosed();
                    });
                    is_show = true;
                }
                else
                {
                    SceneManager.LoadScene("shark_get");
                    is_show = true;
                }
            }
            else
            {
                // Only non-Japanese runs reach this branch, and only they create _interstitial in
                // Start.
                if (_interstitial.IsLoaded())
                {
                    // The close handler is attached only when the ad is shown; closing it loads
                    // shark_get.
                    _interstitial.OnAdClosed += HandleAdClosed;
                    _interstitial.Show();

                    is_show = true;
                }
                else
                {
                    SceneManager.LoadScene("shark_get");
                    is_show = true;
                }
            }
        }

    }

	private IEnumerator PlayMovie(string moviePath) {
        shatter.Play("OpenAnim", 0, 1.0f);
        yield return null;
		yield return new WaitForAnimation(shatter, 0);		
		
		Handheld.PlayFullScreenMovie(moviePath, Color.black, FullScreenMovieControlMode.CancelOnInput);

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return null;		
		
		shatter.gameObject.GetComponent<Shatter_SE>().IsPlay = true;
		shatter.Play("CloseAnim");
		yield return null;
		yield return new WaitForAnimation(shatter, 0);

		IsEnd = true;
	}
    //広告リクエスト
    public void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        // Initialize an InterstitialAd.
        this._interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        //Load the interstitial with the request.
        this._interstitial.LoadAd(request);
    }
    private void HandleAdClosed(object sender, EventArgs e)
    {
        SceneManager.LoadScene("shark_get");
    }
    /// <summary>
    /// Parameterless form used as the MaioManager.Show callback; the two-argument form matches the
    /// OnAdClosed event.
    /// </summary>
    private void HandleAdClosed()
    {
        SceneManager.LoadScene("shark_get");
    }

    /// <summary>
    /// Releases the interstitial when this component is disabled, including on scene unload.
    /// </summary>
    void OnDisable()
    {
        if (_interstitial != null)
        {
            _interstitial.Destroy();
        }
    }
}
