/*
 * Spins two images opposite ways by 2 degrees per frame and pulses a third on a 3-second cycle.
 */
using UnityEngine;
using UnityEngine.UI;

public class Effect_Anim : MonoBehaviour {

    public Image Effect1;
    public Image Effect2;
    public Image Effect3;

    float Effect3_timer;
    
    // Update is called once per frame
    void Update () {
        Effect1.transform.Rotate(0,0,2);
        Effect2.transform.Rotate(0,0,-2);

        Effect3_timer += Time.deltaTime;
        if (Effect3_timer >= 3f)
        {
            Effect3_timer = 0f;
        }

        float value = Effect3_timer - 1.0f;
        value = Mathf.Clamp(value, 0, 2);
        Effect3.transform.localScale = new Vector3(1, 1, 1) * value;

        float colorValue = Effect3_timer - 1.0f;
        colorValue = Mathf.Clamp01(colorValue);
        // Effect3 is invisible for the first second, fades in to full at 2 s while growing, then
        // fades out as its scale reaches 2 at 3 s.
        colorValue -= Mathf.Clamp01(Effect3_timer - 2.0f);
        Effect3.color = new Color(colorValue, colorValue, colorValue, colorValue);




    }

   
}
