/// <summary>
/// Shares lowercase HTTP verb strings as static fields; instances hold no state.
/// </summary>
public class HttpMethods {
    public static readonly string GetVerb = "get";
    public static readonly string PostVerb = "post";
    public HttpMethods() {
    }
}
