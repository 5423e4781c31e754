// Stand-in for UnityEngine.WWWForm (Unity engine, not available here): collects form fields and files and gives them to the HTTP request as a form body.
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
		readonly List<KeyValuePair<string, byte[]>> m_Files = new List<KeyValuePair<string, byte[]>>();

		public void AddField(string fieldName, string value)
		{
			m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
		}

		public void AddBinaryData(string fieldName, byte[] contents)
		{
			m_Files.Add(new KeyValuePair<string, byte[]>(fieldName, contents ?? new byte[0]));
		}

		/// <summary>URL-encoded when there are only fields, multipart once a file is added (as Unity does).</summary>
		internal HttpContent ToContent()
		{
			if (m_Files.Count == 0) return new FormUrlEncodedContent(m_Fields);
			MultipartFormDataContent content = new MultipartFormDataContent();
			foreach (KeyValuePair<string, string> f in m_Fields) content.Add(new StringContent(f.Value), f.Key);
			foreach (KeyValuePair<string, byte[]> f in m_Files) content.Add(new ByteArrayContent(f.Value), f.Key, f.Key + ".dat");
			return content;
		}
	}
}
