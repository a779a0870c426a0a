/*
 * Handles the send-data panel. A nonempty ID is handed with this object to the Requester on the
 * object named god, and on Success the result panel shows that same ID as the one to enter when
 * receiving.
 */
using UnityEngine;
using UnityEngine.UI;

public class Requester_Post : MonoBehaviour {

	[SerializeField]
	private InputField field;

	[SerializeField]
	private GameObject errorMes;

	[SerializeField]
	private GameObject successObj;

	/// <summary>
	/// Each value is an index into both arrays in Error, so AlreadyUsed (1) picks the in-use
	/// message.
	/// </summary>
	public enum ErrorCode:int
	{
		NoneInputID,
		AlreadyUsed,
		CommunicationError
	}

	public void OnClick()
	{
		// An empty field never reaches the Requester and shows the NoneInputID message instead.
		if (field.text != string.Empty) {
			GameObject.Find ("god").GetComponent<Requester> ().Post (gameObject,field.text);
		} else {
			Error (ErrorCode.NoneInputID);
		}

	}

	public void Success()
	{
		GameObject obj = Instantiate (successObj, GameObject.Find ("Canvas").transform, false);
		// field.text is read here, before Destroy, and becomes the ID shown by PostEnd.
		obj.GetComponent<Requester_End> ().PostEnd(field.text);
		Destroy (gameObject);
	}

	public void Error(ErrorCode errorNumber)
	{
		string[] errorMes_jp = {"ＩＤを入力してください。",
								"既に使用されています。他の文字列を使用してください。",
								"通信エラー。時間を置いて、もう一度実行して下さい。"};
		string[] errorMes_us = {"Please enter ID.",
								"It is already in use. Please use another character string.",
								"Communication error. Please wait a while and try again."};

		if (Application.systemLanguage == SystemLanguage.Japanese) {
			errorMes.GetComponent<Text> ().text = errorMes_jp [(int)errorNumber];
		} else {
			errorMes.GetComponent<Text> ().text = errorMes_us [(int)errorNumber];
		}

		errorMes.SetActive (true);
	}
}
