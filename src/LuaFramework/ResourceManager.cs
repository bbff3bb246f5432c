/*
 * Extends the asset bundle manager with Lua-callable wrappers for validation, batch preloading,
 * and loading assets, whole bundles and scenes, and adds a separate path for loose files fetched
 * over HTTP. Loose files go through LoadResource: an object already in memory is handed back at
 * once, a file in the on-disk cache is read through a file URL, and anything else is downloaded
 * with retries and then written to the cache on a thread-pool thread. Three dictionaries keyed by
 * relative URL hold the shared state: running downloads, running cache reads and finished objects,
 * and the first two are used to refuse a second start for a path already in flight. Cache file
 * names are the MD5 of the full remote URL, which ties the download, the cache check and the local
 * read to one file.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using AssetBundles;
using LuaInterface;
using Object = UnityEngine.Object;

namespace LuaFramework
{
    /// <summary>
    /// 资源管理器
    /// </summary>
    public class ResourceManager : ABManager
    {
        #region Constant Block ==================================

        /// <summary>
        /// 本地缓存子目录名
        /// </summary>
        private const string cachePath = "cache";

        #endregion

        #region Field Block =====================================

        /// <summary>
        /// 远程下载资源对象字典
        /// </summary>
        private Dictionary<string, UnityWebRequest> downloadingResDict = new Dictionary<string, UnityWebRequest>();
        /// <summary>
        /// 本地读取资源对象字典
        /// </summary>
        private Dictionary<string, UnityWebRequest> loadingResDict = new Dictionary<string, UnityWebRequest>();
        /// <summary>
        /// 已加载的资源对象字典
        /// </summary>
        private Dictionary<string, Object> loadedResDict = new Dictionary<string, Object>();

        #endregion

        //--------------------------------------------------------

        #region Lua Interface ===================================

        /// <summary>
        /// 检测首包资源
        /// </summary>
        public static bool CheckFirstPackage(string gameName)
        {
            // Static, so it can be called without an instance; the check itself lives in the
            // validation operation.
            return AssetBundleValidationOperation.CheckFirstPackage(gameName);
        }

        /// <summary>
        /// 启动资源AssetBundle验证，Lua接口
        /// </summary>
        public void Validation(string baseUrl, string gameName, int gameID, long filterWaitingUpdateSize = 1024 * 1024, int progressCount = 8)
        {
            // Forwards the URL, game name, size filter (default 1024 * 1024 = 1048576) and
            // progress count (default 8) to the base validation.
            base.Validation(baseUrl, gameName, filterWaitingUpdateSize, progressCount);
        }

        /// <summary>
        /// 初始化资源预加载设置，Lua接口
        /// </summary>
        public void InitializeBatchLoadSetUp(LuaTable assetNameDictTable, LuaFunction batchLoadingProgressFunc, LuaFunction batchLoadingStepFinished = null, LuaFunction batchLoadingEndFunc = null, float assetBundleLoadingProgressRatio = 0.7f, float embeddedAssetLoadingProgressRatio = 0.3f, LuaTable self = null)
        {
            // Receives the bundle and embedded-asset progresses and blends them by the two ratios,
            // e.g. bundle progress 1.0 and embedded progress 0.5 with the default 0.7 and 0.3 give
            // 0.7 + 0.15 = 0.85.
            m_BatchLoadingProgressAction = delegate (float assetBundleLoadingProgress, float embeddedAssetLoadingProgress)
            {
                if (batchLoadingProgressFunc != null)
                {
                    var totalProgress = assetBundleLoadingProgress * assetBundleLoadingProgressRatio + embeddedAssetLoadingProgress * embeddedAssetLoadingProgressRatio;
                    // When a Lua table is given it is passed first, so the Lua function runs as a
                    // method on it; the other two callbacks follow the same pattern.
                    if (self != null)
                    {
                        batchLoadingProgressFunc.Call(self, totalProgress);
                    }
                    else
                    {
                        batchLoadingProgressFunc.Call(totalProgress);
                    }
                }
            };
            m_BatchLoadingStepFinishedAction = delegate (string embeddedAssetName, Object prefab)
            {
                // Each finished embedded asset is recorded in loadedObjectDict under its name; a
                // name already present keeps its first object, so Add is never reached for a
                // duplicate.
                if (!loadedObjectDict.ContainsKey(embeddedAssetName))
                {
                    loadedObjectDict.Add(embeddedAssetName, prefab);
                }
                if (batchLoadingStepFinished != null)
                {
                    if (self != null)
                    {
                        batchLoadingStepFinished.Call(self, embeddedAssetName, prefab);
                    }
                    else
                    {
                        batchLoadingStepFinished.Call(embeddedAssetName, prefab);
                    }
                }
            };
            // The end callback carries no data and does nothing when no Lua function was given.
            m_BatchLoadingEndAction = delegate ()
            {
                if (batchLoadingEndFunc != null)
                {
                    if (self != null)
                    {
                        batchLoadingEndFunc.Call(self);
                    }
                    else
                    {
                        batchLoadingEndFunc.Call();
                    }
                }
            };
            // The name lists are set last, after all three delegates are in place.
            SetBatchLoadingAssetNameLuaDict(assetNameDictTable);
        }

        /// <summary>
        /// 重置资源预加载设置，Lua接口
        /// </summary>
        public void ResetBatchLoadSetUp()
        {
            ResetBatchLoadingSetUp();
        }

        /// <summary>
        /// 设置资源预加载的路径字典, Lua接口
        /// </summary>
        protected void SetBatchLoadingAssetNameLuaDict(LuaTable assetNameDictTable)
        {
            // The Lua table maps each asset bundle name to a Lua array of the embedded asset names
            // inside that bundle.
            var dictTable = assetNameDictTable.ToDictTable<string, LuaTable>();

            var assetBundleList = new List<string>();
            var embeddedAssetList = new List<string>();
            foreach (var entry in dictTable)
            {
                // Every key becomes one bundle entry, even when its array is empty.
                assetBundleList.Add(entry.Key);

                var assetArr = entry.Value.ToArray();
                for (int i = 0; i < assetArr.Length; i++)
                {
                    // Names from all bundles are flattened into one list; an element that is not a
                    // string is added as null because of the as cast.
                    embeddedAssetList.Add(assetArr[i] as string);
                }
            }
            SetBatchLoadingAssetNameList(assetBundleList);
            SetBatchLoadingEmbeddedAssetNameList(embeddedAssetList);
            // The flag is raised only after both lists have been set.
            m_IsBatchLoadingSetted = true;
        }

        /// <summary>
        /// 加载资源, Lua接口
        /// </summary>
        public void LoadAsset(string assetName, LuaFunction func, LuaTable self = null)
        {
            // The shorter overloads fill in defaults: the embedded asset name is the asset name
            // itself and autoUnload is true.
            LoadAssetAsync(assetName, assetName, true, func, self);
        }

        /// <summary>
        /// 加载资源, Lua接口
        /// </summary>
        public void LoadAsset(string assetName, string embeddedAssetName, LuaFunction func, LuaTable self = null)
        {
            LoadAssetAsync(assetName, embeddedAssetName, true, func, self);
        }

        /// <summary>
        /// 加载资源, Lua接口
        /// </summary>
        public void LoadAsset(string assetName, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            LoadAssetAsync(assetName, assetName, autoUnload, func, self);
        }

        /// <summary>
        /// 加载资源, Lua接口
        /// </summary>
        public void LoadAsset(string assetName, string embeddedAssetName, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            LoadAssetAsync(assetName, embeddedAssetName, autoUnload, func, self);
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        [NoToLua()]
        public void LoadAsset(string assetName, string embeddedAssetName, bool autoUnload, Action<Object> action)
        {
            // Overload hidden from Lua for C# callers, taking a plain delegate instead of a Lua
            // function.
            LoadAssetAsync(assetName, embeddedAssetName, autoUnload, action);
        }

        /// <summary>
        /// 加载整个AssetBundle，Lua接口
        /// </summary>
        public void LoadAllAssets(string assetName, Type type, LuaFunction func, LuaTable self = null)
        {
            // autoUnload defaults to true when not given.
            LoadAllAssetsAsync(assetName, true, type, func, self);
        }

        /// <summary>
        /// 加载整个AssetBundle，Lua接口
        /// </summary>
        public void LoadAllAssets(string assetName, bool autoUnload, Type type, LuaFunction func, LuaTable self = null)
        {
            LoadAllAssetsAsync(assetName, autoUnload, type, func, self);
        }

        /// <summary>
        /// 加载整个AssetBundle
        /// </summary>
        [NoToLua()]
        public void LoadAllAssets(string assetName, bool autoUnload, Type type, Action<Object[]> completedAction)
        {
            // C#-only variant with a delegate that receives the loaded objects as an array.
            LoadAllAssetsAsync(assetName, autoUnload, type, completedAction);
        }

        /// <summary>
        /// 加载场景
        /// </summary>
        public void LoadScene(string levelName, bool isAdditive, LuaFunction func, LuaTable self = null)
        {
            // autoUnload defaults to true here and in the overload that also takes an asset name.
            LoadLevelAsync(levelName, isAdditive, true, func, self);
        }

        /// <summary>
        /// 加载场景
        /// </summary>
        public void LoadScene(string assetName, string levelName, bool isAdditive, LuaFunction func, LuaTable self = null)
        {
            LoadLevelAsync(assetName, levelName, isAdditive, true, func, self);
        }

        /// <summary>
        /// 加载场景
        /// </summary>
        public void LoadScene(string levelName, bool isAdditive, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            LoadLevelAsync(levelName, isAdditive, autoUnload, func, self);
        }

        /// <summary>
        /// 卸载AssetBundle包，Lua接口
        /// </summary>
        public void UnloadAssetBundle(string assetName)
        {
            UnloadAssetMainAssetBundle(assetName);
        }

        #endregion

        #region Local

        /// <summary>
        /// 构造出资源在服务器上的完整URL路径
        /// </summary>
        private string GetResourceRemoteUrl(string relativeUrl)
        {
            // Example: base URL B, game G and relative path img/a.png give B/G/img/a.png; the
            // parts are joined as they are, with no escaping.
            string url = string.Format("{0}/{1}/{2}", m_BaseServerDownloadingURL, m_GameName, relativeUrl);

            return url;
        }

        /// <summary>
        /// 构造出缓存在本地器上的完整URL路径
        /// urlPath格式为 "file://xxxxxxx/xxxxx/xxxx/cache/abc.txt"
        /// </summary>
        private string GetResourceLocalUrl(string remoteUrl)
        {
            // Wraps the cache path with MakeUrl so the same UnityWebRequest code used for
            // downloads can read the cached file.
            string localUrl = AssetBundles.Utility.MakeUrl(string.Format("{0}", GetResourceLocalCacheFullPath(remoteUrl)));

            return localUrl;
        }

        /// <summary>
        /// 构造资源在本地器上的缓存完整路径
        /// </summary>
        private string GetResourceLocalCacheFullPath(string remoteUrl)
        {
            // The file name is the MD5 of the whole remote URL, so the same relative path under
            // another server or game gets its own cache file, and the original extension is not
            // kept.
            string md5FileName = AssetBundles.Utility.MD5Encrypt(remoteUrl);
            // All cached files sit flat in one cache folder under persistentDataPath.
            string cacheFileName = string.Format("{0}/{1}/{2}", Application.persistentDataPath, cachePath, md5FileName);

            return cacheFileName;
        }

        /// <summary>
        /// 根据资源类型，创建下载处理对象
        /// </summary>
        private DownloadHandler GetDownloadHandler(DownloadHandlerType type, string url = null, AudioType audioType = AudioType.MPEG)
        {
            // Texture and audio handlers decode the bytes into their asset; audio also needs the
            // URL and an audio type, which callers in this class never pass, so it stays MPEG.
            switch (type)
            {
                case DownloadHandlerType.TextAsset:
                {
                    return new DownloadHandlerBuffer();
                }
                case DownloadHandlerType.Texture:
                {
                    return new DownloadHandlerTexture();
                }
                case DownloadHandlerType.AudioClip:
                {
                    return new DownloadHandlerAudioClip(url, audioType);
                }
                // Unknown types fall back to a plain byte buffer.
                default:
                {
                    return new DownloadHandlerBuffer();
                }
            }
        }

        /// <summary>
        /// 根据资源类型，获得下载处理对象的Asset
        /// </summary>
        private Object GetDownloadHandlerAsset(DownloadHandler handler, DownloadHandlerType type)
        {
            // Must be given the same type the handler was created for, since each case casts the
            // handler to that handler class.
            switch (type)
            {
                case DownloadHandlerType.TextAsset:
                {
                    // Text is wrapped in a new TextAsset built from the decoded text.
                    return new TextAsset((handler as DownloadHandlerBuffer).text);
                }
                case DownloadHandlerType.Texture:
                {
                    return (handler as DownloadHandlerTexture).texture;
                }
                case DownloadHandlerType.AudioClip:
                {
                    return (handler as DownloadHandlerAudioClip).audioClip;
                }
                default:
                {
                    // Unknown types yield null, which is what the finish callback then receives.
                    return null;
                }
            }
        }

        /// <summary>
        /// 检测资源是否已下载到本地缓存目录
        /// </summary>
        public bool CheckResourceLocalCache(string relativeUrl)
        {
            // Uses the same URL-to-hash steps as the download coroutine, so it finds exactly the
            // file that coroutine writes.
            var remoteUrl = GetResourceRemoteUrl(relativeUrl);
            var cacheFileFullName = GetResourceLocalCacheFullPath(remoteUrl);
            if (System.IO.File.Exists(cacheFileFullName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 下载资源
        /// </summary>
        [NoToLua()]
        private bool DownloadResource(string relativeUrl, DownloadHandlerType type, System.Action<Object> finishAction = null, Action<float> progressAction = null, Action<bool> cacheAction = null)
        {
            // Only the downloading dictionary is checked: a second request for a path already
            // downloading returns false and its callbacks are never called.
            if (this.downloadingResDict.ContainsKey(relativeUrl))
            {
                return false;
            }

            // StartCoroutine runs the coroutine up to its first yield at once, so the path is
            // already in downloadingResDict when this returns.
            StartCoroutine(DownloadResourceCoroutine(relativeUrl, type, finishAction, progressAction, cacheAction));

            return true;
        }

        /// <summary>
        /// 下载资源协程
        /// </summary>
        private IEnumerator DownloadResourceCoroutine(string relativeUrl, DownloadHandlerType type, System.Action<Object> finishAction = null, Action<float> progressAction = null, Action<bool> cacheAction = null)
        {
            // Counts failed attempts; retries continue while it is at most 5, so one path gets up
            // to 6 attempts in all.
            short errorCount = 0;
            var url = GetResourceRemoteUrl(relativeUrl);

            UnityWebRequest www = null; 
            // Shared with the thread-pool write: 0 while the write is pending, 1 when it
            // succeeded, 2 when it threw.
            byte cacheState = 0;

            while (true)
            {
                // Each attempt builds a new request and replaces the dictionary entry, so the
                // entry points at the request in flight.
                www = UnityWebRequest.Get(url);
                if (!this.downloadingResDict.ContainsKey(relativeUrl))
                {
                    this.downloadingResDict.Add(relativeUrl, www);
                }
                else
                {
                    this.downloadingResDict[relativeUrl] = www;
                }

                www.downloadHandler = GetDownloadHandler(type, url);
                // Disposing the request also disposes its handler.
                www.disposeDownloadHandlerOnDispose = true;
                www.SendWebRequest();
                //下载
                while (!www.isDone)
                {
                    if (progressAction != null)
                    {
                        // Progress is reported once per frame and starts again from zero on every
                        // retry.
                        progressAction(www.downloadProgress);
                    }
                    yield return null;
                }
                //进度回调
                if (progressAction != null)
                {
                    // 1 is reported after completion even when this attempt failed.
                    progressAction(1);
                }

                cacheState = 0;
                if (string.IsNullOrEmpty(www.error))
                {
                    // Removed before the callback, so a caller that asks again from inside the
                    // callback is served from loadedResDict instead of being refused.
                    this.downloadingResDict.Remove(relativeUrl);

                    Object loadedObject = GetDownloadHandlerAsset(www.downloadHandler, type);
                    // The object is stored in memory before the disk write starts, so later loads
                    // skip the cache file entirely.
                    this.loadedResDict.Add(relativeUrl, loadedObject);
                    if (finishAction != null) finishAction(loadedObject);

                    //写文件 线程
                    string fileFullName = GetResourceLocalCacheFullPath(url);
                    // The bytes are taken on the main thread before queuing; the worker only uses
                    // captured locals and cacheState.
                    byte[] fileBytes = www.downloadHandler.data;
                    ThreadPool.QueueUserWorkItem((state) =>
                    {
                        try
                        {
                            var fileDir = Directory.GetParent(fileFullName).FullName;
                            if (!Directory.Exists(fileDir))
                            {
                                // Creates the cache folder on first use.
                                Directory.CreateDirectory(fileDir);
                            }

                            System.IO.File.WriteAllBytes(fileFullName, fileBytes);
                            cacheState = 1;
                        }
                        catch (Exception ex)
                        {
                            cacheState = 2;
                            // A write failure is only logged; the object was already delivered,
                            // and cacheAction will report false.
                            Debug.LogError(string.Format("[ERROR] Write file to local disk error ! url: {0}. {1}", url, ex.ToString()));
                        }

                    });

                    // Polls once per frame until the worker sets a final state.
                    while (cacheState == 0)
                    {
                        yield return null;
                    }

                    //[完成回调]：文件缓存是否成功
                    if (cacheAction != null)
                    {
                        // cacheAction gets true only for state 1; LoadResource never passes one,
                        // so on that path it stays null.
                        cacheAction(cacheState == 1);
                    }
                }
                else
                {
                    // Each failed attempt is logged with its URL and error text.
                    Debug.LogError(string.Format("[ERROR] Download resource from network error! {0}. error: {1}", url, www.error));

                    errorCount++;
                    // The failed request is disposed before the next attempt creates a new one.
                    www.Dispose();
                    www = null;
                    if (errorCount <= 5)
                    {
                        continue;
                    }

                    // After the final failed attempt the entry is dropped so a later call may
                    // start a new download, and the finish callback gets null.
                    this.downloadingResDict.Remove(relativeUrl);
                    if (finishAction != null) finishAction(null);
                }
                // Reached after success or after giving up; only continue loops back.
                break;
            }
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        [NoToLua()]
        private bool LoadResource(string relativeUrl, DownloadHandlerType type, System.Action<Object> finishAction = null, Action<float> progressAction = null)
        {
            // Objects already in memory are delivered synchronously: progress 1, then the finish
            // callback, before this method returns true.
            if (this.loadedResDict.ContainsKey(relativeUrl))
            {
                if (progressAction != null)
                {
                    progressAction(1.0f);
                }
                if (finishAction != null)
                {
                    finishAction(loadedResDict[relativeUrl]);
                }
                return true;
            }

            // An existing cache file is read locally; otherwise the path is downloaded.
            bool isExist = CheckResourceLocalCache(relativeUrl);
            if (isExist)
            {
                // A path already being read or downloaded is refused with false, and this call's
                // callbacks are dropped.
                if (loadingResDict.ContainsKey(relativeUrl))
                {
                    return false;
                }
                if (downloadingResDict.ContainsKey(relativeUrl))
                {
                    return false;
                }

                // As with downloads, the path is in loadingResDict before StartCoroutine returns.
                StartCoroutine(LoadResourceCoroutine(relativeUrl, type, finishAction, progressAction));

                return true;
            }
            else
            {
                // Returns whatever DownloadResource returns: false when that path is already
                // downloading.
                return DownloadResource(relativeUrl, type, finishAction, progressAction);
            }
        }

        /// <summary>
        /// 加载资源协程
        /// </summary>
        private IEnumerator LoadResourceCoroutine(string relativeUrl, DownloadHandlerType type, System.Action<Object> finishAction = null, Action<float> progressAction = null)
        {
            // Reads the cache file for this path through a file URL, with the same handler type a
            // download would use.
            var url = GetResourceLocalUrl(GetResourceRemoteUrl(relativeUrl));
            UnityWebRequest www = UnityWebRequest.Get(url);
            if (!this.loadingResDict.ContainsKey(relativeUrl))
            {
                this.loadingResDict.Add(relativeUrl, www);
            }
            else
            {
                this.loadingResDict[relativeUrl] = www;
            }

            www.downloadHandler = GetDownloadHandler(type, url);
            www.disposeDownloadHandlerOnDispose = true;
            www.SendWebRequest();
            //加载
            while (!www.isDone)
            {
                if (progressAction != null)
                {
                    progressAction(www.downloadProgress);
                }
                yield return null;
            }
            if (progressAction != null)
            {
                progressAction(1);
            }

            if (string.IsNullOrEmpty(www.error))
            {
                // Same order as the download path: leave the in-flight dictionary, store the
                // object, then call back.
                this.loadingResDict.Remove(relativeUrl);

                Object loadedObject = GetDownloadHandlerAsset(www.downloadHandler, type);
                this.loadedResDict.Add(relativeUrl, loadedObject);
                if (finishAction != null) finishAction(loadedObject);
            }
            else
            {
                // The path leaves loadingResDict, and when the following download succeeds it
                // overwrites the cache file with fresh bytes.
                this.loadingResDict.Remove(relativeUrl);
                Debug.LogError(string.Format("[ERROR] Download resource from network error! {0}. error: {1}", url, www.error));
                //回退至远程加载缓存文件
                DownloadResource(relativeUrl, type, finishAction, progressAction);
            }
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        [NoToLua()]
        public void LoadTextAssetResource(string relativeUrl, System.Action<TextAsset> finishAction, System.Action<float> progressAction = null)
        {
            // finishAction is called directly, so it must not be null; the as cast turns a
            // non-text result into null.
            LoadResource(relativeUrl, DownloadHandlerType.TextAsset, (obj) => { finishAction(obj as TextAsset); }, progressAction);
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        [NoToLua()]
        public void LoadTextAssetResource(string relativeUrl, LuaFunction finishFunc, LuaFunction progressFunc = null, LuaTable self = null)
        {
            // With a Lua table the callbacks run as methods on it; either Lua function may be
            // null, since both wrappers use null-conditional calls.
            if (self == null)
            {
                LoadTextAssetResource(relativeUrl, (TextAsset obj) => { finishFunc?.Call(obj); }, (progress) => { progressFunc?.Call(progress); });
            }
            else
            {
                LoadTextAssetResource(relativeUrl, (TextAsset obj) => { finishFunc?.Call(self, obj); }, (progress) => { progressFunc?.Call(self, progress); });
            }
        }

        /// <summary>
        /// 加载纹理资源
        /// </summary>
        [NoToLua()]
        public void LoadTextureResource(string relativeUrl, System.Action<Texture> finishAction, System.Action<float> progressAction = null)
        {
            // Same flow as the text loader, with a texture handler and a Texture cast.
            LoadResource(relativeUrl, DownloadHandlerType.Texture, (obj) => { finishAction(obj as Texture); }, progressAction);
        }

        /// <summary>
        /// 加载纹理资源
        /// </summary>
        public void LoadTextureResource(string relativeUrl, LuaFunction finishFunc, LuaFunction progressFunc = null, LuaTable self = null)
        {
            // Lua entry point with the same self handling as the text loader.
            if (self == null)
            {
                LoadTextureResource(relativeUrl, (obj) => { finishFunc?.Call(obj); }, (progress) => { progressFunc?.Call(progress); });
            }
            else
            {
                LoadTextureResource(relativeUrl, (obj) => { finishFunc?.Call(self, obj); }, (progress) => { progressFunc?.Call(self, progress); });
            }
        }

        /// <summary>
        /// 加载音频资源
        /// </summary>
        [NoToLua()]
        public void LoadAudioClipResource(string relativeUrl, System.Action<AudioClip> finishAction, System.Action<float> progressAction = null)
        {
            // Audio is decoded with the default MPEG type, since no audio type is passed down.
            LoadResource(relativeUrl, DownloadHandlerType.AudioClip, (obj) => { finishAction(obj as AudioClip); }, progressAction);
        }

        /// <summary>
        /// 加载音频资源
        /// </summary>
        [NoToLua()]
        public void LoadAudioClipResource(string relativeUrl, LuaFunction finishFunc, LuaFunction progressFunc = null, LuaTable self = null)
        {
            if (self == null)
            {
                // Same wrapping as the other Lua loaders: self goes first when given.
                LoadAudioClipResource(relativeUrl, (obj) => { finishFunc?.Call(obj); }, (progress) => { progressFunc?.Call(progress); });
            }
            else
            {
                LoadAudioClipResource(relativeUrl, (obj) => { finishFunc?.Call(self, obj); }, (progress) => { progressFunc?.Call(self, progress); });
            }
        }

        /// <summary>
        /// 获得加载中的资源个数
        /// </summary>
        public int GetLoadingResourceCount()
        {
            // Counts remote downloads and local cache reads still running; finished objects are
            // not counted.
            return this.downloadingResDict.Count + this.loadingResDict.Count;
        }

        /// <summary>
        /// 获得本地已加载的资源对象
        /// </summary>
        public Object GetResourceObject(string relativeUrl)
        {
            Object loadedObject = null;
            // Gives null for a path that is not loaded, including one still in flight.
            this.loadedResDict.TryGetValue(relativeUrl, out loadedObject);

            return loadedObject;
        }

        /// <summary>
        /// 卸载资源，释放内存
        /// </summary>
        public void UnloadResource(string relativeUrl)
        {
            if (this.loadedResDict.ContainsKey(relativeUrl))
            {
                // Destroys the Unity object, then drops the entry, so the next LoadResource for
                // this path goes back to the cache file or the network.
                UnityEngine.Object.Destroy(this.loadedResDict[relativeUrl]);
                this.loadedResDict[relativeUrl] = null;
                this.loadedResDict.Remove(relativeUrl);
            }
        }

        #endregion

        /// <summary>
        /// 下载处理对象类型
        /// </summary>
        private enum DownloadHandlerType
        {
            /// <summary>
            /// Each value selects both the handler built for a request and how its asset is read
            /// out, so the two switches must stay in step.
            /// </summary>
            TextAsset = 0,
            Texture = 1,
            AudioClip = 2,
        }
    }
}
