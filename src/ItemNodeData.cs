/*
 * Plain inspector-set data for one item: name, currency kind, level, timing, profit, experience
 * and pricing figures, with no logic.
 */
using UnityEngine;

public class ItemNodeData : ScriptableObject
{
	public string Name;

	public CurrencyCatalog.CurrencyKind CurrencyId;

	public int Level;

	public float PerCircleTime;

	public float ProfitPerSec;

	public int ProfitPerSecUnit;

	public int Exp;

	public float Prices;

	public int PricesUnit;

	public float PricesCoefficient;

	public int BuyFromLevel;
}
