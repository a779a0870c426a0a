/*
 * Fills one reward entry with a bait's image, an "×n" count and a rare marker, then pops it into
 * view with an iTween punch-scale when StartAnim runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AdsBait : MonoBehaviour
{
    public Image BaitImage;
    public Image RareImage;
    public Text NumText;

    //初期化　画像をセットしてゲームオブジェクトを動的生成する
    public void SetData(CommonParameter.EsaID id, int num,bool Even)
    {
        var resource = CommonParameter.GetBaitData(id).Pass;
        Texture2D texture = Resources.Load(resource) as Texture2D;
        Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        BaitImage.sprite = sprite;

        NumText.text = "×" + num;

        RareImage.enabled = (id == CommonParameter.EsaID.esa040 || id == CommonParameter.EsaID.esa041);
    }

    public IEnumerator StartAnim()
    {
        gameObject.SetActive(true);
        iTween.PunchScale(gameObject, new Vector3(1f, 1f, 1f), 0.5f);
        yield return null;
        // A caller yielding on this coroutine waits one frame plus 0.5 s, the length of the punch,
        // before continuing.
        yield return new WaitForSeconds(0.5f);
    }
}
