/*
 * Drives the shark in the bait scene with a state machine stepped from Update. It drifts and bobs
 * in place until PushBait registers bait, then pauses, swims off and keeps crossing at the height
 * of the oldest remaining bait until RemoveBait has emptied the list, then swims back in and
 * idles. StartEvolveAnim switches to an evolve state and runs a coroutine that blocks UI input,
 * brightens the lens flares, swaps the sprite and fades the flares. It then offers a share menu,
 * which posts a random message with a screenshot and grants one item.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;

public class shark_esa_sharkProc : MonoBehaviour
{
    public EventSystem eventSystem; //進化アニメーション時のイベント制御用
    public LensFlare[] flares;//進化アニメーション時のフレア制御用
    public StateTextBait stateTextBait;//進化アニメーション時のテキスト制御用

    AudioSource sePlayer;
    public AudioClip evoSE;
    public AudioClip evoSE2;
    public AudioClip screamSE;

    /// <summary>
    /// Shared by StopState (pause length) and MoveInState (lerp progress); every transition into
    /// those states resets it first.
    /// </summary>
    float timer;
    /// <summary>
    /// True while EvolveAnim runs; it blocks a second StartEvolveAnim and keeps EvoState waiting.
    /// </summary>
    bool IsActive;
    Vector3 originPos;//進化アニメーション時用の元座標
    public GameObject sharemenu;


    //エサのリスト
    List<GameObject> baitObjects = new List<GameObject>();

    /// <summary>
    /// Per-frame steps: veloX is the idle drift, veloY the bob (its sign flips at the edges), and
    /// veloX_S the fast swim; the x values are multiplied by the sign of the x scale.
    /// </summary>
    float veloX = -0.01f;
    float veloY = 0.008f;
    float veloX_S = -0.8f;

    /// <summary>
    /// Each StateNormal gets its per-frame logic as a delegate in Start; Update steps the current
    /// state through stateProcessor.
    /// </summary>
    State.StateProcessor stateProcessor = new State.StateProcessor();
    State.StateNormal s_Default = new State.StateNormal();
    State.StateNormal s_Stop = new State.StateNormal();
    State.StateNormal s_MoveOut = new State.StateNormal();
    State.StateNormal s_Eat = new State.StateNormal();
    State.StateNormal s_MoveIn = new State.StateNormal();
    State.StateNormal s_Evo = new State.StateNormal();

    // Use this for initialization
    void Start()
    {
        //必要なステートをロジックをアサイン
        s_Default.procDelegate = DefaultState;
        s_Stop.procDelegate = StopState;
        s_MoveOut.procDelegate = MoveOutState;
        s_MoveIn.procDelegate = MoveInState;
        s_Eat.procDelegate = EatState;
        s_Evo.procDelegate = EvoState;

        //通常時のアクションを初期セット
        stateProcessor.State = s_Default;

        // The AudioSource must sit on this object; RemoveBait and EvolveAnim play through it.
        sePlayer = GetComponent<AudioSource>();

        // Shows the form currently stored in CommonParameter.Instance.SharkView.
        ChangeSprite();
    }

    // Update is called once per frame
    void Update()
    {
        if (stateProcessor.State != null)//ステートのロジックが設定されていれば継続して動く
        {
            stateProcessor.Proc();
        }
    }

    void DefaultState()
    {
        Vector3 pos = this.transform.localPosition;

        Vector3 scale = this.transform.localScale;
        // With scale 1 the shark drifts 0.01 left per frame; at x = -2.01 it is set to -2 and its
        // scale flips to -1, so it drifts right until x > 2.
        pos.x += veloX * scale.x;

        if (Mathf.Abs(pos.x) > 2f)
        {
            //移動方向を逆にする
            pos.x = 2f * -scale.x;
            scale.x *= -1;
        }

        pos.y += veloY;

        // y is not clamped, so it overshoots 0.25 by up to one 0.008 step before turning.
        if (Mathf.Abs(pos.y) > 0.25f)
        {
            //移動方向を逆にする
            veloY *= -1;
        }

        this.transform.localPosition = pos;
        this.transform.localScale = scale;

        // Any registered bait ends idling; the timer is zeroed for StopState.
        if (baitObjects.Count > 0)
        {
            timer = 0;
            stateProcessor.changeState(s_Stop);//ステートを変更する
        }

    }

    //サメの立ち止まり処理
    void StopState()
    {
        timer += Time.deltaTime;

        // The shark stands still for about half a second before swimming off.
        if (timer > 0.5f)
        {
            stateProcessor.changeState(s_MoveOut);
        }

    }

    //　サメがエサを食べる動き
    void MoveOutState()
    {
        Vector3 pos = this.transform.localPosition;

        Vector3 scale = this.transform.localScale;
        // 0.8 units per frame; after passing |x| = 15 the shark flips to face back the way it
        // came.
        pos.x += veloX_S * scale.x;
        this.transform.localPosition = pos;
        if (Mathf.Abs(this.transform.localPosition.x) > 15)
        {
            scale.x *= -1;
            this.transform.localScale = scale;
            if (baitObjects.Count > 0)
            {
                //次のエサへ
                pos.y = baitObjects[0].transform.position.y;
                this.transform.localPosition = pos;
                stateProcessor.changeState(s_Eat);//ステートを変更する
            }
            else
            {
                pos.y = 0;
                timer = 0;
                this.transform.localPosition = pos;
                stateProcessor.changeState(s_MoveIn);//ステートを変更する
            }
        }
    }

    //　サメが画面に出る動き
    void MoveInState()
    {
        Vector3 pos = this.transform.localPosition;

        Vector3 scale = this.transform.localScale;
        timer += Time.deltaTime;
        // The scale has already flipped on the way out, so with scale -1 the shark slides from x =
        // -15 to 0 over one second.
        pos.x = Mathf.Lerp(15f * scale.x, 0, timer);
        pos.y = 0;
        this.transform.localPosition = pos;

        if (Mathf.Abs(this.transform.localPosition.x) < 0.1f)
        {
            // Bait registered during the swim-in sends the shark straight back out.
            if (baitObjects.Count > 0)
            {
                stateProcessor.changeState(s_MoveOut);//ステートを変更する
            }
            else
            {
                stateProcessor.changeState(s_Default);//ステートを変更する
            }
        }
    }

    //　サメの食べる動き
    void EatState()
    {
        Vector3 pos = this.transform.localPosition;

        Vector3 scale = this.transform.localScale;
        // The same sweep as MoveOutState, repeated: each crossing re-aligns to the first remaining
        // bait, until RemoveBait has emptied the list.
        pos.x += veloX_S * scale.x;
        this.transform.localPosition = pos;

        if (Mathf.Abs(this.transform.localPosition.x) > 15)
        {
            scale.x *= -1;
            this.transform.localScale = scale;
            if (baitObjects.Count > 0)
            {
                //次のエサへ
                pos.y = baitObjects[0].transform.position.y;
                this.transform.localPosition = pos;
            }
            else
            {
                pos.y = 0;
                timer = 0;
                this.transform.localPosition = pos;
                stateProcessor.changeState(s_MoveIn);//ステートを変更する

            }

        }
    }

    //進化演出
    void EvoState()
    {
        // While the coroutine runs, this state does nothing so that only EvolveAnim moves the
        // shark; afterwards the shark swims out and, with no bait left, comes back in through
        // MoveInState.
        if (!IsActive)
        {
            stateProcessor.changeState(s_MoveOut);//ステートを変更する
        }

    }

    //進化アニメーションイベント
    IEnumerator EvolveAnim()
    {
        //イベントを無効化する
        eventSystem.enabled = false;

        sePlayer.PlayOneShot(evoSE);

        //奥に進む動き
        float _timer = 0;
        // Moves the world position from where it stood at the start to x, y = 0 over one second,
        // keeping z.
        while (_timer < 1)
        {
            _timer += Time.deltaTime;
            this.gameObject.transform.position =
                new Vector3(Mathf.Lerp(originPos.x, 0, _timer),
                            Mathf.Lerp(originPos.y, 0, _timer),
                            originPos.z);
            yield return null;
        }

        //テキストを演出前のものにしておく
        stateTextBait.ChangeTextBeforeEvo();

        //まばゆく光る
        _timer = 0;
        while (true)
        {
            _timer += Time.deltaTime;
            // Flare brightness rises from 0 to 0.5 over 2 s; alpha stays 0.
            float colorValue = Mathf.Lerp(0, 0.5f, _timer / 2);
            colorValue = Mathf.Clamp(colorValue, 0, 0.5f);
            foreach (var flare in flares)
            {
                flare.color = new Color(colorValue, colorValue, colorValue, 0);
            }
            yield return null;
            // The check comes after the yield, so the final value is drawn for a frame before the
            // loop ends.
            if (_timer >= 2)
            {
                break;
            }
        }

        //エサ削除用
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject.Destroy(transform.GetChild(i).gameObject);
        }

        //表示形態を変える
        ChangeSprite();


        stateTextBait.ChangeTextAfterEvo();

        //光が収まる
        _timer = 0;
        while (true)
        {
            _timer += Time.deltaTime;
            // Brightness falls from 0.5 back to 0 over 2 s.
            float colorValue = Mathf.Lerp(0.5f, 0f, _timer / 2);
            colorValue = Mathf.Clamp(colorValue, 0, 0.5f);
            foreach (var flare in flares)
            {
                flare.color = new Color(colorValue, colorValue, colorValue, 0);
            }
            yield return null;
            if (_timer >= 2)
            {
                break;
            }
        }

        sePlayer.PlayOneShot(evoSE2);

        //イベントを有効化する
        eventSystem.enabled = true;
        // Clearing the flag lets EvoState move on next frame and allows another evolution.
        IsActive = false;

        StartCoroutine(ShareMenu());
    }

    //異形態に切り替える
    public void ChangeSharkView()
    {
        ChangeSprite();
    }
    //読み込んだ画像から形態を変更する
    void ChangeSprite()
    {
        var resource = CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).Pass;
        Texture2D texture = Resources.Load(resource) as Texture2D;
        Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        gameObject.GetComponent<SpriteRenderer>().sprite = sprite;
    }

    //進化アニメーション開始
    public void StartEvolveAnim()
    {
        if (!IsActive)
        {
            // The start position is taken before the state change so the coroutine can lerp away
            // from it.
            originPos = gameObject.transform.position;

            IsActive = true;
            // Evo idles the state logic, so DefaultState no longer changes the position while the
            // coroutine moves the shark.
            stateProcessor.changeState(s_Evo);//演出制御開始
            StartCoroutine(EvolveAnim());
        }
    }

    //配置されるエサを登録する
    public void PushBait(GameObject baitObj)
    {
        // Duplicates are allowed; the same object added twice needs two removals.
        baitObjects.Add(baitObj);
    }

    //配置済エサから登録を外す
    public void RemoveBait(GameObject baitObj)
    {
        // Both sounds play even if the object was not in the list.
        sePlayer.Play();
        sePlayer.PlayOneShot(screamSE);
        baitObjects.Remove(baitObj);
    }

    //配置済エサの数を取得する
    public int GetPushBaits()
    {
        // Zero means the shark has no bait left to chase.
        return baitObjects.Count;
    }

    //ソーシャルメニューを開く
    IEnumerator ShareMenu()
    {
        // The menu is only activated a second later, so it is not part of the captured frame.
        Application.CaptureScreenshot("image.png");
        yield return new WaitForSeconds(1.0f);
        sharemenu.SetActive(true);
    }

    //ソーシャルメニューOKクリック
    public void ClickShere_ok()
    {
        // The share runs as a coroutine so it can wait for the end of the frame first.
        StartCoroutine(_Share());
    }

    //ソーシャルメニューNGクリック
    public void ClickShere_ng()
    {
        // Declining only hides the menu; no item is granted.
        sharemenu.SetActive(false);    
    }
    //画像保存用パス
    private string imagePath
    {
        // The location passed to SocialConnector as the image to attach.
        get { return Application.persistentDataPath + "/image.png"; }
    }


    //シェアの実印
    IEnumerator _Share()
    {
        yield return new WaitForEndOfFrame();
        // The integer overload excludes the maximum, so rand_text is 0 to 19 and one of the twenty
        // branches always matches.
        int rand_text = Random.Range(0, 20);
        string text = string.Empty;
        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            if (rand_text == 0) text = "ところで俺のサメを見てくれ。こいつをどう思う？";
            else if (rand_text == 1) text = "スマホSLGは今これをやってるよ。今のサメはこれ！";
            else if (rand_text == 2) text = "これは…サメなのか…？";
            else if (rand_text == 3) text = "わたしの大切なサメが進化しました！　見て下さい！";
            else if (rand_text == 4) text = "シャークと共に　あらんことを";
            else if (rand_text == 5) text = "パリピとはサメに食べられる人間のことである　～アインシュタイン～";
            else if (rand_text == 6) text = "サメはパリピを求めて生きる生物だ　～プラトン～";
            else if (rand_text == 7) text = "やるべき事が明確であるからこそ、日夜、寝食忘れてサメの育成に没頭できる　～豊臣秀吉～";
            else if (rand_text == 8) text = "人生の意義は、サメに何を与えるかで決まります　～キング牧師～";
            else if (rand_text == 9) text = "志を立てるためにはパリピを与えることを恐れてはならない　～吉田松陰～";
            else if (rand_text == 10) text = "活用なきパリピは無学に等しい　～福沢諭吉～";
            else if (rand_text == 11) text = "大切なのはどれだけ沢山のパリピを与えたかではなく、どれだけ心を込めたかです　～マザーテレサ～";
            else if (rand_text == 12) text = "あなたが今、撒くパリピはやがて、あなたの未来となって現れる　～夏目漱石～";
            else if (rand_text == 13) text = "私はこの世にすごいサメを成すために生まれてきた　～野口英世～";
            else if (rand_text == 14) text = "臆病者の目には、パリピは常に大軍に見える　～織田信長～";
            else if (rand_text == 15) text = "パリピをあげるばかりが、人生ではない　～ガンジー～";
            else if (rand_text == 16) text = "サメは自分自身だ　～岡本太郎～";
            else if (rand_text == 17) text = "珍しいサメを育てる為には、最初にゆっくりパリピを与えることが必要である　～シェイクスピア～";
            else if (rand_text == 18) text = "誰もがパリピの運命を決定する権利を持っている　～ボブ・マーリー～";
            else if (rand_text == 19) text = "良い本を読まない人は、パリピと等しい　～ソクラテス～";
            else text = "わたしの大切なサメが進化しました！　見て下さい！";
        }
        else
        {
            // Non-Japanese devices always get this one English message.
            text = "My precious shark has evolved! Please look!";
        }

        // Store-page lines and hashtags appended after the message.
        string URL = "\n\n[android] https://play.google.com/store/apps/details?id=com.example.sharktopia \n[iOS] https://itunes.apple.com/app/id0000000000?mt=8 \n#シャークトピア\n#shark_topia";
        SocialConnector.SocialConnector.Share(text, URL, imagePath);

        // The item is granted as soon as Share returns; the code checks no result from it.
        CommonParameter.Instance.AddItemCount(CommonParameter.ItemID.sokujikikan, 1);
        CommonParameter.Instance.Save();

        // The menu closes after the reward has been saved.
        sharemenu.SetActive(false);

    }
}
