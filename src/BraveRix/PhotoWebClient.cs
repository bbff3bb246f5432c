using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace BraveRix
{
    /// <summary>
    /// Downloads profile photos over HTTP and keeps each texture by its URL until it is removed or
    /// the client is disposed.
    /// </summary>
    public class PhotoWebClient : UnityMonoSingleton<PhotoWebClient>
    {
        private Dictionary<string, Texture2D> photoDict = new Dictionary<string, Texture2D>();

        /// <summary>
        /// The cached photo, or null when this URL was not downloaded yet.
        /// </summary>
        public Texture GetHeadPhotoTexture(string url)
        {
            Texture2D texture;
            photoDict.TryGetValue(url, out texture);
            return texture;
        }

        /// <summary>
        /// Calls back on the main thread once the request ends: (true, texture) or (false, null).
        /// </summary>
        public void DownloadPhoto(string url, Action<bool, Texture> callback)
        {
            StartCoroutine(DownloadPhotoCoroutine(url, callback));
        }

        private IEnumerator DownloadPhotoCoroutine(string url, Action<bool, Texture> callback)
        {
            UnityWebRequest www = UnityWebRequest.Get(url);
            www.downloadHandler = new DownloadHandlerTexture();
            www.disposeDownloadHandlerOnDispose = true;
            www.SendWebRequest();
            while (!www.isDone)
            {
                yield return null;
            }

            Texture2D texture = null;
            if (string.IsNullOrEmpty(www.error))
            {
                texture = (www.downloadHandler as DownloadHandlerTexture).texture;
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] Download photo error! {0}. error: {1}", url, www.error);
            }
            www.Dispose();

            if (texture != null)
            {
                photoDict[url] = texture;
            }
            if (callback != null)
            {
                callback(texture != null, texture);
            }
        }

        public void RemoveHeadPhotoTexture2D(string url)
        {
            Texture2D texture;
            if (photoDict.TryGetValue(url, out texture))
            {
                photoDict.Remove(url);
                Destroy(texture);
            }
        }

        public void Dispose()
        {
            foreach (var texture in photoDict.Values)
            {
                Destroy(texture);
            }
            photoDict.Clear();
        }
    }
}
