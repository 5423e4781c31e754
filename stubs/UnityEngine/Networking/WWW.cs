// Stand-in for UnityEngine.WWW (Unity engine, not available here): a GET or form POST handed on to HttpClient (file:// URLs read from disk); yield it to wait. No network is reachable here, so a web request ends with error set.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		readonly Task<HttpResult> m_Task;
		HttpResult m_Result;
		Texture2D m_Texture;

		public WWW(string url)
		{
			this.url = url;
			m_Task = HttpBridge.Send(url, HttpMethod.Get, null);
		}

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			m_Task = HttpBridge.Send(url, HttpMethod.Post, form != null ? form.ToContent() : null);
		}

		public string url { get; private set; }

		// The frame loop runs on game time, so the request is awaited here (at most the short
		// timeout) and finishes on the first look: a run is the same on any machine.
		HttpResult Result
		{
			get
			{
				if (m_Result == null) m_Result = HttpBridge.Wait(m_Task);
				return m_Result;
			}
		}

		public bool isDone { get { return Result != null; } }

		public override bool keepWaiting { get { return !isDone; } }

		/// <summary>Null on success.</summary>
		public string error { get { return Result.Error; } }

		public byte[] bytes { get { return Result.Bytes; } }

		public string text { get { return Encoding.UTF8.GetString(Result.Bytes); } }

		public float uploadProgress { get { return isDone ? 1f : 0f; } }

		/// <summary>The downloaded PNG as a texture; data that is no such image gives an 8 x 8 placeholder, as Unity gives its "?" image.</summary>
		public Texture2D texture
		{
			get
			{
				if (m_Texture == null)
				{
					m_Texture = new Texture2D(8, 8);
					m_Texture.LoadImage(Result.Bytes);
				}
				return m_Texture;
			}
		}

		public void Dispose()
		{
		}
	}
}
