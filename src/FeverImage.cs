/*
 * When enabled, starts a 5-second iTween shake, but hides the object and stops the shake after 3
 * seconds.
 */
using UnityEngine;

public class FeverImage : MonoBehaviour {
    float timer = 0;

    void Update()
    {
        timer += Time.deltaTime;
        if(timer>3f){
            gameObject.SetActive(false);
            iTween.Stop(gameObject);
        }
    }

    void OnEnable()
    {
        timer = 0f;
        iTween.ShakeRotation(gameObject, iTween.Hash("z",20,"time",5f));
    }
}
