/*
 * Sets a UI Text to a Japanese or English item-selection prompt based on system language. It then
 * keeps the text's Animator cycling by replaying the entry state each time the stay state
 * finishes.
 */
using UnityEngine;
using UnityEngine.UI;

public class StateTextItem : MonoBehaviour
{
    private Animator animator;
    private Text text;

    private string normalText = "使いたいアイテムを選んでください";
    private string normalText_eng = "Please select the items you want to use";

    void Awake()
    {
        text = GetComponent<Text>();
        animator = GetComponent<Animator>();

        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            text.text = normalText;
        }
        else
        {
            text.text = normalText_eng;
        }
    }

    void Update()
    {
        // Only the stay state on layer 0 is checked; once its normalized time reaches 1, the text
        // animation restarts from its entry state.
        if (animator.GetCurrentAnimatorStateInfo(0).fullPathHash == Animator.StringToHash("Base Layer.textAnim_stay"))
        {
            if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
            {
                animator.Play("textAnim_entry");
            }
        }
    }
}
