// Stand-in for UnityEngine.UI.Selectable and ColorBlock (Unity UI, not available here): the interactable flag, target graphic and colour tints of a control; nothing is tinted.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[Serializable]
	public struct ColorBlock
	{
		[SerializeField] Color m_NormalColor;
		[SerializeField] Color m_DisabledColor;

		public Color normalColor { get { return m_NormalColor; } set { m_NormalColor = value; } }
		public Color disabledColor { get { return m_DisabledColor; } set { m_DisabledColor = value; } }

		/// <summary>Unity's defaults: white when normal, 78% grey at half alpha when disabled.</summary>
		public static ColorBlock defaultColorBlock
		{
			get
			{
				ColorBlock c = new ColorBlock();
				c.m_NormalColor = new Color32(255, 255, 255, 255);
				c.m_DisabledColor = new Color32(200, 200, 200, 128);
				return c;
			}
		}
	}

	public class Selectable : UIBehaviour
	{
		[SerializeField]
		bool m_Interactable = true;

		[SerializeField]
		ColorBlock m_Colors = ColorBlock.defaultColorBlock;

		[SerializeField]
		Graphic m_TargetGraphic;

		public bool interactable
		{
			get { return m_Interactable; }
			set { m_Interactable = value; }
		}

		public ColorBlock colors
		{
			get { return m_Colors; }
			set { m_Colors = value; }
		}

		/// <summary>When none is set, the Graphic on the same object (what Unity's editor assigns when the control is added).</summary>
		public Graphic targetGraphic
		{
			get
			{
				if (m_TargetGraphic == null) m_TargetGraphic = GetComponent<Graphic>();
				return m_TargetGraphic;
			}
			set { m_TargetGraphic = value; }
		}

		public Image image
		{
			get { return targetGraphic as Image; }
			set { m_TargetGraphic = value; }
		}

		public virtual bool IsInteractable() { return m_Interactable; }
	}
}
