/*
 * Plays the movie at DeathMoviePass between the shatter opening and closing, then loads
 * shark_main. The shatter sound is muted for the opening and enabled before CloseAnim. A one-frame
 * yield follows each Play, so WaitForAnimation sees the new state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class Shark_Death_Main : MonoBehaviour
{
	public Animator shatter;

	void Start()
	{
		shatter.gameObject.GetComponent<Shatter_SE>().IsPlay = false;
        StartCoroutine(PlayMovie(CommonParameter.Instance.DeathMoviePass));
    }
	
	private IEnumerator PlayMovie(string moviePath) {
		shatter.Play("OpenAnim");
		yield return null;
		yield return new WaitForAnimation(shatter, 0);


		
		Handheld.PlayFullScreenMovie(moviePath, Color.black, FullScreenMovieControlMode.CancelOnInput);

		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();
		yield return null;		


		shatter.gameObject.GetComponent<Shatter_SE>().IsPlay = true;
		shatter.Play("CloseAnim");
		yield return null;
		yield return new WaitForAnimation(shatter, 0);


        SceneManager.LoadScene("shark_main");
    }

}
