/*
 * Lets any MonoBehaviour post a position-based bonus reward; does nothing when
 * BonusManager.InstanceAwake() returns null.
 */
using UnityEngine;

public static class BonusManagerExtensions
{

	public static void PostBonusAtPosition(this MonoBehaviour behaviour, Vector3 position)
	{
		if(object.ReferenceEquals(BonusManager.InstanceAwake(), null))
			return;
		BonusManager.Instance.PostPositionBonusReward(position);
	}

}
