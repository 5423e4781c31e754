/*
 * Runs a persisted, step-by-step tutorial. ExecuteTutorial lets a step run only when the enum step
 * just before it is marked done in PlayerData. It can show a localized dialog first, then point a
 * shared hand, outline or arrow at targets that other code registers through the setter methods. A
 * dialog parks the request in pendingTutorial, and ContinueTutorial closes the panel and replays
 * it. PostCompleted records a step as done, and many of its follow-ups call ExecuteTutorial for
 * the next step, so completions chain. Targets must be registered before their steps run, because
 * the visual helpers read their positions directly.
 */
using System.Collections.Generic;
using DG.Tweening;
using MEC;
using UnityEngine;
using UnityEngine.UI;
using TutorialStep = TutorialSteps.TutorialStep;

public partial class TutorialManager : Singleton<TutorialManager>
{
    /// <summary>
    /// Hand animation; SetHandNormal and SetHandPress play _AnimationNormal or _AnimationPress on
    /// it by clip name.
    /// </summary>
    [SerializeField] [Header("Hand")] private Animation _AnimationHand;
    [SerializeField]  private AnimationClip _AnimationPress;
    [SerializeField]  private AnimationClip _AnimationNormal;
    /// <summary>
    /// The one hand shared by every step; it is reparented onto whichever target is current, so
    /// only one step can show it at a time.
    /// </summary>
    [SerializeField] private Transform _TransformHand;
    [Tooltip("Support call the tutorial after the long time player don't have any interact with the game.")]
    [SerializeField][Header("Optionals")] private bool IsAutoTutorials;
    [Range(5,20)][SerializeField]  private float _TimeForRecallBack;
    
    [SerializeField] [Header("Message")] private Transform _TransformBoardMessage;
    [SerializeField]  private CanvasGroup _PanelMaskMessage;
    [SerializeField]  private Image _dialogFigure;
    [SerializeField] private Transform _TransformMessagePanel;
    [SerializeField] private Text _TextMessageDisplay;
    
    [SerializeField][Header("Data")] private LevelData _LevelData;
    
    /// <summary>
    /// Step whose visuals are showing; PostCompleted ignores non-forced completions for any other
    /// step. Only CompleteCurrentTutorial and ExecuteTutorial's default case reset it to None.
    /// </summary>
    private TutorialStep currentStep;
    
    private bool isCompleted;
    
    /// <summary>
    /// Set by PostTapAnyWhere, which also clears tapTimer.
    /// </summary>
    private bool tapReceived;

    private bool messageBlocked;
    
    private float tapTimer;
    
    [SerializeField] private Transform _transporterOutlineEffect;
    [SerializeField] private Transform _producerOutlineEffect;
    [SerializeField] private Transform _clickEffect;
    private Transform transporterTarget;
    private Transform producerTarget;
    private Transform sellerTarget;
    
    [SerializeField] private Transform _UIArrow;
    [SerializeField] private Transform _topUIArrow;
    private Transform productionIcon;
    private Transform secondProductionIcon;
    private Transform exportIcon;
    private Transform bottomDiamond;
    private Transform bottomAds;
    /// <summary>
    /// Created on the first AddGoVisibleAfterUpgradeWokrbench call and null before it, so
    /// ShowUpgradedWorkbenchObjects needs at least one registration first.
    /// </summary>
    private List<GameObject> objectsAfterUpgrade;
    
    [SerializeField] private TutorialData _tutorialData;
    
    /// <summary>
    /// Cursor into _tutorialData.DialogList. HasDialogFor only scans forward from it, and
    /// ContinueTutorial moves it one past a shown dialog, so it never moves backward.
    /// </summary>
    private int dialogIndex;

    /// <summary>
    /// Request held back while its dialog shows, with the step in Kind, the target in Anchor and
    /// the index in Priority. There is one slot, so a later queued request overwrites an earlier
    /// one.
    /// </summary>
    private PlacementInfo pendingTutorial;

    #region Figure

