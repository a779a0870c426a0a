/*
 * Shows one shark slot. A closed slot shows the shop image and, when clicked, moves to the shop
 * scene after the tablet animation. An open slot shows its type's image, bars redrawn each frame,
 * and a dispatch countdown while busy; clicking it plays the shutter animation and switches the
 * main Shark to this slot. SetOpenData opens a slot, either at start or later as Restore does.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class Slot : MonoBehaviour {
	public int slotNumber;
	public Shark shark;

	public Image m_shark_Image;
	public Image m_hungryTime_Image;
	public Image m_lifeTime_Image;
	public Image m_Free_Image;
	public Image m_During_Image;
	public Text m_Time_Text;
	public Image m_Shopping_Image;

	/// <summary>
	/// Gates the per-frame refresh of the bars and countdown. It is set false for closed slots and
	/// true by SetOpenData.
	/// </summary>
	private bool isOpen;
	/// <summary>
	/// Read from GetHakenBusy only when SetOpenData runs, not rechecked each frame.
	/// </summary>
	private bool isDispatch;

	// Use this for initialization
	void Start () {
		if (CommonParameter.Instance.GetIsSlotOpenSituation (slotNumber)) {
			SetOpenData ();
		} else {
			m_shark_Image.gameObject.SetActive (false);
			m_Free_Image.gameObject.SetActive (false);
			m_During_Image.gameObject.SetActive (false);
			m_Shopping_Image.gameObject.SetActive (true);
			// A closed slot's button goes to the shop; SetOpenData replaces this listener with its own.
			GetComponent<Button> ().onClick.AddListener (
				() => LoadScene_shop ());
			isOpen = false;
		}

	}

	// Update is called once per frame
	void Update () {
		if (isOpen) {
			FillUpdate ();

			if (isDispatch) {
				TimeUpdate ();
			}
		}
	}

	void FillUpdate()
	{
		// 残り時間の計算
		System.DateTime now = System.DateTime.Now;
		System.TimeSpan HungryTimeSpan;
		System.TimeSpan LifeTimeSpan;

		// Unlike Shark.UpdateTimeSpan, these spans are not clamped. An expired time gives a
		// negative ratio, which Clamp01 turns into 0.
		HungryTimeSpan = CommonParameter.Instance.GetHungryTime(slotNumber) - now;
		LifeTimeSpan = CommonParameter.Instance.GetLifeTime(slotNumber) - now;
		// The ratio uses the spans of the type in this slot.
		float hunger_ratio = (float)HungryTimeSpan.Ticks / (float)CommonParameter.GetSharkTypeData (CommonParameter.Instance.GetSharkView (slotNumber)).HungryTimeSpan.Ticks;
		hunger_ratio = Mathf.Clamp01 (hunger_ratio);
		m_hungryTime_Image.fillAmount = hunger_ratio;
		float life_ratio = (float)LifeTimeSpan.Ticks / (float)CommonParameter.GetSharkTypeData (CommonParameter.Instance.GetSharkView (slotNumber)).LifeTimeSpan.Ticks;
		life_ratio = Mathf.Clamp01 (life_ratio);
		m_lifeTime_Image.fillAmount = life_ratio;
	}

	void TimeUpdate()
	{
		System.TimeSpan HakenTimeSpan;
		HakenTimeSpan = CommonParameter.Instance.GetHakenTime(slotNumber) - System.DateTime.Now;

		if (HakenTimeSpan <= System.TimeSpan.Zero) {
			HakenTimeSpan = System.TimeSpan.Zero;
		}
		// Uses the default TimeSpan text, which adds days and fractional seconds when they are
		// present.
		m_Time_Text.text = HakenTimeSpan.ToString ();
	}

	void ChangeShark()
	{
		shark.ChangeShark (slotNumber);
	}

	void OpenAnim()
	{
		// Finds both objects by name on each click, so objects named shatter and changeTablet must
		// exist in the scene.
		GameObject.Find ("shatter").GetComponent<Animator> ().Play ("OpenAnim");
		GameObject.Find ("changeTablet").GetComponent<Animator> ().Play ("changeTabletAnimOut");
	}

	void LoadScene_shop()
	{
		CommonParameter.Instance.IsShopAdvanceMove = true;
		StartCoroutine(LoadScene_shop_Coroutine());
	}
	IEnumerator LoadScene_shop_Coroutine()
	{
		Animator tabletAnimator = GameObject.Find ("changeTablet").GetComponent<Animator> ();

		tabletAnimator.Play ("changeTabletAnimOut");
		// Lets a frame pass after Play before waiting on layer 0 of the tablet animator, so the
		// scene loads after the out animation.
		yield return null;
		yield return new WaitForAnimation (tabletAnimator, 0);

		SceneManager.LoadScene ("shark_shop");
	}

	public void SetOpenData()
	{
		// fileNameを使用してサメの画像を生成
		Texture2D texture2D = Resources.Load (CommonParameter.GetSharkTypeData (CommonParameter.Instance.GetSharkView (slotNumber)).Pass) as Texture2D;
		Sprite sprite = Sprite.Create (texture2D, new Rect (0, 0, texture2D.width, texture2D.height), new Vector2 (0.5f, 0.5f));
		m_shark_Image.sprite = sprite;
		m_shark_Image.gameObject.SetActive (true);
		m_Shopping_Image.gameObject.SetActive (false);

		FillUpdate ();
		// A busy slot shows the dispatch image and a countdown that Update keeps refreshing. A
		// free slot shows the free image.
		if (CommonParameter.Instance.GetHakenBusy (slotNumber)) {
			m_During_Image.gameObject.SetActive (true);
			m_Free_Image.gameObject.SetActive (false);
			TimeUpdate ();
			isDispatch = true;
		} else {
			m_During_Image.gameObject.SetActive (false);
			m_Free_Image.gameObject.SetActive (true);
			isDispatch = false;
		}

		// Only these listeners stay: the closed slot's go-to-shop listener is removed.
		GetComponent<Button> ().onClick.RemoveAllListeners ();
		// On each click OpenAnim runs before ChangeShark, in the order the listeners were added.
		GetComponent<Button> ().onClick.AddListener (
			() => OpenAnim());

		GetComponent<Button> ().onClick.AddListener (
			() => ChangeShark ());

		isOpen = true;
	}
}
