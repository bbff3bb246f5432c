using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// WWW requests for coroutines.
/// </summary>
public static class MWWWUtils
{
    /// <summary>
    /// Fetches the URL, then calls back with the request and null, or with the request and its
    /// error text.
    /// </summary>
    public static IEnumerator WWWGetRequest(string url, Action<WWW, string> callback)
    {
        WWW www = new WWW(url);
        yield return www;

        if (callback != null)
        {
            callback(www, string.IsNullOrEmpty(www.error) ? null : www.error);
        }
    }
}
