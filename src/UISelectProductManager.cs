/*
 * Runs the product selection HUD and a cash-driven tutorial prompt. Init must be called first: it
 * builds six selection views under the content transform once and hides the HUD. EnableHud then
 * shows the HUD, sets the title text and fills the views from the material list, and Close hides
 * it again. While either production-unlock tutorial step is unfinished, each cash update checks
 * the next locked item's unlock cost against the player's cash and shows the matching tutorial
 * step once the player can afford it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static GameEvents;

public class UISelectProductManager : MonoBehaviour
{
    [HeaderAttribute("UI")]
    [SerializeField] private Transform _TransformSelectHud;

    [HeaderAttribute("Transform")]
    [SerializeField] private Transform _TransformContent;
    [HeaderAttribute("Transform")]
    [SerializeField] private Transform _TransformSelectView;

    [HeaderAttribute("Text")]
    [SerializeField] private Text _TextTitle;

    /// <summary>
    /// Stays null until Init runs, so UpdateList and EnableHud depend on Init having been called.
    /// </summary>
    private List<SelectProductView> _listSelectProductViews;

    /// <summary>
    /// Guards Init so the views are instantiated only once, however often Init is called.
    /// </summary>
    private bool _isInitialize;

    private void Start()
    {
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockProduction) || !TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
        {
            EventBus.StartListening(this, GameEventType.UpdateCash, OnCashUpdated);
        }
    }

    private void OnDestroy()
    {
        // Uses the same condition as Start, so it stops listening only when Start would have
        // started listening.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockProduction) || !TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
        {
            EventBus.StopListening(this, GameEventType.UpdateCash, OnCashUpdated);
        }
    }

    private void OnCashUpdated(object data)
    {
        // The first unlock step takes priority, and the second is checked only after the first is
        // done, so at most one step is shown per cash update.
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockProduction))
        {
            UnlockItemData item = UnlockItemConfigData.GetNextLockedItem();
            if (item == null) return;

            // Builds the price from the item's cost and its unit, then compares it approximately
            // with the player's cash.
            var price = new BigNumber(item.UnlockCost, item.UnlockCostUnit);
            var result = PlayerData.Cash.IsGreaterOrEqualApprox(price);
            if (result)
            {
                TutorialGuide.ShowStep(this, TutorialSteps.TutorialStep.UnlockProduction, null, 1);
            }
        }
        else if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UnlockSecondProduction))
        {
            UnlockItemData item = UnlockItemConfigData.GetNextLockedItem();
            if (item == null) return;

            var price = new BigNumber(item.UnlockCost, item.UnlockCostUnit);
            var result = PlayerData.Cash.IsGreaterOrEqualApprox(price);
            if (result)
            {
                TutorialGuide.ShowStep(this, TutorialSteps.TutorialStep.UnlockSecondProduction, null, 1);
            }
        }
    }

    private void ApplyLanguage()
    {
        //Apply language to UI
        _TextTitle.text = ApplicationLanguage.Text_label_select_title;
    }

    public void Init()
    {
        if (_isInitialize) return;     
        _listSelectProductViews = new List<SelectProductView>();

        // Creates a fixed count of six views, whatever the number of materials.
        for (int i = 0; i < 6; i++)
        {
            Transform instance = Transform.Instantiate(_TransformSelectView, _TransformContent);
            SelectProductView itemView = instance.GetComponent<SelectProductView>();
            _listSelectProductViews.Add(itemView);
        }

        _isInitialize = true;
        // Hides the HUD after building it, so it appears only after EnableHud.
        if (_TransformSelectHud != null)
        {
            _TransformSelectHud.gameObject.SetActive(false);
        }
    }

    public void Close()
    {
        if (_TransformSelectHud != null)
        {
            _TransformSelectHud.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Update all data in list menu
    /// </summary>
    public void UpdateList()
    {
        List<UnlockItemData> listItem = UnlockItemConfigData.GetMaterialList();
        // Init Index
        int index = 0;
        // Pairs items with views by position: the third item refreshes the third view, and views
        // past the item count keep their earlier content.
        foreach (var item in listItem)
        {
            var view = _listSelectProductViews[index];
            view.RefreshView(item.ItemId);

            index++;
        }
    }

    public void EnableHud()
    {
        if (_TransformSelectHud != null)
        {
            _TransformSelectHud.gameObject.SetActive(true);
        }
        // Sets the title and refreshes the views each time the HUD is shown.
        ApplyLanguage();
        UpdateList();
    }
}
