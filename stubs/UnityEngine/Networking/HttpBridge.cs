// Part of the UnityEngine web stand-in (Unity engine, not available here): sends a request through System.Net.Http.HttpClient with a short timeout, or reads a file:// URL from disk.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	internal sealed class HttpResult
	{
		public byte[] Bytes = new byte[0];
		public string Error;
		public long ResponseCode;
	}

	internal static class HttpBridge
	{
		internal static readonly TimeSpan Timeout = TimeSpan.FromSeconds(3);

		static readonly HttpClient s_Client = new HttpClient { Timeout = Timeout };

		/// <summary>Starts the request; the task never faults: a failure is reported in HttpResult.Error.</summary>
		public static Task<HttpResult> Send(string url, HttpMethod method, HttpContent body)
		{
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				return Task.FromResult(ReadFile(url.Substring("file://".Length)));
			return SendAsync(url, method, body);
		}

		/// <summary>Waits for the request; the HTTP client's timeout bounds the wait.</summary>
		public static HttpResult Wait(Task<HttpResult> task)
		{
			if (!task.Wait(Timeout + TimeSpan.FromSeconds(1)))
				return new HttpResult { Error = "Request timeout" };
			return task.Result;
		}

		static HttpResult ReadFile(string path)
		{
			try
			{
				return new HttpResult { Bytes = File.ReadAllBytes(path) };
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
			{
				return new HttpResult { Error = "Couldn't open file " + path };
			}
		}

		static async Task<HttpResult> SendAsync(string url, HttpMethod method, HttpContent body)
		{
			HttpResult result = new HttpResult();
			try
			{
				using (HttpRequestMessage request = new HttpRequestMessage(method, url) { Content = body })
				using (HttpResponseMessage response = await s_Client.SendAsync(request).ConfigureAwait(false))
				{
					result.ResponseCode = (long)response.StatusCode;
					result.Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!response.IsSuccessStatusCode)
						result.Error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is InvalidOperationException || e is UriFormatException)
			{
				result.Error = e is TaskCanceledException ? "Request timeout" : e.Message;
			}
			return result;
		}
	}
}
