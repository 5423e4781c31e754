// Stand-in for UnityEngine.UI.Text (Unity UI, not available here): keeps its text and colour, draws nothing.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		[SerializeField]
		string m_Text = "";

		/// <summary>As in Unity, setting null stores an empty string.</summary>
		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? ""; }
		}
	}
}
