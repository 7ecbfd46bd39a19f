// Stand-in for Unity's WWW and WWWForm: an HTTP POST of form fields, done in the background.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string name, string value) { fields.Add(new KeyValuePair<string, string>(name, value)); }
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;

		public WWW(string url, WWWForm form)
		{
			request = Task.Run(async () =>
			{
				HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				response.EnsureSuccessStatusCode();
				return await response.Content.ReadAsStringAsync();
			});
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string error { get { return request.IsFaulted ? request.Exception.GetBaseException().Message : null; } }
		public string text { get { return request.IsCompletedSuccessfully ? request.Result : ""; } }
		public void Dispose() { }
	}
}
