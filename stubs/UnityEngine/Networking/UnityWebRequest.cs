// Stand-in for UnityEngine.Networking.UnityWebRequest (Unity engine, not available here): a GET or form POST handed on to HttpClient; yield the operation SendWebRequest returns. No network is reachable here, so a request ends as a network error.
using System;
using System.Net.Http;
using System.Text;

namespace UnityEngine.Networking
{
	public class DownloadHandler : IDisposable
	{
		internal byte[] m_Data = new byte[0];

		public byte[] data { get { return m_Data; } }
		public string text { get { return Encoding.UTF8.GetString(m_Data); } }

		public void Dispose() { }
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		internal UnityWebRequestAsyncOperation() { }

		public UnityWebRequest webRequest { get; internal set; }
	}

	public class UnityWebRequest : IDisposable
	{
		readonly HttpMethod m_Method;
		readonly WWWForm m_Form;
		HttpResult m_Result;

		UnityWebRequest(string url, HttpMethod method, WWWForm form)
		{
			this.url = url;
			m_Method = method;
			m_Form = form;
			downloadHandler = new DownloadHandler();
		}

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, HttpMethod.Get, null); }

		public static UnityWebRequest Post(string uri, WWWForm formData) { return new UnityWebRequest(uri, HttpMethod.Post, formData); }

		public string url { get; private set; }
		public DownloadHandler downloadHandler { get; set; }

		public bool isDone { get { return m_Result != null; } }
		public long responseCode { get { return m_Result != null ? m_Result.ResponseCode : 0; } }
		public string error { get { return m_Result != null ? m_Result.Error : null; } }
		/// <summary>True when no HTTP answer came (always, with no network here).</summary>
		public bool isNetworkError { get { return m_Result != null && m_Result.Error != null && m_Result.ResponseCode == 0; } }
		public bool isHttpError { get { return m_Result != null && m_Result.ResponseCode >= 400; } }

		/// <summary>The request is awaited here (at most the short timeout), so the operation is done on the next frame: a run is the same on any machine.</summary>
		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			UnityWebRequestAsyncOperation op = new UnityWebRequestAsyncOperation { webRequest = this };
			m_Result = HttpBridge.Wait(HttpBridge.Send(url, m_Method, m_Form != null ? m_Form.ToContent() : null));
			if (downloadHandler != null) downloadHandler.m_Data = m_Result.Bytes;
			op.Complete();
			return op;
		}

		public void Dispose() { }
	}
}
