/*
 * Drives one workbench row (a "layer") of a production chain. It tracks how much of each input
 * material the row holds, consumes it in timed batches and turns each batch into either cash or
 * material that is passed on, and it shows all of this with Spine animation and flying icons.
 * Materials arrive through EventBus messages into UpdateMaterialCount. CheckProduct starts,
 * continues or stops the cycle. BeginProduct and repeated Invoke calls of OneProductEnd then run
 * the batches. Update runs the per-row ad speed-up state machine and fills the progress bar.
 * SetLayer must run first, because every count, save and event filter is keyed by _curLayer.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using EasyMobile;
using Spine.Unity;
using System;

public class UIWorkItemView : MonoBehaviour
{

  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformImgLock;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPnlUnlock;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPnlLeft;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPnlRight;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPnlBuy;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformImgBg;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformBtnUpgrade;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformProgressbg;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformSelectIconBg;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformBtnWatchAd;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformImgSpeedUp;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelLayer;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelLevel;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelLevelDes;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelLeftOutCount;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelRightOutCount;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelBtnBuyMoney;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelBtnBuyGold;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelBtnBuyMoneydes;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelBtnBuyGolddes;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelSpeedUpTime;
  	[SerializeField]
  	[Header("Text")]
  	private Text _LabelSpeed;
  	[SerializeField]
  	[Header("Image")]
  	private Image _ImageLeftOutItem;
  	[SerializeField]
  	[Header("Image")]
  	private Image _ImageTableIcon;
  	[SerializeField]
  	[Header("Image")]
  	private Image _ImageProgress;
  	[SerializeField]
  	[Header("Data")]
  	private ItemData _ItemData;
  	[SerializeField]
  	[Header("Spine")]
  	private Transform _TransformSpine;
  	[SerializeField]
  	[Header("Sprite")]
  	private Transform _SpritWorkItem;
  	[SerializeField]
  	[Header("Sprite")]
  	private Transform _TransformBtnGold;
  	[SerializeField]
  	[Header("Sprite")]
  	private Transform _TransformBtnMoney;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformUnproduct;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformLeftOutBtn;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformAnimation;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosRawMaterial;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosProcess;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosOutNext;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosOutNextEnd;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosCoutCash;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosCoutCashEnd;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosMaterial;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosCash;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformPosNext;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformEffectPlus;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformEffectAdd_1;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformEffectAdd_2;
  	[SerializeField]
  	[Header("Transform")]
  	private Transform _TransformEffectAdd_3;
  	[SerializeField]
  	[Header("Transform")]
  	private ParticleSystem _FxPlus;
  	[SerializeField]
  	[Header("Transform")]
  	private ParticleSystem _FxUnlockWorkItem;
  	/// <summary>
  	/// Text labels for the input counts, indexed like _expendItemIdList; the code writes up to
  	/// three of them.
  	/// </summary>
  	public List<Text> _LabelExpendCount;
  	/// <summary>
  	/// Input icon sprites; OnRefreshSelectItem and UpdateOnWorkItem touch indexes 0 to 2, so this
  	/// list needs at least three entries.
  	/// </summary>
  	public List<Transform> _SpritExpendItem;
  	/// <summary>
  	/// True between BeginProduct and the CheckProduct call that finds an input at zero; the Invoke
  	/// loops of the two flying-icon animations stop rescheduling once it is false.
  	/// </summary>
  	private bool _isProducting = false;
  	/// <summary>
  	/// Progress of the current batch from 0 to 1; Update adds to it and copies it into
  	/// _ImageProgress.fillAmount.
  	/// </summary>
  	private float _curProcessTime = 0;
  	/// <summary>
  	/// Held amount of each input material, one slot per entry of _expendItemIdList. The slots stay
  	/// null until InitPlayerData loads them, so material updates before SetLayer would fail.
  	/// </summary>
  	private BigNumber[] _expendCount = new BigNumber[3];
  	/// <summary>
  	/// Cash produced by this row while in sell mode; it is loaded from and saved to PlayerData per
  	/// layer.
  	/// </summary>
  	private BigNumber _curOutCash = new BigNumber();
  	/// <summary>
  	/// Output held for passing on while not in sell mode; it is saved per layer like _curOutCash.
  	/// </summary>
  	private BigNumber _curProcessMaterialCount = new BigNumber();
  	/// <summary>
  	/// Two-point scratch path that each flying-icon animation overwrites before it calls
  	/// DOLocalPath.
  	/// </summary>
  	private Vector3[] _botPath = new Vector3[2];
  	/// <summary>
  	/// In-flight input icons (raw material to process point). A tween's completion removes index 0,
  	/// which assumes icons finish in the order they started.
  	/// </summary>
  	private List<Transform> _itemMoveList = new List<Transform>();
  	private List<Transform> _processMoveList = new List<Transform>();
  	/// <summary>
  	/// In-flight output icons (process point to the cash or next-layer end point), managed the same
  	/// way as _itemMoveList.
  	/// </summary>
  	private List<Transform> _materialMoveList = new List<Transform>();
  	/// <summary>
  	/// Current product item id; OnRefreshSelectItem compares a saved id against it and skips all
  	/// work when they match.
  	/// </summary>
  	private int _productItemId = 10000;
  	/// <summary>
  	/// Sell mode: true sends each batch to _curOutCash, false to _curProcessMaterialCount. It is
  	/// persisted as 0 for sell and 1 for pass-on.
  	/// </summary>
  	private bool _isSellProcessItem = true;
  	private int _curLayer = 1;
  	private int _curLevel = 1;
  	/// <summary>
  	/// Seconds per batch at normal speed; the Invoke delay and the progress bar rate are both this
  	/// divided by _speedMult.
  	/// </summary>
  	private float _productSpeed = 3f;
  	/// <summary>
  	/// Set by Update to 2 during an active speed-up and 1 otherwise; it divides every batch and
  	/// animation timing.
  	/// </summary>
  	private int _speedMult = 1;
  	private SpriteRenderer _spWorkItem;
  	private AtlasRegionAttacher _skeletonAttachment;
  	private List<GridPosition> _expendItemIdList;
  	private SkeletonAnimation _skeletonAni;
  	private const string ANIM_IDLE = "dj";
  	private const string ANIM_WORK = "sc";
  	private SpriteRenderer _spEffectPlus;
  	/// <summary>
  	/// Set when production could start but the ClickProducer tutorial step is still open, so
  	/// OnMouseUpAsButton starts production on a tap.
  	/// </summary>
  	private bool _isWaitClickProducer;
  	/// <summary>
  	/// Gates the speed-up logic in Update until InitPlayerData has loaded _workSpeedUpState for
  	/// this layer.
  	/// </summary>
  	private bool _isInitialPlayerData;
  	/// <summary>
  	/// Speed-up record for this layer. state 0 means an ad can be watched, 1 means boost active
  	/// with speedTime counting down, 2 means cooldown with cdTime counting down. Every change is
  	/// written back to PlayerData.SpeedUpByLayer and saved.
  	/// </summary>
  	private WorkerSpeedUpState _workSpeedUpState;
  	private void OnUpCompleteLv(object param)
  	{
    		CashAnimation((SlotAnchor)param);
  	}
  	private void OnChangeUpCompleteLv(object param)
  	{
    		UpdateLevel((int)param);
  	}
  	private void OnChangeLevel(object param)
  	{
    		UpdateLevel((int)param);
  	}
  	private void OnChangeSelectItem(object param)
  	{
    		UpdateProductState();
  	}
  	private void OnChangeProductState(object param)
  	{
    		UpdateProductState();
  	}
  	/// <summary>
  	/// Destroys every in-flight input and output icon at once and empties both lists. Icons in
  	/// _processMoveList are not touched.
  	/// </summary>
  	public void StopProcessAnim()
  	{
    		for(int i = 0;i < _itemMoveList.Count;i++)
    		{
      			DestroyImmediate(_itemMoveList[i].gameObject);
    		}
    		_itemMoveList.Clear();
    		for(int i = 0;i < _materialMoveList.Count;i++)
    		{
      			DestroyImmediate(_materialMoveList[i].gameObject);
    		}
    		_materialMoveList.Clear();
  	}
  	/// <summary>
  	/// Flies a copy of the hidden _TransformAnimation template from the cash output point to the
  	/// cash point over 1 s on a linear path. Both ends get the same random offset of up to 1 unit
  	/// in x and y, so several coins do not overlap. Messages for another layer are ignored.
  	/// </summary>
  	public void CashAnimation(SlotAnchor animData)
  	{
    		if(_curLayer != animData.SlotIndex)
    		{
      			return;
    		}
    		Transform coinTrans = Instantiate(_TransformAnimation);
    		coinTrans.SetParent(_TransformAnimation.parent);
    		coinTrans.localScale = _TransformAnimation.localScale;
    		coinTrans.localPosition = _TransformPosCoutCash.localPosition;
    		coinTrans.gameObject.SetActive(true);
    		Vector3 rand = new Vector3(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f));
    		_botPath[0] = _TransformPosCoutCash.localPosition + rand;
    		_botPath[1] = _TransformPosCash.localPosition + rand;
    		Sequence squ = DOTween.Sequence();
    		squ.Append(coinTrans.DOLocalPath(_botPath, 1f, PathType.Linear, PathMode.Ignore, 10, Color.green));
    		// After the path, 50 callbacks spaced 0.01 s apart each pull the coin a fraction
    		// Time.deltaTime × 1.2 toward the world position of animData.Anchor, so the coin homes
    		// in on a target that may move. The coin is then destroyed, roughly 1.5 s after it
    		// spawned.
    		for(int i = 0;i < 50;i++)
    		{
      			squ.AppendCallback(delegate
      			{
        				coinTrans.position = Vector3.Lerp(coinTrans.position, animData.Anchor.position, Time.deltaTime * 1.2f);
      			});
      			squ.AppendInterval(0.01f);
    		}
    		squ.AppendCallback(delegate
    		{
      			DestroyImmediate(coinTrans.gameObject);
    		});
    		squ.Play();
  	}
  	/// <summary>
  	/// Unlocks this layer for Cash. No balance check happens here; UpdateBuyWorkItem disables the
  	/// button when Cash is below the cost. The unlock raises PlayerData.WorkMaxLayer to this layer,
  	/// refreshes raw material and offline idle cash, and dispatches UpdateCash and UnlockWork.
  	/// </summary>
  	public void BuyWorkByGold()
  	{
    		BigNumber cost = WorkItemCostConfigData.GetUnlockCostCash(_curLayer);
    		PlayerData.Cash.SpendClampZero(cost);
    		PlayerData.SaveCash();
    		EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);
    		PlayerData.WorkMaxLayer = _curLayer;
    		PlayerData.SaveWorkMaxLayer();
    		TransportLvConfigData.RefreshRawMetarialWork();
    		PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
    		PlayerData.SaveIdleCash();
    		Singleton<UIGameManager>.Instance.UpdateIdleCash();
    		EventBus.Dispatch(this, GameEvents.GameEventType.UnlockWork, null);
    		_FxUnlockWorkItem.gameObject.SetActive(true);
    		_FxUnlockWorkItem.Play();
    		if(!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockWorkbench))
    		{
      			TutorialGuide.FinishStep(this, TutorialSteps.TutorialStep.UnlockWorkbench, false);
    		}
    		Analytics.LogEvent(string.Format("UnlockWorkCash_{0}", _curLayer), "1");
    		Analytics.LogEvent(string.Format("UnlockWork_{0}", _curLayer), "1");
  	}
  	private void OnChangeUpdateLanguage(object param)
  	{
    		RefreshLanguage();
  	}
  	/// <summary>
  	/// Reloads the held pass-on amount for this layer from PlayerData and shows it; messages for
  	/// other layers and a missing label are ignored.
  	/// </summary>
  	public void UpdateProcessMaterial(int layer)
  	{
    		if(layer != _curLayer || _LabelLeftOutCount == null)
    		{
      			return;
    		}
    		_curProcessMaterialCount = PlayerData.GetWorkItemMateria(_curLayer);
    		_LabelLeftOutCount.text = _curProcessMaterialCount.ToString();
  	}
  	/// <summary>
  	/// Adds delivered input to the matching slot. Row selects the layer, Column is compared with
  	/// each input's X (item id) and Layout is the amount added. Only the first matching slot is
  	/// updated and saved, and an idle bench is then checked so that it can start producing.
  	/// </summary>
  	public void UpdateMaterialCount(PlacementInfo2 countData)
  	{
    		if(countData.Row != _curLayer)
    		{
      			return;
    		}
    		if(_expendItemIdList != null)
    		{
      			for(int i = 0;i < _expendItemIdList.Count;i++)
      			{
        				if(countData.Column == _expendItemIdList[i].X)
        				{
          					_expendCount[i].AddBigNumberSmall(countData.Layout);
          					PlayerData.SaveExpendMaterial(_curLayer, i, _expendCount[i].Mantissa, _expendCount[i].Exponent);
          					_LabelExpendCount[i].text = _expendCount[i].ToString();
          					if(!_isProducting)
          					{
            						CheckProduct();
          					}
          					return;
        				}
      			}
    		}
  	}
  	/// <summary>
  	/// Toggles between the animated Spine workbench and the static table icon; only one of them is
  	/// shown at a time.
  	/// </summary>
  	public void setSpineVisible(bool visible)
  	{
    		if(_TransformSpine == null)
    		{
      			return;
    		}
    		_TransformSpine.gameObject.SetActive(visible);
    		_ImageTableIcon.gameObject.SetActive(!visible);
  	}
  	/// <summary>
  	/// Rewarded-ad callback that starts a 90-second boost. The cooldown time was already stored by
  	/// WatchAdForSpeedUp, so when the boost ends Update moves on to that cooldown.
  	/// </summary>
  	public void AdCompletedForSpeedUp()
  	{
    		_workSpeedUpState.state = 1;
    		_workSpeedUpState.speedTime = 90f;
    		PlayerData.SpeedUpByLayer[_curLayer] = _workSpeedUpState;
    		PlayerData.SaveSpeedUp(_workSpeedUpState);
  	}
  	/// <summary>
  	/// Registers this view's handlers; it is called from Awake. RemoveMessageListener must list the
  	/// same type and handler pairs so that OnDestroy detaches them all.
  	/// </summary>
  	private void AddMessageListener()
  	{
    		EventBus.AddListener(this, GameEvents.GameEventType.UpdateWorkMaterial, OnUpdateMaterial);
    		EventBus.AddListener(this, GameEvents.GameEventType.UpdateWorkCash, OnUpdateOutCash);
    		EventBus.AddListener(this, GameEvents.GameEventType.UpdateWorkLv, OnChangeLevel);
    		EventBus.AddListener(this, GameEvents.GameEventType.ProcessMaterial, OnProcessMaterial);
    		EventBus.AddListener(this, GameEvents.GameEventType.SelectProcessItem, OnSelectProcessItem);
    		EventBus.AddListener(this, GameEvents.GameEventType.AnimTransport, OnChangeUpperLayerAni);
    		EventBus.AddListener(this, GameEvents.GameEventType.AnimCash, OnCashAnimation);
    		EventBus.AddListener(this, GameEvents.GameEventType.AnimNext, OnNextMaterialAnimation);
    		EventBus.AddListener(this, GameEvents.GameEventType.UpdateProductState, OnChangeSelectItem);
    		EventBus.AddListener(this, GameEvents.GameEventType.RefreshLanguage, OnChangeUpdateLanguage);
  	}
  	private void RemoveMessageListener()
  	{
    		EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateWorkMaterial, OnUpdateMaterial);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateWorkCash, OnUpdateOutCash);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateWorkLv, OnChangeLevel);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.ProcessMaterial, OnProcessMaterial);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.SelectProcessItem, OnSelectProcessItem);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.AnimTransport, OnChangeUpperLayerAni);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.AnimCash, OnCashAnimation);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.AnimNext, OnNextMaterialAnimation);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateProductState, OnChangeSelectItem);
    		EventBus.RemoveListener(this, GameEvents.GameEventType.RefreshLanguage, OnChangeUpdateLanguage);
  	}
  	/// <summary>
  	/// Reloads this layer's produced cash from PlayerData and shows it; other layers and a missing
  	/// label are ignored.
  	/// </summary>
  	public void UpdateOutCash(int layer)
  	{
    		if(layer != _curLayer || _LabelRightOutCount == null)
    		{
      			return;
    		}
    		_curOutCash = PlayerData.GetWorkItemCash(_curLayer);
    		_LabelRightOutCount.text = _curOutCash.ToString();
  	}
  	/// <summary>
  	/// Switches to sell mode, persists it as 0 and shows the right (cash) panel. It then dispatches
  	/// UpdateProductState, which this view also receives through OnChangeSelectItem.
  	/// </summary>
  	public void ChangeOutItem()
  	{
    		_isSellProcessItem = true;
    		PlayerData.SaveWorkItemIsSale(0, _curLayer);
    		_TransformPnlLeft.gameObject.SetActive(false);
    		_TransformPnlRight.gameObject.SetActive(true);
    		_LabelRightOutCount.text = _curOutCash.ToString();
    		EventBus.Dispatch(this, GameEvents.GameEventType.UpdateProductState, null);
  	}
  	public void UpdateSpineRegion(string boneKey, string boneName)
  	{
    		_skeletonAttachment.UpdateSkeletonItem(boneKey, boneName);
  	}
  	private void OnUpdateMaterial(object param)
  	{
    		UpdateMaterialCount((PlacementInfo2)param);
  	}
  	private void OnChangeMaterialCount(object param)
  	{
    		UpdateMaterialCount((PlacementInfo2)param);
  	}
  	private void OnProcessMaterial(object param)
  	{
    		UpdateProcessMaterial((int)param);
  	}
  	private void OnChangeUpExchangeCost(object param)
  	{
    		UpdateProcessMaterial((int)param);
  	}
  	private void OnChangeUpperLayerAni(object param)
  	{
    		GetMaterialAnim((int)param);
  	}
  	/// <summary>
  	/// Flies an icon of one randomly chosen input from the material point to the raw material point
  	/// over 1.2 s, then destroys it. _expendItemIdList must be non-null; for another layer the call
  	/// does nothing.
  	/// </summary>
  	public void GetMaterialAnim(int layer)
  	{
    		if(layer != _curLayer)
    		{
      			return;
    		}
    		int init = UnityEngine.Random.Range(0, _expendItemIdList.Count);
    		Transform coinTrans = Instantiate(_TransformAnimation);
    		coinTrans.gameObject.GetComponent<Image>().sprite = Singleton<MainGameManager>.Instance.GetIcon(_expendItemIdList[init].X);
    		coinTrans.SetParent(_TransformAnimation.parent);
    		coinTrans.localScale = _TransformAnimation.localScale;
    		coinTrans.localPosition = _TransformPosMaterial.localPosition;
    		coinTrans.gameObject.SetActive(true);
    		Vector3 rand = new Vector3(UnityEngine.Random.Range(0f, 0.5f), UnityEngine.Random.Range(0f, 0.5f));
    		_botPath[0] = _TransformPosMaterial.localPosition + rand;
    		_botPath[1] = _TransformPosRawMaterial.localPosition + rand;
    		coinTrans.DOLocalPath(_botPath, 1.2f, PathType.Linear, PathMode.Ignore, 10, Color.green).OnStepComplete(delegate
    		{
      			DestroyImmediate(coinTrans.gameObject);
    		});
  	}
  	private void OnRefreshLanguage(object param)
  	{
    		RefreshLanguage();
  	}
  	private void OnUpdateOutCash(object param)
  	{
    		UpdateOutCash((int)param);
  	}
  	private void OnChangeOutCash(object param)
  	{
    		UpdateOutCash((int)param);
  	}
  	/// <summary>
  	/// Unlocks this layer for SuperCash. The price is cost / (all-work efficiency) × 3.33, and the
  	/// formula treats each exponent step as a factor of 1000. For example, a cost of 30 (exponent
  	/// 1) and an efficiency of 10 (exponent 1) give 9.99, floored to 9. Prices below 5 are raised
  	/// to 5.
  	/// </summary>
  	public void BuyWorkByMoney()
  	{
    		BigNumber cost = WorkItemCostConfigData.GetUnlockCostCash(_curLayer);
    		BigNumber reviseEff = WorkItemCostConfigData.GetWorkEfficiencyAll();
    		double countByCoin = cost.Mantissa / reviseEff.Mantissa * 3.33f * Mathf.Pow(1000f, (float)(cost.Exponent - reviseEff.Exponent));
    		int buyCount = Mathf.FloorToInt((float)countByCoin);
    		buyCount = buyCount < 5 ? 5 : buyCount;
    		BigNumber diamondCost = new BigNumber((long)buyCount);
    		// If the price exceeds SuperCash, nothing is spent and the diamond shop opens instead.
    		if(diamondCost.IsGreaterThanSimple(PlayerData.SuperCash))
    		{
      			Singleton<UIGameManager>.Instance.OpenDiamondsShop();
      			return;
    		}
    		PlayerData.SuperCash.SpendClampZero(diamondCost);
    		PlayerData.SaveSuperCash();
    		EventBus.Dispatch(this, GameEvents.GameEventType.UpdateSuperCash, null);
    		PlayerData.WorkMaxLayer = _curLayer;
    		PlayerData.SaveWorkMaxLayer();
    		TransportLvConfigData.RefreshRawMetarialWork();
    		PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
    		PlayerData.SaveIdleCash();
    		Singleton<UIGameManager>.Instance.UpdateIdleCash();
    		EventBus.Dispatch(this, GameEvents.GameEventType.UnlockWork, null);
    		_FxUnlockWorkItem.gameObject.SetActive(true);
    		_FxUnlockWorkItem.Play();
    		Analytics.LogEvent(string.Format("UnlockWorkDiamond_{0}", _curLayer), "1");
    		Analytics.LogEvent(string.Format("UnlockWork_{0}", _curLayer), "1");
  	}
  	/// <summary>
  	/// Completes one batch. The batch size starts as the level's material cost mantissa divided by
  	/// 20, keeping its exponent, and shrinks to what the scarcest input allows. Every input is then
  	/// charged batch × its Y amount. The batch becomes cash or pass-on material depending on sell
  	/// mode, and CheckProduct decides whether another batch is scheduled.
  	/// </summary>
  	public void OneProductEnd()
  	{
    		BigNumber meterialCost90 = WorkItemCostConfigData.GetCostCountByLayer(_curLayer, _curLevel);
    		BigNumber useTimes56 = new BigNumber(meterialCost90.Mantissa / 20f, meterialCost90.Exponent);
    		// Caps the batch per input at held / Y, with the exponent carried over unchanged. For
    		// example, a cost mantissa of 100 gives a batch of 5. An input holding 12 with Y = 3
    		// allows only 4, so the batch becomes 4 and 12 of that input is spent.
    		for(int i = 0;i < _expendItemIdList.Count;i++)
    		{
      			BigNumber leftTimes = new BigNumber(_expendCount[i].Mantissa / _expendItemIdList[i].Y, _expendCount[i].Exponent);
      			if(useTimes56.IsGreaterOrEqualApprox(leftTimes))
      			{
        				useTimes56.Mantissa = leftTimes.Mantissa;
        				useTimes56.Exponent = leftTimes.Exponent;
      			}
    		}
    		for(int i = 0;i < _expendItemIdList.Count;i++)
    		{
      			double cost00 = useTimes56.Mantissa * _expendItemIdList[i].Y;
      			BigNumber expendCost = new BigNumber(cost00, useTimes56.Exponent);
      			_expendCount[i].SpendClampZero(expendCost);
      			_LabelExpendCount[i].text = _expendCount[i].ToString();
    		}
    		if(_isSellProcessItem)
    		{
      			ItemRecipe curItemData = ItemConfigData.GetItemDataXmlDataById(_productItemId);
      			// Cash gained is batch × sell price × products per batch, and the price unit is
      			// added to the exponent.
      			BigNumber getMulitpler = new BigNumber(useTimes56.Mantissa * curItemData.PriceSell * curItemData.ProductNum, useTimes56.Exponent + curItemData.PriceSellUnit);
      			_curOutCash.AddBigNumberSmall(getMulitpler);
      			_LabelRightOutCount.text = _curOutCash.ToString();
      			PlayerData.SaveWorkItemCash(_curLayer, _curOutCash.Mantissa, _curOutCash.Exponent);
    		}
    		else
    		{
      			ItemRecipe dat89 = ItemConfigData.GetItemDataXmlDataById(_productItemId);
      			// Pass-on output is batch × products per batch, at the batch's exponent.
      			BigNumber countLeft = new BigNumber(useTimes56.Mantissa * dat89.ProductNum, useTimes56.Exponent);
      			_curProcessMaterialCount.AddBigNumberSmall(countLeft);
      			_LabelLeftOutCount.text = _curProcessMaterialCount.ToString();
      			PlayerData.SaveWorkItemMateria(_curLayer, _curProcessMaterialCount.Mantissa, _curProcessMaterialCount.Exponent);
    		}
    		CheckProduct();
    		if(!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickSeller))
    		{
      			TutorialGuide.SetGuideTarget(this, TutorialSteps.TutorialStep.ClickSeller, null, 1);
    		}
  	}
  	private void OnRefreshSelectItem(object param)
  	{
    		OnRefreshSelectItem((int)param);
  	}
  	private void OnSelectProcessItem(object param)
  	{
    		OnRefreshSelectItem((int)param);
  	}
  	/// <summary>
  	/// Shows the "cannot produce" marker when the item config reports that this layer cannot
  	/// produce.
  	/// </summary>
  	public void UpdateProductState()
  	{
    		_TransformUnproduct.gameObject.SetActive(!ItemConfigData.GetIsCanProduct(_curLayer));
  	}
  	private void OnChangeNextUpperLayerAni(object param)
  	{
    		NextMaterialAnimation((SlotAnchor)param);
  	}
  	private void OnNextMaterialAnimation(object param)
  	{
    		NextMaterialAnimation((SlotAnchor)param);
  	}
  	private void OnCashAnimation(object param)
  	{
    		CashAnimation((SlotAnchor)param);
  	}
  	/// <summary>
  	/// Loads this layer's saved state and must run after _curLayer is set, which SetLayer does. All
  	/// three input slots are always loaded. Cash and pass-on output are loaded only for layers up
  	/// to WorkMaxLayer. A new default speed-up record is added to the shared dictionary only if
  	/// this layer has none yet.
  	/// </summary>
  	public void InitPlayerData()
  	{
    		for(int i = 0;i < 3;i++)
    		{
      			_expendCount[i] = PlayerData.GetExpendMaterial(_curLayer, i);
    		}
    		if(_curLayer <= PlayerData.WorkMaxLayer)
    		{
      			_curProcessMaterialCount = PlayerData.GetWorkItemMateria(_curLayer);
      			_curOutCash = PlayerData.GetWorkItemCash(_curLayer);
    		}
    		_workSpeedUpState = new WorkerSpeedUpState(0, _curLayer, 0, 0f, 0f);
    		if(!PlayerData.SpeedUpByLayer.ContainsKey(_curLayer))
    		{
      			PlayerData.SpeedUpByLayer.Add(_curLayer, _workSpeedUpState);
    		}
    		else
    		{
      			_workSpeedUpState = PlayerData.SpeedUpByLayer[_curLayer];
    		}
    		// Marking initialization done here lets Update start running the speed-up state
    		// machine from the next frame.
    		_LabelSpeed.gameObject.SetActive(true);
    		_isInitialPlayerData = true;
  	}
  	/// <summary>
  	/// Unity calls this when a press and release happen on this object's collider. It acts only
  	/// while waiting for the producer tap and removes the Spine BoxCollider so further taps do
  	/// nothing. Production starts only if the ClickProducer step is still open, and that step is
  	/// finished in the same call.
  	/// </summary>
  	private void OnMouseUpAsButton()
  	{
    		if(!_isWaitClickProducer)
    		{
      			return;
    		}
    		Destroy(_TransformSpine.GetComponent<BoxCollider>());
    		if(!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickProducer))
    		{
      			BeginProduct();
      			TutorialGuide.FinishStep(this, TutorialSteps.TutorialStep.ClickProducer, false);
    		}
  	}
  	/// <summary>
  	/// Self-repeating loop that spawns a product icon every 0.45 s ÷ _speedMult (0.225 s when
  	/// boosted). Each icon flies over 1.3 s ÷ _speedMult to the cash end in sell mode or to the
  	/// next-layer end otherwise. Invoke finds the method by its string name, so renaming the method
  	/// breaks the loop.
  	/// </summary>
  	public void MaterialOutAnimation()
  	{
    		if(!_isProducting)
    		{
      			return;
    		}
    		Transform endTrans;
    		if(_isSellProcessItem)
    		{
      			endTrans = _TransformPosCoutCashEnd;
    		}
    		else
    		{
      			endTrans = _TransformPosOutNextEnd;
    		}
    		Transform itemTrans = Instantiate(_TransformAnimation);
    		itemTrans.gameObject.GetComponent<Image>().sprite = Singleton<MainGameManager>.Instance.GetIcon(_productItemId);
    		itemTrans.SetParent(_TransformAnimation.parent);
    		itemTrans.localScale = _TransformAnimation.localScale;
    		itemTrans.localPosition = _TransformPosProcess.localPosition;
    		itemTrans.gameObject.SetActive(true);
    		_materialMoveList.Add(itemTrans);
    		_botPath[0] = _TransformPosProcess.localPosition;
    		_botPath[1] = endTrans.localPosition;
    		itemTrans.DOLocalPath(_botPath, 1.3f / _speedMult, PathType.CatmullRom, PathMode.Ignore, 10, Color.green).OnStepComplete(delegate
    		{
      			DestroyImmediate(itemTrans.gameObject);
      			_materialMoveList.RemoveAt(0);
    		});
    		Invoke("MaterialOutAnimation", 0.45f / _speedMult);
  	}
  	public void SetImgBg(int index)
  	{
  	}
  	/// <summary>
  	/// Reloads and shows this layer's level from PlayerData; other layers are ignored.
  	/// </summary>
  	public void UpdateLevel(int layer)
  	{
    		if(layer != _curLayer)
    		{
      			return;
    		}
    		_curLevel = PlayerData.GetWorkItemLevel(_curLayer);
    		_LabelLevel.text = _curLevel.ToString();
  	}
  	/// <summary>
  	/// Decides the next production step from the inputs. Production can continue only if the recipe
  	/// has inputs and every slot has a mantissa above 0. Running with an empty input stops. Idle
  	/// with all inputs either starts or, before the ClickProducer tutorial step, waits for a tap.
  	/// Running with inputs resets the bar and schedules the next OneProductEnd.
  	/// </summary>
  	public void CheckProduct()
  	{
    		bool canProduct = true;
    		if(_expendItemIdList == null || _expendItemIdList.Count <= 0)
    		{
      			canProduct = false;
    		}
    		else
    		{
      			for(int i = 0;i < _expendItemIdList.Count;i++)
      			{
        				if(_expendCount[i].Mantissa <= 0d)
        				{
          					canProduct = false;
          					break;
        				}
      			}
    		}
    		if(_isProducting && !canProduct)
    		{
      			_isProducting = false;
      			StopProduct();
    		}
    		else if(!_isProducting && canProduct)
    		{
      			if(TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickProducer))
      			{
        				BeginProduct();
      			}
      			else
      			{
        				_isWaitClickProducer = true;
        				Singleton<TutorialManager>.Instance.SetProducer(_TransformSpine);
        				TutorialGuide.SetGuideTarget(this, TutorialSteps.TutorialStep.ClickProducer, null, 1);
      			}
    		}
    		else if(_isProducting && canProduct)
    		{
      			// Rescheduling here after each OneProductEnd is what keeps production looping; the
      			// delay is read again each time, so a _speedMult change applies from the next
      			// batch.
      			_curProcessTime = 0f;
      			_ImageProgress.fillAmount = _curProcessTime;
      			Invoke("OneProductEnd", _productSpeed / _speedMult);
    		}
  	}
  	/// <summary>
  	/// Caches the Spine and effect components and hides the progress bar and the
  	/// _TransformAnimation template, because every flying icon is a clone that is activated after
  	/// copying. It also subscribes to events and hands two icons to the tutorial manager.
  	/// </summary>
  	private void Awake()
  	{
    		_skeletonAttachment = GetComponent<AtlasRegionAttacher>();
    		_skeletonAni = _TransformSpine.GetComponent<SkeletonAnimation>();
    		_spEffectPlus = _TransformEffectPlus.GetComponent<SpriteRenderer>();
    		_TransformProgressbg.gameObject.SetActive(false);
    		_TransformAnimation.gameObject.SetActive(false);
    		AddMessageListener();
    		Singleton<TutorialManager>.Instance.SetProductionIcon(_TransformSelectIconBg);
    		Singleton<TutorialManager>.Instance.SetExportProductionIcon(_TransformLeftOutBtn);
  	}
  	/// <summary>
  	/// Starts the ad speed-up only if a rewarded ad is ready and otherwise shows an alert. The
  	/// state is set to cooldown, with cdTime preloaded, before the ad plays. If the ad completes,
  	/// AdCompletedForSpeedUp switches to the boost; if not, the row simply sits in cooldown.
  	/// </summary>
  	public void WatchAdForSpeedUp()
  	{
    		if(!GalvelioAdManager.instance.IsRewardedAdReady())
    		{
      			Singleton<ApplicationManager>.Instance.AlertNoAdsAvailable();
      			return;
    		}
    		_workSpeedUpState.cdTime = GameBalance.FiveMinutesSeconds;
    		_workSpeedUpState.state = 2;
    		PlayerData.SpeedUpByLayer[_curLayer] = _workSpeedUpState;
    		PlayerData.SaveSpeedUp(_workSpeedUpState);
    		GalvelioAdManager.instance.ShowRewardedAd("speedup_work", AdCompletedForSpeedUp);
  	}
  	/// <summary>
  	/// Stops production visuals: it clears the in-flight icons, switches the Spine loop to idle and
  	/// hides the progress bar, which also stops Update from advancing it. The _isProducting flag is
  	/// changed by CheckProduct, not here.
  	/// </summary>
  	public void StopProduct()
  	{
    		StopProcessAnim();
    		_skeletonAni.AnimationName = ANIM_IDLE;
    		_TransformProgressbg.gameObject.SetActive(false);
  	}
  	/// <summary>
  	/// Flies this layer's product icon from the next-layer end point to the next point with a
  	/// random offset of up to 1 unit. It then homes toward animData.Anchor through 50 steps with
  	/// randomized rate and spacing, like CashAnimation, and is destroyed. Other layers are ignored.
  	/// </summary>
  	public void NextMaterialAnimation(SlotAnchor animData)
  	{
    		if(_curLayer != animData.SlotIndex)
    		{
      			return;
    		}
    		Transform itemTrans = Instantiate(_TransformAnimation);
    		itemTrans.SetParent(_TransformAnimation.parent);
    		itemTrans.gameObject.GetComponent<Image>().sprite = Singleton<MainGameManager>.Instance.GetIcon(_productItemId);
    		itemTrans.localScale = _TransformAnimation.localScale;
    		itemTrans.localPosition = _TransformPosOutNextEnd.localPosition;
    		itemTrans.gameObject.SetActive(true);
    		_processMoveList.Add(itemTrans);
    		Vector3 rand = new Vector3(UnityEngine.Random.Range(0f, 1f), UnityEngine.Random.Range(0f, 1f));
    		_botPath[0] = _TransformPosOutNextEnd.localPosition + rand;
    		_botPath[1] = _TransformPosNext.localPosition + rand;
    		Sequence squ = DOTween.Sequence();
    		squ.Append(itemTrans.DOLocalPath(_botPath, 1f, PathType.Linear, PathMode.Ignore, 10, Color.green));
    		for(int i = 0;i < 50;i++)
    		{
      			squ.AppendCallback(delegate
      			{
        				itemTrans.position = Vector3.Lerp(itemTrans.position, animData.Anchor.position, Time.deltaTime * UnityEngine.Random.Range(1f, 1.3f));
      			});
      			squ.AppendInterval(UnityEngine.Random.Range(0.01f, 0.015f));
    		}
    		squ.AppendCallback(delegate
    		{
      			DestroyImmediate(itemTrans.gameObject);
    		});
    		squ.Play();
  	}
  	/// <summary>
  	/// Switches to pass-on mode, persists it as 1 and shows the left panel with the held amount and
  	/// the product icon. It notifies UpdateProductState listeners and finishes the ExportProduction
  	/// tutorial step if it is open.
  	/// </summary>
  	public void ChangeNextProcessItem()
  	{
    		_isSellProcessItem = false;
    		PlayerData.SaveWorkItemIsSale(1, _curLayer);
    		_TransformPnlLeft.gameObject.SetActive(true);
    		_TransformPnlRight.gameObject.SetActive(false);
    		_LabelLeftOutCount.text = _curProcessMaterialCount.ToString();
    		_ImageLeftOutItem.sprite = _ItemData.GetIconByItemId(_productItemId);
    		EventBus.Dispatch(this, GameEvents.GameEventType.UpdateProductState, null);
    		if(!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ExportProduction))
    		{
      			TutorialGuide.FinishStep(this, TutorialSteps.TutorialStep.ExportProduction, false);
    		}
  	}
  	/// <summary>
  	/// Refreshes both unlock buttons. The Cash button shows the cost and is interactable only when
  	/// Cash covers it, and it becomes the tutorial target while the buy panel is visible. The
  	/// SuperCash price uses the same formula as BuyWorkByMoney: above 10000 the button is hidden,
  	/// below 5 it shows 5.
  	/// </summary>
  	public void UpdateBuyWorkItem()
  	{
    		_LabelBtnBuyMoneydes.text = ApplicationLanguage.Text_label_new_work;
    		_LabelBtnBuyGolddes.text = ApplicationLanguage.Text_label_new_work;
    		BigNumber cost = WorkItemCostConfigData.GetUnlockCostCash(_curLayer);
    		_LabelBtnBuyGold.text = cost.ToString();
    		bool canBuy = PlayerData.Cash.IsGreaterOrEqualApprox(cost);
    		_TransformBtnGold.GetComponent<Button>().interactable = canBuy;
    		if(canBuy && _TransformPnlBuy.gameObject.activeSelf && !TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockWorkbench))
    		{
      			TutorialGuide.SetGuideTarget(this, TutorialSteps.TutorialStep.UnlockWorkbench, _TransformBtnGold, 1);
    		}
    		BigNumber reviseEff = WorkItemCostConfigData.GetWorkEfficiencyAll();
    		double countByCoin = cost.Mantissa / reviseEff.Mantissa * 3.33f * Mathf.Pow(1000f, (float)(cost.Exponent - reviseEff.Exponent));
    		int buyCount = Mathf.FloorToInt((float)countByCoin);
    		if(buyCount > 10000)
    		{
      			_TransformBtnMoney.gameObject.SetActive(false);
    		}
    		else
    		{
      			if(5 > buyCount)
      			{
        				_LabelBtnBuyMoney.text = 5.ToString();
      			}
      			else
      			{
        				_LabelBtnBuyMoney.text = buyCount.ToString();
      			}
      			_TransformBtnMoney.gameObject.SetActive(true);
      			// On layer 2, the SuperCash button stays hidden until the UnlockWorkbench tutorial
      			// step is done, so the tutorial leads through the Cash button.
      			if(_curLayer == 2 && !TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockWorkbench))
      			{
        				_TransformBtnMoney.gameObject.SetActive(false);
      			}
    		}
  	}
  	/// <summary>
  	/// Binds this view to a layer and must come before any other call, because events, saves and
  	/// loads all filter on _curLayer. It also tells both ButtonSprites components the layer and
  	/// then loads the saved state.
  	/// </summary>
  	public void SetLayer(int layer)
  	{
    		_LabelLayer.text = layer.ToString();
    		_curLayer = layer;
    		_TransformBtnUpgrade.GetComponent<ButtonSprites>()._curLayer = layer;
    		_TransformSelectIconBg.GetComponent<ButtonSprites>()._curLayer = layer;
    		InitPlayerData();
    		if(_curLayer == 2 && !TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockWorkbench))
    		{
      			_TransformBtnMoney.gameObject.SetActive(false);
    		}
  	}
  	/// <summary>
  	/// Detaches every event handler and cancels all pending Invoke calls, which stops the batch and
  	/// animation loops.
  	/// </summary>
  	private void OnDestroy()
  	{
    		RemoveMessageListener();
    		CancelInvoke();
  	}
  	/// <summary>
  	/// Handles a new product choice. The "cannot produce" marker is refreshed for any layer, but
  	/// the rest runs only for this layer and only when the saved item id differs from the current
  	/// one. An id of 0 or less hides the product and input sprites.
  	/// </summary>
  	public void OnRefreshSelectItem(int layer)
  	{
    		_TransformUnproduct.gameObject.SetActive(!ItemConfigData.GetIsCanProduct(_curLayer));
    		if(_curLayer != layer)
    		{
      			return;
    		}
    		int itemId = PlayerData.GetWorkItemId(_curLayer);
    		if(itemId == _productItemId)
    		{
      			return;
    		}
    		_productItemId = itemId;
    		if(_productItemId <= 0)
    		{
      			_SpritWorkItem.gameObject.SetActive(false);
      			for(int i = 0;i < _SpritExpendItem.Count;i++)
      			{
        				_SpritExpendItem[i].gameObject.SetActive(false);
      			}
      			return;
    		}
    		_SpritWorkItem.gameObject.SetActive(true);
    		if(_spWorkItem == null)
    		{
      			_spWorkItem = _SpritWorkItem.GetComponent<SpriteRenderer>();
    		}
    		if(_spWorkItem != null)
    		{
      			_spWorkItem.sprite = _ItemData.GetIconByItemId(_productItemId);
    		}
    		UpdateSpineRegion("gc", _productItemId.ToString());
    		// A new recipe resets every input count to zero in memory and on the labels. The
    		// recipe is assumed to have at most three inputs, matching _expendCount and the icon
    		// slots.
    		_expendItemIdList = ItemConfigData.GetExpendItemIdList(_productItemId);
    		if(_expendItemIdList != null)
    		{
      			int showCount = 0;
      			for(int i = 0;i < _expendItemIdList.Count;i++)
      			{
        				_SpritExpendItem[i].gameObject.SetActive(true);
        				_expendCount[i].SetUnitlessNormalized(0d);
        				_LabelExpendCount[i].text = _expendCount[i].ToString();
        				_SpritExpendItem[i].GetComponent<SpriteRenderer>().sprite = _ItemData.GetIconByItemId(_expendItemIdList[i].X);
        				showCount++;
      			}
      			for(int i = showCount;i < 3;i++)
      			{
        				_SpritExpendItem[i].gameObject.SetActive(false);
      			}
      			// Input icons are laid out by fixed local positions chosen by how many inputs the
      			// recipe has (1 to 3).
      			if(_expendItemIdList.Count == 1)
      			{
        				_SpritExpendItem[0].transform.localPosition = new Vector3(-3.13f, 0.87f, 0f);
      			}
      			else if(_expendItemIdList.Count == 2)
      			{
        				_SpritExpendItem[0].transform.localPosition = new Vector3(-3.59f, 1.23f, 0f);
        				_SpritExpendItem[1].transform.localPosition = new Vector3(-2.53f, 0.74f, 0f);
      			}
      			else if(_expendItemIdList.Count == 3)
      			{
        				_SpritExpendItem[0].transform.localPosition = new Vector3(-3.67f, 0.98f, 0f);
        				_SpritExpendItem[1].transform.localPosition = new Vector3(-2.44f, 0.72f, 0f);
        				_SpritExpendItem[2].transform.localPosition = new Vector3(-2.77f, 2.11f, 0f);
      			}
    		}
    		// In pass-on mode the held output is reset to zero as well, since it belonged to the
    		// previous product.
    		if(!_isSellProcessItem)
    		{
      			_TransformPnlLeft.gameObject.SetActive(true);
      			_TransformPnlRight.gameObject.SetActive(false);
      			_curProcessMaterialCount.SetUnitlessNormalized(0d);
      			_LabelLeftOutCount.text = _curProcessMaterialCount.ToString();
      			_ImageLeftOutItem.sprite = _ItemData.GetIconByItemId(_productItemId);
    		}
  	}
  	public void SetLeftOutButton(bool show)
  	{
    		_TransformLeftOutBtn.gameObject.SetActive(show);
  	}
  	public void RefreshLanguage()
  	{
    		_LabelLevelDes.text = ApplicationLanguage.Text_label_level;
    		_LabelBtnBuyMoneydes.text = ApplicationLanguage.Text_label_new_work;
    		_LabelBtnBuyGolddes.text = ApplicationLanguage.Text_label_new_work;
  	}
  	/// <summary>
  	/// Updates the upgrade hint. Nothing shows if Cash cannot cover the next level. Otherwise the
  	/// plus effect shows, and its particles play only when it was hidden before. One, two or three
  	/// extra markers then show depending on whether Cash also covers 10 or 50 more levels. For
  	/// example, enough cash for 10 levels but not 50 shows two markers.
  	/// </summary>
  	public void setUplvTip()
  	{
    		BigNumber haveCash = PlayerData.Cash;
    		BigNumber upCost = WorkItemCostConfigData.GetUpgradeCostCash(_curLayer, _curLevel);
    		if(!haveCash.IsGreaterOrEqualApprox(upCost))
    		{
      			_TransformEffectPlus.gameObject.SetActive(false);
      			return;
    		}
    		if(!_TransformEffectPlus.gameObject.activeSelf)
    		{
      			_FxPlus.Play();
      			_TransformEffectPlus.gameObject.SetActive(true);
    		}
    		if(!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench))
    		{
      			TutorialGuide.SetGuideTarget(this, TutorialSteps.TutorialStep.UpgradeWorkbench, _LabelLevel.transform.parent, 1);
    		}
    		BigNumber costTen = WorkItemCostConfigData.GetUpgradeToCostCash(_curLayer, _curLevel, _curLevel + 10);
    		if(costTen.IsGreaterThanSimple(haveCash))
    		{
      			_TransformEffectAdd_1.gameObject.SetActive(true);
      			_TransformEffectAdd_2.gameObject.SetActive(false);
      			_TransformEffectAdd_3.gameObject.SetActive(false);
      			return;
    		}
    		BigNumber costFifty = WorkItemCostConfigData.GetUpgradeToCostCash(_curLayer, _curLevel, _curLevel + 50);
    		if(costFifty.IsGreaterThanSimple(haveCash))
    		{
      			_TransformEffectAdd_1.gameObject.SetActive(true);
      			_TransformEffectAdd_2.gameObject.SetActive(true);
      			_TransformEffectAdd_3.gameObject.SetActive(false);
      			return;
    		}
    		_TransformEffectAdd_1.gameObject.SetActive(true);
    		_TransformEffectAdd_2.gameObject.SetActive(true);
    		_TransformEffectAdd_3.gameObject.SetActive(true);
  	}
  	/// <summary>
  	/// Locked rows show the lock, and the buy panel appears when locked and buyable. Before the
  	/// UpgradeWorkbench tutorial step is done, the buy panel is handed to the tutorial manager to
  	/// reveal later and hidden for now.
  	/// </summary>
  	public void SetLockState(bool isLock, bool canBuy = false)
  	{
    		_TransformImgLock.gameObject.SetActive(isLock);
    		_TransformPnlUnlock.gameObject.SetActive(!isLock);
    		_TransformPnlBuy.gameObject.SetActive(isLock && canBuy);
    		if(isLock && canBuy && !TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench))
    		{
      			Singleton<TutorialManager>.Instance.AddGoVisibleAfterUpgradeWokrbench(_TransformPnlBuy.gameObject);
      			_TransformPnlBuy.gameObject.SetActive(false);
    		}
  	}
  	/// <summary>
  	/// Self-repeating loop that, while producing, flies an icon of a random input from the raw
  	/// material point to the process point. Each flight takes 1 s ÷ _speedMult and a new one spawns
  	/// every 0.7 s ÷ _speedMult. The loop relies on the method name string in Invoke.
  	/// </summary>
  	public void MaterialPrcessAnimation()
  	{
    		if(!_isProducting)
    		{
      			return;
    		}
    		int index = UnityEngine.Random.Range(0, _expendItemIdList.Count);
    		Transform itemTrans = Instantiate(_TransformAnimation);
    		itemTrans.gameObject.GetComponent<Image>().sprite = Singleton<MainGameManager>.Instance.GetIcon(_expendItemIdList[index].X);
    		itemTrans.SetParent(_TransformAnimation.parent);
    		itemTrans.localScale = _TransformAnimation.localScale;
    		itemTrans.localPosition = _TransformPosRawMaterial.localPosition;
    		itemTrans.gameObject.SetActive(true);
    		_itemMoveList.Add(itemTrans);
    		_botPath[0] = _TransformPosRawMaterial.localPosition;
    		_botPath[1] = _TransformPosProcess.localPosition;
    		itemTrans.DOLocalPath(_botPath, 1f / _speedMult, PathType.Linear, PathMode.Ignore, 10, Color.green).OnStepComplete(delegate
    		{
      			DestroyImmediate(itemTrans.gameObject);
      			_itemMoveList.RemoveAt(0);
    		});
    		Invoke("MaterialPrcessAnimation", 0.7f / _speedMult);
  	}
  	/// <summary>
  	/// Rebuilds the whole view from saved data: level, product id, sell mode, product and input
  	/// sprites and positions, and the output panel. CheckProduct then runs, so a bench with stock
  	/// resumes producing. Input counts are shown as already loaded by InitPlayerData and are not
  	/// reset here.
  	/// </summary>
  	public void UpdateOnWorkItem()
  	{
    		_LabelLevelDes.text = ApplicationLanguage.Text_label_level;
    		_curLevel = PlayerData.GetWorkItemLevel(_curLayer);
    		_LabelLevel.text = _curLevel.ToString();
    		_productItemId = PlayerData.GetWorkItemId(_curLayer);
    		_isSellProcessItem = PlayerData.GetWorkItemIsSale(_curLayer) == 0;
    		if(_productItemId <= 0)
    		{
      			_SpritWorkItem.gameObject.SetActive(false);
      			for(int i = 0;i < _SpritExpendItem.Count;i++)
      			{
        				_SpritExpendItem[i].gameObject.SetActive(false);
      			}
      			return;
    		}
    		_SpritWorkItem.gameObject.SetActive(true);
    		if(_spWorkItem == null)
    		{
      			_spWorkItem = _SpritWorkItem.GetComponent<SpriteRenderer>();
    		}
    		if(_spWorkItem != null)
    		{
      			_spWorkItem.sprite = _ItemData.GetIconByItemId(_productItemId);
    		}
    		UpdateSpineRegion("gc", _productItemId.ToString());
    		UpdateSpineRegion("gzt", "Workstation");
    		_expendItemIdList = ItemConfigData.GetExpendItemIdList(_productItemId);
    		if(_expendItemIdList != null)
    		{
      			int showCount = 0;
      			for(int i = 0;i < _expendItemIdList.Count;i++)
      			{
        				_SpritExpendItem[i].gameObject.SetActive(true);
        				_LabelExpendCount[i].text = _expendCount[i].ToString();
        				_SpritExpendItem[i].GetComponent<SpriteRenderer>().sprite = _ItemData.GetIconByItemId(_expendItemIdList[i].X);
        				showCount++;
      			}
      			for(int i = showCount;i < 3;i++)
      			{
        				_SpritExpendItem[i].gameObject.SetActive(false);
      			}
      			if(_expendItemIdList.Count == 1)
      			{
        				_SpritExpendItem[0].transform.localPosition = new Vector3(-3.15f, 0.83f, 0f);
      			}
      			else if(_expendItemIdList.Count == 2)
      			{
        				_SpritExpendItem[0].transform.localPosition = new Vector3(-3.65f, 1.33f, 0f);
        				_SpritExpendItem[1].transform.localPosition = new Vector3(-2.65f, 0.52f, 0f);
      			}
      			else if(_expendItemIdList.Count == 3)
      			{
        				_SpritExpendItem[0].transform.localPosition = new Vector3(-3.68f, 0.43f, 0f);
        				_SpritExpendItem[1].transform.localPosition = new Vector3(-2.41f, 0.99f, 0f);
        				_SpritExpendItem[2].transform.localPosition = new Vector3(-3.36f, 1.73f, 0f);
      			}
    		}
    		CheckProduct();
    		_TransformUnproduct.gameObject.SetActive(!ItemConfigData.GetIsCanProduct(_curLayer));
    		// The layer equal to WorkMaxLayer is forced into sell mode, saved as 0, and its
    		// pass-on button is hidden; every other layer shows that button.
    		if(_curLayer == PlayerData.WorkMaxLayer)
    		{
      			_isSellProcessItem = true;
      			PlayerData.SaveWorkItemIsSale(0, _curLayer);
      			_TransformLeftOutBtn.gameObject.SetActive(false);
    		}
    		else
    		{
      			_TransformLeftOutBtn.gameObject.SetActive(true);
    		}
    		if(_isSellProcessItem)
    		{
      			_TransformPnlLeft.gameObject.SetActive(false);
      			_TransformPnlRight.gameObject.SetActive(true);
      			_LabelRightOutCount.text = _curOutCash.ToString();
    		}
    		else
    		{
      			_TransformPnlLeft.gameObject.SetActive(true);
      			_TransformPnlRight.gameObject.SetActive(false);
      			_LabelLeftOutCount.text = _curProcessMaterialCount.ToString();
      			_ImageLeftOutItem.sprite = _ItemData.GetIconByItemId(_productItemId);
    		}
    		setUplvTip();
  	}
  	/// <summary>
  	/// Starts production: work animation, visible progress bar from 0, both icon loops, and the
  	/// first OneProductEnd after _productSpeed ÷ _speedMult seconds. CheckProduct schedules every
  	/// later batch.
  	/// </summary>
  	public void BeginProduct()
  	{
    		_isProducting = true;
    		_skeletonAni.AnimationName = ANIM_WORK;
    		_TransformProgressbg.gameObject.SetActive(true);
    		_curProcessTime = 0f;
    		_ImageProgress.fillAmount = _curProcessTime;
    		MaterialPrcessAnimation();
    		MaterialOutAnimation();
    		Invoke("OneProductEnd", _productSpeed / _speedMult);
  	}
  	/// <summary>
  	/// Runs the speed-up state machine each frame once player data is loaded. Remaining times are
  	/// decremented by frame time and saved every frame. An expired boost (state 1) moves to
  	/// cooldown (state 2), and an expired cooldown returns to ready (state 0), which re-enables the
  	/// ad button.
  	/// </summary>
  	private void Update()
  	{
    		if (_isInitialPlayerData)
    		{
      			switch (_workSpeedUpState.state)
      			{
        				case 1:
          					_TransformImgSpeedUp.gameObject.SetActive(true);
          					_LabelSpeedUpTime.gameObject.SetActive(true);
          					_TransformBtnWatchAd.gameObject.SetActive(false);
          					_speedMult = 2;
          					if (_workSpeedUpState.speedTime > 0)
          					{
            						_workSpeedUpState.speedTime -= Time.deltaTime;
            						string m88 = HelperUnits.FormatTime((int)_workSpeedUpState.speedTime);
            						_LabelSpeedUpTime.text = m88;
            						PlayerData.SpeedUpByLayer[_curLayer] = _workSpeedUpState;
            						PlayerData.SaveSpeedUp(_workSpeedUpState);
          					}
          					else
          					{
            						_workSpeedUpState.state = 2;
            						_workSpeedUpState.speedTime = 0;
            						PlayerData.SpeedUpByLayer[_curLayer] = _workSpeedUpState;
            						PlayerData.SaveSpeedUp(_workSpeedUpState);
          					}
          					break;
        				case 2:
          					_TransformImgSpeedUp.gameObject.SetActive(false);
          					_LabelSpeedUpTime.gameObject.SetActive(false);
          					_TransformBtnWatchAd.gameObject.SetActive(true);
          					_TransformBtnWatchAd.GetComponent<BoxCollider2D>().enabled = false;
          					_TransformBtnWatchAd.GetComponent<SpriteRenderer>().color = Color.gray;
          					_speedMult = 1;
          					if (_workSpeedUpState.cdTime > 0)
          					{
            						_workSpeedUpState.cdTime -= Time.deltaTime;
            						PlayerData.SpeedUpByLayer[_curLayer] = _workSpeedUpState;
            						PlayerData.SaveSpeedUp(_workSpeedUpState);
          					}
          					else
          					{
            						_workSpeedUpState.state = 0;
            						_workSpeedUpState.cdTime = 0;
            						PlayerData.SpeedUpByLayer[_curLayer] = _workSpeedUpState;
            						PlayerData.SaveSpeedUp(_workSpeedUpState);
          					}
          					break;
        				case 0:
          					_TransformImgSpeedUp.gameObject.SetActive(false);
          					_LabelSpeedUpTime.gameObject.SetActive(false);
          					_TransformBtnWatchAd.gameObject.SetActive(true);
          					_TransformBtnWatchAd.GetComponent<BoxCollider2D>().enabled = true;
          					_TransformBtnWatchAd.GetComponent<SpriteRenderer>().color = Color.white;
          					_speedMult = 1;
          					break;
      			}
    		}
    		// The progress bar advances only while its background is visible, meaning between
    		// BeginProduct and StopProduct.
    		if(!_TransformProgressbg.gameObject.activeSelf)
    		{
      			return;
    		}
    		// Advances the bar so it fills over one batch time. For example, with _productSpeed 3
    		// and a boost of 2, a batch takes 1.5 s, so the bar gains about 0.667 per second and
    		// reaches 1 when OneProductEnd fires.
    		_curProcessTime += Time.deltaTime / (_productSpeed / _speedMult);
    		_ImageProgress.fillAmount = _curProcessTime;
  	}
}
