/*
 * Uploads save data to a web server or downloads it, using POST forms, and reports the outcome to
 * a Requester_Post or Requester_Get component on the object that started the request. Post and Get
 * store that object, disable the EventSystem and start a coroutine. The coroutine waits for the
 * response and then picks one of three outcomes: a transport or HTTP error, a body of "0", or
 * success. It then disposes the request, clears the stored object and re-enables input.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;

public class Requester : MonoBehaviour
{
    [SerializeField]
    EventSystem ev;

    /// <summary>
    /// Set by Post or Get and read only after the response arrives, so a second call before then
    /// would replace it.
    /// </summary>
    GameObject activeObj;

    /// <summary>
    /// Postリクエストの送信
    /// どのボタンから送った情報かを指定する必要あり
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="pass"></param>
    public void Post(GameObject obj, string pass)
    {
        activeObj = obj;

        //ボタン(テスト用パネル)反応しないように
        ev.enabled = false;

        StartCoroutine(_Post(pass));
    }

    /// <summary>
    /// Getリクエストの送信
    /// どのボタンから送った情報かを指定する必要あり
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="pass"></param>
    public void Get(GameObject obj, string pass)
    {
        activeObj = obj;

        //テスト用ボタン反応しないように
        ev.enabled = false;

        StartCoroutine(_Get(pass));
    }

    IEnumerator _Post(string pass)
    {
        WWWForm form = new WWWForm();
        form.AddField("id", pass);
        form.AddField("data", SaveData.GetSaveString());

        UnityWebRequest request = UnityWebRequest.Post("http://game-server.example/shark/post.php", form);

        // リクエスト送信して処理が返ってくるまで待機
        yield return request.Send();

        // Any status of 400 or above counts as a failure even when the transport succeeded; for
        // example, a 404 goes to CommunicationError.
        if (request.isError || request.responseCode >= 400)
        {
            //通信エラー
            activeObj.GetComponent<Requester_Post>().Error(Requester_Post.ErrorCode.CommunicationError);
        }
        else if (request.downloadHandler.text == "0")
        {
            //すでに使用が確認されているID
            activeObj.GetComponent<Requester_Post>().Error(Requester_Post.ErrorCode.AlreadyUsed);
        }
        else
        {
            // Local data is cleared through AllDelete only after the server has accepted the
            // upload.
            CommonParameter.Instance.AllDelete();
            activeObj.GetComponent<Requester_Post>().Success();
        }

        request.Dispose();
        activeObj = null;

        //テスト用ボタン反応するように
        ev.enabled = true;
    }

    IEnumerator _Get(string pass)
    {
        WWWForm form = new WWWForm();
        form.AddField("id", pass);

        UnityWebRequest request = UnityWebRequest.Post("http://game-server.example/shark/get.php", form);

        // リクエスト送信して処理が返ってくるまで待機
        yield return request.Send();

        if (request.isError || request.responseCode >= 400)
        {
            //通信エラー
            activeObj.GetComponent<Requester_Get>().Error(Requester_Get.ErrorCode.CommunicationError);
        }
        else if (request.downloadHandler.text == "0")
        {
            //IDの取得ミスが発生
            activeObj.GetComponent<Requester_Get>().Error(Requester_Get.ErrorCode.MisTakeID);
        }
        else
        {
            // The whole response body is parsed by SaveData.GetSaveDic and imported into
            // CommonParameter before Success is called.
            Dictionary<string,string> inputRequestDic = SaveData.GetSaveDic(request.downloadHandler.text);

            CommonParameter.Instance.Import(inputRequestDic);
            activeObj.GetComponent<Requester_Get>().Success();
        }

        request.Dispose();
        activeObj = null;

        //テスト用ボタン反応するように
        ev.enabled = true;
    }
}
