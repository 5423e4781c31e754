/*
 * Drives a lucky-wheel screen: it shows and hides the HUD, fills the wheel's segment icons and
 * credit labels from wheel data, spins the wheel, and plays a staged reward reveal. A spin starts
 * with SetRotation, which sets a target angle and a per-frame step. Update advances a cached Euler
 * angle until it reaches the target, and LateUpdate writes that angle to the wheel transform, then
 * notifies WheelLuckyManager once the spin has stopped. The reward reveal runs as a MEC coroutine
 * and raises the manager's IsReadyToGetReward flag at its end.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using MEC;
using UnityEngine;
using UnityEngine.UI;

public class UIWheelLucky : MonoBehaviour
{
	[SerializeField] [Header("UI")] private Transform _TransformWheelLuckyHud;
	[SerializeField] private Transform _TransformLuckyWheel;
	[SerializeField] private SpriteRenderer[] _ImageIcons;
	[SerializeField] private TextMesh[] _TextRenderer;
	[SerializeField] private Text _TextNextTime;
	[SerializeField] private Text _TextNumberSpin;

	[SerializeField] [Header("Reward")] private Transform _TransformReward;
	[SerializeField] private SpriteRenderer _SpriteReward;
	[SerializeField] private Image _PanelImageReward;
	[SerializeField] private Transform _FxTransformReward;
	[SerializeField] private Transform _TransformTapCloseReward;

	[SerializeField] [Header("Language")] private Text _LabelWheelLucky;
	[SerializeField] private Text _LabelFree;
	[SerializeField] private Text _LabelTapClose;
	[SerializeField] private Text _LabelWatchAds;

	/// <summary>
	/// _RotateState is true while a spin is running; _RotationFlag marks that Update changed the
	/// cached angle, so LateUpdate applies it exactly once.
	/// </summary>
	private bool _RotateState;
	private bool _RotationFlag;
	private bool _RotationTickclockWise;
	/// <summary>
	/// Cached copy of the wheel's local Euler angles, captured by EnableHud; only z changes during
	/// a spin, and x and y are written back unchanged.
	/// </summary>
	private Vector3 _TransformWheelRotation;
	private Vector3 _RotationEnd;
	private float _SpeedRotation;

	public void Close()
	{
		if (_TransformWheelLuckyHud != null)
		{
			_TransformWheelLuckyHud.gameObject.SetActive(false);
		}
	}

	public void RefreshUINumberSpin()
	{
		// Shows the player's spin count against a fixed 3, for example "2/3".
		_TextNumberSpin.text = string.Format("{0}/{1}", PlayerData.SpinTurns.ToString(), 3.ToString());
	}

	private IEnumerator<float> OpenReward()
	{
		// Completing any running tweens first makes the colour and scale read below final values
		// rather than mid-animation ones.
		DOTween.Complete(_PanelImageReward);
		DOTween.Complete(_SpriteReward.transform);
		DOTween.Complete(_FxTransformReward);
		DOTween.Complete(_TransformTapCloseReward);

		var cachedState = _PanelImageReward.color;
		var cachedFxSize = _FxTransformReward.localScale;

		_PanelImageReward.color = new Color(cachedState.r, cachedState.g, cachedState.b, 0);
		_SpriteReward.transform.localScale = VectorConstants.ZeroOffset;
		_TransformTapCloseReward.transform.localScale = VectorConstants.ZeroOffset;
		_FxTransformReward.localScale = VectorConstants.ZeroOffset;

		_PanelImageReward.DOFade(cachedState.a, 0.35f);
		yield return Timing.WaitForSeconds(0.35f);
		AnalyticsTracker.PlayAudioFromData(this, AudioDefinitions.SoundEvent.LuckyRewardAppear);
		_SpriteReward.transform.DOScale(1, 0.2f).SetEase(Ease.OutBack);
		_FxTransformReward.transform.DOScale(cachedFxSize, 0.2f).SetEase(Ease.OutBack);
		yield return Timing.WaitForSeconds(1f);
		_TransformTapCloseReward.DOScale(1, 0.2f).SetEase(Ease.OutBack);
		yield return Timing.WaitForSeconds(0.2f);
		// The manager accepts a claim only after the tap-to-close prompt has scaled in, about 1.55
		// seconds after start (0.35 + 1 + 0.2).
		Singleton<WheelLuckyManager>.Instance.IsReadyToGetReward = true;
	}

	public void InitIcons(WheelLuckyData wheelLuckyData)
	{
		// _TextRenderer is indexed with the same i, so it needs at least as many entries as
		// _ImageIcons; the loop stops at the first segment that has no icon slot.
		for (int i = 0; i < wheelLuckyData.SegmentCount(); i++)
		{
			if (_ImageIcons.Length > i)
			{
				_ImageIcons[i].sprite = wheelLuckyData.WheelImage(i);
				_TextRenderer[i].text = Singleton<ApplicationManager>.Instance.AppendFromUnit(wheelLuckyData.CreditAt(i), 0);
			}
			else
			{
				Debug.Log("The Icons size Is smaller than data size");
				break;
			}
		}
	}

	public void EnableHud()
	{
		_TransformWheelRotation = _TransformLuckyWheel.localEulerAngles;

		if (_TransformWheelLuckyHud != null)
		{
			_TransformWheelLuckyHud.gameObject.SetActive(true);
		}

		RefreshLanguage();
	}

	private void Update()
	{
		if (!_RotateState)
		{
			return;
		}

		// The angle grows by _SpeedRotation each frame until it reaches or passes the end, then it
		// is clamped and the spin stops. For example, start 350, end 1080 and speed 10 reach 1080
		// after 73 frames, and the stop happens on the next frame. The speed must be positive for
		// the spin to end.
		if (_TransformWheelRotation.z < _RotationEnd.z)
		{
			_TransformWheelRotation.z += _SpeedRotation;
		}
		else
		{
			_TransformWheelRotation.z = _RotationEnd.z;
			_RotateState = false;
		}

		_RotationFlag = true;
	}


	private void LateUpdate()
	{
		if (!_RotationFlag)
		{
			return;
		}

		_TransformLuckyWheel.localEulerAngles = _TransformWheelRotation;
		_RotationFlag = false;
		// The final angle is applied before notifying, so the manager sees the wheel at its
		// resting position.
		if (!_RotateState)
		{
			NotifyRotationCompleted();
		}
	}

	private void NotifyRotationCompleted()
	{
		if (Singleton<WheelLuckyManager>.Instance != null)
		{
			Singleton<WheelLuckyManager>.Instance.OnCompletedRotation();
		}
	}

	public void RefreshTimeSpin(bool desactiveTime)
	{
		// The label is toggled only when its state differs from the requested one; passing true
		// makes it active.
		if (_TextNextTime.gameObject.activeSelf == !desactiveTime)
		{
			_TextNextTime.gameObject.SetActive(desactiveTime);
		}
	}

	public void UpdateTimeNextSpin(string timeSpinLucky)
	{
		_TextNextTime.text = timeSpinLucky;
	}

	public void EnableAnimationReward(Sprite spriteIconRewrard)
	{
		if (!_TransformReward.gameObject.activeSelf)
		{
			_TransformReward.gameObject.SetActive(true);
		}

		_SpriteReward.sprite = spriteIconRewrard;
		Timing.RunCoroutine(OpenReward());
	}

	public void SetRotation(float rotationMin, float speedRotate)
	{
		_RotationEnd.z = rotationMin;
		_SpeedRotation = speedRotate;
		// Restarting from the angle reduced modulo 360 keeps the target measured from within one
		// turn; for example, a wheel at 1090 restarts at 10.
		_TransformWheelRotation.z = GetAngleRotation();
		_RotateState = true;
	}

	public void CloseReward()
	{
		if (_TransformReward.gameObject.activeSelf)
		{
			_TransformReward.gameObject.SetActive(false);
		}
	}

	public float GetAngleRotation()
	{
		// The C# % operator keeps the sign, so -30 stays -30 rather than becoming 330.
		return _TransformWheelRotation.z % 360;
	}

	public void RefreshLanguage()
	{
		_LabelFree.text = ApplicationLanguage.Text_label_free;
		_LabelWheelLucky.text = ApplicationLanguage.Text_label_wheel_lucky;
		_LabelTapClose.text = ApplicationLanguage.Text_label_tap_to_close;
		_LabelWatchAds.text = ApplicationLanguage.Text_label_watch_ads;
	}
}
