/*
 * When shown, puts the shark's name into a Japanese or English template, chosen by system
 * language, and punches the dialog's scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClearMovieDialog : MonoBehaviour
{
    public Text text;

    string baseText = "[name]\nがおでかけしてきました。\nその時のようすを観てみましょう。\n\n画面タップで再生開始";
    string baseText_eng = "[name]\ncame over to the go.\nLet's see what it is like at that time.\n\nStart playback on screen tap";

    void OnEnable()
    {
        // Replace swaps every "[name]" occurrence.
        if (Application.systemLanguage == SystemLanguage.Japanese) { text.text = baseText.Replace("[name]", CommonParameter.Instance.SharkName); }
        else { text.text = baseText_eng.Replace("[name]", CommonParameter.Instance.SharkName); }

        iTween.PunchScale(this.gameObject, new Vector3(1.2f, 1.2f, 1.0f), 1.0f);
    }
}
