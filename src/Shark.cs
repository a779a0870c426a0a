/*
 * Runs the main shark display. Each frame it bobs the image inside a box around its start position
 * and redraws the hunger and life bars from CommonParameter. Once either timer runs out, it
 * carries scaled statuses into a reset shark, saves, and loads the death scene. It also opens the
 * tutorial after the shutter's OpenAnim ends, answers clicks with a cry and pat messages, and
 * follows slot changes through ChangeShark.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Shark : MonoBehaviour
{
    /// <summary>
    /// Remaining time until the stored hunger time, set by UpdateTimeSpan and never below zero.
    /// </summary>
    public System.TimeSpan HungryTimeSpan { get; private set; }

    /// <summary>
    /// The life time span.
    /// </summary>
    public System.TimeSpan LifeTimeSpan { get; private set; }

    // Fields and serialized fields
    public StateText stateText;
    private AudioSource nakigoe;

    /// <summary>
    /// The shark image.
    /// </summary>
    private Image MainImage;

    /// <summary>
    /// The source position.
    /// </summary>
    private Vector3 origin;

    /// <summary>
    /// The horizontal velocity.
    /// </summary>
    private float vx;

    /// <summary>
    /// The vertical velocity.
    /// </summary>
    private float vy;

    /// <summary>
    /// The nade count.
    /// </summary>
    private int nade_count;

    public Image hungryTimeImage;
    public Image lifeTimeImage;

    public GameObject Tutorial_Prefab;

    /// <summary>
    /// Indexed by the SharkViewID value, so it needs an entry for every view in use.
    /// </summary>
    public Sprite[] sprite_shark = new Sprite[15];
	/// <summary>
	/// Clicks only count while this is true. It is cleared when the tutorial opens and restored
	/// through SetIsTouch.
	/// </summary>
	private bool isTouch = true;

    /// <summary>
    /// Update watches this animator for OpenAnim, the same state that Slot plays on a click.
    /// </summary>
    public Animator shatter;

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        MainImage = this.gameObject.GetComponent<Image>();
        nakigoe = GetComponent<AudioSource>();

		CommonParameter.SharkViewID sharkView = CommonParameter.Instance.SharkView;
		MainImage.sprite = sprite_shark [(int)sharkView];

        // The movement bounds in Update are measured from this starting local position.
        this.origin = this.transform.localPosition;
        this.vx = -0.3f;
        this.vy = 0.2f;
        Vector3 localScale = transform.localScale;

        // Scale x is 1 while moving toward smaller x and -1 while moving the other way, which
        // mirrors the image.
        if (vx < 0){
            localScale.x = 1;
        }
        else{
            localScale.x = -1;
        }

        transform.localScale = localScale;
        nade_count = 0;

        this.UpdateTimeSpan();
        if (this.HungryTimeSpan > System.TimeSpan.Zero && this.LifeTimeSpan > System.TimeSpan.Zero)
        {
            this.UpdateTimeSpan();
            ChangeSprite();
        }

        CommonParameter.Instance.IsMoveFromMain = true;
    }

    void Update()
    {
        Vector3 localPosition = transform.localPosition;
        Vector3 localScale = transform.localScale;

        // Speeds are per frame, not per second. At 0.3 per frame from the origin, x passes
        // origin.x - 162.9 after about 543 frames and then turns, overshooting the bound by up to
        // one step.
        localPosition.x += this.vx;

        if (vx < 0)
        {
            if (localPosition.x < origin.x - 162.9f)
            {
                vx = 0.3f;
                localScale.x = -1;
            }
        }
        else if (localPosition.x > origin.x + 162.9f)
        {
            vx = -0.3f;
            localScale.x = 1;
        }

        // The vertical bob uses the same scheme within ±26.4 at 0.2 per frame, without flipping
        // the image.
        localPosition.y += this.vy;

        if (vy < 0)
        {
            if (localPosition.y < origin.y - 26.4f)
            {
                vy = 0.2f;
            }
        }
        else if (localPosition.y > origin.y + 26.4f)
        {
            vy = -0.2f;
        }

        transform.localPosition = localPosition;
        transform.localScale = localScale;

        // フレームを更新する度に、残り時間の算出
        this.UpdateTimeSpan();

        // UpdateTimeSpan clamps both spans at zero, so this test holds once either timer has
        // expired.
        if (this.HungryTimeSpan <= System.TimeSpan.Zero || this.LifeTimeSpan <= System.TimeSpan.Zero)
        {
            // DeadTime経過
            CommonParameter._sharkTypeData data = CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView);
            // Statuses are captured and scaled by the type's InheritanceMagnification before
            // SharkDataReset, then added back after it. For example, a status of 40 with a
            // magnification of 0.5 carries over as 20.
            float[] status = CommonParameter.Instance.GetSharkStatus();
            for (int i=0;i<(int)CommonParameter.SharkStatusID.max;i++)
            {
                status [i] *= data.InheritanceMagnification [i];
            }
            // A view value of 3 gives "shark_death_03.mp4", since D2 pads to two digits.
            CommonParameter.Instance.DeathMoviePass = "shark_death_" + string.Format("{0:D2}",(int)CommonParameter.Instance.SharkView) + ".mp4";
            CommonParameter.Instance.SharkDataReset();
            for (CommonParameter.SharkStatusID i = CommonParameter.SharkStatusID.Fierce; i < CommonParameter.SharkStatusID.max; ++i)
            {
                CommonParameter.Instance.AddSharkStatus(i,status[(int)i]);
            }
            this.UpdateTimeSpan();
            MainImage.sprite = sprite_shark[(int)CommonParameter.Instance.SharkView];
            CommonParameter.Instance.Save();

            BgmManager.Instance.Stop();
            SceneManager.LoadScene("shark_death");
            Debug.Log("死去");
        }

		// Runs once. When layer 0 of shatter is in OpenAnim with normalizedTime above 1, clicks
		// are disabled, the tutorial is spawned over a half-transparent black backdrop, and
		// IsTutorial is set so this branch is skipped afterwards.
		if (!CommonParameter.Instance.IsTutorial) {
			if (shatter.GetCurrentAnimatorStateInfo (0).IsName ("OpenAnim")) {
				if (shatter.GetCurrentAnimatorStateInfo (0).normalizedTime > 1) {
					isTouch = false;
                    GameObject obj = Instantiate (Tutorial_Prefab, GameObject.Find("Canvas").transform, false);
					obj.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
					CommonParameter.Instance.IsTutorial = true;
				}
			}
		}
    }

    private void UpdateTimeSpan()
    {
        System.DateTime now = System.DateTime.Now;

        this.HungryTimeSpan = CommonParameter.Instance.HungryTime - now;
        if (this.HungryTimeSpan <= System.TimeSpan.Zero)
        {
            this.HungryTimeSpan = System.TimeSpan.Zero;
        }
			
		this.LifeTimeSpan = CommonParameter.Instance.LifeTime - now;

        if (this.LifeTimeSpan <= System.TimeSpan.Zero)
        {
            this.LifeTimeSpan = System.TimeSpan.Zero;
        }

		// The fill is the remaining time over the type's full span, so 2.5 hours left of 10 gives
		// 0.25. Clamp01 keeps the value between 0 and 1.
		float hunger_ratio = (float)HungryTimeSpan.Ticks / (float)CommonParameter.GetSharkTypeData (CommonParameter.Instance.SharkView).HungryTimeSpan.Ticks;
		hunger_ratio = Mathf.Clamp01 (hunger_ratio);
		hungryTimeImage.fillAmount = hunger_ratio;
		float life_ratio = (float)LifeTimeSpan.Ticks / (float)CommonParameter.GetSharkTypeData (CommonParameter.Instance.SharkView).LifeTimeSpan.Ticks;
		life_ratio = Mathf.Clamp01 (life_ratio);
		lifeTimeImage.fillAmount = life_ratio;
    }

    public void ChangeShark(int sharkNumber)
    {
        // Closed slots are ignored. An open slot becomes SelectShark, and the sprite and bars are
        // then redrawn from the view it yields.
        if (CommonParameter.Instance.GetIsSlotOpenSituation(sharkNumber))
        {
            //現在のサメを保存します
            CommonParameter.Instance.SelectShark = sharkNumber;
            CommonParameter.SharkViewID sharkView = CommonParameter.Instance.SharkView;
            Debug.Log(sharkView);
            MainImage.sprite = sprite_shark[(int)sharkView];
            this.UpdateTimeSpan();
        }
    }

    private void ChangeSprite()
    {
        Image image = this.gameObject.GetComponent<Image>();
        image.sprite = sprite_shark[(int)CommonParameter.Instance.SharkView];
    }

    /// <summary>
    /// Raises the mouse over event.
    /// </summary>
    void OnMouseOver()
    {
		// Unity calls this each frame the pointer is over the collider, and GetMouseButtonDown
		// counts only the frame of a press.
		if (isTouch) {
			if (Input.GetMouseButtonDown (0)) {
				nade_count++;
				// まだいっぱいじゃない
				if (nade_count < 10) {
					nakigoe.PlayOneShot (nakigoe.clip);
					stateText.Pat ();
				}
				// いっぱい
				else {
					stateText.PatEnough ();
				}
			}
		} 
    }

	public void SetIsTouch(bool flag)
	{
		isTouch = flag;
	}
}
