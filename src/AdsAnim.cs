/*
 * Every time more than a second has passed, shows the next texture from the array on the RawImage,
 * wrapping to the first after the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsAnim : MonoBehaviour {

    [SerializeField]
    RawImage image;

    [SerializeField]
    Texture[] textures;

    float timer = 0;
    int count = 0;
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        if(timer > 1.0f)
        {
            // The first switch shows index 1, so three textures cycle 1, 2, 0.
            count++;
            
            if(count >= textures.Length)
            {
                count = 0;
            }
            
            image.texture = textures[count];
            timer = 0;
        }
	}

}
