/// <summary>
/// One row of L_WorkItemCostConfig (one station layer), under the names WorkItemCostConfigData
/// maps the elements to.
/// </summary>
public class WorkItemCostEntry
{
    /// <summary>Index: the layer number minus one.</summary>
    public int Index;
    /// <summary>BaseCostCash: level-up cash at level 1 (mantissa).</summary>
    public float BaseCostCash;
    /// <summary>BaseCostCashUnit: its exponent.</summary>
    public int BaseCostCashUnit;
    /// <summary>BaseCostMaterial: material used per cycle at level 1 (mantissa).</summary>
    public int BaseCostMaterial;
    /// <summary>BaseCostMaterialUnit: its exponent.</summary>
    public int BaseCostMaterialUnit;
    /// <summary>MaterialMul: material ratio per level.</summary>
    public float MaterialMul;
    /// <summary>CashMul: level-up cash ratio per level.</summary>
    public float CashMul;
    /// <summary>ProductTime: seconds per cycle.</summary>
    public int ProductTime;
    /// <summary>UnlockCash: the layer's unlock price (mantissa).</summary>
    public float UnlockCash;
    /// <summary>UnlockCashUnit: its exponent.</summary>
    public int UnlockCashUnit;
}
