/*
 * Flips an image through a sprite array, one sprite per 0.05 s, looping after the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoopEffect : MonoBehaviour {

    public Image EffectImage;
    public Sprite[] LoopImage;

    int count =0;
    float timer = 0;

    // Use this for initialization
    void Start()
    {
        EffectImage.sprite = LoopImage[0];
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if (timer > 0.05f)
        {
            count++;
            if(count >= LoopImage.Length)
            {
                count = 0;
            }
            EffectImage.sprite = LoopImage[count];
            // Keeping the leftover time holds the average near 20 sprites a second.
            timer -= 0.05f;
        }
    }
}
