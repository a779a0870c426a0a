/*
 * Loads the scene named by the button's string argument, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// ボタンからシーンを切り替える。
/// </summary>
public class ChangeScene : MonoBehaviour
{
	public void OnClick(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}
}
