/*
 * Hands this transform back to the pool keyed by poolID, either on demand or automatically
 * duration seconds after each enable, via an MEC timer cancelled on disable.
 */
using MEC;
using System.Collections.Generic;
using UnityEngine;

public class PoolComponent : MonoBehaviour
{
    [SerializeField, Header("Pool Options")]
    public PoolDefinitions.PoolKey poolID;

    [SerializeField, Header("Float")]
    private float duration;

    private CoroutineHandle _coroutine;

    private IEnumerator<float> ReturnPoolAfterDuration()
    {
        yield return Timing.WaitForSeconds(duration);

        ReturnPools();
    }

    public void ReturnPools()
    {
        PoolManagerFacade.AddPoolInstance(poolID, transform);
    }

    public void OnEnable()
    {
        // Durations below 0.01 turn off the automatic return.
        if (duration < 0.01f)
            return;

        // Stops any earlier timer so timers never stack.
        Timing.KillCoroutines(_coroutine);

        _coroutine = Timing.RunCoroutine(ReturnPoolAfterDuration());
    }

    public void OnDisable()
    {
        Timing.KillCoroutines(_coroutine);
    }
}
