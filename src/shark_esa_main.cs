/*
 * Runs the feeding screen's gauges. Start animates the hunger gauge and each status slider up from
 * zero, and Update keeps the hunger target following the clock. BaitProcess applies one bait: it
 * records start ratios, adds hunger time and status changes, and updates counts and saves. It then
 * refreshes text, checks evolution and animates gauges from old to new values. Finally it flashes
 * each status panel by sign and deepens the red panel by 0.01 alpha per feed, stopping once alpha
 * reaches 0.5.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

//サメのエサやり画面の処理
public class shark_esa_main : MonoBehaviour
{
	public shark_esa_sharkProc sharkProc;
	
	//ゲージ
	public GaugeAnim HungryMatorFill;
	public Image redPanel;
    


	/// <summary>
	/// Indexed by SharkStatusID cast to int and sized by its max member, with one entry per status.
	/// </summary>
	public GaugeAnim[] StatusSlider = new GaugeAnim[(int)CommonParameter.SharkStatusID.max];
	public FlashParameterPanel[] StatusPanel = new FlashParameterPanel[(int)CommonParameter.SharkStatusID.max];
	public Text[] StatusValueText = new Text[(int)CommonParameter.SharkStatusID.max];

	//起動
	void Start()
	{
		// Hunger ratio is the time left until HungryTime over the type's HungryTimeSpan: 3 hours
		// left of a 12-hour span gives 0.25. It turns negative once HungryTime has passed.
		HungryMatorFill.StartAnim(0.0f, (float)(CommonParameter.Instance.HungryTime - DateTime.Now).Ticks / (float)CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).HungryTimeSpan.Ticks, 1.0f);

		for (CommonParameter.SharkStatusID i = CommonParameter.SharkStatusID.Fierce; i < CommonParameter.SharkStatusID.max; i++) {
			StatusSlider[(int)i].StartAnim(0.0f, CommonParameter.Instance.GetSharkStatus(i) / CommonParameter.SharkStatusMax, 1.0f);
			StatusValueText[(int)i].text = string.Format("{0}", (int)CommonParameter.Instance.GetSharkStatus(i));
		}
	}

	void Update()
    {
		HungryMatorFill.SetEndValueDirect((float)(CommonParameter.Instance.HungryTime - DateTime.Now).Ticks / (float)CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).HungryTimeSpan.Ticks);
    }

	public void BaitProcess(CommonParameter.EsaID baitID, CommonParameter._baitData baitData) {

        // Captured before HungryTime changes so the gauge can animate up from the old level.
        float HungryStart = (float)(CommonParameter.Instance.HungryTime - DateTime.Now).Ticks / (float)CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).HungryTimeSpan.Ticks;

		float[] StatusStart = new float[(int)CommonParameter.SharkStatusID.max];
		for (CommonParameter.SharkStatusID i = CommonParameter.SharkStatusID.Fierce; i < CommonParameter.SharkStatusID.max; i++) {
			StatusStart[(int)i] = CommonParameter.Instance.GetSharkStatus(i) / CommonParameter.SharkStatusMax;
		}

		//ステータス変智
		CommonParameter.Instance.HungryTime += baitData.AddHungryTime;
		for (CommonParameter.SharkStatusID i = CommonParameter.SharkStatusID.Fierce; i < CommonParameter.SharkStatusID.max; i++) {
			CommonParameter.Instance.AddSharkStatus(i, baitData.AdjustmentStatus[(int)i]);
		}
		// Each call counts one bait toward evolution and spends one from stock, and Save runs
		// before the evolution check.
		CommonParameter.Instance.AddEsaEvoCount(baitID, 1);
		CommonParameter.Instance.AddEsaCount(baitID, -1);
		CommonParameter.Instance.Save();
		sharkProc.stateTextBait.ChangeTextBait(baitData);

		//進化チェック
		if(CommonParameter.Instance.Evolution()) {
			// Evolution is checked only after the status changes and save, so it sees the updated
			// values.
			sharkProc.StartEvolveAnim();
		}

		//ゲージアニメ開始
		if (HungryMatorFill.GetIsAnimation()) {
			HungryMatorFill.SetEndValue((float)(CommonParameter.Instance.HungryTime - DateTime.Now).Ticks / (float)CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).HungryTimeSpan.Ticks);
		} else {

			HungryMatorFill.StartAnim(HungryStart, (float)(CommonParameter.Instance.HungryTime - DateTime.Now).Ticks / (float)CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).HungryTimeSpan.Ticks, 1.0f);
		}

		//各ステータスアニメ開始
		for (CommonParameter.SharkStatusID i = CommonParameter.SharkStatusID.Fierce; i < CommonParameter.SharkStatusID.max; i++) {
			if (StatusSlider[(int)i].GetIsAnimation()) {
				StatusSlider[(int)i].SetEndValue(CommonParameter.Instance.GetSharkStatus(i) / CommonParameter.SharkStatusMax);
			} else {
				StatusSlider[(int)i].StartAnim(StatusStart[(int)i], CommonParameter.Instance.GetSharkStatus(i) / CommonParameter.SharkStatusMax, 1.0f);
			}
            // Clamp reduces the adjustment to its sign: +3 gives 1 and a white flash, -2 gives -1
            // and a black flash. 0, or 0.5 truncated to 0, gives no flash.
            int plusMinus = (int)Mathf.Clamp(baitData.AdjustmentStatus[(int)i], -1, 1);
            StatusPanel[(int)i].StartAnim(plusMinus);
            StatusValueText[(int)i].text = string.Format("{0}", (int)CommonParameter.Instance.GetSharkStatus(i));
		}


        //赤パネル透過
        if (redPanel.color.a < 0.5f) { redPanel.color = new Color(1, 0, 0, redPanel.color.a + 0.01f); }
	}
}
