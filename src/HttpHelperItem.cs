/*
 * Runs one WWW request per Request call on a coroutine, passes the result to the callback, then
 * sets isDone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HttpHelperItem : MonoBehaviour {

  private Action<object> callback;

  private string contentType;

  private string url;

  private WWWForm data;

  public bool isDone;

  private IEnumerator DAAMNOLMNAE() {
    var www = default(WWW);
    // A null form sends a GET; a form sends a POST.
    if (data == null) {
      www = new WWW(url);
    } else {
      www = new WWW(url, data);
    }
    yield return www;
    // Success needs empty error text. The callback then gets bytes or text according to
    // contentType, or nothing if contentType matches neither kind.
    if (www.isDone && string.IsNullOrEmpty(www.error)) {
      if (contentType == PayloadKinds.ByteKind) {
        if (callback != null) {
          callback(www.bytes);
        }
      } else if (contentType == PayloadKinds.TextKind) {
        if (callback != null) {
          callback(www.text);
        }
      }
    } else {
      // Any failure passes the string "error" in place of a payload.
      if (callback != null) {
        callback("error");
      }
    }
    www.Dispose();
    StopCoroutine("DAAMNOLMNAE");
    isDone = true;
  }

  public void Request(string url, WWWForm data, Action<object> callback, string contentType) {
    this.callback = callback;
    this.contentType = contentType;
    this.url = url;
    this.data = data;
    isDone = false;
    StartCoroutine("DAAMNOLMNAE");
  }
}
