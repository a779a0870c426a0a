/*
 * Runs the bait-collecting scene. It places bait objects at random free spawn points from the
 * saved active flags in CommonParameter, restores spawn points as the shared respawn time passes,
 * and switches between main and fever music. When a bait is taken, OffSpawnPoint frees its slot
 * and may start a bait-unlock or clear movie that ends in a scene load. A reward-ad flow runs as a
 * coroutine through a shutter, a choice dialog, an ad provider picked by system language, and a
 * panel showing the granted bait. The ad and movie coroutines pause on one shared WaitForBool that
 * handlers and callbacks end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class shark_get_main : MonoBehaviour
{
    /// <summary>
    /// One entry per spawn point. Bait objects are parented here, so a point's child count shows
    /// whether it is occupied.
    /// </summary>
    public GameObject[] spawnPoint = new GameObject[(int)CommonParameter.EsaSpawnPointID.max];
    public GameObject[] BaitPanel = new GameObject[5];
    public GameObject sharkObj;
    public GameObject spawnObject;
    public Animator AddBaitPanel;
    public Animator shatter;
    public EventSystem eventSystem;
    public AdsButton adsButton;
    public GameObject AdsDialog;
    public Fade Fader;
    public AudioSource sePlayer;
    public AudioClip AdsSE;
    public GameObject LoopEffect;
    public GameObject ClearMovieDialog;
    public GameObject FeverImage;
    /// <summary>
    /// Set by SelectDialog; true when the player chose to watch the ad.
    /// </summary>
    private bool isShowAds;
    /// <summary>
    /// Set by either ad provider's callback; it decides whether bait is granted once the ad wait
    /// ends.
    /// </summary>
    private bool isReward;
    /// <summary>
    /// Number of bait actually granted by the last AddBait, which can be below the random amount
    /// requested.
    /// </summary>
    private int AdsBaitNum;
    /// <summary>
    /// Set once a bait-unlock or clear movie has started; it blocks further movie starts and the
    /// music switching in Update.
    /// </summary>
    private bool _isClearMovie;
    /// <summary>
    /// Shared by the ad and movie coroutines and ended by SelectDialog, CloseAddBaitPanel and the
    /// ad callbacks. Each wait calls StartWait before yielding on it.
    /// </summary>
    WaitForBool waitBool = new WaitForBool();
    /// <summary>
    /// Per bait slot, true once an object for that slot exists in the scene; OffSpawnPoint clears
    /// it when the bait is taken.
    /// </summary>
    private bool[] isSpawn = new bool[(int)CommonParameter.EsaSpawnPointID.max];
    /// <summary>
    /// Lets the fever banner show once per fever period; it is re-armed when the music goes back to
    /// main.
    /// </summary>
    private bool _isFeverImage = true; 
    // Use this for initialization
    void Start()
    {
        SpawnInit();
        CommonParameter.Instance.IsMoveFromMain = false;
        // Music only changes when the playing clip differs, so the track is not restarted each
        // time this check runs.
        if(CommonParameter.Instance.GetIsFeverTime())
        {
            if (BgmManager.Instance.CurrentAudioSource.clip.name != "fevertime")
            {
                if (_isFeverImage)
                {
                    FeverImage.SetActive(true);
                    _isFeverImage = false;
                }
                LoopEffect.SetActive(true);
                BgmManager.Instance.Play("fevertime");
            }
        }
        else
        {
            if (BgmManager.Instance.CurrentAudioSource.clip.name != "main")
            {
                if (!_isFeverImage)
                {
                    _isFeverImage = true;
                }
                LoopEffect.SetActive(false);
                BgmManager.Instance.Play("main");
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        Spawn();
        adsButton.CheckAds();

        // Skipped while a movie runs, because the movie coroutine stops the BGM and this check
        // would otherwise start it again.
        if (!_isClearMovie)
        {
            if (CommonParameter.Instance.GetIsFeverTime())
            {
                if (BgmManager.Instance.CurrentAudioSource.clip.name != "fevertime")
                {
                    if (_isFeverImage)
                    {
                        FeverImage.SetActive(true);
                        _isFeverImage = false;
                    }
                    LoopEffect.SetActive(true);
                    BgmManager.Instance.Play("fevertime");
                }
            }
            else
            {
                if (BgmManager.Instance.CurrentAudioSource.clip.name != "main")
                {
                    if (!_isFeverImage)
                    {
                        _isFeverImage = true;
                    }
                    LoopEffect.SetActive(false);
                    BgmManager.Instance.Play("main");
                }
            }
        }

    }

    private void SpawnInit()
    {
        SpawnCheck();
        //エサ座標のランダム生成初期化
        List<int> esaPosTable = new List<int>((int)CommonParameter.EsaSpawnPointID.max);
        // The list was created with capacity equal to the point count, so this loop fills it with
        // 0 up to count-1.
        for (int i = 0; i < esaPosTable.Capacity; i++)
        {
            esaPosTable.Insert(i, i);
        }
        //リスポーンチェック
        for (CommonParameter.EsaSpawnPointID i = CommonParameter.EsaSpawnPointID.point001; i < CommonParameter.EsaSpawnPointID.max; i++)
        {
            // Each active bait draws a point without replacement, so no two baits share a point.
            // The offset is up to half a unit left, right or down.
            if (CommonParameter.Instance.GetEsaActive(i))
            {
                int result = Random.Range(0, esaPosTable.Count);
                int spawnPointNum = esaPosTable[result];
                esaPosTable.RemoveAt(result);

                GameObject obj = Instantiate(spawnObject);
                obj.GetComponent<spawnobj>().spawnPointID = i;
                obj.transform.position = spawnPoint[spawnPointNum].transform.position + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0f));

                // Parenting makes the point's childCount nonzero, which Spawn uses to skip
                // occupied points.
                obj.transform.parent = spawnPoint[spawnPointNum].transform;

                isSpawn[(int)i] = true;
            }
        }

        CommonParameter.Instance.Save();
    }

    private void Spawn()
    {
        SpawnCheck();
        //エサ座標のランダム生成初期化
        List<int> esaPosTable = new List<int>((int)CommonParameter.EsaSpawnPointID.max);
        for (int i = 0; i < esaPosTable.Capacity; i++)
        {
            // Only points with no bait child are candidates for a respawn.
            if (spawnPoint[i].transform.childCount <= 0)
            {
                // Each free point is inserted at the front, so the table is in reverse order; the
                // random draw makes that order irrelevant.
                esaPosTable.Insert(0, i);
            }
        }

        bool _isRespawn = false;
        //リスポーンチェック
        for (CommonParameter.EsaSpawnPointID i = CommonParameter.EsaSpawnPointID.point001; i < CommonParameter.EsaSpawnPointID.max; i++)
        {
            // Only slots that are active in the saved state but have no object yet are placed
            // here, with a wider random offset than at start.
            if (CommonParameter.Instance.GetEsaActive(i) && !isSpawn[(int)i])
            {
                int result = Random.Range(0, esaPosTable.Count);
                int spawnPointNum = esaPosTable[result];
                esaPosTable.RemoveAt(result);

                GameObject obj = Instantiate(spawnObject);
                obj.GetComponent<spawnobj>().spawnPointID = i;
                obj.transform.position = spawnPoint[spawnPointNum].transform.position + new Vector3(Random.Range(-1f, 1f), Random.Range(-0.5f, 0.5f));

                obj.transform.parent = spawnPoint[spawnPointNum].transform;

                isSpawn[(int)i] = true;
                _isRespawn = true;
            }
        }
        // Saves only when something was placed, since Spawn runs every frame.
        if (_isRespawn)
        {
            CommonParameter.Instance.Save();
        }
    }

    private void SpawnCheck()
    {
        for (CommonParameter.EsaSpawnPointID i = CommonParameter.EsaSpawnPointID.point001; i < CommonParameter.EsaSpawnPointID.max; i++)
        {
            // All inactive slots share one respawn time. Each time it has passed, one slot is
            // reactivated and AddRespawnTimeInterval moves the time on before the next inactive
            // slot is checked. The first slot still waiting stops the scan.
            if (!CommonParameter.Instance.GetEsaActive(i))
            {
                System.TimeSpan check = CommonParameter.Instance.GetRespawnTime() - System.DateTime.Now;
                if (check < System.TimeSpan.Zero)
                {
                    CommonParameter.Instance.SetEsaActive(i, true);
                    CommonParameter.Instance.AddRespawnTimeInterval();
                }
                else
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Called by a bait object when it is picked up. Clearing the flag lets Spawn place that slot
    /// again once it is reactivated.
    /// </summary>
    public void OffSpawnPoint(CommonParameter.EsaSpawnPointID id)
    {
        isSpawn[(int)id] = false;
        // No unlock or clear movie starts during fever time.
        if (CommonParameter.Instance.GetIsFeverTime())
        {
            return;
        }
        // Unlocks follow table order: the loop stops at the first entry not yet released. That
        // entry needs a BaitGetCount of at least (i+1)*200, so the third entry needs 600, and at
        // most one unlock happens per call.
        for (int i = 0; i < CommonParameter.ReleaseBaitTable.Count && !_isClearMovie; i++)
        {
            if (!CommonParameter.Instance.GetIsBaitRelease(CommonParameter.ReleaseBaitTable[i]))
            {
                if (CommonParameter.Instance.BaitGetCount >= ((i + 1) * 200))
                {
                    CommonParameter.Instance.SetIsBaitRelease(CommonParameter.ReleaseBaitTable[i]);
                    CommonParameter.Instance.ReleaseBaitID = CommonParameter.ReleaseBaitTable[i];
                    ShowClearMovie("shark_baitRelease");
                    _isClearMovie = true;
                    break;
                }
                else
                {
                    break;
                }
            }
        }
        // The clear movie plays only once, after 50 bait eaten, and only if no unlock movie
        // started in this call.
        if (!_isClearMovie && CommonParameter.Instance.SharkGetBaitCount >= 50 && !CommonParameter.Instance.SharkClearMovie)
        {
            CommonParameter.Instance.SharkClearMovie = true;
            ShowClearMovie("shark_clearMovie");
            _isClearMovie = true;
        }
    }


    public void PlayAds()
    {
        StartCoroutine(AdsAnimCoroutine());
    }

    private IEnumerator CloseShatter()
    {
        EnableObjects(false);
        shatter.Play("CloseAnim");
        // One frame is yielded after Play before waiting on the animation, so the wait checks the
        // newly played state rather than the previous one.
        yield return null;
        yield return new WaitForAnimation(shatter);
        EnableObjects(true);
    }
    private IEnumerator OpenShatter()
    {
        EnableObjects(false);
        shatter.Play("OpenAnim");
        yield return null;
        yield return new WaitForAnimation(shatter);
        EnableObjects(true);
    }
    private IEnumerator CloseTablet()
    {
        EnableObjects(false);
        AddBaitPanel.Play("changeTabletAnimOut");
        yield return null;
        yield return new WaitForAnimation(AddBaitPanel);
        // Panels are hidden only after the out animation has finished.
        for (int i = 0; i < 5; i++)
        {
            BaitPanel[i].SetActive(false);
        }
        EnableObjects(true);
    }
    private IEnumerator OpenTablet()
    {
        EnableObjects(false);
        AddBaitPanel.Play("changeTabletAnimIn");
        yield return null;
        yield return new WaitForAnimation(AddBaitPanel);
        EnableObjects(true);
    }
    private IEnumerator AdsAnimCoroutine()
    {
        yield return CloseShatter();

        // Bait touch stays off, but the EventSystem is turned back on so the dialog's buttons can
        // be clicked.
        EnableObjects(false);
        eventSystem.enabled = true;
        AdsDialog.SetActive(true);

        // SelectDialog ends this wait and records the player's choice.
        waitBool.StartWait();
        yield return waitBool;

        eventSystem.enabled = false;

        //Continue以外の場合
        if (!isShowAds)
        {
            yield return OpenShatter();
            yield break;
        }

        //広告を見るの場合

        adsButton.CloseButton();

        // The next ad time is pushed forward as soon as the player commits, whether or not the ad
        // then plays.
        CommonParameter.Instance.SetAdTime(System.DateTime.Now + CommonParameter.adInitTimeSpan);

        // StartWait comes before the ad is shown, so a callback that fires at once still ends this
        // wait. isReward is reset so that only a callback from this showing can grant bait.
        waitBool.StartWait();
        isReward = false;

        // The provider is chosen by system language: Japanese uses MaioManager, and other
        // languages use the Unity Ads rewarded placement through HandleShowResult. If the chosen
        // provider is not ready, the wait ends at once with no reward.
        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            if (MaioManager.CanShow())
            {
                MaioManager.Show(() =>
                {
                    isReward = true;
                    waitBool.EndWait();
                });
            }
            else
            {
                waitBool.EndWait();
            }
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
            else
            {
                waitBool.EndWait();
            }
        }

        yield return waitBool;

        if (isReward)
        {

            AddBait();
            yield return OpenTablet();
            sePlayer.PlayOneShot(AdsSE);
            // Panel animations play one after another, once for each granted bait.
            for (int i = 0; i < AdsBaitNum; i++)
            {
                yield return BaitPanel[i].GetComponent<AdsBait>().StartAnim();
            }
            // CloseAddBaitPanel ends this wait.
            waitBool.StartWait();
            eventSystem.enabled = true;
            yield return waitBool;
            yield return CloseTablet();
            eventSystem.enabled = false;

        }

        // Fever time starts after any ad attempt, rewarded or not.
        CommonParameter.Instance.StartFeverTime();
        yield return OpenShatter();
    }

    /// <summary>
    /// Only a finished ad grants a reward; every result ends the wait so the ad coroutine resumes.
    /// </summary>
    private void HandleShowResult(ShowResult _result)
    {
        switch (_result)
        {
            case ShowResult.Finished:
            //広告視聴完了。報酬を支払います。
            Debug.Log("The ad was successfully shown.");
            isReward = true;
                break;
            case ShowResult.Failed:
            //広告の視聴に失敗しました。エラーログの確認などを行ってください。
            isReward = false;
            Debug.LogError("The ad failed to be shown.");
                break;
            case ShowResult.Skipped:
            //広告がスキップされました。報酬を支払いません。
            Debug.Log("The ad was skipped before reaching the end.");
            isReward = false;
                break;
        }
        waitBool.EndWait();
    }

    private void AddBait()
    {
        for (int i = 0; i < 5; i++)
        {
            BaitPanel[i].SetActive(false);
        }

        //Random
        int _num = Random.Range(1, 6);
        CommonParameter.EsaID[] addbait = CommonParameter.Instance.GetBaitRandom(_num);
        // GetBaitRandom may return fewer than requested. Only the returned entries are granted and
        // shown, and the rest of the five panels stay hidden.
        AdsBaitNum = addbait.Length;
        for (int i = 0; i < _num; i++)
        {
            if (i < addbait.Length)
            {
                int num = CommonParameter.Instance.GetAdsBaitNum(addbait[i]);
                CommonParameter.Instance.AddEsaCount(addbait[i], num);
                BaitPanel[i].GetComponent<AdsBait>().SetData(addbait[i], num, addbait.Length % 2 == 0);
                Debug.Log(addbait[i]);
            }
        }
        CommonParameter.Instance.Save();

        //偶数は開始位置に調整
        if (addbait.Length % 2 == 0)
        {
            BaitPanel[0].transform.parent.localPosition = new Vector3(128, 0, 0);
        }
        else
        {
            BaitPanel[0].transform.parent.localPosition = new Vector3(0, 0, 0);
        }

    }

    /// <summary>
    /// Dialog button handler; play set to true means watch the ad.
    /// </summary>
    public void SelectDialog(bool play)
    {
        isShowAds = play;
        AdsDialog.SetActive(false);
        waitBool.EndWait();
    }
    /// <summary>
    /// Ends the current wait on the shared WaitForBool, whichever coroutine is waiting on it.
    /// </summary>
    public void CloseAddBaitPanel()
    {
        waitBool.EndWait();
    }


    private void ShowClearMovie(string sceneName)
    {
        StartCoroutine(ClearMovieCoroutine(sceneName));
    }
    private IEnumerator ClearMovieCoroutine(string sceneName)
    {
        // Input, bait touch and music stay off for the rest of the scene, since this coroutine
        // ends with a scene load.
        EnableObjects(false);
        BgmManager.Instance.Stop();
        yield return null;

        Shark_get_sharkProc _sharkProc = sharkObj.GetComponent<Shark_get_sharkProc>();
        _sharkProc.PlayMovie();

        // Polls each frame until the shark object reports that its movie is no longer active.
        while(_sharkProc.GetIsActive())
        {
            yield return null;
        }

        Fader.gameObject.SetActive(true);
        Fader.StartFadeOut();
        yield return new WaitForFade(Fader);
        // Only the clear movie shows a dialog after the fade, and it waits for the shared
        // WaitForBool to end before loading.
        if (sceneName == "shark_clearMovie")
        {
            ClearMovieDialog.SetActive(true);
            eventSystem.enabled = true;
            waitBool.StartWait();
            yield return waitBool;
            eventSystem.enabled = false;
            ClearMovieDialog.SetActive(false);
        }
        SceneManager.LoadScene(sceneName);
    }


    private void EnableObjects(bool enable)
    {
        eventSystem.enabled = enable;
        for (int i = 0; i < spawnPoint.Length; i++)
        {
            // Only the first spawnobj under each point is toggled; points without one are skipped.
            spawnobj _component = spawnPoint[i].GetComponentInChildren<spawnobj>();
            if (_component != null)
            {
                _component.IsTouch = enable;
            }
        }
    }
}
