// Stand-in for the parts of Unity that HighscorePHP calls; not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class HideInInspector : Attribute { }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));

        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
    }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient();

        public string text { get; } = string.Empty;

        public WWW(string url, WWWForm form)
        {
            try
            {
                // Blocks until done and leaves text empty on failure; Unity's WWW downloads
                // asynchronously.
                text = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result.Content.ReadAsStringAsync().Result;
            }
            catch (Exception) { }
        }
    }

    public class MonoBehaviour
    {
        //runs the coroutine to its end
        public void StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName).Invoke(this, new[] { value });
            // Runs every step at once; Unity spreads them over frames.
            while (routine.MoveNext()) { }
        }
    }
}