    [SerializeField] private Sprite _mystery;
    [SerializeField] private Sprite _player;
    [SerializeField] private Sprite _steward;

    /// <summary>
    /// Roles without a case give null, which ShowDialog treats as no portrait.
    /// </summary>
    private Sprite GetFigureSprite(CharacterRole role)
    {
        return role switch
        {
            CharacterRole.Mystery => _mystery,
            CharacterRole.Player => _player,
            CharacterRole.Steward => _steward,
            _ => null
        };
    }
    #endregion

    protected override void Awake()
    {
        base.Awake();
        StartInitialTutorial();
    }

    /// <summary>
    /// The opening dialog starts only while PlayerData has InitialDialog not done, and the
    /// coroutine delays the call by one second.
    /// </summary>
    private void StartInitialTutorial()
    {
        if(PlayerData.IsTutorialDone(TutorialStep.InitialDialog) == false) 
        {
            MEC.Timing.RunCoroutine(StartInitialDialogRoutine());
        }
    }

    /// <summary>
    /// Checks run in order: repeat, prerequisite, dialog. State changes and visuals only happen
    /// after all three pass. For a step with a dialog, the first call queues itself and shows the
    /// dialog. ContinueTutorial then advances dialogIndex and calls again; HasDialogFor finds no
    /// further matching entry, unless a second one exists, and the visuals run.
    /// </summary>
    public void ExecuteTutorial(TutorialStep step, Transform target, int index)
    {
        // pendingIndex is only set after the dialog gate, so a request waiting behind a dialog is
        // not mistaken for a repeat when it is replayed.
        if(currentStep == step && index == pendingIndex)
        {
            return;
        }
        
        if (!CanRunTutorial(step))
        {
            return;
        }
        
        // The dialog path leaves currentStep and pendingIndex untouched; ContinueTutorial replays
        // the request.
        if(HasDialogFor(step))
        {
            QueueDelayedTutorial(step, target, index);
            ShowDialog(_tutorialData.DialogList[dialogIndex]);
            return;
        }

        currentStep = step;
        pendingIndex = index;
        switch (step)
        {
            case TutorialStep.InitialDialog:
                // InitialDialog has no visuals. Because currentStep was just set to it, the
                // non-forced completion passes and PostCompleted moves on to the transporter step.
                PostCompleted(TutorialStep.InitialDialog, false);
                break;
            case TutorialStep.ClickTransporter:
                StartTransporterHand();
                break;
            case TutorialStep.ClickProducer:
                StartProducerTutorial();
                break;
            case TutorialStep.ClickSeller:
                ShowSellerTutorial();
                break;
            
            case TutorialStep.ExportProduction:
                ShowHandOnExportIcon();
                break;
            
            // For UI steps the index picks the phase: 1 points the bottom arrow at the registered
            // button, and 2 points the top arrow at the target passed in. Any other index only
            // records the step.
            case TutorialStep.ClaimFreeDiamond:
                if (index == 1)
                {
                    AttachUIArrow(bottomDiamond);
                }

                if(index == 2)
                {
                    AttachTopArrow(target);
                }
                break;
            
            case TutorialStep.WatchAds:
                if (index == 1)
                {
                    AttachUIArrow(bottomAds);    
                }

                if(index == 2)
                {
                    AttachTopArrow(target);
                }
                break;
            
            case TutorialStep.UnlockWorkbench:
                // With a null target the step is recorded but nothing is shown.
                if (target != null)
                {
                    AttachHandAt(target, new Vector3(0,1.2f));
                }
                break;
            
            case TutorialStep.UpgradeWorkbench:
                if (index == 1)
                {
                    AttachHandAt(target, new Vector3(0,1.2f));
                }

                if(index == 2)
                {
                    AttachTopArrow(target);
                }
                break;
            
            // Both production steps point the hand at secondProductionIcon, the second transform
            // passed to SetProductionIcon.
            case TutorialStep.UnlockProduction:
            case TutorialStep.UnlockSecondProduction:
                
                if(index == 1)
                {
                    ShowHandOnProductionIcon();
                }

                if(index == 2)
                {
                    AttachTopArrow(target);
                }
                break;
            
            // Steps without visuals clear currentStep, so a later PostCompleted for them is only
            // recorded with force.
            default:
                currentStep = TutorialStep.None;
                break;

        }
    }
    
