/*
 * Shared unit, zero and large-bound vectors, kept as writable static fields.
 */
using UnityEngine;

public static class VectorConstants
{
  public static Vector3 UnitScale = new Vector3(1f, 1f, 1f);

  public static Vector3 ZeroOffset = new Vector3(0f, 0f, 0f);

  public static Vector3 MaxBounds = new Vector3(10000f, 10000f, 10000f);
}
