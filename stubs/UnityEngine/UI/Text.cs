// Stand-in for UnityEngine.UI.Text (Unity UI, not available here): keeps its text, colour and font size, draws nothing.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		[SerializeField]
		string m_Text = "";

		[SerializeField]
		int m_FontSize = 14;

		/// <summary>As in Unity, setting null stores an empty string.</summary>
		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? ""; }
		}

		public int fontSize
		{
			get { return m_FontSize; }
			set { m_FontSize = value; }
		}
	}
}
