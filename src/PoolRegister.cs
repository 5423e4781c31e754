/*
 * Fills the pool manager with prefab copies on Awake: each PoolData entry yields quantity
 * instances parented under this object and added under its poolID, and only then does the
 * component register itself. On destroy it unregisters first and then removes every configured
 * key, while InstancePool supplies extra copies on request.
 */
using System;
using UnityEngine;
using UnityEngine.Assertions;
using DG.Tweening;

public class PoolRegister : MonoBehaviour {
	    private void Awake() {
        CreatePools();
        PoolManagerFacade.RegisterPoolRegister(this);
    }

		void OnDestroy() {
	PoolManagerFacade.UnregisterPoolRegister(this);
        RemovePools();
    }

		#region StructData
	[Serializable]
	public struct PoolData {
		public PoolDefinitions.PoolKey poolID;
		public Transform poolPrefab;
		public int quantity;
		public bool IsExpand;
	}
	#endregion

	[SerializeField] private PoolData[] poolData;

		private void RemovePools() {
        for (int i = 0; i < poolData.Length; i++) {
	        PoolManagerFacade.RemovePoolKey(poolData[i].poolID);
        }
    }

	    /// <summary>
	    /// Only the first entry matching key is used: it yields a new child copy when IsExpand is
	    /// set and null otherwise, and an unmatched key also gives null.
	    /// </summary>
	    public Transform InstancePool(PoolDefinitions.PoolKey key) {
		for (int i = 0; i < poolData.Length; i++) {
			PoolData data = poolData[i];
			if (data.poolID == key) {
				if (!data.IsExpand) return null;
				GameObject obj = GameObject.Instantiate(data.poolPrefab.gameObject, this.transform);
				return obj.transform;
			}
		}
		return null;
   }

   private void CreatePools() {
        for (int i = 0; i < poolData.Length; i++)
        {
            PoolData data = poolData[i];
            for (int j = 0; j < data.quantity; j++)
            {
                GameObject prefab = GameObject.Instantiate(data.poolPrefab.gameObject, this.transform);
                PoolManagerFacade.AddPoolInstance(data.poolID, prefab.transform);
            }
        }
    }
}
