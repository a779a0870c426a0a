/*
 * Runs one spawned bait: on enable it plays a scream through the Main Camera, wobbles with a
 * random 1 to 5 s period and slides in from 0.5 units up-right. It removes itself past 10 units
 * from centre on x. On first contact with the player it feeds the shark and sticks to it.
 */
using UnityEngine;

public class Bait : MonoBehaviour
{
	public GameObject bloodObj;
	public AudioClip scream;

	private CommonParameter.EsaID baitID;
	private CommonParameter._baitData baitData;
    private bool IsEat;


	void OnEnable() {
		GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(scream);
		float period = Random.Range(1.0f, 5.0f);
		iTween.ShakeRotation(gameObject, iTween.Hash("z", 80, "loopType", "loop", "time", period));
		iTween.MoveFrom(gameObject, iTween.Hash("x", this.transform.position.x + 0.5f, "y", this.transform.position.y + 0.5f, "time", 0.5f));
	}

	void Update() {
		if (Mathf.Abs(transform.position.x) > 10) {
			Destroy(gameObject);
		}
	}
	
	public void SetData(CommonParameter.EsaID id, CommonParameter._baitData data) {
		baitID = id;
		baitData = data;
	}

	void OnTriggerEnter2D(Collider2D other) {
		
		// IsEat blocks a second trigger from feeding twice; SetData must run before this so the
		// reported id and data are set.
		if (!IsEat && other.tag == "Player") {
			this.gameObject.transform.parent = other.gameObject.transform;
			GameObject.Find("GameControll").GetComponent<shark_esa_main>().BaitProcess(baitID, baitData);
			other.GetComponent<shark_esa_sharkProc>().RemoveBait(gameObject);
			IsEat = true;
			Instantiate(bloodObj, transform.position + new Vector3(0, 0, -5), Quaternion.Euler(0, 0, 0));
			iTween.Stop(gameObject);
		}
	}
}
