/*
 * Holds the float lower bound read by FieldAccessor's SetMinFloat and SetMinInt.
 */
using UnityEngine;

public sealed class MinValueAttribute : PropertyAttribute
{
	public readonly float MinValue;

	public MinValueAttribute(float MinValue)
	{
		this.MinValue = MinValue;
	}
}
