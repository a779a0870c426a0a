/*
 * Controls one bait object in the collecting scene. Start loads the sprite for the bait chosen for
 * its spawn point and starts a looping wobble. Pressing on the bait while it is touchable collects
 * it once: the saved state is updated, shark_get_main is told through OffSpawnPoint, and the
 * object moves onto the truck's stack with a lift-and-drop animation. Blow throws it off screen,
 * where Update destroys it together with its runtime-made sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spawnobj : MonoBehaviour
{
    /// <summary>
    /// Set by shark_get_main right after Instantiate, which is before Start reads it in spawn_set.
    /// </summary>
    [System.NonSerialized]
    public CommonParameter.EsaSpawnPointID spawnPointID;
    
    CommonParameter.EsaID baitID;
    /// <summary>
    /// Turned off by shark_get_main while its coroutines run, and by the pickup itself.
    /// </summary>
    [System.NonSerialized]
    public bool IsTouch = true;  //操作可能か
    /// <summary>
    /// Cleared on pickup so the bait is collected only once, even while the mouse stays held over
    /// it.
    /// </summary>
    bool IsActive = true;  //アイテム生存
    Vector3 targetPos;  //餌を置く座標
    // Use this for initialization
    void Start()
    {
        spawn_set();
        startAnim();
    }

    // Update is called once per frame
    void Update()
    {
        // Beyond 15 units on x the object is destroyed. Its sprite is destroyed too, since
        // spawn_set made it at runtime with Sprite.Create.
        if (Mathf.Abs(this.transform.position.x) > 15f)
        {
            //画面外に出たらリソース開放
            Destroy(gameObject.GetComponent<SpriteRenderer>().sprite);
            Destroy(gameObject);
        }
    }

    void startAnim()
    {
        // Each bait gets its own random loop time from 1 to 10 seconds, so the wobbles run out of
        // step.
        float period = Random.Range(1f, 10f);
        iTween.ShakeRotation(gameObject, iTween.Hash("z", 20, "loopType", "loop", "time", period));
    }

    void spawn_set()
    {
        baitID = CommonParameter.Instance.GetSpawnEsaID(spawnPointID);
        Texture2D texture = Resources.Load(CommonParameter.GetBaitData(baitID).Pass) as Texture2D;
        // The whole texture is used, with the pivot at its centre.
        Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        gameObject.GetComponent<SpriteRenderer>().sprite = sprite;
    }

    public void Blow(Vector3 trackPos)
    {
        GetComponent<BoxCollider2D>().enabled = false;
        StartCoroutine(BlowAway(trackPos));
    }

    public void PutOn(Vector3 targetPos)
    {
        this.targetPos = targetPos;
        GetComponent<BoxCollider2D>().enabled = false;
        StartCoroutine(PutOnAnim());
    }

    void OnMouseOver()
    {
        // Collects while the left button is held over the bait. The flags are cleared first so
        // later frames skip this block.
        if (IsTouch && IsActive && Input.GetMouseButton(0))
        {
            IsTouch = false;
            IsActive = false;
            GameObject.Find("Truck").GetComponent<Shark_get_sharkProc>().SetTarget(gameObject);

            //リスポーン
            CommonParameter.Instance.SetRespawnTime(System.DateTime.Now + CommonParameter.esaRespawnInterval()); //共通パラメーターにリスポーン時間を渡す。
            CommonParameter.Instance.SetEsaActive(spawnPointID,false);  //接触したスポーンポイントを無効化。
            CommonParameter.Instance.AddEsaCount(baitID,1);     //餌の個数加算
            Camera.main.GetComponent<OneShotSEPlayer>().PlaySE();   //SE出力

            //次に出す餌を選択
            CommonParameter.EsaID NewBaitID = CommonParameter.Instance.GetBaitRandom();
            CommonParameter.Instance.SetSpawnEsaID(spawnPointID, NewBaitID);

            //餌の取得数加算
            CommonParameter.Instance.BaitGetCount++;

            //サメが食べた餌の数をカウント
            CommonParameter.Instance.SharkGetBaitCount++;
            // The counters are raised before OffSpawnPoint so its unlock and clear-movie
            // thresholds count this bait.
            GameObject.Find("god").GetComponent<shark_get_main>().OffSpawnPoint(spawnPointID);
            CommonParameter.Instance.Save();
            
            // Reparenting to the truck's stack makes the target position below local to the stack,
            // which PutOnAnim relies on.
            transform.parent = GameObject.Find("Truck").GetComponent<Shark_get_sharkProc>().GetStack();//トラックの子オブジェクトに

            // x is drawn from -2 to 6.5, at height 1.
            targetPos = new Vector3(UnityEngine.Random.Range(-2f,6.5f),1,0);    //ランダムで餌を置く位置を決める

            GetComponent<BoxCollider2D>().enabled = false;
            StartCoroutine(PutOnAnim());
            
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(!IsTouch && !IsActive &&other.gameObject.tag=="Player")
        {
        }
    }

    IEnumerator TouchAnim()
    {
        iTween.Stop(gameObject);
        yield return null;
        iTween.PunchScale(gameObject, new Vector3(1.1f,1.1f,1f), 0.5f);
        yield return null;
    }

    IEnumerator BlowAway(Vector3 trackPos)
    {
        iTween.Stop(gameObject);
        yield return null;
        int direction = 0;
        // The bait is thrown away from the truck: direction is +1 when the bait is to the right of
        // the truck, otherwise -1.
        if(trackPos.x<transform.position.x)
        {
            direction = 1;
        }
        else
        {
            direction = -1;
        }
        gameObject.transform.position = new Vector3(transform.position.x, transform.position.y, 0.0f);
        // The target is 20 units to that side. Duration is (10-|x|)/5 seconds, so a bait at x 5
        // takes 1 second.
        iTween.MoveTo(gameObject, new Vector3(20f*direction,UnityEngine.Random.Range(transform.position.y,7f),0), (10-Mathf.Abs(transform.position.x))/5);

        yield return null;
        // Spins every frame until Update destroys the object off screen.
        for (; ;)
        {
            transform.Rotate(new Vector3(0, 0, 5));
            yield return null;
        }
    }

    IEnumerator PutOnAnim()
    {
        iTween.Stop(gameObject);
        yield return null;

        //餌を持ち上げる
        Vector3 _originPos = transform.localPosition;
        float _timer = 0.0f;
        // Lift phase: y reaches 6 at 0.25 s because its factor is timer times 4, while x covers
        // only half the way to the target because its factor is timer times 2. For example, at
        // 0.125 s y is halfway and x is a quarter of the way; z is held at 4.
        while (_timer < 0.25f)
        {
            _timer += Time.deltaTime;
            float _level_x = Mathf.Lerp(_originPos.x, targetPos.x, _timer * 2);
            float _level_y = Mathf.Lerp(_originPos.y, 6, _timer * 4);
            transform.localPosition = new Vector3(_level_x, _level_y, 4f);

            yield return null;
        }

        //餌を置く位置に下ろす
        _originPos = transform.localPosition;
        _timer = 0.0f;
        // Drop phase: from where the lift ended, both axes reach the target at 0.25 s and z
        // returns to 0. Lerp clamps its factor, so a long last frame cannot overshoot.
        while (_timer < 0.25f)
        {
            _timer += Time.deltaTime;
            float _level_x = Mathf.Lerp(_originPos.x, targetPos.x, _timer * 4);
            float _level_y = Mathf.Lerp(_originPos.y, targetPos.y, _timer * 4);
            transform.localPosition = new Vector3(_level_x, _level_y, 0);

            yield return null;
        }
    }
}
