/*
 * Hides the assigned Graphic while the required Toggle is on and shows it while the Toggle is off,
 * by listening to the Toggle's value changes.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class ToggleImage : MonoBehaviour
{
    public Graphic graphic;

    // Use this for initialization
    void Start ()
    {
        GetComponent<Toggle>().onValueChanged.AddListener((value) => OnValueChanged(value));
    }

    void OnValueChanged(bool value)
    {
        if (graphic != null)
        {
            graphic.enabled = !value;
        }
    }
}
