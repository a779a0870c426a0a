/*
 * Handles the receive-data panel. A nonempty ID is handed with this object to the Requester on the
 * object named god. Success swaps this panel for the quit-and-restart notice, and Error shows a
 * localized message.
 */
using UnityEngine;
using UnityEngine.UI;

public class Requester_Get : MonoBehaviour {

	[SerializeField]
	private InputField field;

	[SerializeField]
	private GameObject errorMes;

	[SerializeField]
	private GameObject successObj;

	/// <summary>
	/// Each value is an index into both arrays in Error, so the order must match: 0 for an empty
	/// field, 1 for a wrong ID, 2 for a communication error.
	/// </summary>
	public enum ErrorCode:int
	{
		NoneInputID,
		MisTakeID,
		CommunicationError
	}

	public void OnClick()
	{
		if (field.text != string.Empty) {
			GameObject.Find ("god").GetComponent<Requester> ().Get (gameObject,field.text);
		} else {
			Error (ErrorCode.NoneInputID);
		}

	}

	public void Success()
	{
		GameObject obj = Instantiate (successObj, GameObject.Find ("Canvas").transform, false);
		obj.GetComponent<Requester_End> ().GetEnd ();
		// The panel destroys itself only after the result panel has been created and filled.
		Destroy (gameObject);
	}

	public void Error(ErrorCode errorNumber)
	{
		string[] errorMes_jp = {"ＩＤを入力してください。",
			 					"入力されたＩＤが間違っています。",
								"通信エラー。時間を置いて、もう一度実行して下さい。"};

		string[] errorMes_us = {"Please enter ID.",
			"The entered ID is incorrect.",
			"Communication error. Please wait a while and try again."};

		if (Application.systemLanguage == SystemLanguage.Japanese) {
			errorMes.GetComponent<Text> ().text = errorMes_jp [(int)errorNumber];
		} else {
			errorMes.GetComponent<Text> ().text = errorMes_us [(int)errorNumber];
		}

		errorMes.SetActive (true);
	}
}
