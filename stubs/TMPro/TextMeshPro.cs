// Stand-in for TMPro.TMP_Text and TextMeshProUGUI (TextMesh Pro, not available here): a text element that keeps its text and draws nothing.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public abstract class TMP_Text : MaskableGraphic
	{
		[SerializeField]
		protected string m_text = "";

		/// <summary>As in TextMesh Pro, setting null stores an empty string.</summary>
		public virtual string text
		{
			get { return m_text; }
			set { m_text = value ?? ""; }
		}
	}

	public class TextMeshProUGUI : TMP_Text
	{
	}
}
