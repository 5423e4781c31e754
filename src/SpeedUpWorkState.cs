/// <summary>
/// The phases of a worker's speed-up as WallWideItem names them. They are stored in
/// WorkerSpeedUpState.state, so each equals the matching WorkerSpeedUpState.SpeedUpPhase value.
/// </summary>
public enum SpeedUpWorkState
{
    /// <summary>
    /// Ready: the watch button can be pressed. A fresh WorkerSpeedUpState starts here.
    /// </summary>
    START_MARKET = (int)WorkerSpeedUpState.SpeedUpPhase.ready,

    /// <summary>
    /// The boost is running and speedTime counts down.
    /// </summary>
    SpeedUp_1 = (int)WorkerSpeedUpState.SpeedUpPhase.speed,

    /// <summary>
    /// Cooldown: the button is greyed out while cdTime counts down.
    /// </summary>
    SpeedUp_CD = (int)WorkerSpeedUpState.SpeedUpPhase.cd
}
