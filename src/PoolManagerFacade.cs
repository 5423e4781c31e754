/*
 * Forwards pool operations to the PoolManager singleton, checking
 * Singleton<PoolManager>.InstanceAwake() on every call; when that returns false nothing is
 * forwarded and null is returned, so callers must handle a null result.
 */
using UnityEngine;
using UnityEngine.Assertions;
using DG.Tweening;

public static class PoolManagerFacade {
    public static PoolManager AddPoolInstance(PoolDefinitions.PoolKey key, Transform instance) {
		return !Singleton<PoolManager>.InstanceAwake() ? null : Singleton<PoolManager>.Instance.SetPools(key, instance);
	}

	/// <summary>
	/// The activate flag is passed unchanged to GetPools.
	/// </summary>
	public static Transform GetPoolInstance(PoolDefinitions.PoolKey key, bool activate = true) {
		return !Singleton<PoolManager>.InstanceAwake() ? null : Singleton<PoolManager>.Instance.GetPools(key, activate);
	}

	public static PoolManager RegisterPoolRegister(PoolRegister register) {
		return !Singleton<PoolManager>.InstanceAwake() ? null : Singleton<PoolManager>.Instance.RegisterPoolExtension(register);
	}

	public static PoolManager UnregisterPoolRegister(PoolRegister register) {
		return !Singleton<PoolManager>.InstanceAwake() ? null : Singleton<PoolManager>.Instance.RemovePoolExtension(register);
	}

	public static PoolManager RemovePoolKey(PoolDefinitions.PoolKey key) {
		// The second argument of RemovePoolKeys is always true here.
		return !Singleton<PoolManager>.InstanceAwake() ? null : Singleton<PoolManager>.Instance.RemovePoolKeys(key, true);
    }
}
