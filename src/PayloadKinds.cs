/// <summary>
/// Shares lowercase payload kind strings, text and byte, as static fields.
/// </summary>
public class PayloadKinds {
    public PayloadKinds() {
    }
    public static readonly string TextKind = "text";
    public static readonly string ByteKind = "byte";
}
