/*
 * Holds one worker's speed-up record for a layer: an integer state plus cooldown and speed timers,
 * each overwritten through its Save setter.
 */
using UnityEngine;


public class WorkerSpeedUpState : MonoBehaviour
{
    /// <summary>
    /// Members take the default values ready = 0, speed = 1 and cd = 2, so they can be cast to and
    /// from the integer state.
    /// </summary>
    public enum SpeedUpPhase
    {
        ready,
        speed,
        cd
    }

    public enum WorkLocation
    {
        work,
        store,
        market
    }

    public int worker;
    public int layer;
    public int state;
    public float cdTime;
    public float speedTime;


    public WorkerSpeedUpState()
    {
        worker = 0;
        layer = 0;
        state = 0;
        cdTime = 0;
        speedTime = 0;
    }

    public WorkerSpeedUpState(int _worker, int _layer, int _state, float _cdTime, float _speedTime)
    {
        worker = _worker;
        layer = _layer;
        state = _state;
        cdTime = _cdTime;
        speedTime = _speedTime;
    }

    /// <summary>
    /// Each setter replaces the stored value outright, with no range check or accumulation.
    /// </summary>
    public void SaveCDTime(float _cdTime) {
        cdTime = _cdTime;
    }
    
    public void SaveSpeedTime(float _spTime) {
        speedTime = _spTime;
    }
    
    public void SaveState(int _state) {
        state = _state;
    }
}
