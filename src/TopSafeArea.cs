/*
 * Shifts the assigned transform down by the screen's top safe-area inset whenever this component
 * is enabled.
 */
using UnityEngine;

public class TopSafeArea : MonoBehaviour
{
	[SerializeField] private Transform _TransformArea;
	private float? _BaseY;

	private void OnEnable()
	{
		Rect safeArea = Screen.safeArea;
		int height = Screen.height;
		// Caching the first Y stops repeated enables from stacking offsets.
		if (_BaseY == null) _BaseY = _TransformArea.localPosition.y;
		// E.g. height 2436, safe height 2202, safe y 102 gives an offset of 132.
		_TransformArea.localPosition = new Vector3(_TransformArea.localPosition.x, _BaseY.Value - Mathf.Abs(height - safeArea.height - safeArea.y));
	}
}
