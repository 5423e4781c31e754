/*
 * Shows and hides a work-item level-up panel. The panel is initialized on Awake, and this object
 * registers with the application manager as the open dialog while shown. On hide the hub switches
 * from coins back to level.
 */
using UnityEngine;

public class WorkItemLvUpManager : Singleton<WorkItemLvUpManager>, IHudController
{
    [SerializeField]
    [Header("References")]
    private UIWorkItemLvUpManager _UiWorkItemLvUpManager;

    /// <summary>
    /// Held until the next EnableHud, which passes it to the panel, so SetCurlayer must come first
    /// to take effect.
    /// </summary>
    private int m_CurrentLayer;
    
    protected override void Awake()
    {
        base.Awake();
        _UiWorkItemLvUpManager.Init();
    }

    #region API
    
    public void SetCurlayer(int layer)
    {
        m_CurrentLayer = layer;
    }

    public void EnableHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        if (_UiWorkItemLvUpManager != null)
        {
            _UiWorkItemLvUpManager.SetCurLayer(m_CurrentLayer);
            _UiWorkItemLvUpManager.EnableHud();
        }
        // Coins replace the hub's level display while the panel is open; DisableHud restores it.
        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }
    public void DisableWorkLvUpView()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void DisableHud()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        if (_UiWorkItemLvUpManager != null)
        {
            _UiWorkItemLvUpManager.DisableWorkLvUpView();
        }
        Singleton<UIGameManager>.Instance.EnableHubLevel();
    }
    #endregion

    
}
