using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// 网络图片: loads a picture from a URL into the UITexture on the same GameObject.
/// </summary>
public class MWebImage : MonoBehaviour
{
    private UITexture _texture;

    /// <summary>
    /// Adds an MWebImage to the target (which holds a UITexture) and starts loading the URL.
    /// </summary>
    public static MWebImage SetImage(GameObject target, Texture placeholder, string url, Action<Texture> onLoaded, bool makePixelPerfect, bool hideUntilLoaded)
    {
        MWebImage image = target.AddComponent<MWebImage>();
        image.ReplaceImage(placeholder, url, onLoaded, makePixelPerfect, hideUntilLoaded);
        return image;
    }

    /// <summary>
    /// Shows the placeholder (if any) and loads the URL in its place; a load still running is
    /// dropped. onLoaded gets the picture, or null when it could not be loaded.
    /// </summary>
    public void ReplaceImage(Texture placeholder, string url, Action<Texture> onLoaded, bool makePixelPerfect, bool hideUntilLoaded)
    {
        _texture = GetComponent<UITexture>();
        if (placeholder != null)
        {
            _texture.mainTexture = placeholder;
        }
        _texture.enabled = !hideUntilLoaded;
        StopAllCoroutines();
        StartCoroutine(LoadImage(url, onLoaded, makePixelPerfect));
    }

    private IEnumerator LoadImage(string url, Action<Texture> onLoaded, bool makePixelPerfect)
    {
        Texture2D picture = null;
        using (UnityWebRequest request = UnityWebRequestTexture.GetTexture(url))
        {
            yield return request.SendWebRequest();

            if (string.IsNullOrEmpty(request.error))
            {
                picture = ((DownloadHandlerTexture)request.downloadHandler).texture;
                _texture.mainTexture = picture;
                if (makePixelPerfect)
                {
                    _texture.MakePixelPerfect();
                }
            }
            else
            {
                Debug.LogError("WWW错误，URL=" + url + ", ERROR:" + request.error);
            }
        }
        _texture.enabled = true;
        if (onLoaded != null)
        {
            onLoaded(picture);
        }
    }
}
