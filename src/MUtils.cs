using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Shared helpers of the SDK layer: hidden configs, URLs, signed shop requests, native callback
/// strings and screenshots.
/// </summary>
public static class MUtils
{
    /// <summary>
    /// Decrypts a hidden config (webserver.json, lineid.json, the app ids of configure.json). The
    /// decoder is not part of this build, so every call throws.
    /// </summary>
    public static string FileDecrypt(string content)
    {
        throw new NotSupportedException("MUtils.FileDecrypt: the hidden-config decoder is not part of this build");
    }

    /// <summary>
    /// Appends a random query value so no cache between the app and the server answers the request.
    /// </summary>
    public static string URLAntiCacheRandomizer(string url)
    {
        string separator = url.Contains("?") ? "&" : "?";
        return url + separator + "v=" + UnityEngine.Random.Range(0, int.MaxValue);
    }

    /// <summary>
    /// Sends the parameters as a form POST and returns the reply text, or an empty string when the
    /// request fails. The form carries "sign": the MD5 of the parameters sorted by name, joined as
    /// "name=value&amp;...", followed by "&amp;key=" and the key.
    /// </summary>
    public static string GetPostResult(string url, Dictionary<string, string> prms, string key)
    {
        try
        {
            List<string> names = new List<string>(prms.Keys);
            names.Sort(StringComparer.Ordinal);
            StringBuilder plain = new StringBuilder();
            StringBuilder form = new StringBuilder();
            foreach (string name in names)
            {
                plain.Append(name).Append('=').Append(prms[name]).Append('&');
                form.Append(name).Append('=').Append(Uri.EscapeDataString(prms[name] ?? string.Empty)).Append('&');
            }
            form.Append("sign=").Append(MD5Hex(plain.Append("key=").Append(key).ToString()));

            byte[] body = Encoding.UTF8.GetBytes(form.ToString());
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = body.Length;
            request.Timeout = 15000;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
        catch (Exception e)
        {
            Debug.LogError("POST " + url + " failed: " + e.Message);
            return string.Empty;
        }
    }

    private static string MD5Hex(string text)
    {
        using (MD5 md5 = MD5.Create())
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
            {
                hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }
    }

    public static bool IsContains(string source, string value, bool ignoreCase)
    {
        if (source == null || value == null)
        {
            return false;
        }
        return source.IndexOf(value, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) >= 0;
    }

    public static bool IsStrCompare(string a, string b)
    {
        return string.Equals(a, b, StringComparison.Ordinal);
    }

    /// <summary>
    /// Splits a native callback string of the form "code={47};msg={longitude={1};city={X}}" into
    /// its keys. A value runs to its matching '}', so a value may itself hold key={value} pairs.
    /// </summary>
    public static Dictionary<string, string> StringToDictionary(string content)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        int index = 0;
        while (!string.IsNullOrEmpty(content) && index < content.Length)
        {
            int open = content.IndexOf("={", index, StringComparison.Ordinal);
            if (open == -1)
            {
                break;
            }
            int end = open + 1;
            for (int depth = 0; end < content.Length; end++)
            {
                if (content[end] == '{') depth++;
                else if (content[end] == '}' && --depth == 0) break;
            }
            string name = content.Substring(index, open - index).Trim(';', ' ');
            result[name] = content.Substring(open + 2, Math.Min(end, content.Length) - open - 2);
            index = end + 1;
        }
        return result;
    }

    /// <summary>
    /// Saves a picture of the screen at the end of the frame and hands its path to the callback
    /// (null when it could not be written).
    /// </summary>
    public static void CallScreenshot(Action<string> callback)
    {
        MCoroutineUtils.StartCoroutine(Screenshot(callback));
    }

    private static IEnumerator Screenshot(Action<string> callback)
    {
        yield return new WaitForEndOfFrame();

        string path = null;
        try
        {
            Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            texture.Apply();
            path = Path.Combine(Application.persistentDataPath, "screenshot.png");
            File.WriteAllBytes(path, texture.EncodeToPNG());
        }
        catch (Exception e)
        {
            Debug.LogError("Screenshot failed: " + e.Message);
            path = null;
        }
        callback(path);
    }
}
