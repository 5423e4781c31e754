using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pop-up shown when a new item level is reached: the item's icon and name, its speed and
/// earning as bars, and the "last car" mark. UnlockManager fills it with Init, opens it with
/// EnableHud and closes it with Close.
/// </summary>
public class UIUnlockManager : MonoBehaviour
{
    [SerializeField] [Header("UI")] private Transform _TransformHud;
    [SerializeField] private Image _IconItem;
    [SerializeField] private Text _TextName;
    [SerializeField] private Image _ImageProcessSpeed;
    [SerializeField] private Image _ImageProcessEarning;
    [SerializeField] private GameObject _LastCar;

    [SerializeField] [Header("Language")] private Text _LabelUnlocked;
    [SerializeField] private Text _LabelSpeed;
    [SerializeField] private Text _LabelEarning;
    [SerializeField] private Text _LabelTapToClose;

    /// <summary>
    /// Speed and earning are the 0..1 shares ItemShopDetail gives for the level, as in the shop
    /// rows.
    /// </summary>
    public void Init(Sprite sprite, float speed, float earning, string name, bool lastCar)
    {
        _IconItem.sprite = sprite;
        _TextName.text = name;
        _ImageProcessSpeed.fillAmount = speed;
        _ImageProcessEarning.fillAmount = earning;
        _LastCar.SetActive(lastCar);
    }

    public void RefreshLanguage()
    {
        _LabelUnlocked.text = ApplicationLanguage.Text_label_unlocked;
        _LabelSpeed.text = ApplicationLanguage.Text_label_speed;
        _LabelEarning.text = ApplicationLanguage.Text_label_earning;
        _LabelTapToClose.text = ApplicationLanguage.Text_label_tap_to_close;
    }

    /// <summary>
    /// Shows the pop-up with current labels; the icon pops in from scale zero.
    /// </summary>
    public void EnableHud()
    {
        _TransformHud.gameObject.SetActive(true);
        RefreshLanguage();
        _IconItem.transform.DOComplete(false);
        _IconItem.transform.localScale = Vector3.zero;
        _IconItem.transform.DOScale(1f, 0.25f).SetEase(Ease.OutBack);
    }

    public void Close()
    {
        _TransformHud.gameObject.SetActive(false);
    }
}
