// Stand-in for the Unity engine's WWW: a real HTTP GET (or POST of a WWWForm), done at once in the constructor
// (3 s timeout), so it is finished when yielded. A URL whose host ends in ".example" goes to the base URL in
// env EXAMPLE_HOSTS (default http://127.0.0.1:18080), keeping path and query.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(3) };

		public string error { get; }
		public byte[] bytes { get; } = new byte[0];

		public WWW(string url) : this(url, (WWWForm)null) { }

		public WWW(string url, WWWForm form)
		{
			try
			{
				HttpRequestMessage request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, Rewrite(url));
				if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
				using (HttpResponseMessage response = client.Send(request))
				{
					bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e is TaskCanceledException ? "Request timeout" : e.Message;
			}
		}

		public string text => Encoding.UTF8.GetString(bytes);

		/// <summary>The downloaded image (an 8 x 8 placeholder when the bytes are no PNG).</summary>
		public Texture2D texture
		{
			get
			{
				Texture2D tex = new Texture2D(2, 2);
				tex.LoadImage(bytes);
				return tex;
			}
		}

		static Uri Rewrite(string url)
		{
			Uri uri = new Uri(url);
			if (!uri.Host.EndsWith(".example", StringComparison.OrdinalIgnoreCase)) return uri;
			string baseUrl = Environment.GetEnvironmentVariable("EXAMPLE_HOSTS");
			if (string.IsNullOrEmpty(baseUrl)) baseUrl = "http://127.0.0.1:18080";
			return new Uri(baseUrl.TrimEnd('/') + uri.PathAndQuery);
		}

		public void Dispose() { }
	}
}
