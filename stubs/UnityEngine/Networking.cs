// Stand-in for the Unity engine's web requests and scene loading. A request is a real HTTP POST
// of the form (the standard http_proxy setting applies), so its errors are real.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal Task task;
        public bool isDone { get { return task.IsCompleted; } }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        string url;
        WWWForm form;
        public bool isError { get; private set; }
        public long responseCode { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public static UnityWebRequest Post(string uri, WWWForm form) { return new UnityWebRequest { url = uri, form = form }; }

        public AsyncOperation Send()
        {
            return new AsyncOperation { task = Task.Run(async () =>
            {
                try
                {
                    var response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                    responseCode = (long)response.StatusCode;
                    downloadHandler.text = await response.Content.ReadAsStringAsync();
                }
                catch (Exception) { isError = true; }
            }) };
        }

        /// <summary>The answer is read whole in Send, so nothing is left to release.</summary>
        public void Dispose() { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame, through the host's scene builder.</summary>
        public static void LoadScene(string sceneName) { Host.RequestScene(sceneName); }
    }
}
