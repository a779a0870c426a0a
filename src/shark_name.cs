/*
 * Button handlers for renaming the shark. One opens the name input panel; the other shows the
 * entered text, stores and saves it in CommonParameter, then hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class shark_name : MonoBehaviour
{
    public Text shark_name_text;
    public InputField inputField;

    public GameObject name_input;

    public void shark_name_change(string _inputText)
    {
        shark_name_text.text = _inputText;
        CommonParameter.Instance.SharkName = _inputText;
        CommonParameter.Instance.Save();

        name_input.SetActive(false);

    }

    public void shark_name_change_start()
    {
        name_input.SetActive(true);
    }

}
