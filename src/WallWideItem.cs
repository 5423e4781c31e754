/*
 * Drives a panel for two upgradeable stations, transport and market. It shows their levels, tiered
 * indicators for whether the player can afford 1, 10 or 50 more levels, which materials are
 * unlocked, and a work-progress bar out of 30. It also plays floating cash popups and raw-material
 * icons that drift toward a target, and runs two ad-rewarded speed-up timers. Awake subscribes to
 * EventBus events whose handlers re-run the matching refresh, and Start performs the first full
 * refresh. Every frame, Update advances both speed-up state machines, writing and saving the
 * timers in PlayerData, and moves the live icons, which DestroyAnim removes oldest first 0.6 s
 * after each spawn.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WallWideItem : MonoBehaviour
{

    [Header("References")]
    [SerializeField] private Button _BtnBuyMaterial;

    [Header("Text")]
    [SerializeField] private Text _textBtnName;
    [Header("Text")]
    [SerializeField] private Text _textBtnLevel;
    [Header("Text")]
    [SerializeField] private Text _textMarketBtnName;
    [Header("Text")]
    [SerializeField] private Text _textMarketBtnLevel;
    [Header("Text")]
    [SerializeField] private Text _textAddCashAnim;
    [Header("Text")]
    [SerializeField] private Text _textSpeedUpStore;
    [Header("Text")]
    [SerializeField] private Text _textSpeedUpMarket;
    [Header("Text")]
    [SerializeField] private Text _textSpeedS;
    [Header("Text")]
    [SerializeField] private Text _textSpeedM;

    [Header("List")]
    [SerializeField] private List<Transform> _spriteOutList;
    [SerializeField] private List<Transform> _spriteList;

    [Header("Effect")]
    [SerializeField] private Transform _effectTransportParent;
    [Header("Effect")]
    [SerializeField] private ParticleSystem _effectTransportFx;
    [Header("Effect")]
    [SerializeField] private Transform _effectTransportPlus_1;
    [Header("Effect")]
    [SerializeField] private Transform _effectTransportPlus_2;
    [Header("Effect")]
    [SerializeField] private Transform _effectTransportPlus_3;

    [Header("Effect")]
    [SerializeField] private Transform _effectMarketParent;
    [Header("Effect")]
    [SerializeField] private ParticleSystem _effectMarketFx;
    [Header("Effect")]
    [SerializeField] private Transform _effectMarketPlus_1;
    [Header("Effect")]
    [SerializeField] private Transform _effectMarketPlus_2;
    [Header("Effect")]
    [SerializeField] private Transform _effectMarketPlus_3;

    [Header("Image")]
    [SerializeField] private Image _ImageProgress;

    [Header("Text")]
    [SerializeField] private Text _TextProgress;

    [Header("Transform")]
    [SerializeField] private Transform _TransformAnimImage;
    [Header("Transform")]
    [SerializeField] private Transform _TransformBtnWatchStore;
    [Header("Transform")]
    [SerializeField] private Transform _TransformSpeedUpStore;

    [Header("Transform")]
    [SerializeField] private Transform _TransformBtnWatchMarket;
    [Header("Transform")]
    [SerializeField] private Transform _TransformSpeedUpMarket;

    /// <summary>
    /// Empty until Start loads it from config, so an UnlockMaterial event arriving before Start
    /// refreshes nothing.
    /// </summary>
    private List<UnlockItemData> _materialList = new List<UnlockItemData>();

    /// <summary>
    /// Maps each spawned material icon to the transform it drifts toward; Update moves every key
    /// here each frame.
    /// </summary>
    private Dictionary<Transform, Transform> _animTargets = new Dictionary<Transform, Transform>();

    /// <summary>
    /// Same icons in spawn order, so DestroyAnim can remove the oldest one first.
    /// </summary>
    private List<Transform> _animList = new List<Transform>();
    /// <summary>
    /// Local position of the popup template, captured once so every clone is offset from the
    /// template rather than from an earlier clone.
    /// </summary>
    private Vector3 _addCashAnimOrigin;


    /// <summary>
    /// Number of cash popups still rising; it sets how long a new popup waits before it starts
    /// moving.
    /// </summary>
    private int _cashAnimCount = 0;


    public void updateProgress()
    {
        // The 1f makes this a float division: 12 layers gives 0.4, where integer division would
        // give 0.
        _ImageProgress.fillAmount = PlayerData.WorkMaxLayer * 1f / 30f;
        _TextProgress.text = string.Format(ApplicationLanguage.Text_work_item_count, PlayerData.WorkMaxLayer , 30);
    }

    #region EventProcess
    /// <summary>
    /// 更新运输站
    /// </summary>
    /// <param name="args"></param>
    private void OnTransportLvUp(object args)
    {
        UpdateTransportLv();
    }

    /// <summary>
    /// 更新市场
    /// </summary>
    /// <param name="args"></param>
    private void OnMarketLvUp(object args)
    {
        UpdateMarketLv();
    }

    /// <summary>
    /// 获得新材料
    /// </summary>
    /// <param name="args"></param>
    private void OnUnlockMaterial(object args)
    {
        RefreshUnlockView();
    }

    /// <summary>
    /// 播放原材料动画
    /// </summary>
    /// <param name="args"></param>
    private void OnAnimGetRaw(object args)
    {
        // The payload must be a Transform; any other type throws InvalidCastException here.
        ShowRawMaterialAnim((Transform)args);
    }

    /// <summary>
    /// 展示增加金币动画
    /// </summary>
    /// <param name="args"></param>
    private void OnAddCashAnim(object args)
    {
        // A null payload passes the cast and is rejected by the guard in AddCashAnimation.
        AddCashAnimation((BigNumber)args);
    }

    /// <summary>
    /// 解锁新工作
    /// </summary>
    /// <param name="args"></param>
    private void OnUnlockWork(object args)
    {
        updateProgress();
    }

    /// <summary>
    /// 切换语言
    /// </summary>
    /// <param name="args"></param>
    private void OnRefreshLanguage(object args)
    {
        RefreshLanguage();
    }

    #endregion




    private void Awake()
    {
        // Read before the template is hidden; clones are made from this hidden template and
        // switched on one by one.
        _addCashAnimOrigin = _textAddCashAnim.transform.localPosition;
        _textAddCashAnim.gameObject.SetActive(false);
        AddEventListeners();
    }

    private void Start()
    {
        // Must run before RefreshUnlockView, which walks this list to index the sprite lists.
        _materialList = UnlockItemConfigData.GetMaterialList();
        RefreshLanguage();
        UpdateTransportLv();
        UpdateMarketLv();
        RefreshUnlockView();
        updateProgress();
        // Until the workbench-upgrade tutorial step is done, the parents of both level texts are
        // hidden and registered with the tutorial manager for that step.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench))
        {
            GameObject transportLvGo = _textBtnLevel.transform.parent.gameObject;
            GameObject marketLvGo = _textMarketBtnLevel.transform.parent.gameObject;
            Singleton<TutorialManager>.Instance.AddGoVisibleAfterUpgradeWokrbench(transportLvGo);
            Singleton<TutorialManager>.Instance.AddGoVisibleAfterUpgradeWokrbench(marketLvGo);
            transportLvGo.SetActive(false);
            marketLvGo.SetActive(false);
        }
    }

    /// <summary>
    ///  展示增加金币动画
    /// </summary>
    /// <param name="cash"></param>
    public void AddCashAnimation(BigNumber cash)
    {
        // A null amount, or one whose mantissa is zero or negative, shows no popup.
        if (cash == null || cash.Mantissa <= 0)
        {
            return;
        }

        GameObject cashText = GameObject.Instantiate<GameObject>(_textAddCashAnim.gameObject, _textAddCashAnim.transform.parent);
        // Shows the amount followed by "x" and the current speed-up status.
        cashText.GetComponent<Text>().text = $"{cash}x{SpeedUpManager.SpeedUpStatus}";
        // Random offset, x in [-0.1, 0] and y in [-0.3, -0.2], so popups spawned together do not
        // sit exactly on top of each other.
        cashText.transform.localPosition = _addCashAnimOrigin + new Vector3(Random.Range(-0.1f, 0f), Random.Range(-0.3f, -0.2f));
        cashText.gameObject.SetActive(true);

        DG.Tweening.Sequence sequence = DG.Tweening.DOTween.Sequence();
        // Staggers the popups: with two already rising, the count is 2 and this one waits 0.2 s
        // before moving.
        sequence.AppendInterval(_cashAnimCount * 0.1f);
        // Rises 0.3 units over 0.5 s, and the clone is then destroyed in the completion callback.
        sequence.Append(cashText.transform.DOLocalMoveY(cashText.transform.localPosition.y + 0.3f, 0.5f).OnStepComplete(() =>
        {
            // The counter is clamped at zero so a stray extra completion cannot make later delays
            // negative.
            _cashAnimCount -= 1;
            if (_cashAnimCount < 0)
            {
                _cashAnimCount = 0;
            }
            cashText.gameObject.SetActive(false);
            GameObject.DestroyImmediate(cashText);
        }));
        sequence.Play();
        // Incremented only after the delay was computed, so this popup's delay used the count from
        // before it existed.
        _cashAnimCount += 1;
    }

    /// <summary>
    /// 刷新自己的描述信息
    /// </summary>
    public void UpdateSpeedUpForStore()
    {
        // Runs every frame from Update. SpeedUp_1 counts speedTime down to zero and then switches
        // to SpeedUp_CD, SpeedUp_CD counts cdTime down and then switches to START_MARKET, and
        // START_MARKET waits for an ad. Any other state matches no case and leaves the widgets
        // unchanged.
        _textSpeedS.gameObject.SetActive(true);
        switch (PlayerData.PrimarySpeedUp.state)
        {
            // 速度升级
            case (int)SpeedUpWorkState.SpeedUp_1:



                _TransformSpeedUpStore.gameObject.SetActive(true);
                _textSpeedUpStore.gameObject.SetActive(true);

                _TransformBtnWatchStore.gameObject.SetActive(false);

                if (PlayerData.PrimarySpeedUp.speedTime > 0)
                {
                    // Time only runs down while this component updates; the text truncates to
                    // whole seconds, so 89.7 s shows as 89.
                    PlayerData.PrimarySpeedUp.speedTime -= Time.deltaTime;
                    string timeText = HelperUnits.FormatTime((int)PlayerData.PrimarySpeedUp.speedTime);

                    _textSpeedUpStore.text = timeText;
                    // Saved on every frame the timer runs, not only when the state changes.
                    PlayerData.SaveSpeedUp(PlayerData.PrimarySpeedUp);
                }
                else
                {
                    // The state switches one frame after the timer reaches zero or below; this
                    // frame's widgets still show the boosted layout.
                    PlayerData.PrimarySpeedUp.state = (int)SpeedUpWorkState.SpeedUp_CD;
                    PlayerData.PrimarySpeedUp.speedTime = 0;
                    PlayerData.SaveSpeedUp(PlayerData.PrimarySpeedUp);
                }
                break;
            case (int)SpeedUpWorkState.SpeedUp_CD:


                _TransformSpeedUpStore.gameObject.SetActive(false);
                _textSpeedUpStore.gameObject.SetActive(false);

                _TransformBtnWatchStore.gameObject.SetActive(true);
                // The watch button stays visible but is grayed and has no click collider during
                // cooldown.
                _TransformBtnWatchStore.GetComponent<BoxCollider2D>().enabled = false;
                _TransformBtnWatchStore.GetComponent<SpriteRenderer>().color = Color.gray;

                if (PlayerData.PrimarySpeedUp.cdTime > 0)
                {
                    PlayerData.PrimarySpeedUp.cdTime -= Time.deltaTime;
                    PlayerData.SaveSpeedUp(PlayerData.PrimarySpeedUp);
                }
                else
                {
                    PlayerData.PrimarySpeedUp.state = (int)SpeedUpWorkState.START_MARKET;
                    PlayerData.PrimarySpeedUp.cdTime = 0;
                    PlayerData.SaveSpeedUp(PlayerData.PrimarySpeedUp);
                }
                break;

            case (int)SpeedUpWorkState.START_MARKET:


                _TransformSpeedUpStore.gameObject.SetActive(false);
                _textSpeedUpStore.gameObject.SetActive(false);

                _TransformBtnWatchStore.gameObject.SetActive(true);
                // Cooldown over: the button becomes clickable and white again.
                _TransformBtnWatchStore.GetComponent<BoxCollider2D>().enabled = true;
                _TransformBtnWatchStore.GetComponent<SpriteRenderer>().color = Color.white;

                break;



        }

    }



    /// <summary>
    /// Reward callback passed with the "speedup_store" ad: it starts a 90 s boost on top of the
    /// cooldown state that WatchAdForSpeedUp set.
    /// </summary>
    public void AdCompletedForSpeedUpStore()
    {
        
        PlayerData.PrimarySpeedUp.state = (int)SpeedUpWorkState.SpeedUp_1;
        PlayerData.PrimarySpeedUp.speedTime = 90;
        PlayerData.SaveSpeedUp(PlayerData.PrimarySpeedUp);
    }

    /// <summary>
    /// 刷新自己的描述信息
    /// </summary>
    public void UpdateMarketLv()
    {
        _textMarketBtnLevel.text = PlayerData.MarketLevel.ToString();
    }

    /// <summary>
    /// 刷新自己的描述信息
    /// </summary>
    public void RefreshUnlockView()
    {
        var unlockedIndexes = new List<int>();
        for (int i = 0; i < _materialList.Count; i++)
        {
            // Any nonzero stored value counts as unlocked; an unlocked material shows its normal
            // sprite and hides its outline sprite.
            bool isUnlocked = PlayerData.GetUnlockItem(_materialList[i].ItemId) != 0;
            if (isUnlocked)
            {
                _spriteList[i].gameObject.SetActive(true);
                _spriteOutList[i].gameObject.SetActive(false);
                unlockedIndexes.Add(i);
            }
            else
            {
                _spriteList[i].gameObject.SetActive(false);
                _spriteOutList[i].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 观看广告后触发
    /// </summary>
    /// <param name="isStore"></param>
    public void WatchAdForSpeedUp(bool isStore)
    {
        // With no rewarded ad ready, the player gets an alert and no speed-up state changes.
        if (!EasyMobile.GalvelioAdManager.instance.IsRewardedAdReady())
        {
            Singleton<ApplicationManager>.Instance.AlertNoAdsAvailable();
            return;
        }


        if (isStore)
        {
            // The 300 s cooldown is saved before the ad is shown. Until AdCompletedForSpeedUpStore
            // runs, the store sits in that cooldown. Once it runs, the SpeedUp_1 branch does not
            // touch cdTime, so the same 300 s becomes the cooldown after the 90 s boost ends.
            PlayerData.PrimarySpeedUp.cdTime = 300;
            PlayerData.PrimarySpeedUp.state = (int)SpeedUpWorkState.SpeedUp_CD;
            PlayerData.SaveSpeedUp(PlayerData.PrimarySpeedUp);


            EasyMobile.GalvelioAdManager.instance.ShowRewardedAd("speedup_store", AdCompletedForSpeedUpStore);
        }
        else
        {
            // Same sequence for the market, completed by AdCompletedForSpeedUpMarket.
            PlayerData.SecondarySpeedUp.cdTime = 300;
            PlayerData.SecondarySpeedUp.state = (int)SpeedUpWorkState.SpeedUp_CD;
            PlayerData.SaveSpeedUp(PlayerData.SecondarySpeedUp);
            EasyMobile.GalvelioAdManager.instance.ShowRewardedAd("speedup_market", AdCompletedForSpeedUpMarket);
        }

    }

    /// <summary>
    /// 播放动画
    /// </summary>
    /// <param name="target"></param>
    public void ShowRawMaterialAnim(Transform target)
    {
        // Picks a random entry by walking the key/value pairs until the counter equals
        // randomIndex, then takes that key as the icon's material id.
        var rawMaterials = TransportLvConfigData.GetRawMetarialList();

        // Kept when the collection is empty: Random.Range(0, 0) returns 0, the loop never runs,
        // and this default id is used.
        var materialId = 10000;
        int randomIndex = Random.Range(0, rawMaterials.Count);
        int index = 0;
        foreach (var key in rawMaterials)
        {
            if (index == randomIndex)
            {
                materialId = key.Key;
                break;
            }

            index += 1;
        }

        // The clone copies the template's local position and scale, so every icon starts from the
        // same spot.
        Transform animImage = GameObject.Instantiate(_TransformAnimImage, _TransformAnimImage.parent);
        animImage.gameObject.GetComponent<SpriteRenderer>().sprite = Singleton<MainGameManager>.Instance.GetIcon(materialId);
        animImage.localPosition = _TransformAnimImage.localPosition;
        animImage.localScale = _TransformAnimImage.localScale;
        animImage.gameObject.SetActive(true);
        _animTargets.Add(animImage, target);
        _animList.Add(animImage);
        // Each spawn schedules exactly one DestroyAnim call. Because every call uses the same 0.6
        // s delay, they fire in spawn order, which matches removing _animList[0]. The method is
        // found by its name string, so renaming DestroyAnim stops icons from being destroyed.
        Invoke("DestroyAnim", 0.6f);
    }





    /// <summary>
    /// 缓动移动
    /// </summary>
    public void Update()
    {
        // The timers tick before the icon early-return, so they advance even when no icons are
        // live.
        UpdateSpeedUpForStore();
        UpdateSpeedUpForMarket();




        if (_animTargets.Count <= 0)
        {
            return;
        }

        foreach (var item in _animTargets)
        {
            // Moves a fixed fraction of the remaining gap each frame. At 60 fps the factor is
            // 0.02, so over the 0.6 s lifetime (about 36 frames) an icon covers about 1 - 0.98^36,
            // roughly half the distance, before it is destroyed.
            item.Key.position = Vector3.Lerp(item.Key.position, item.Value.position, Time.deltaTime * 1.2f);
        }
    }

    private void OnDestroy()
    {
        // Unsubscribes the same seven events that Awake subscribed.
        RemoveEventListeners();
    }

    private void RemoveEventListeners()
    {
        // This list must match AddEventListeners one for one, or a handler stays registered after
        // the object is gone.
        EventBus.RemoveListener(this, GameEvents.GameEventType.TransportLvUp, new System.Action<object>(OnTransportLvUp));
        EventBus.RemoveListener(this, GameEvents.GameEventType.MarketLvUp, new System.Action<object>(OnMarketLvUp));
        EventBus.RemoveListener(this, GameEvents.GameEventType.UnlockMaterial, new System.Action<object>(OnUnlockMaterial));
        EventBus.RemoveListener(this, GameEvents.GameEventType.AnimGetRaw, new System.Action<object>(OnAnimGetRaw));
        EventBus.RemoveListener(this, GameEvents.GameEventType.AddCashAnim, new System.Action<object>(OnAddCashAnim));
        EventBus.RemoveListener(this, GameEvents.GameEventType.UnlockWork, new System.Action<object>(OnUnlockWork));
        EventBus.RemoveListener(this, GameEvents.GameEventType.RefreshLanguage, new System.Action<object>(OnRefreshLanguage));
    }

    private void AddEventListeners()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.TransportLvUp, new System.Action<object>(OnTransportLvUp));
        EventBus.AddListener(this, GameEvents.GameEventType.MarketLvUp, new System.Action<object>(OnMarketLvUp));
        EventBus.AddListener(this, GameEvents.GameEventType.UnlockMaterial, new System.Action<object>(OnUnlockMaterial));
        EventBus.AddListener(this, GameEvents.GameEventType.AnimGetRaw, new System.Action<object>(OnAnimGetRaw));
        EventBus.AddListener(this, GameEvents.GameEventType.AddCashAnim, new System.Action<object>(OnAddCashAnim));
        EventBus.AddListener(this, GameEvents.GameEventType.UnlockWork, new System.Action<object>(OnUnlockWork));
        EventBus.AddListener(this, GameEvents.GameEventType.RefreshLanguage, new System.Action<object>(OnRefreshLanguage));
    }

    /// <summary>
    /// 刷新自己的描述信息
    /// </summary>
    public void RefreshTransportUplvTip()
    {
        // If cash cannot cover even one more level, the whole indicator is hidden and no tier is
        // evaluated.
        BigNumber cashFor1 = TransportLvConfigData.GetLvUpToLevelCash(PlayerData.TransportLevel, PlayerData.TransportLevel + 1);
        if (cashFor1.IsGreaterThanSimple(PlayerData.Cash))
        {
            _effectTransportParent.gameObject.SetActive(false);
            return;
        }

        // The particle effect restarts only when the indicator goes from hidden to shown, so
        // calling this repeatedly while affordable does not restart it each time.
        if (!_effectTransportParent.gameObject.activeSelf)
        {
            _effectTransportFx.Play();
            _effectTransportParent.gameObject.SetActive(true);
        }

        // 10级
        BigNumber cashFor10 = TransportLvConfigData.GetLvUpToLevelCash(PlayerData.TransportLevel, PlayerData.TransportLevel + 10);
        // Tiers: one plus when one level is affordable, two pluses when 10 are, three when 50 are.
        // With 500 cash and costs of 10, 300 and 9000 for 1, 10 and 50 levels, the first two
        // pluses are shown.
        if (cashFor10.IsGreaterThanSimple(PlayerData.Cash))
        {
            _effectTransportPlus_1.gameObject.SetActive(true);
            _effectTransportPlus_2.gameObject.SetActive(false);
            _effectTransportPlus_3.gameObject.SetActive(false);
        }
        else
        {
            // 50级
            BigNumber cashFor50 = TransportLvConfigData.GetLvUpToLevelCash(PlayerData.TransportLevel, PlayerData.TransportLevel + 50);
            if (cashFor50.IsGreaterThanSimple(PlayerData.Cash))
            {
                _effectTransportPlus_1.gameObject.SetActive(true);
                _effectTransportPlus_2.gameObject.SetActive(true);
                _effectTransportPlus_3.gameObject.SetActive(false);
            }
            else
            {
                _effectTransportPlus_1.gameObject.SetActive(true);
                _effectTransportPlus_2.gameObject.SetActive(true);
                _effectTransportPlus_3.gameObject.SetActive(true);
            }

        }
    }

    /// <summary>
    /// 刷新自己的描述信息
    /// </summary>
    public void UpdateTransportLv()
    {
        _textBtnLevel.text = PlayerData.TransportLevel.ToString();
    }

    /// <summary>
    /// 刷新自己的描述信息
    /// </summary>
    public void RefreshMarketUplvTip()
    {
        // Mirrors RefreshTransportUplvTip, using the market level, the market cost table and the
        // market effect objects.
        BigNumber cashFor1 = MarketLvConfigData.GetLvUpToLevelCash(PlayerData.MarketLevel, PlayerData.MarketLevel + 1);
        if (cashFor1.IsGreaterThanSimple(PlayerData.Cash))
        {
            _effectMarketParent.gameObject.SetActive(false);
            return;
        }

        if (!_effectMarketParent.gameObject.activeSelf)
        {
            _effectMarketFx.Play();
            _effectMarketParent.gameObject.SetActive(true);
        }

        // 10级
        BigNumber cashFor10 = MarketLvConfigData.GetLvUpToLevelCash(PlayerData.MarketLevel, PlayerData.MarketLevel + 10);
        // Same 1/10/50 tiering as the transport indicator.
        if (cashFor10.IsGreaterThanSimple(PlayerData.Cash))
        {
            _effectMarketPlus_1.gameObject.SetActive(true);
            _effectMarketPlus_2.gameObject.SetActive(false);
            _effectMarketPlus_3.gameObject.SetActive(false);
        }
        else
        {
            // 50级
            BigNumber cashFor50 = MarketLvConfigData.GetLvUpToLevelCash(PlayerData.MarketLevel, PlayerData.MarketLevel + 50);
            if (cashFor50.IsGreaterThanSimple(PlayerData.Cash))
            {
                _effectMarketPlus_1.gameObject.SetActive(true);
                _effectMarketPlus_2.gameObject.SetActive(true);
                _effectMarketPlus_3.gameObject.SetActive(false);
            }
            else
            {
                _effectMarketPlus_1.gameObject.SetActive(true);
                _effectMarketPlus_2.gameObject.SetActive(true);
                _effectMarketPlus_3.gameObject.SetActive(true);
            }


        }
    }

    /// <summary>
    /// 刷新自己的描述信息
    /// </summary>
    public void RefreshUplvTip()
    {
        // Refreshes both affordability indicators against the current cash.
        RefreshTransportUplvTip();
        RefreshMarketUplvTip();
    }

    /// <summary>
    /// Same state machine as UpdateSpeedUpForStore, driven by SecondarySpeedUp and the market
    /// widgets.
    /// </summary>
    public void UpdateSpeedUpForMarket()
    {
        _textSpeedM.gameObject.SetActive(true);

        switch (PlayerData.SecondarySpeedUp.state)
        {
            // 速度升级
            case (int)SpeedUpWorkState.SpeedUp_1:

                _TransformSpeedUpMarket.gameObject.SetActive(true);
                _textSpeedUpMarket.gameObject.SetActive(true);

                _TransformBtnWatchMarket.gameObject.SetActive(false);

                if (PlayerData.SecondarySpeedUp.speedTime > 0)
                {
                    PlayerData.SecondarySpeedUp.speedTime -= Time.deltaTime;
                    string timeText = HelperUnits.FormatTime((int)PlayerData.SecondarySpeedUp.speedTime);

                    _textSpeedUpMarket.text = timeText;
                    PlayerData.SaveSpeedUp(PlayerData.SecondarySpeedUp);
                }
                else
                {
                    PlayerData.SecondarySpeedUp.state = (int)SpeedUpWorkState.SpeedUp_CD;
                    PlayerData.SecondarySpeedUp.speedTime = 0;
                    PlayerData.SaveSpeedUp(PlayerData.SecondarySpeedUp);
                }
                break;
            case (int)SpeedUpWorkState.SpeedUp_CD:
                _TransformSpeedUpMarket.gameObject.SetActive(false);
                _textSpeedUpMarket.gameObject.SetActive(false);

                _TransformBtnWatchMarket.gameObject.SetActive(true);
                _TransformBtnWatchMarket.GetComponent<BoxCollider2D>().enabled = false;
                _TransformBtnWatchMarket.GetComponent<SpriteRenderer>().color = Color.gray;

                // While cooling down, the market button is grayed with its collider off, as on the
                // store side.
                if (PlayerData.SecondarySpeedUp.cdTime > 0)
                {
                    PlayerData.SecondarySpeedUp.cdTime -= Time.deltaTime;
                    PlayerData.SaveSpeedUp(PlayerData.SecondarySpeedUp);
                }
                else
                {
                    PlayerData.SecondarySpeedUp.state = (int)SpeedUpWorkState.START_MARKET;
                    PlayerData.SecondarySpeedUp.cdTime = 0;
                    PlayerData.SaveSpeedUp(PlayerData.SecondarySpeedUp);
                }
                break;

            case (int)SpeedUpWorkState.START_MARKET:
                _TransformSpeedUpMarket.gameObject.SetActive(false);
                _textSpeedUpMarket.gameObject.SetActive(false);

                _TransformBtnWatchMarket.gameObject.SetActive(true);
                _TransformBtnWatchMarket.GetComponent<BoxCollider2D>().enabled = true;
                _TransformBtnWatchMarket.GetComponent<SpriteRenderer>().color = Color.white;

                break;


        }

    }
    /// <summary>
    /// Reward callback passed with the "speedup_market" ad: it starts the 90 s market boost.
    /// </summary>
    public void AdCompletedForSpeedUpMarket()
    {
        
        PlayerData.SecondarySpeedUp.state = (int)SpeedUpWorkState.SpeedUp_1;
        PlayerData.SecondarySpeedUp.speedTime = 90;
        PlayerData.SaveSpeedUp(PlayerData.SecondarySpeedUp);
    }

    /// <summary>
    /// 切换语言
    /// </summary>
    public void RefreshLanguage()
    {
        _textBtnName.text = ApplicationLanguage.Text_label_level;
        _textMarketBtnName.text = ApplicationLanguage.Text_label_level;
        // The progress format string depends on the language, so it is rebuilt here with the same
        // values updateProgress uses.
        _TextProgress.text = string.Format(ApplicationLanguage.Text_work_item_count, PlayerData.WorkMaxLayer, 30);
    }

    public void DestroyAnim()
    {
        // Guards against a scheduled call finding no icons left.
        if (_animList.Count <= 0)
        {
            return;
        }

        // The icon is removed from the dictionary before it is destroyed, so Update stops moving
        // it from the next frame.
        _animTargets.Remove(_animList[0]);
        GameObject.Destroy(_animList[0].gameObject);
        _animList.RemoveAt(0);
    }

}
