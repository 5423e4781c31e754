/// <summary>
/// One row of L_WorkItemCostConfig (one station layer), under the names WorkItemCostConfigData
/// maps the elements to.
/// </summary>
public class WorkItemCostEntry
{
    /// <summary>Index: the layer number minus one.</summary>
    public int PNPJHLKIBNC;
    /// <summary>BaseCostCash: level-up cash at level 1 (mantissa).</summary>
    public float NEPOGPEJPEJ;
    /// <summary>BaseCostCashUnit: its exponent.</summary>
    public int HECJFAPJBMJ;
    /// <summary>BaseCostMaterial: material used per cycle at level 1 (mantissa).</summary>
    public int AHHJFMPGMBM;
    /// <summary>BaseCostMaterialUnit: its exponent.</summary>
    public int ONCKGDHGAGH;
    /// <summary>MaterialMul: material ratio per level.</summary>
    public float LOAECFBHOEP;
    /// <summary>CashMul: level-up cash ratio per level.</summary>
    public float PKHHNHDNOLD;
    /// <summary>ProductTime: seconds per cycle.</summary>
    public int DGOHKLJCFKC;
    /// <summary>UnlockCash: the layer's unlock price (mantissa).</summary>
    public float AKHHFJGFNDM;
    /// <summary>UnlockCashUnit: its exponent.</summary>
    public int ANOLEAIAOOJ;
}
