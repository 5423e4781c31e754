/*
 * Keeps inactive Transforms in lists keyed by the name PoolDefinitions.GetPoolName gives a
 * PoolKey, so objects can be reused instead of recreated. SetPools stores and deactivates an
 * object. GetPools takes the earliest stored one, or asks registered PoolRegister objects in order
 * to build one. RemovePoolKeys drops a whole list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PoolManager : Singleton<PoolManager>
{
    public Transform GetPools(PoolDefinitions.PoolKey poolKey, bool active = true)
    {
        string text = PoolDefinitions.GetPoolName(poolKey);
        Transform transform = null;
        List<Transform> list;
        // Taking index 0 returns the earliest stored item, and RemoveAt shifts the rest down.
        if (this.pooledObjects.TryGetValue(text, out list) && list.Count > 0)
        {
            transform = list[0];
            list.RemoveAt(0);
        }
        // Unity's null check also treats a destroyed pooled object as null, so it is discarded and
        // a register builds a replacement. If no register returns one, the result is null.
        if (transform == null)
        {
            for (int i = 0; i < this.registers.Count; i++)
            {
                transform = this.registers[i].InstancePool(poolKey);
                if (transform != null)
                {
                    break;
                }
            }
        }
        // Objects stored by SetPools are inactive, so the default active=true switches them on.
        if (transform != null && transform.gameObject.activeSelf != active)
        {
            transform.gameObject.SetActive(active);
        }
        return transform;
    }

    public PoolManager SetPools(PoolDefinitions.PoolKey poolKey, Transform item)
    {
        string text = PoolDefinitions.GetPoolName(poolKey);
        List<Transform> list;
        if (this.pooledObjects.TryGetValue(text, out list))
        {
            // Storing an object only once keeps two callers from receiving the same instance.
            if (!list.Contains(item))
            {
                list.Add(item);
            }
        }
        else
        {
            list = new List<Transform>
            {
                item
            };
            this.pooledObjects.Add(text, list);
        }
        if (item.gameObject.activeSelf)
        {
            item.gameObject.SetActive(false);
        }
        return this;
    }

    public PoolManager RemovePoolKeys(PoolDefinitions.PoolKey poolKey, bool destroyObjects = true)
    {
        string key = PoolDefinitions.GetPoolName(poolKey);
        // Only objects still in the list are destroyed, so ones already handed out by GetPools
        // survive.
        if (destroyObjects)
        {
            List<Transform> list;
            if (this.pooledObjects.TryGetValue(key, out list))
            {
                int i = 0;
                while (i < list.Count)
                {
                    if (list[i] != null)
                    {
                        UnityEngine.Object.Destroy(list[i].gameObject);
                    }
                    i++;
                }
            }
        }
        if (this.pooledObjects.ContainsKey(key))
        {
            this.pooledObjects.Remove(key);
        }
        return this;
    }

    public PoolManager RegisterPoolExtension(PoolRegister register)
    {
        // Duplicates are ignored, so registerCount stays equal to the list's size.
        if (this.registers.Contains(register))
        {
            return this;
        }
        this.registers.Add(register);
        this.registerCount++;
        return this;
    }

    public PoolManager RemovePoolExtension(PoolRegister register)
    {
        if (!this.registers.Contains(register))
        {
            return this;
        }
        this.registers.Remove(register);
        this.registerCount--;
        return this;
    }

    private readonly Dictionary<string, List<Transform>> pooledObjects = new Dictionary<string, List<Transform>>();

    private readonly List<PoolRegister> registers = new List<PoolRegister>();

    private int registerCount;
}
