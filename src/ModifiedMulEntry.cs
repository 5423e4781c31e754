/// <summary>
/// One row of L_ModifiedMul: from level Lv on, a station's output is multiplied by ModifiedMul.
/// </summary>
public class ModifiedMulEntry
{
    public int Lv;
    public float ModifiedMul;
}
