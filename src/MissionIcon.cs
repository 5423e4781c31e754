using System;
using static EventKeys;
using UnityEngine;

/// <summary>
/// Holds the mission-to-icon table as a serialized asset. Every lookup is a linear scan, so cost
/// grows with the list length. A lookup returns the icon of the first entry whose MissionId
/// matches, within the range it scans.
/// </summary>
public class MissionIcon : ScriptableObject
{
	/// <summary>
	/// Scans from index 0, so every entry counts. With 3 entries, indices 0, 1 and 2 are
	/// checked.
	/// </summary>
	public Sprite FindIconForMission01(EventId missionId)
	{
		// With zero entries the loop body never runs and the method returns null.
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			// The scan stops at the first match. If two entries share a mission, the earlier one
			// wins.
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				// An entry with an unassigned Icon still ends the scan and returns null. Later
				// duplicates with an icon are not reached.
				return this._MissionIconProperties[j].Icon;
			}
		}
		// Null covers both "mission not listed in the scanned range" and "listed with no icon";
		// callers cannot tell them apart.
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts, as in FindIconForMission01.
	/// </summary>
	public Sprite FindIconForMission02(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission03(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission04(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts, as in FindIconForMission01.
	/// </summary>
	public Sprite FindIconForMission05(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission06(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission07(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission08(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission09(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission10(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission11(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission12(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission13(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission14(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission15(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission16(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission17(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission18(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission19(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission20(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission21(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission22(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission23(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission24(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission25(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission26(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission27(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission28(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission29(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission30(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission31(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission32(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission33(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission34(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission35(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission36(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission37(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission38(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission39(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission40(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	public Sprite FindIconForMission41(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission42(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Scans from index 0, so every entry counts.
	/// </summary>
	public Sprite FindIconForMission43(EventId missionId)
	{
		for (int j = 0; j < this._MissionIconProperties.Length; j++)
		{
			if (this._MissionIconProperties[j].MissionId == missionId)
			{
				return this._MissionIconProperties[j].Icon;
			}
		}
		return null;
	}

	/// <summary>
	/// Filled in the asset rather than in code. Entry order matters, because the first match wins.
	/// </summary>
	[SerializeField]
	private MissionIcon.MissionIconProperty[] _MissionIconProperties;

	/// <summary>
	/// Marked Serializable so Unity can store the array elements in the asset.
	/// </summary>
	[Serializable]
	public struct MissionIconProperty
	{
		/// <summary>
		/// Nothing enforces unique ids, so duplicates are allowed, and the earliest scanned one is
		/// used.
		/// </summary>
		public EventId MissionId;

		/// <summary>
		/// May be left unassigned, in which case a matching lookup returns null.
		/// </summary>
		public Sprite Icon;
	}
}
