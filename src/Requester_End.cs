/*
 * Fills the result panel's text after a data handover. PostEnd shows the ID to enter when
 * receiving, GetEnd tells the user to quit and restart, and OnClickQuit exits the app.
 */
using UnityEngine;
using UnityEngine.UI;

public class Requester_End : MonoBehaviour {

	[SerializeField]
	private Text mess;

	public void PostEnd(string pass)
	{
		// The {ID} token is replaced by pass, so a pass of "abc" ends the message with 【 abc 】.
		string mess_jp = "引き継ぎ処理が完了しました\n\n以下のＩＤをオプションメニューの" +
						"\n「データを受け取る」から入力すると、\n送ったデータを受け取ることができます。" +
						"\n\nＩＤ\n\n" + "【 {ID} 】";
		string mess_us = "Successful handover completed\n\nSelect the following ID from the option menu" +
			"\nWhen you input from \"receive data\"\n" + "You can receive the data you sent.\n\nID\n\n【 {ID} 】";
		
		// A Japanese system language picks the Japanese text, and every other language gets the
		// English text.
		if (Application.systemLanguage == SystemLanguage.Japanese) {
			mess.text = mess_jp.Replace ("{ID}", pass);
		} else {
			mess.text = mess_us.Replace ("{ID}", pass);
		}
	}

	public void GetEnd()
	{
		string mess_jp = "引き継ぎ処理が完了しました\n\n引き継ぎの準備を行うため、" +
						"\n一度アプリを終了する必要があります。\n\n「アプリを終了する」ボタンをタップして" +
						"\nアプリを終了し、もう一度\nアプリを起動してください。";
		string mess_us = "Successful handover completed\n\n" + "To prepare for handover,\nOnce you have to" +
						" quit the application.\n\n" + "Please tap the \"Quit the application\" button,\n" +
						"exit the application,\n" + "and start the application again.";
		if (Application.systemLanguage == SystemLanguage.Japanese) {
			mess.text = mess_jp;
		} else {
			mess.text = mess_us;
		}
	}

	public void OnClickQuit()
	{
		Application.Quit ();
	}

}
