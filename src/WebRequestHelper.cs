/*
 * Sends HTTP requests through reusable HttpHelperItem components kept in one static list.
 * SendRequestLegacy takes an item from GetIdleItem and keeps it alive across scene loads. For GET
 * it passes a URL with the parameters appended as a query string; for any other method it passes
 * the plain URL with a WWWForm body.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

public class WebRequestHelper
{
    /// <summary>
    /// Reuses the first item whose isDone is set; only when none is free does it create a new
    /// GameObject with the component and add it to the list, so overlapping requests get separate
    /// items.
    /// </summary>
    private static HttpHelperItem GetIdleItem()
    {
        foreach (HttpHelperItem current in helperItems)
        {
            if (current.isDone)
            {
                return current;
            }
        }
        GameObject gameObject = new GameObject();
        gameObject.name = "HttpHelperItem";
        HttpHelperItem helperItem = gameObject.AddComponent<HttpHelperItem>();
        helperItems.Add(helperItem);
        return helperItem;
    }

    public static void SendRequestLegacy(string url, string method, Dictionary<string, object> parameters, Action<object> callback, string tag)
    {
        HttpHelperItem helperItem = GetIdleItem();
        Object.DontDestroyOnLoad(helperItem);
        // Any method other than the GET verb is sent as a form, and the method string itself is
        // not passed on.
        if (method == HttpMethods.GetVerb)
        {
            helperItem.Request(BuildQueryString(url, parameters), null, callback, tag);
        }
        else
        {
            helperItem.Request(url, BuildFormMinOne(parameters), callback, tag);
        }
    }

    protected static WWWForm BuildFormMinOne(Dictionary<string, object> parameters)
    {
        WWWForm wWWForm = new WWWForm();
        // Null or empty parameters give an empty form; byte arrays become binary fields, other
        // values go through ToString, so a null value throws.
        if (parameters != null && parameters.Count > 0)
        {
            foreach (KeyValuePair<string, object> current in parameters)
            {
                if (current.Value is byte[])
                {
                    wWWForm.AddBinaryData(current.Key, current.Value as byte[]);
                }
                else
                {
                    wWWForm.AddField(current.Key, current.Value.ToString());
                }
            }
        }
        return wWWForm;
    }

    protected static string BuildQueryString(string url, Dictionary<string, object> parameters)
    {
        StringBuilder stringBuilder = new StringBuilder();
        if (parameters != null && parameters.Count > 0)
        {
            foreach (KeyValuePair<string, object> current in parameters)
            {
                stringBuilder.Append(Uri.EscapeDataString(current.Key));
                stringBuilder.Append("=");
                // A null value throws here, and values are appended URL-encoded.
                stringBuilder.Append(Uri.EscapeDataString(current.Value.ToString()));
                stringBuilder.Append("&");
            }
        }
        // Example: "a?x=1" with {b: 2} gives "a?x=1&b=2"; with no parameters, "a" becomes "a?".
        if (url.IndexOf("?") == -1)
        {
            url += "?";
        }
        else
        {
            url += "&";
        }
        url += stringBuilder.ToString().TrimEnd(new char[]
        {
            '&'
        });
        return url;
    }

    /// <summary>
    /// Items are added here but never removed.
    /// </summary>
    private static IList<HttpHelperItem> helperItems = new List<HttpHelperItem>();
}
