// Stand-in for the Unity engine (not the engine itself): WWW reads file:// URLs and makes http://
// requests at once, through the web proxy that the player is told.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class WWW : YieldInstruction
	{
		public static string proxy;
		public readonly string url;
		public string error;
		public byte[] bytes = new byte[0];

		public WWW(string url)
		{
			this.url = url;
			try
			{
				if (url.StartsWith("file://")) bytes = File.ReadAllBytes(url.Substring(7));
				else Fetch();
			}
			catch (Exception e) { error = e is AggregateException ? e.InnerException.Message : e.Message; }
		}

		void Fetch()
		{
			var handler = new HttpClientHandler();
			if (!string.IsNullOrEmpty(proxy)) { handler.Proxy = new WebProxy(proxy); handler.UseProxy = true; }
			using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(5) })
			using (HttpResponseMessage r = client.GetAsync(url).Result)
			{
				bytes = r.Content.ReadAsByteArrayAsync().Result;
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
		}

		public string data { get { return Encoding.UTF8.GetString(bytes); } }

		// A clip named after the file.
		public AudioClip GetAudioClip(bool threeD, bool stream, AudioType type)
		{
			return new AudioClip(Path.GetFileNameWithoutExtension(Uri.UnescapeDataString(url)));
		}
	}
}
