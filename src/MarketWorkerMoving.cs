/*
 * Drives a worker sprite up and down a column of stops. It collects cash from each stop's work
 * item, carries it home and adds it to the player's cash, then repeats. Control passes along a
 * chain of callbacks: MoveNext starts a tween, OnReachStop calls GetGold, and GetGold either moves
 * on or shows a one-second progress bar before GetGoldAnimEnd takes cash. Reaching home leads to
 * SellGoldEnd, and each step ends by calling MoveNext again. The callbacks share currentStop,
 * isReturning and carriedCash. StarMoveMarket must run first, because it sets pathNodes, stops and
 * pathPoints.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;

public class MarketWorkerMoving : MonoBehaviour
{
	private float basePositionX = 725f;

	/// <summary>
	/// Index 0 is home and 1..WorkMaxLayer are layers; each entry is used as an index into
	/// pathPoints.
	/// </summary>
	private List<int> stops = new List<int>();

	/// <summary>
	/// Reused two-point array for every leg, holding the start and end of the current segment.
	/// </summary>
	private Vector3[] segmentPath = new Vector3[2];

	private BigNumber carriedCash = new BigNumber();

	private int speedMultiplier = 1;

	private int currentStop;

	private bool isReturning;

	private Vector3 offset;

	private float progress;

	private float progressDuration;

	private Transform[] pathNodes;

	private Vector3[] pathPoints;

	private Vector3[] reversePathPoints;

	private SkeletonAnimation skeletonAnimation;

	private StoreWorkerComponent storeWorker;

	private const string AnimWalkCarry = "2z_z";

	private const string AnimWalk = "1z_z2";

	private const string AnimWalkBack = "2f_z";

	private const string AnimWork = "scl2";

	[SerializeField]
	[Header("Transform")]
	private Transform _TransformGold;

	[SerializeField]
	[Header("Text")]
	private Text _TextCount;

	[SerializeField]
	[Header("Transform")]
	private Transform _TransformProgressBg;

	[SerializeField]
	[Header("Image")]
	private Image _ImageProgress;

	private bool isShowingCash;

	public void StarMoveMarket(int index)
	{
		// Spreads workers apart. For example, index 4 gives x = (17..20) * 1 and y = (7..10) * 4 =
		// 28..40, while index 15 gives no offset at all.
		offset.x = UnityEngine.Random.Range(17f, 20f) * (float)(index % 3);
		offset.y = UnityEngine.Random.Range(7f, 10f) * (float)(index % 5);
		skeletonAnimation = GetComponent<SkeletonAnimation>();
		storeWorker = GetComponentInParent<StoreWorkerComponent>();
		if (storeWorker != null)
		{
			pathNodes = storeWorker.GetPathMoving();
		}
		base.transform.localPosition = new Vector3(basePositionX + offset.x, pathNodes[0].localPosition.y, 0f);
		SubscribeEvents();
		BuildStops();
		BuildPathPoints();
		// Before the tutorial step is done, the worker is handed to the tutorial manager and
		// hidden; OnMouseUpAsButton then starts it.
		if (TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickSeller))
		{
			StartMoving();
			return;
		}
		Singleton<TutorialManager>.Instance.SetSeller(base.transform);
		base.gameObject.SetActive(false);
	}

	public void GetGold()
	{
		// Stop 0 is home and never holds cash to collect.
		if (currentStop <= 0 || currentStop > stops.Count)
		{
			return;
		}
		BigNumber cash = PlayerData.GetWorkItemCash(stops[currentStop]);
		int isSale = PlayerData.GetWorkItemIsSale(stops[currentStop]);
		// Empty or on-sale stops are passed without working.
		if (cash.Mantissa <= 0.0 || isSale == 1)
		{
			MoveNext();
			return;
		}
		skeletonAnimation.AnimationName = AnimWork;
		_TransformProgressBg.gameObject.SetActive(true);
		progress = 0f;
		progressDuration = 1f;
		_ImageProgress.fillAmount = progress;
		isShowingCash = true;
		ShowCashAnimation();
		// Matches progressDuration, so the bar in Update fills exactly as GetGoldAnimEnd fires.
		Invoke("GetGoldAnimEnd", 1f);
	}

	private void MoveNext()
	{
		float num = MarketLvConfigData.GetTransporterWalkSpeed(PlayerData.MarketLevel) * (float)speedMultiplier;
		// Seconds per stop index. For example, a speed of 4 with the multiplier at 2 gives 0.25 s
		// per stop, so a return from stop 5 takes 1.25 s. The time scales with index difference,
		// not with actual distance.
		float num2 = 2f / num;
		if (!isReturning)
		{
			int from = stops[currentStop];
			int to = stops[currentStop + 1];
			segmentPath[0] = pathPoints[from];
			segmentPath[1] = pathPoints[to];
			// Incremented before the tween so OnReachStop and GetGold see the stop just reached.
			currentStop++;
			base.transform.DOLocalPath(segmentPath, num2 * (float)(to - from), PathType.Linear, PathMode.TopDown2D, 10, Color.green).OnStepComplete(OnReachStop);
		}
		else
		{
			skeletonAnimation.AnimationName = AnimWalkBack;
			int from = stops[currentStop];
			// The return leg goes straight to home in one segment, without visiting the stops in
			// between.
			int to = stops[0];
			segmentPath[0] = pathPoints[from];
			segmentPath[1] = pathPoints[to];
			base.transform.DOLocalPath(segmentPath, num2 * (float)from, PathType.Linear, PathMode.TopDown2D, 10, Color.green).OnStepComplete(OnReachHome);
		}
	}

	private void BuildStops()
	{
		stops.Clear();
		stops.Add(0);
		for (int i = 1; i <= PlayerData.WorkMaxLayer; i++)
		{
			stops.Add(i);
		}
	}

	private void UnsubscribeEvents()
	{
		EventBus.Unsubscribe(this, GameEvents.GameEventType.UnlockWork, OnUnlockWork);
	}

	private void OnReachHome()
	{
		currentStop = 0;
		isReturning = false;
		// Cash is only sold if something was collected; otherwise the worker turns straight back
		// down.
		if (carriedCash.Mantissa > 0.0)
		{
			skeletonAnimation.AnimationName = AnimWork;
			_TransformProgressBg.gameObject.SetActive(true);
			progress = 0f;
			progressDuration = 1f;
			_ImageProgress.fillAmount = progress;
			Invoke("SellGoldEnd", 1f);
			return;
		}
		carriedCash.SetUnitlessNormalized(0.0);
		_TransformGold.gameObject.SetActive(false);
		_TextCount.gameObject.SetActive(false);
		skeletonAnimation.AnimationName = AnimWalk;
		MoveNext();
	}

	private void BuildPathPoints()
	{
		pathPoints = new Vector3[pathNodes.Length];
		for (int i = 0; i < pathPoints.Length; i++)
		{
			pathPoints[i].x = basePositionX + offset.x;
			pathPoints[i].y = pathNodes[i].localPosition.y + offset.y;
		}
		reversePathPoints = new Vector3[PlayerData.WorkMaxLayer + 1];
		for (int num = 0; num <= PlayerData.WorkMaxLayer; num++)
		{
			reversePathPoints[PlayerData.WorkMaxLayer - num].x = basePositionX + offset.x;
			reversePathPoints[PlayerData.WorkMaxLayer - num].y = pathNodes[num].localPosition.y + offset.y;
		}
	}

	private void StartMoving()
	{
		skeletonAnimation.AnimationName = AnimWalk;
		Invoke("MoveNext", UnityEngine.Random.Range(0f, 0.1f));
	}

	public void OnDestroy()
	{
		CancelInvoke();
		UnsubscribeEvents();
	}

	private void Update()
	{
		// Read by MoveNext at the start of each leg, so a speed change affects only later legs.
		switch (PlayerData.SecondarySpeedUp.state)
		{
		case 1:
			speedMultiplier = 2;
			break;
		case 2:
			speedMultiplier = 1;
			break;
		case 0:
			speedMultiplier = 1;
			break;
		}
		// The bar advances only while visible; both bar uses set progressDuration to 1 s.
		if (!_TransformProgressBg.gameObject.activeSelf)
		{
			return;
		}
		progress += Time.deltaTime / progressDuration;
		_ImageProgress.fillAmount = progress;
	}

	private void OnMouseUpAsButton()
	{
		// Removing the collider makes the click work only once.
		UnityEngine.Object.Destroy(GetComponent<BoxCollider>());
		if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickSeller))
		{
			StartMoving();
			TutorialGuide.SetTutorialDone(this, TutorialSteps.TutorialStep.ClickSeller, false);
		}
	}

	public void ShowCashAnimation()
	{
		// Reschedules itself every 0.4 s until GetGoldAnimEnd clears the flag.
		if (isShowingCash)
		{
			SlotAnchor slotAnchor = new SlotAnchor
			{
				SlotIndex = stops[currentStop],
				Anchor = base.transform
			};
			EventBus.Dispatch(this, GameEvents.GameEventType.AnimCash, slotAnchor);
			Invoke("ShowCashAnimation", 0.4f);
		}
	}

	public void GetGoldAnimEnd()
	{
		isShowingCash = false;
		_TransformProgressBg.gameObject.SetActive(false);
		BigNumber cash = PlayerData.GetWorkItemCash(stops[currentStop]);
		if (cash.Mantissa <= 0.0)
		{
			skeletonAnimation.AnimationName = AnimWalkCarry;
			MoveNext();
			return;
		}
		_TransformGold.gameObject.SetActive(true);
		_TextCount.gameObject.SetActive(true);
		BigNumber capacity = MarketLvConfigData.GetTransportCapacity(PlayerData.MarketLevel);
		// Capacity minus what is already carried. For example, capacity 100 with 30 carried leaves
		// 70; 50 cash is fully taken, while 90 cash yields 70 and sends the worker home.
		capacity.SpendClampZero(carriedCash);
		BigNumber take = (capacity.IsGreaterOrEqualApprox(cash) ? cash : capacity);
		// Copied because take may be the same object as cash, which is reduced below.
		BigNumber amount = new BigNumber(take.Mantissa, take.Exponent);
		if (cash.IsGreaterOrEqualApprox(capacity))
		{
			isReturning = true;
		}
		carriedCash.AddBigNumberSmall(amount);
		_TextCount.text = carriedCash.ToString();
		cash.SpendClampZero(amount);
		// Stores the remainder and notifies listeners for that stop's slot.
		PlayerData.SaveWorkItemCash(stops[currentStop], cash.Mantissa, cash.Exponent);
		EventBus.Dispatch(this, GameEvents.GameEventType.UpdateWorkCash, stops[currentStop]);
		skeletonAnimation.AnimationName = AnimWalkCarry;
		MoveNext();
	}

	public void SellGoldEnd()
	{
		_TransformProgressBg.gameObject.SetActive(false);
		// Only the credited amount is scaled by SpeedUpStatus; the animation event receives the
		// unscaled carriedCash before it is cleared.
		BigNumber amount = new BigNumber(carriedCash.Mantissa * SpeedUpManager.SpeedUpStatus, carriedCash.Exponent);
		PlayerData.Cash.AddBigNumberSmall(amount);
		PlayerData.SaveCash();
		EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);
		EventBus.Dispatch(this, GameEvents.GameEventType.AddCashAnim, carriedCash);
		carriedCash.SetUnitlessNormalized(0.0);
		_TransformGold.gameObject.SetActive(false);
		_TextCount.gameObject.SetActive(false);
		skeletonAnimation.AnimationName = AnimWalk;
		MoveNext();
	}

	private void SubscribeEvents()
	{
		EventBus.Subscribe(this, GameEvents.GameEventType.UnlockWork, OnUnlockWork);
	}

	private void OnReachStop()
	{
		// At the last stop the next leg must be the return.
		if (currentStop >= stops.Count - 1)
		{
			isReturning = true;
		}
		GetGold();
	}

	private void OnUnlockWork(object data)
	{
		// Only the stop list is rebuilt from the current WorkMaxLayer.
		BuildStops();
	}
}