    /// <summary>
    /// Has the same effect as QueueDelayedTutorial: it fills the single pending slot and overwrites
    /// any earlier request.
    /// </summary>
    private void QueueTutorial(TutorialStep step, Transform target, int index)
    {
        if (pendingTutorial == null)
        {
            pendingTutorial = new PlacementInfo();
        }
        pendingTutorial.Kind = step;
        pendingTutorial.Anchor = target;
        pendingTutorial.Priority = index;
    }

    /// <summary>
    /// Parenting makes the hand follow the target as it moves, and a zero local position puts it on
    /// the target's pivot. The click effect is only moved here, not restarted; PlayClickEffect
    /// later replays it there.
    /// </summary>
    private void AttachHand(Transform target)
    {
        SetHandActive(true);
        _TransformHand.SetParent(target);
        _TransformHand.localPosition = Vector3.zero;
        _clickEffect.position = target.position;
    }

    /// <summary>
    /// The offset goes on the hand's first child, so the root stays on the pivot while the visible
    /// hand sits above it. AttachHand never resets the child, so the offset carries into later
    /// steps.
    /// </summary>
    private void AttachHandAt(Transform target, Vector3 offset)
    {
        AttachHand(target);
        _TransformHand.GetChild(0).localPosition = offset;
    }

    /// <summary>
    /// Setting local scale to one makes the child's world scale follow its new parent.
    /// </summary>
    private void ParentAndShow(Transform target, Transform child)
    {
        child.SetParent(target);
        child.localPosition = Vector3.zero;
        child.localScale = Vector3.one;
        child.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unlike the other hand steps, the hand is placed at the seller's world position without
    /// parenting, and the transporter outline is reused on the seller.
    /// </summary>
    private void ShowSellerTutorial()
    {
        sellerTarget.gameObject.SetActive(true);
        _TransformHand.position = sellerTarget.position;
        SetHandActive(true);
        ParentAndShow(sellerTarget, _transporterOutlineEffect);
    }
    
    
    private void ReshowTransporterHand()
    {
        AttachHand(transporterTarget);
        ParentAndShow(transporterTarget, _transporterOutlineEffect);
    }

    private void StartTransporterHand()
    {
        AttachHand(transporterTarget);
        ParentAndShow(transporterTarget, _transporterOutlineEffect);
    }

    private void StartProducerTutorial()
    {
        AttachHand(producerTarget);
        ParentAndShow(producerTarget, _producerOutlineEffect);
    }

    private void AttachUIArrow(Transform target)
    {
        SetUIArrowActive(true);
        _UIArrow.SetParent(target);
        _UIArrow.localPosition = Vector3.zero;
        _clickEffect.position = target.position;
    }

    private void AttachTopArrow(Transform target)
    {
        SetTopArrowActive(true);
        _topUIArrow.SetParent(target);
        _topUIArrow.localPosition = Vector3.zero;
        _clickEffect.position = target.position;
    }

    private void ShowTransporterHand()
    {
        AttachHand(transporterTarget);
        ParentAndShow(transporterTarget, _transporterOutlineEffect);
    }

    private void ShowHandOnProductionIcon()
    {
        AttachHandAt(secondProductionIcon, new Vector3(0, 1.2f));
    }
    
    private void HoldHandOnExportIcon()
    {
        AttachHand(exportIcon);
    }

    private void ShowProducerHand()
    {
        AttachHand(producerTarget);
        ParentAndShow(producerTarget, _producerOutlineEffect);
    }
    private void ShowHandOnExportIcon()
    {
        AttachHand(exportIcon);
    }

    private void StartTransporterTutorial()
    {
        ExecuteTutorial(TutorialStep.ClickTransporter, null, 1);
    }

    /// <summary>
    /// Unlike PostCompleted, this also clears currentStep, so a following ExecuteTutorial with the
    /// same step and index is not treated as a repeat.
    /// </summary>
    private void CompleteCurrentTutorial()
    {
        PlayerData.SetTutorialDone(currentStep, true);
        currentStep = TutorialStep.None;
    }

    /// <summary>
    /// Click feedback: hides the hand and the outline that ShowSellerTutorial or
    /// StartTransporterHand attached, then replays the click effect on the clicked target.
    /// </summary>
    private void ShowTransporterClick()
    {
        SetHandActive(false);
        _transporterOutlineEffect.gameObject.SetActive(false);
        PlayClickEffectAt(transporterTarget.position);
    }

    private void ShowSellerClick()
    {
        SetHandActive(false);
        _transporterOutlineEffect.gameObject.SetActive(false);
        PlayClickEffectAt(sellerTarget.position);
    }

    private void ShowProducerClick()
    {
        SetHandActive(false);
        _producerOutlineEffect.gameObject.SetActive(false);
        PlayClickEffectAt(producerTarget.position);
    }

    /// <summary>
    /// These follow-ups change visuals, replay the click effect and start the next step only if
    /// PlayerData has not marked it done. ExecuteTutorial still applies its own prerequisite and
    /// repeat checks.
    /// </summary>
    private void ShowBottomAdsTutorial()
    {
        HideAllTutorialVisuals();
        PlayClickEffect();
        bottomAds.gameObject.SetActive(true);
        if (!PlayerData.IsTutorialDone(TutorialStep.PlayerOnGameFirstTime))
        {
            ExecuteTutorial(TutorialStep.PlayerOnGameFirstTime, null, 0);
        }
    }

    /// <summary>
    /// Reveals bottomAds and starts WatchAds phase 1, which points the bottom arrow at bottomAds.
    /// </summary>
    private void ShowFreeDiamondTutorial()
    {
        HideAllTutorialVisuals();
        PlayClickEffect();
        bottomAds.gameObject.SetActive(true);
        if (!PlayerData.IsTutorialDone(TutorialStep.WatchAds))
        {
            ExecuteTutorial(TutorialStep.WatchAds, null, 1);
        }
    }

    /// <summary>
    /// Reveals productionIcon and starts ClaimFreeDiamond phase 1, which puts the bottom arrow on
    /// bottomDiamond.
    /// </summary>
    private void ShowExportProductionStep()
    {
        SetHandActive(false);
        PlayClickEffect();
        productionIcon.gameObject.SetActive(true);
        if (!PlayerData.IsTutorialDone(TutorialStep.ClaimFreeDiamond))
        {
            ExecuteTutorial(TutorialStep.ClaimFreeDiamond, null, 1);
        }
    }

    /// <summary>
    /// ExecuteTutorial's ExportProduction case ignores the index and moves the hand onto
    /// exportIcon.
    /// </summary>
    private void ShowProductionUnlock()
    {
        SetHandActive(true);
        PlayClickEffect();
        productionIcon.gameObject.SetActive(true);
        if (!PlayerData.IsTutorialDone(TutorialStep.ExportProduction))
        {
            ExecuteTutorial(TutorialStep.ExportProduction, null, 0);
        }
    }

    /// <summary>
    /// Index 1 here only matters to ExecuteTutorial's repeat check, since the ExportProduction case
    /// ignores it.
    /// </summary>
    private void ShowSecondProductionUnlock()
    {
        SetTopArrowActive(false);
        SetHandActive(false);
        PlayClickEffect();
        if (!PlayerData.IsTutorialDone(TutorialStep.ExportProduction))
        {
            ExecuteTutorial(TutorialStep.ExportProduction, null, 1);
        }
    }

    /// <summary>
    /// Reveals objects in the order they were added, then clears both pointers.
    /// </summary>
    private void ShowUpgradedWorkbenchObjects()
    {
        for (int i = 0; i < objectsAfterUpgrade.Count; i++)
        {
            objectsAfterUpgrade[i].SetActive(true);
        }

        SetTopArrowActive(false);
        SetHandActive(false);
        PlayClickEffect();
    }
    #region Optional
    /// <summary>
    /// True while a dialog or message panel is open.
    /// </summary>
    public bool GetMessageTutorial()
    {
        return isMessageShowing;
    }

    public void SetStateCompleted(bool completed)
    {
        isCompleted = (completed);
    }
    public void PostTapAnyWhere()
    {
        tapReceived = true;
        tapTimer = 0;
    }
    
    /// <summary>
    /// Tweens are killed even when the hand is already hidden, which stops a looping SetHandMoving
    /// tween.
    /// </summary>
    public void DisableHand()
    {
        if(_TransformHand.gameObject.activeSelf)
        {
            _TransformHand.gameObject.SetActive(false);
        }
        _TransformHand.DOKill();
    }
    #endregion

    #region UIArrow

    private void SetHandActive(bool active)
    {
        _TransformHand.gameObject.SetActive(active);
    }

    /// <summary>
    /// When hiding, the arrow is moved back under this manager with scale one, so it no longer
    /// moves or gets destroyed with its last target. SetTopArrowVisible does the same.
    /// </summary>
    private void SetTopArrowActive(bool active)
    {
        _topUIArrow.gameObject.SetActive(active);
        if (!active)
        {
            _topUIArrow.SetParent(transform);
            _topUIArrow.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Unlike the top arrow, the bottom arrow stays parented to its last target when hidden.
    /// </summary>
    private void SetUIArrowActive(bool active)
    {
        _UIArrow.gameObject.SetActive(active);
    }

    private void SetTopArrowVisible(bool active)
    {
        _topUIArrow.gameObject.SetActive(active);
        if (!active)
        {
            _topUIArrow.SetParent(transform);
            _topUIArrow.localScale = Vector3.one;
        }
    }

    #endregion
    #region PublicSupport

    public void SetHandNormal(Vector3 position)
    {
        if (!_TransformHand.gameObject.activeSelf)
        {
            _TransformHand.gameObject.SetActive(true);
        }
        // Stops any looping move from SetHandMoving; otherwise the tween would keep overwriting
        // the position set next.
        _TransformHand.DOKill();
        _TransformHand.position = position;
        _AnimationHand.Play(_AnimationNormal.name);
    }

    public void SetHandPress(Vector3 position)
    {
        if (!_TransformHand.gameObject.activeSelf)
        {
            _TransformHand.gameObject.SetActive(true);
        }
        _TransformHand.DOKill();
        _TransformHand.position = position;
        _AnimationHand.Play(_AnimationPress.name);
    }

    /// <summary>
    /// With from A and to B, the hand slides from A to B in one second, jumps back to A and repeats
    /// until the next DOKill. A hidden hand is only shown while PlayerData's moving-item count is
    /// below LevelData's cap for the current level. Otherwise the tween still runs, on a hidden
    /// hand.
    /// </summary>
    public void SetHandMoving(Vector3 from, Vector3 to)
    {
        if (!_TransformHand.gameObject.activeSelf && (PlayerData.GetTotalItemMoving() < _LevelData.GatherMaxItemInPlay(PlayerData.Level)))
        {
            _TransformHand.gameObject.SetActive(true);
        }
        _TransformHand.DOKill();
        _TransformHand.position = from;
        _TransformHand.DOMove(to, 1.0f).SetLoops(-1, LoopType.Restart);
        _AnimationHand.Play(_AnimationNormal.name);
    }

    /// <summary>
    /// This and the target setters below keep the first transform they receive and ignore later
    /// calls.
    /// </summary>
    public void SetTransporter(Transform transporter)
    {
        if (transporterTarget == null)
        {
            transporterTarget = transporter;
        }
    }

    public void SetProducer(Transform target)
    {
        if (producerTarget == null)
        {
           producerTarget = target;
        }
    }

    /// <summary>
    /// RegisterSellerTarget and SetSeller both write sellerTarget, so whichever runs first wins.
    /// </summary>
    public void RegisterSellerTarget(Transform target)
    {
        if (sellerTarget == null)
        {
            sellerTarget = target;
        }
    }
    /// <summary>
    /// The first call fills productionIcon and shows it only once ExportProduction is done. The
    /// second call fills secondProductionIcon. A third or later call is ignored.
    /// </summary>
    public void SetProductionIcon(Transform target)
    {
        if(productionIcon == null)
        {
            productionIcon = target;
            target.gameObject.SetActive(PlayerData.IsTutorialDone(TutorialStep.ExportProduction));
        }
        else if (secondProductionIcon == null)
        {
            secondProductionIcon = target;
        }
    }
    public void SetExportProductionIcon(Transform target)
    {
        if (exportIcon == null)
        {
            exportIcon = target;
        }
    }
    public void SetSeller(Transform target)
    {
        if(sellerTarget == null)
        {
            sellerTarget = target;
        }
    }
    public void SetBottomDiamond(Transform target)
    {
        if (bottomDiamond == null)
        {
            bottomDiamond = target;
        }
    }

    public void SetBottomAds(Transform target)
    {
        if (bottomAds == null)
        {
            bottomAds = target;
        }
    }

    /// <summary>
    /// Appends on every call, duplicates included.
    /// </summary>
    public void AddGoVisibleAfterUpgradeWokrbench(GameObject go)
    {
        if(objectsAfterUpgrade == null)
        {
            objectsAfterUpgrade = new List<GameObject>();
        }
        objectsAfterUpgrade.Add(go);
    }

    /// <summary>
    /// Each call starts its own coroutine. All of them wait on the one isMessageShowing flag, so a
    /// single ContinueTutorial advances every running message list and also replays any pending
    /// tutorial.
    /// </summary>
    public void ExecuteMessage(params string[] messages)
    {
        if (messageBlocked)
        {
            return;
        }
        MEC.Timing.RunCoroutine(MessageRoutine(messages));
    }


    protected override void OnDestroy()
    {
        // The auto-tutorial flag is cleared before the base teardown runs.
        IsAutoTutorials = false;
        base.OnDestroy();
    }

    #endregion
    #region Effect functions

    /// <summary>
    /// Turning the object off and on makes Unity rerun its enable logic, restarting the effect even
    /// if it is already showing.
    /// </summary>
    private void PlayClickEffectAt(Vector3 position)
    {
        _clickEffect.position = position;
        _clickEffect.gameObject.SetActive(false);
        _clickEffect.gameObject.SetActive(true);
    }

    /// <summary>
    /// Replays at the current spot, usually where an Attach method last moved the effect.
    /// </summary>
    private void PlayClickEffect()
    {
        _clickEffect.gameObject.SetActive(false);
        _clickEffect.gameObject.SetActive(true);
    }
    
    #endregion

    #region Main Func

    /// <summary>
    /// The list must be sorted by TriggerBy in enum order, because the scan stops at the first
    /// later trigger. With triggers [A, C] and A &lt; B &lt; C, asking for B skips A, stops at C
    /// and returns false with dialogIndex unchanged. A match moves the cursor there, so ShowDialog
    /// reads that entry. An empty list returns false.
    /// </summary>
    private bool HasDialogFor(TutorialStep step)
    {
        for (var i = dialogIndex; i < _tutorialData.DialogList.Length; i++)
        {
            var dialogData = _tutorialData.DialogList[i];
            if (dialogData.TriggerBy == step)
            {
                dialogIndex = i;
                return true;
            }
            
            if (dialogData.TriggerBy > step)
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Re-runs the step the showing dialog queued, once: a plain message or a repeat call finds
    /// none queued and only closes the panel. Advancing dialogIndex before the re-run stops
    /// HasDialogFor from matching the same dialog again. A second dialog for the same step would
    /// still be shown next.
    /// </summary>
    public void ContinueTutorial()
    {
        isMessageShowing = false;
        _PanelMaskMessage.gameObject.SetActive(false);
        PlacementInfo queued = pendingTutorial;
        if (queued == null)
        {
            return;
        }
        pendingTutorial = null;
        dialogIndex++;
        ExecuteTutorial(queued.Kind, queued.Anchor, queued.Priority);
    }

    /// <summary>
    /// Relies on enum order: a step runs only when the value directly below it is done in
    /// PlayerData. InitialDialog is exempt.
    /// </summary>
    private bool CanRunTutorial(TutorialStep step)
    {
        return step == TutorialStep.InitialDialog || PlayerData.IsTutorialDone(step - 1);
    }

    /// <summary>
    /// Index of the last step shown by ExecuteTutorial, compared together with currentStep to drop
    /// repeats.
    /// </summary>
    private int pendingIndex;
    /// <summary>
    /// Set while a dialog or message panel is open; only ContinueTutorial clears it.
    /// </summary>
    private bool isMessageShowing;
    
    // TUTORIAL SYSTEM
    
    private void ShowDialog(OneStepTutorialData data)
    {
        isMessageShowing = true;
        _PanelMaskMessage.gameObject.SetActive(true);
        
        // The portrait is hidden for roles without a sprite. SetNativeSize resizes the image to
        // the sprite's own size.
        var figureSprite = GetFigureSprite(data.Figure);
        _dialogFigure.gameObject.SetActive(figureSprite != null);
        if(figureSprite != null)
        {
            _dialogFigure.sprite = figureSprite;
            _dialogFigure.SetNativeSize();    
        }
        
        // The shown text is looked up by DialogTag through SmartLocalization's LanguageManager.
        _TextMessageDisplay.text = SmartLocalization.LanguageManager.Instance.GetTextValue(data.DialogTag);
    }

    private void QueueDelayedTutorial(TutorialStep step, Transform target, int index)
    {
        if (pendingTutorial == null)
        {
            pendingTutorial = new PlacementInfo();
        }
        pendingTutorial.Kind = step;
        pendingTutorial.Anchor = target;
        pendingTutorial.Priority = index;
    }
    #endregion
    
    
    // COROUTINE

    #region Coroutine

    IEnumerator<float> StartInitialDialogRoutine()
    {
        // One-second delay before the opening step.
        yield return Timing.WaitForSeconds(1f);
        ExecuteTutorial(TutorialStep.InitialDialog, null, 0);
    }

    IEnumerator<float> MessageRoutine(IList<string> messages)
    {
        for (int i = 0; i < messages.Count; i++)
        {
            isMessageShowing = true;
            _PanelMaskMessage.gameObject.SetActive(true);
            _TextMessageDisplay.text = messages[i];
            // Each message waits until isMessageShowing is cleared. Only ContinueTutorial clears
            // it. An empty list shows nothing.
            while (isMessageShowing)
            {
                yield return Timing.WaitForOneFrame;
            }

            _PanelMaskMessage.gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// With the flag, it waits 8 seconds, then holds the hand on the transporter for 7 seconds and
    /// on productionIcon for 7, 22 seconds in all. Without the flag it skips the wait and uses 1
    /// second each. Positions are rewritten every frame, so the hand tracks moving targets.
    /// Time.deltaTime makes the durations scaled game time.
    /// </summary>
    IEnumerator<float> RecallRoutine(bool sendUiEvents = false)
    {
        var time = 1f;
        if (sendUiEvents)
        {
            yield return Timing.WaitForSeconds(8);
            time = 7;
        }
        
        SetHandActive(true);
        
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            _TransformHand.position = transporterTarget.position;
            yield return Timing.WaitForOneFrame;
        }
        
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            _TransformHand.position = productionIcon.position;
            yield return Timing.WaitForOneFrame;
        }
    }
    
    /// <summary>
    /// Same timing, but ShowProductionUnlock runs first and may start ExportProduction. After a
    /// 2-second pause the hand follows productionIcon, then exportIcon; with the flag that is 8 + 2
    /// + 7 + 7 = 24 seconds.
    /// </summary>
    IEnumerator<float> DelayedHintRoutine(bool showDialog = false)
    {
        var time = 1f;
        if (showDialog)
        {
            yield return Timing.WaitForSeconds(8);
            time = 7;
        }

        ShowProductionUnlock();
        yield return Timing.WaitForSeconds(2);
        
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            _TransformHand.position = productionIcon.position;
            yield return Timing.WaitForOneFrame;
        }
        
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            _TransformHand.position = exportIcon.position;
            yield return Timing.WaitForOneFrame;
        }
    }
    
    /// <summary>
    /// Same pattern after ShowFreeDiamondTutorial, which hides every pointer, then tracks bottomAds
    /// and exportIcon.
    /// </summary>
    IEnumerator<float> HintFadeRoutine(bool notifyUi = false)
    {
        var time = 1f;
        if (notifyUi)
        {
            yield return Timing.WaitForSeconds(8);
            time = 7;
        }

        ShowFreeDiamondTutorial();
        yield return Timing.WaitForSeconds(2);
        
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            _TransformHand.position = bottomAds.position;
            yield return Timing.WaitForOneFrame;
        }
        
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            _TransformHand.position = exportIcon.position;
            yield return Timing.WaitForOneFrame;
        }
    }
    
    /// <summary>
    /// Same pattern after ShowBottomAdsTutorial, tracking bottomAds and then exportIcon.
    /// </summary>
    IEnumerator<float> ReminderRoutine(bool showHints = false)
    {
        var time = 1f;
        if (showHints)
        {
            yield return Timing.WaitForSeconds(8);
            time = 7;
        }

        ShowBottomAdsTutorial();
        yield return Timing.WaitForSeconds(2);
        
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            _TransformHand.position = bottomAds.position;
            yield return Timing.WaitForOneFrame;
        }
        
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            _TransformHand.position = exportIcon.position;
            yield return Timing.WaitForOneFrame;
        }
    }

    /// <summary>
    /// The top arrow is also returned under this manager by SetTopArrowActive.
    /// </summary>
    private void HideAllTutorialVisuals()
    {
        SetHandActive(false);
        SetUIArrowActive(false);
        SetTopArrowActive(false);
    }

    /// <summary>
    /// force skips the currentStep check, so callers can record a step that is not current.
    /// currentStep is not cleared here. Chain example: ExportProduction completion starts
    /// ClaimFreeDiamond phase 1, and ClaimFreeDiamond completion starts WatchAds phase 1.
    /// </summary>
    public void PostCompleted(TutorialStep step, bool force)
    {
        if (!force && currentStep != step)
        {
            return;
        }
        // Recorded before the follow-up runs, so the next step's CanRunTutorial sees this one
        // done.
        PlayerData.SetTutorialDone(step, true);
        isCompleted = true;
        switch (step)
        {
            case TutorialStep.InitialDialog:
                StartTransporterTutorial();
                break;
            
            case TutorialStep.ClickTransporter:
                ShowTransporterClick();
                break;

            case TutorialStep.ClickProducer:
                ShowProducerClick();
                break;

            case TutorialStep.ClickSeller:
                ShowSellerClick();
                break;

            case TutorialStep.UpgradeWorkbench:
                ShowUpgradedWorkbenchObjects();
                break;
            
            case TutorialStep.ExportProduction:
                ShowExportProductionStep();
                break;
            
            case TutorialStep.UnlockSecondProduction:
                ShowSecondProductionUnlock();
                break;

            case TutorialStep.ClaimFreeDiamond:
                ShowFreeDiamondTutorial();
                break;

            // Steps without their own follow-up hide all three pointers and replay the click
            // effect.
            default:
                SetHandActive(false);
                SetTopArrowActive(false);
                SetUIArrowActive(false);
                PlayClickEffect();
                break;
        }
    }

    #endregion
}
