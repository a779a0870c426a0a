/*
 * Shows the feeding screen's status line in Japanese or English, chosen by system language.
 * ChangeTextBait, ChangeTextBeforeEvo and ChangeTextAfterEvo each set a message and replay
 * textAnim_entry. Update restores the default prompt once the textAnim_stay state has played
 * through, then replays the entry animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class StateTextBait : MonoBehaviour
{
	public Animator animator;
	private Text text;

	string normalText = "下のボタンをタッチして、サメにエサをあげましょう。";
	void Awake()
	{
		if (Application.systemLanguage != SystemLanguage.Japanese) { normalText = "Touch the button below to let the shark feed its sharks."; }

		text = GetComponent<Text>();
		// Replaces any inspector-assigned animator with this object's own Animator.
		animator = GetComponent<Animator>();
		text.text = normalText;
	}

	void Update()
	{
		// Compares against the full-path hash of "Base Layer.textAnim_stay"; normalizedTime
		// reaching 1 means one full pass of that state.
		if (animator.GetCurrentAnimatorStateInfo (0).fullPathHash == Animator.StringToHash("Base Layer.textAnim_stay")) {
			if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f) {
				text.text = normalText;
				animator.Play("textAnim_entry");
			}
		}
	}

	public void ChangeTextBait(CommonParameter._baitData data) {
        string sharkName = CommonParameter.Instance.SharkName;
        string baitName = data.Name;

        if (Application.systemLanguage == SystemLanguage.Japanese) { text.text = sharkName + "はおいしそうに" + baitName + "を食べています。"; }
        else { text.text = sharkName + " looks deliciously eating ." + baitName + "."; }

        animator.Play("textAnim_entry");
	}

	public void ChangeTextBeforeEvo() {
		string sharkName = CommonParameter.Instance.SharkName;
        if (Application.systemLanguage == SystemLanguage.Japanese) {
            text.text = "おや？" + sharkName + "のようすが・・・";
        }
        else { text.text = "Oh? It's like " + sharkName + "..."; }

        animator.Play("textAnim_entry");
	}

	public void ChangeTextAfterEvo() {
        string sharkName = CommonParameter.Instance.SharkName;
        // Reads the type of the current SharkView, so the message names whichever type is set when
        // this is called.
        string sharkType = CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).SharkTypeName;

        if (Application.systemLanguage == SystemLanguage.Japanese) { text.text = "おめでとう！　" + sharkName + "は" + sharkType + "に進化した！"; }
        else { text.text = "Congrats! " + sharkName + " has evolved to " + sharkType + "!"; }

        animator.Play("textAnim_entry");
    }

}
