/*
 * Shows the reward-ad button and its extra image only when the ad cooldown from CommonParameter
 * has run out and an ad is ready, otherwise hides them and, during cooldown, shows the time left.
 * Japanese-language devices ask MaioManager and all others ask Unity Ads about the "rewardedVideo"
 * placement. Start runs the check once, so the text changes only when CheckAds is called again.
 */
using UnityEngine;

using UnityEngine.Advertisements;//Unityアドバタイジングを動かす

public class AdsButton : MonoBehaviour {

    public GameObject button;
    public GameObject moreImage;

    public UnityEngine.UI.Text AdTime;

    void Start()
    {

        //広告の残り時間の確認にも使うのでリザルトが開いたときに表示する
        CheckAds();

    }

    public void CloseButton()
    {
        moreImage.SetActive(false);
        button.SetActive(false);
    }

    //広告を見れるかチェックする　クールタイム中なら動けなくする
    public void CheckAds()
    {
        // A cooldown end time already in the past gives a negative span, which is clamped to zero.
        var ts = CommonParameter.Instance.GetAdTime() - System.DateTime.Now;
        if(ts <= System.TimeSpan.Zero)
        {
            ts = System.TimeSpan.Zero;
        }

        bool readyAd = false;
        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            readyAd = MaioManager.CanShow();
        }
        else
        {
            readyAd = Advertisement.IsReady("rewardedVideo");
        }


        if(ts <= System.TimeSpan.Zero)
        {
            //クールタイム終わり
            AdTime.gameObject.SetActive(false);

                if (readyAd)
                {
                    button.SetActive(true);
                    moreImage.SetActive(true);
                }
                else
                {
                    button.SetActive(false);
                    moreImage.SetActive(false);
                }

        }else
        {
            //クールタイム中
            AdTime.gameObject.SetActive(true);
            // Only the minutes and seconds fields are shown, so 1 h 2 min 5 s left reads 02:05.
            AdTime.text = string.Format("{0:D2}:{1:D2}", ts.Minutes, ts.Seconds);
            button.SetActive(false);
            moreImage.SetActive(false);
        }

    }


}
