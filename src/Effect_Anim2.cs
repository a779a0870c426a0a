using UnityEngine;
using UnityEngine.UI;


public class Effect_Anim2 : MonoBehaviour {

    public Image image;

    // Update is called once per frame
    void Update () {
        // A new random grey every frame gives a flicker.
        var colorValue = Random.Range(0f, 1f);
        image.color = new Color(colorValue,colorValue,colorValue);
    }
}
