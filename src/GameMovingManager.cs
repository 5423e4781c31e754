/*
 * Moves cars around a closed path built from scene transforms, with one looping DOTween path tween
 * per registered car. Cars and their tweens sit in two parallel lists at the same index, so adding
 * or removing a car must change both lists together. A speed-up event sets a shared speed of 1 or
 * 4.5, eases every tween's time scale toward it and turns each car's effect on or off. Each lap a
 * car completes pays out its node's per-lap profit and plays gold effects and a sound.
 */
using UnityEngine;
using System.Collections.Generic;

using DG.Tweening;

public class GameMovingManager : Singleton<GameMovingManager> 
{
	[SerializeField]
	[Header("Point")]
	private Transform[] _TransformsPathMoving = null;

	[SerializeField]
	private int _StartIndexPoint = 0;

	private Vector3[] _Points = null;
	private Vector3 _FirstPoint = Vector3.zero;

	private float _Speed = 0f;

	private readonly List<Tweener> _Tweeners = new List<Tweener>();
	/// <summary>
	/// Index i here matches index i in _Tweeners.
	/// </summary>
	private readonly List<IEffectHandle> _CarsData = new List<IEffectHandle>();

	private bool _IsPowerGoldFX = false;

	private void InitPoint()
	{
		this._Points = new Vector3[this._TransformsPathMoving.Length];

		for(int i = 0; i < this._Points.Length; i ++)
		{
			this._Points[i] = this._TransformsPathMoving[i].position;
		}

		AudioSettings.PendingCount = this._StartIndexPoint;
	}

	private void InitSpeed()
	{
		this._Speed = 1f;
	}

	protected override void Awake ()
	{
		base.Awake ();

		InitPoint();
		InitEventReg();
		InitSpeed();

		// Applies the current speed-up state at startup, so speed and the effect flag are set
		// before any car registers.
		bool isSpeedUp = SpeedUpManager.InstanceAwake().IsEnableSpeedUp();
		EvResetSpeed(isSpeedUp);
	}

	protected override void OnDestroy ()
	{
		EventUnReg();

		base.OnDestroy ();
	}

	private void InitEventReg()
	{
		EventBus.RegisterEvent(this, GameEvents.GameEventType.SpeedUp, OnChangedSpeedUp);
	}

	private void EventUnReg()
	{
		EventBus.UnRegisterEvent(this, GameEvents.GameEventType.SpeedUp, OnChangedSpeedUp);
	}

	private void OnChangedSpeedUp(object param)
	{
		// When the event carries no bool, the manager is asked for the current state.
		bool isOn = param is bool ? (bool)param : SpeedUpManager.InstanceAwake().IsEnableSpeedUp();
		EvResetSpeed(isOn);
	}

	private void EvResetSpeed(bool isOn)
	{
		if(isOn)
		{
			this._Speed = 4.5f;

			for(int i = 0; i < this._CarsData.Count; i ++)
			{
				IEffectHandle data = this._CarsData[i];
				data.EnableFx();
			}

			this._IsPowerGoldFX = true;
		}
		else
		{
			this._Speed = 1f;

			for(int i = 0; i < this._CarsData.Count; i ++)
			{
				IEffectHandle data = this._CarsData[i];
				data.DisableFx();
			}

			this._IsPowerGoldFX = false;
		}

		// Time scale eases to the new speed over 0.25 s rather than jumping.
		for(int i = 0; i < this._Tweeners.Count; i ++)
		{
			this._Tweeners[i].DOTimeScale(this._Speed, 0.25f);
		}
	}

	public void RegisterMoving(IEffectHandle car, ItemNodeData nodeData, int startIndex, float duration)
	{
		// A second registration of the same car is ignored, which keeps both lists aligned.
		if(this._CarsData.Contains(car))
		{
			return;
		}

		this._CarsData.Add(car);

		Transform carTransform = car.GetTransform();
		carTransform.position = this._Points[0];

		// The path is closed and loops forever with Restart, so OnStepComplete fires once per
		// finished lap.
		Tweener tweener = carTransform.DOLocalPath(this._Points, duration, PathType.CatmullRom, PathMode.TopDown2D, 20, Color.green)
			.SetOptions(true, AxisConstraint.None, AxisConstraint.None)
			.SetLookAt(0f)
			.SetLoops(-1, LoopType.Restart)
			.SetEase(Ease.Linear)
			.OnStepComplete(() => OnCompleteCircle(nodeData));

		carTransform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
		carTransform.DOScale(1f, 0.25f).SetEase(Ease.OutBack);

		// The car starts at time scale 0 and ramps up to the shared speed over 0.25 s.
		tweener.timeScale = 0f;
		tweener.DOTimeScale(this._Speed, 0.25f).SetEase(Ease.Linear);

		// A negative startIndex places the car at a random waypoint with a random delay of up to
		// 0.5 s.
		if(startIndex > -1)
		{
			tweener.GotoWaypoint(startIndex, true);
		}
		else
		{
			tweener.GotoWaypoint(Random.Range(0, this._Points.Length), true);
			tweener.SetDelay(Random.Range(0f, 0.5f));
		}

		this._Tweeners.Add(tweener);

		// A new car takes on the effect state that is current.
		if(this._IsPowerGoldFX)
		{
			car.EnableFx();
		}
		else
		{
			car.DisableFx();
		}
	}

	public void UnRegisterMoving(IEffectHandle car)
	{
		int index = this._CarsData.IndexOf(car);
		if(index < 0)
		{
			return;
		}

		// Kills the tween, then removes the car and tween at the same index.
		this._Tweeners[index].Kill(false);
		this._CarsData.RemoveAt(index);
		this._Tweeners.RemoveAt(index);

		car.DisableFx();
	}

	public bool IsMovingCars()
	{
		return this._CarsData.Count > 0;
	}

	private void OnCompleteCircle(ItemNodeData nodeData)
	{
		// With ProfitPerSec 2 and PerCircleTime 3, a lap yields 6, which GetRealEarning may then
		// change through ref.
		double profit = nodeData.ProfitPerSec * nodeData.PerCircleTime;
		int unit = nodeData.ProfitPerSecUnit;

		Vector3 position = Singleton<GameManager>.Instance.GetPositionEndLine();
		// Shifts the gold text 0.25 to 0.5 units left of the end line at random.
		position.x -= Random.Range(0.25f, 0.5f);

		Singleton<EarningManager>.Instance.GetRealEarning(ref profit, ref unit);

		Singleton<GameManager>.Instance.ShakeEndLine();
		Singleton<GameManager>.Instance.ShakeCoins();
		Singleton<GameManager>.Instance.FxExploseGold();
		Singleton<GameManager>.Instance.FxDisplayGold(position, Singleton<ApplicationManager>.Instance.AppendFromUnit(profit, unit, false));

		Singleton<EarningManager>.Instance.UpdateEarning(profit, unit);
		Singleton<SoundManager>.Instance.PlaySound(AudioDefinitions.SoundEvent.ExploseGold);
	}
}
