/*
 * Forwards parameterless calls to one WallWideItem. Each wrapper passes a fixed true or false to
 * its WatchAdForSpeedUp method. The Show, Enable and SpeedUpAdWatch wrappers and
 * WatchAdForSpeedUpStore pass true. The Hide, Disable and SpeedUpAdCancel wrappers and
 * WatchAdForSpeedUpMarket pass false. The class holds no state beyond the single reference, so
 * every wrapper depends on that field being assigned, and order between wrappers matters only
 * through what WallWideItem does with the flag.
 */
using UnityEngine;


/// <summary>
/// As a MonoBehaviour with public, void, parameterless methods, each wrapper has the shape Unity's
/// inspector accepts as a persistent UnityEvent target, such as a button's OnClick. This lets a
/// scene choose the flag without writing code.
/// </summary>
public class GetWallWideItem : MonoBehaviour
{

    /// <summary>
    /// Public, so Unity serializes it and it can be set in the inspector. No wrapper checks it, so
    /// an unassigned reference makes any of them throw NullReferenceException when invoked.
    /// </summary>
    public WallWideItem _WallWideItem;

    /// <summary>
    /// Passes false, the same value as every Hide, Disable and SpeedUpAdCancel wrapper. These
    /// wrappers differ only in name, so several entry points can be bound in different places while
    /// producing the same call.
    /// </summary>
    public void WallWideDisable1()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void SpeedUpAdCancel1()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideShow1()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    /// <summary>
    /// Passes true, like the Show and Enable wrappers. None of them records or compares the
    /// previous value, so whichever wrapper runs last decides the flag WallWideItem receives.
    /// </summary>
    public void SpeedUpAdWatch1()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideHide1()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    /// <summary>
    /// The Store variant passes true.
    /// </summary>
    public void WatchAdForSpeedUpStore()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideShow2()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideHide2()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideDisable2()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideHide3()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideDisable3()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideDisable4()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideEnable1()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdCancel2()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void SpeedUpAdWatch2()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideShow3()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideEnable2()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideDisable5()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideHide4()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void SpeedUpAdCancel3()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideHide5()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void SpeedUpAdCancel4()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void SpeedUpAdWatch3()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideEnable3()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideHide6()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    /// <summary>
    /// Unlike WatchAdForSpeedUpStore, this Market variant passes false, so binding one in place of
    /// the other reverses the flag.
    /// </summary>
    public void WatchAdForSpeedUpMarket()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideShow4()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideHide7()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideEnable4()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideShow5()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdWatch4()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdCancel5()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideDisable6()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideEnable5()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdWatch5()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdWatch6()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideHide8()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void SpeedUpAdCancel6()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideEnable6()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdCancel7()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideShow6()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideDisable7()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideHide9()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideHide10()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void SpeedUpAdCancel8()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideShow7()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideEnable7()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideDisable8()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideHide11()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideDisable9()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideShow8()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdWatch7()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideShow9()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideDisable10()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void WallWideShow10()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdCancel9()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    public void SpeedUpAdWatch8()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideEnable8()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void SpeedUpAdWatch9()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

    public void WallWideHide12()
    {
        _WallWideItem.WatchAdForSpeedUp(false);
    }

    /// <summary>
    /// Unity stores persistent listeners by method name, so renaming or removing any wrapper breaks
    /// inspector bindings that refer to it.
    /// </summary>
    public void SpeedUpAdWatch10()
    {
        _WallWideItem.WatchAdForSpeedUp(true);
    }

}
