/*
 * Pages a scroll area across seven positions 1440 local units apart. MoveL and MoveR check the
 * page bounds and IsActive, record start and target, then run a one-second lerp on x. While it
 * runs, the EventSystem is disabled, blocking other UI input, and the clip plays about every 0.1
 * s. IsActive and input return when the move ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ScrollButton : MonoBehaviour
{
	public GameObject scrollArea;
    public Button Button_L;
    public Button Button_R;
	public AudioSource se;
	public AudioClip se_clip;
	public EventSystem eventSystem;

	/// <summary>
	/// Current page, 0 to maxNum - 1; it starts at 0, so MoveL does nothing until MoveR has run.
	/// </summary>
	private int thisNum;
    private int maxNum = 7;
    private float oneMoveValue = 1440.0f;

    private Vector3 originPos;
    private Vector3 nextPos;
    private bool IsActive;

    public void MoveL() {
        if (!IsActive) {
            if (thisNum > 0) {
                originPos = scrollArea.transform.localPosition;
                // Going left moves the content right, so x rises by oneMoveValue: page 1 at -1440
                // returns to 0.
                nextPos = scrollArea.transform.localPosition + new Vector3(oneMoveValue, 0, 0);
                thisNum--;
                IsActive = true;
                StartCoroutine(MoveAnim());
            }
        }
    }

    public void MoveR() {
        if (!IsActive) {
            if (thisNum < maxNum - 1) {
                originPos = scrollArea.transform.localPosition;
                nextPos = scrollArea.transform.localPosition - new Vector3(oneMoveValue, 0, 0);
                thisNum++;
                IsActive = true;
                StartCoroutine(MoveAnim());
            }
        }
    }

    private IEnumerator MoveAnim() {
		eventSystem.enabled = false;
        float _timer = 0.0f;
		float _seTimer = 0.0f;
        while (_timer < 1.0f) {
            _timer += Time.deltaTime;
			_seTimer += Time.deltaTime;
			// Clamping to 1 makes the last Lerp land on nextPos and ends the loop.
			if (_timer >= 1.0f) {
				_timer = 1.0f;
			}
			if (_seTimer > 0.1f) {
				se.PlayOneShot(se_clip);
				_seTimer = 0.0f;
			}
            Vector3 pos = scrollArea.transform.localPosition;
            pos.x = Mathf.Lerp(originPos.x, nextPos.x, _timer);
            scrollArea.transform.localPosition = pos;

            yield return null;
        }
        // Snaps exactly to the target after the loop ends.
        scrollArea.transform.localPosition = nextPos;
        IsActive = false;
		eventSystem.enabled = true;
	}
}
