/*
 * Spends a bait stock read from CommonParameter in two ways. OnClick feeds once through
 * gameController.BaitProcess. Holding the button, from OnClickDown to OnClickUp, spawns Bait
 * objects every 0.2 s at random spots and hands each to the shark, skipping a spawn while 25 or
 * more are pushed. Each spend lowers the local count and refreshes the "x" label.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaitButton : MonoBehaviour
{
	public shark_esa_main gameController;
	public CommonParameter.EsaID baitID;
	public Text baitCountText;

	public Sprite baitSprite;
	public GameObject instanceObj;
	private int baitNum;

	private bool IsPush;
	private float count;
	private const float interval = 0.2f;
	

	void Start() {
		IsPush = false;
		baitCountText.text = "x" + CommonParameter.Instance.GetEsaCount(baitID);
		baitNum = CommonParameter.Instance.GetEsaCount(baitID);
	}

	void Update() {
		if (IsPush) {
			count += Time.deltaTime;
			// OnClickDown presets count to interval, so the first bait spawns on the next frame.
			// Subtracting interval instead of zeroing keeps leftover time: a 0.25 s count leaves
			// 0.05 s toward the next spawn.
			if (count >= interval) {
				if (0 < baitNum) {
					shark_esa_sharkProc proc = GameObject.Find("shark").GetComponent<shark_esa_sharkProc>();
					if (proc.GetPushBaits() < 25) {

						baitNum--;
						Vector3 pos = new Vector3(Random.Range(-6.0f, 6.0f), Random.Range(3.0f, -2.0f), 5);
						GameObject bait = Instantiate(instanceObj, pos, Quaternion.Euler(0, 0, 0));
						bait.GetComponent<SpriteRenderer>().sprite = baitSprite;
						CommonParameter._baitData data = CommonParameter.GetBaitData(baitID);
						bait.GetComponent<Bait>().SetData(baitID, data);
						proc.PushBait(bait);

						baitCountText.text = "x" + baitNum.ToString();
					}

				}
				count -= interval;
			}
		}
	}

	public void OnClick() {
		if (0 < baitNum) {
			baitNum--;
			CommonParameter._baitData data = CommonParameter.GetBaitData(baitID);
			gameController.BaitProcess(baitID, data);
			baitCountText.text = "x" + baitNum.ToString();
		}
	}
	
	public void OnClickDown() {
		IsPush = true;
		count = interval;
	}

	public void OnClickUp() {
		IsPush = false;
		count = 0.0f;
	}

}
