/*
 * Asset holding one equipment item; Level and AbilityId are the keys group searches match on.
 */
using UnityEngine;

public class EquipmentData : ScriptableObject
{
  public int Id;

  public string Name;

  public EquipmentKeys.AbilityKind AbilityId;

  public CurrencyCatalog.CurrencyKind CurrencyId;

  public float Value;

  public float Price;

  public int PriceUnit;

  public int Level;
}
