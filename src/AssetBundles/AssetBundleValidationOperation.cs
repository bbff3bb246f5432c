/*
 * Checks a game's version file on a server against the copy under persistentDataPath, downloads
 * the code and asset bundles that changed, stores them locally, and then loads the asset manifest
 * bundle. Validation starts ValidationCoroutine, which fetches the version and context files,
 * builds the download list on a thread pool thread, and then runs DownloadAssetBundles with a
 * limited number of parallel UnityWebRequests. Disk writes happen on pool threads and report back
 * through m_CachedKeys under m_CacheThreadLock. Callers follow progress through the public Action
 * fields and steer the run with DownloadStartFeedbackResult, SupendToRecovery and SupendToAbort.
 * The protected lookup dictionaries stay empty until Validation or ManualSetEnvironment has filled
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.IO;
using System.Threading;

namespace AssetBundles
{
    /// <summary>
    /// 资源更新操作.
    /// </summary>
    public class AssetBundleValidationOperation : MonoBehaviour
    {
        /// <summary>
        /// Raised once per ValidationCoroutine run, after Reset and before the server version file
        /// is requested.
        /// </summary>
        public Action OnStart;
        /// <summary>
        /// Raised when the server version file or a needed server context comes back null. The run
        /// stops and m_VersionValidation is cleared so Validation can be called again, but OnEnd is
        /// not raised.
        /// </summary>
        public Action OnFatalError;
        /// <summary>
        /// Receives m_NeedUpdateSize, the sum of byteSize over every queued bundle, before any
        /// bundle request is sent. If this total is above the filter size, DownloadAssetBundles
        /// then waits for DownloadStartFeedbackResult.
        /// </summary>
        public Action<long> OnDownloadStart;
        /// <summary>
        /// Receives m_WaitingDownloadStartFeedbackResult once the wait is over. False makes
        /// DownloadAssetBundles return without requests, and ValidationCoroutine then skips saving
        /// configs and loading the manifest.
        /// </summary>
        public Action<bool> OnDownloadStartFeedbackResult;
        /// <summary>
        /// First called with 0, then after each polling pass with an estimate in bytes: the sizes
        /// of finished bundles plus each active request's size scaled by its progress.
        /// </summary>
        public Action<long> OnDownloading;
        public Action OnDownloadSupend;
        public Action OnDownloadRecovery;
        public Action OnDownloadAbort;
        /// <summary>
        /// Raised after the version file and any changed context files have been written locally.
        /// </summary>
        public Action OnDownloadFinish;
        /// <summary>
        /// Raised at the end of every run that got past the fatal checks, after m_IsDone is set,
        /// whether or not anything was downloaded.
        /// </summary>
        public Action OnEnd;

        /// <summary>
        /// True when any of the three local files (version, asset context, code context) is
        /// missing; computed when Validation starts.
        /// </summary>
        private bool m_IsFirstDownload;
        /// <summary>
        /// Set while DownloadAssetBundles polls for the caller's decision;
        /// DownloadStartFeedbackResult clears it.
        /// </summary>
        private bool m_IsWaitingDownloadStart;
        /// <summary>
        /// Reset leaves this unchanged. It changes only through DownloadStartToWaiting and
        /// DownloadStartFeedbackResult, and ValidationCoroutine reads it to decide whether to save
        /// configs and load the manifest.
        /// </summary>
        private bool m_WaitingDownloadStartFeedbackResult = true;
        /// <summary>
        /// Set by a failed disk write on a pool thread, by DownloadingToSupend or by SupendToAbort,
        /// and cleared by Reset and SupendToRecovery. It is read only after downloading ends, where
        /// it blocks saving the version and context files.
        /// </summary>
        private bool m_IsDownloadError;
        /// <summary>
        /// True while a validation or manual environment run is active; Validation returns early
        /// while it is set.
        /// </summary>
        protected bool m_VersionValidation;
        protected bool m_IsDone;
        protected const bool ClientAssetBundlePathSameAsServer = false;
        protected string m_BaseServerDownloadingURL = string.Empty;
        protected string m_BaseClientDownloadingURL = string.Empty;
        protected string m_BaseClientSyncLoadPath = string.Empty;
        protected string m_GameName = string.Empty;
        /// <summary>
        /// Relative paths prefixed "lua/" or "ab/" that still need a request. Filled on a pool
        /// thread and consumed from the end while downloading.
        /// </summary>
        private List<string> m_UpdateList = new List<string>();
        /// <summary>
        /// Relative path to expected byte size, used to weight progress. Dictionary.Add throws if
        /// the same path is queued twice.
        /// </summary>
        private Dictionary<string, long> m_UpdateSizeDict = new Dictionary<string, long>();
        /// <summary>
        /// Byte threshold above which the caller must confirm the download; Validation defaults it
        /// to 1048576, which is 1 MiB.
        /// </summary>
        private long m_FilterWaitingUpdateSize;
        private long m_NeedUpdateSize;
        /// <summary>
        /// Sum of the sizes of fully downloaded bundles in this run; adds the finished part to
        /// OnDownloading estimates.
        /// </summary>
        private float m_CurUpdateSize = 0f;
        private AssetBundleVersion m_ServerVersion;
        private AssetBundleVersion m_ClientVersion;
        private AssetBundleContext m_ServerCodeContext;
        private AssetBundleContext m_ClientCodeContext;
        private AssetBundleContext m_ServerAssetContext;
        private AssetBundleContext m_ClientAssetContext;
        protected AssetBundleManifest m_AssetABManifest;
        protected AssetBundle m_AssetABManifestAssetBundle;
        /// <summary>
        /// Main asset name to bundle name for code bundles, taken from the server code context when
        /// code updates and from the local one otherwise.
        /// </summary>
        protected Dictionary<string, string> CodeMainAssetDic = new Dictionary<string, string>();
        /// <summary>
        /// Main asset name to bundle name for asset bundles, filled like CodeMainAssetDic but from
        /// the asset contexts.
        /// </summary>
        protected Dictionary<string, string> AssetMainAssetDic = new Dictionary<string, string>();
        /// <summary>
        /// Bundle name to AssetBundleInfo, read by the lookup helpers below and by the disk-write
        /// error handler on a pool thread.
        /// </summary>
        protected Dictionary<string, AssetBundleInfo> AssetBundleInfoDic = new Dictionary<string, AssetBundleInfo>();
        /// <summary>
        /// Number of bundle requests counted as in flight; new requests start only while this is
        /// below m_MaxUpdateProgressCount.
        /// </summary>
        protected int m_CurUpdateProgressCount;
        protected int m_MaxUpdateProgressCount = 8;
        /// <summary>
        /// Set by the pool thread right after FillUpdateList returns; the coroutine polls it before
        /// reading m_UpdateList.
        /// </summary>
        protected bool m_FillUpdateListComplete;

        /// <summary>
        /// Download new versions file.
        /// </summary>
        protected Dictionary<string, UnityWebRequest> m_UpdateWWWs = new Dictionary<string, UnityWebRequest>();
        /// <summary>
        /// Download exceeds error file list.
        /// </summary>
        protected List<string> m_UpdateErrors = new List<string>();
        /// <summary>
        /// Wait to write file or complete download.
        /// </summary>
        protected Dictionary<string, UnityWebRequest> m_UpdateCompleteWWWs = new Dictionary<string, UnityWebRequest>();
        /// <summary>
        /// Guards m_CachedKeys, which disk-writer pool threads append to and the coroutine drains.
        /// </summary>
        protected readonly object m_CacheThreadLock = new object();
        /// <summary>
        /// 本次更新已经完成下载和缓存的列表
        /// </summary>
        protected List<string> m_CachedKeys = new List<string>();

        protected virtual void OnDestroy()
        {
        }

        /// <summary>
        /// Returns true only when the local version, asset context and code context files all
        /// exist; any exception while building paths or checking files yields false.
        /// </summary>
        public static bool CheckFirstPackage(string gameName)
        {
            bool isSuccess = false;
            try
            {
                if (File.Exists(Utility.GetVersionCodeFileFullPath(Application.persistentDataPath, gameName, false)) &&
                    File.Exists(Utility.GetAssetContextFileFullPath(Application.persistentDataPath, gameName, false)) &&
                    File.Exists(Utility.GetCodeContextFileFullPath(Application.persistentDataPath, gameName, false)))
                {
                    isSuccess = true;
                }
            }
            catch
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        public bool IsFirstDownload()
        {
            return m_IsFirstDownload;
        }

        /// <summary>
        /// Entry point: records server URL, game name, confirmation threshold and parallel request
        /// limit, then starts ValidationCoroutine on this component. A second call while a run is
        /// active only logs a warning.
        /// </summary>
        public void Validation(string baseSeverPath, string gameName, long filterWaitingUpdateSize = 1048576L, int progressCount = 8)
        {
            if (m_VersionValidation)
            {
                Debug.LogWarning("[WARNING] Version validation ing !!!");
                return;
            }
            m_VersionValidation = true;
            m_BaseServerDownloadingURL = baseSeverPath;
            m_GameName = gameName;
            m_FilterWaitingUpdateSize = filterWaitingUpdateSize;
            m_MaxUpdateProgressCount = progressCount;
            CheckIsFirstDownload();
            StartCoroutine(ValidationCoroutine(m_BaseServerDownloadingURL, m_GameName));
        }

        public string GetGameName()
        {
            return m_GameName;
        }

        public bool IsDone()
        {
            return m_IsDone;
        }

        /// <summary>
        /// Skips the server and loads the local asset context and manifest bundle; onCompleted runs
        /// when done, unless a validation run was already active.
        /// </summary>
        public void ManualSetEnvironment(string gameName, Action onCompleted = null)
        {
            StartCoroutine(ManualSetEnvironmentCoroutine(gameName, onCompleted));
        }

        /// <summary>
        /// Ends the wait in DownloadAssetBundles. True lets the download proceed and false cancels
        /// it for this run.
        /// </summary>
        public void DownloadStartFeedbackResult(bool result)
        {
            m_IsWaitingDownloadStart = false;
            m_WaitingDownloadStartFeedbackResult = result;
        }

        /// <summary>
        /// Clears the error flag so that, if downloading has ended cleanly otherwise, the new
        /// version and context files get saved.
        /// </summary>
        public void SupendToRecovery()
        {
            m_IsDownloadError = false;
        }

        /// <summary>
        /// Sets the error flag so the new version and context files are not saved when downloading
        /// ends.
        /// </summary>
        public void SupendToAbort()
        {
            m_IsDownloadError = true;
        }

        /// <summary>
        /// Starts the wait for the caller and presets the answer to true until
        /// DownloadStartFeedbackResult overrides it.
        /// </summary>
        private void DownloadStartToWaiting()
        {
            m_IsWaitingDownloadStart = true;
            m_WaitingDownloadStartFeedbackResult = true;
        }

        private void DownloadingToSupend()
        {
            m_IsDownloadError = true;
        }

        /// <summary>
        /// Stores and returns whether local config files are missing, the inverse of
        /// CheckFirstPackage.
        /// </summary>
        private bool CheckIsFirstDownload()
        {
            bool isSuccess = AssetBundleValidationOperation.CheckFirstPackage(m_GameName);
            m_IsFirstDownload = !isSuccess;
            return m_IsFirstDownload;
        }

        /// <summary>
        /// Validation steps: server version, local version and contexts, server contexts where
        /// needed, update list on a pool thread, bundle downloads, saving configs, loading the
        /// manifest. Each missing server file ends the run with OnFatalError.
        /// </summary>
        protected IEnumerator ValidationCoroutine(string serverBasePath, string gameName)
        {
            // Sets m_VersionValidation again and clears everything from the previous run before
            // any download starts.
            Reset();

            if (OnStart != null) OnStart.Invoke();

            // Step1: Remote version validation.
            yield return StartCoroutine(DownloadConfig<AssetBundleVersion>(Utility.GetVersionCodeFileFullPath(serverBasePath, gameName, true), (version) =>
            {
                m_ServerVersion = version;
            }));

            // DownloadConfig passes null to the callback when the request failed, so a null here
            // means the version file could not be fetched.
            if (m_ServerVersion == null)
            {
                m_VersionValidation = false;
                if (OnFatalError != null) OnFatalError.Invoke();
                yield break;
            }

            // Step2: Load local version.
            m_ClientVersion = Utility.ReadBsonDataFromFile<AssetBundleVersion>(Utility.GetVersionCodeFileFullPath(Application.persistentDataPath, gameName, false));
            // Both flags stay false when the local version file is missing; the else branch below
            // then forces them true.
            bool codeUpdate = false, assetUpdate = false;
            if (m_ClientVersion != null)
            {
                // Sets the two flags by comparing the local version with the server version.
                m_ClientVersion.UpdateCheck(m_ServerVersion, out codeUpdate, out assetUpdate);
                string clientCodeContextFullName = Utility.GetCodeContextFileFullPath(Application.persistentDataPath, gameName, false);
                m_ClientCodeContext = Utility.ReadBsonDataFromFile<AssetBundleContext>(clientCodeContextFullName);
                // A missing local code context forces a code update even when versions match, and
                // FillUpdateList then queues every server code bundle.
                if (m_ClientCodeContext == null)
                {
                    codeUpdate = true;
                }
                string clientAssetContextFullName = Utility.GetAssetContextFileFullPath(Application.persistentDataPath, gameName, false);
                m_ClientAssetContext = Utility.ReadBsonDataFromFile<AssetBundleContext>(clientAssetContextFullName);
                if (m_ClientAssetContext == null)
                {
                    // Same rule for the asset side: without a local asset context every server
                    // asset bundle is queued.
                    assetUpdate = true;
                }

                // An updating part takes its dictionaries from the freshly downloaded server
                // context; an unchanged part keeps using the local context.
                if (codeUpdate)
                {
                    yield return StartCoroutine(DownloadConfig<AssetBundleContext>(Utility.GetCodeContextFileFullPath(serverBasePath, gameName, true), (context) =>
                    {
                        m_ServerCodeContext = context;
                    }));
                    if (m_ServerCodeContext == null)
                    {
                        m_VersionValidation = false;
                        if (OnFatalError != null) OnFatalError.Invoke();
                        yield break;
                    }
                    CodeMainAssetDic = m_ServerCodeContext.GetMainAssetDictAsssetNameToBundleName();
                }
                else
                {
                    CodeMainAssetDic = m_ClientCodeContext.GetMainAssetDictAsssetNameToBundleName();
                }

                if (assetUpdate)
                {
                    yield return StartCoroutine(DownloadConfig<AssetBundleContext>(Utility.GetAssetContextFileFullPath(serverBasePath, gameName, true), (context) =>
                    {
                        m_ServerAssetContext = context;
                    }));
                    if (m_ServerAssetContext == null)
                    {
                        m_VersionValidation = false;
                        if (OnFatalError != null) OnFatalError.Invoke();
                        yield break;
                    }
                    AssetMainAssetDic = m_ServerAssetContext.GetMainAssetDictAsssetNameToBundleName();
                    AssetBundleInfoDic = m_ServerAssetContext.GetDictBundleNameToBundleInfo();
                }
                else
                {
                    AssetMainAssetDic = m_ClientAssetContext.GetMainAssetDictAsssetNameToBundleName();
                    AssetBundleInfoDic = m_ClientAssetContext.GetDictBundleNameToBundleInfo();
                }

                // Step4: Update assetbundles.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    // Runs on a pool thread and fills m_UpdateList, m_UpdateSizeDict and
                    // m_NeedUpdateSize. The coroutine does not read them until the flag below is
                    // set.
                    FillUpdateList(serverBasePath, codeUpdate, assetUpdate);
                    m_FillUpdateListComplete = true;
                });
            }
            else
            {
                // No usable local version file: both server contexts are fetched and every bundle
                // is treated as new.
                yield return StartCoroutine(DownloadServerContext(serverBasePath, gameName));
                if (m_ServerCodeContext == null || m_ServerAssetContext == null)
                {
                    m_VersionValidation = false;
                    if (OnFatalError != null) OnFatalError.Invoke();
                    yield break;
                }
                CodeMainAssetDic = m_ServerCodeContext.GetMainAssetDictAsssetNameToBundleName();
                AssetMainAssetDic = m_ServerAssetContext.GetMainAssetDictAsssetNameToBundleName();
                AssetBundleInfoDic = m_ServerAssetContext.GetDictBundleNameToBundleInfo();
                // The client contexts are still null from Reset here, so FillUpdateList queues
                // every bundle listed by both server contexts.
                codeUpdate = assetUpdate = true;
                ThreadPool.QueueUserWorkItem(state =>
                {
                    FillUpdateList(serverBasePath, codeUpdate, assetUpdate);
                    m_FillUpdateListComplete = true;
                });
            }

            if (codeUpdate || assetUpdate)
            {
                // When neither part updates, the queued work item does nothing and this wait is
                // skipped.
                while (!m_FillUpdateListComplete)
                {
                    // Polls once per frame until the pool thread reports that the list is
                    // complete.
                    yield return new WaitForEndOfFrame();
                }
            }

            // Stays false when nothing was queued, so a run with no bundles to fetch leaves the
            // local version and context files as they were.
            bool isFirstDownloadCache = false;
            if (m_UpdateList.Count > 0)
            {
                yield return StartCoroutine(DownloadAssetBundles(serverBasePath, gameName));
                isFirstDownloadCache = true;
            }
            // Configs are saved only when bundles were downloaded, no write error or abort was
            // flagged, and the caller did not decline.
            if (!m_IsDownloadError && m_WaitingDownloadStartFeedbackResult && isFirstDownloadCache)
            {
                string configPathlocation = Utility.GetConfigPathLocation(Application.persistentDataPath, gameName, false);
                if (!Directory.Exists(configPathlocation))
                {
                    // The config folder may not exist yet on a first install.
                    Directory.CreateDirectory(configPathlocation);
                }
                // The version file is always rewritten here; context files are rewritten only for
                // the part that changed, so an unchanged local context stays.
                Utility.WriteBsonDataToFile(Utility.GetVersionCodeFileFullPath(Application.persistentDataPath, gameName, false), m_ServerVersion);
                if (codeUpdate)
                {
                    Utility.WriteBsonDataToFile(Utility.GetCodeContextFileFullPath(Application.persistentDataPath, gameName, false), m_ServerCodeContext);
                }
                if (assetUpdate)
                {
                    Utility.WriteBsonDataToFile(Utility.GetAssetContextFileFullPath(Application.persistentDataPath, gameName, false), m_ServerAssetContext);
                }
                if (OnDownloadFinish != null)
                {
                    OnDownloadFinish.Invoke();
                }
            }

            // A declined download skips manifest loading, but the run still finishes with m_IsDone
            // set and OnEnd raised.
            if (m_WaitingDownloadStartFeedbackResult)
            {
                yield return StartCoroutine(InitializeCoroutine());
            }

            m_VersionValidation = false;
            m_IsDone = true;
            if (OnEnd != null) OnEnd.Invoke();
        }

        /// <summary>
        /// Leaves immediately while a validation run is active. Reset marks a run active again, and
        /// it is cleared below once the manifest load finishes.
        /// </summary>
        protected IEnumerator ManualSetEnvironmentCoroutine(string gameName, Action onCompleted)
        {
            if (m_VersionValidation)
            {
                yield break;
            }
            m_GameName = gameName;
            Reset();
            string clientAssetContextFullName = Utility.GetAssetContextFileFullPath(Application.persistentDataPath, gameName, false);
            m_ClientAssetContext = Utility.ReadBsonDataFromFile<AssetBundleContext>(clientAssetContextFullName);
            // Without a local asset context the lookup dictionaries stay empty, but the manifest
            // load is still attempted.
            if (m_ClientAssetContext != null)
            {
                AssetMainAssetDic = m_ClientAssetContext.GetMainAssetDictAsssetNameToBundleName();
                AssetBundleInfoDic = m_ClientAssetContext.GetDictBundleNameToBundleInfo();
            }

            // Init Resource
            yield return InitializeCoroutine();

            m_VersionValidation = false;

            if (onCompleted != null) onCompleted();
        }

        /// <summary>
        /// Synchronous manifest load: reads the "ab" bundle from the local game asset folder, takes
        /// the AssetBundleManifest out of it, and unloads the bundle with false so the manifest
        /// object stays usable.
        /// </summary>
        protected void Initialize()
        {
            if (m_AssetABManifestAssetBundle != null)
            {
                // Unload(true) also destroys objects loaded from the previously held bundle.
                m_AssetABManifestAssetBundle.Unload(true);
            }
            m_BaseClientSyncLoadPath = Utility.GetAssetLocation(Application.persistentDataPath, m_GameName, false);
            m_BaseClientDownloadingURL = Utility.MakeUrl(m_BaseClientSyncLoadPath);
            // "AB".ToLower() gives "ab", the manifest bundle's file name under the game asset
            // folder.
            m_AssetABManifestAssetBundle = AssetBundle.LoadFromFile(string.Format("{0}/{1}", Utility.GetGameAssetPathLocation(Application.persistentDataPath, m_GameName, false), "AB".ToLower()));
            if (m_AssetABManifestAssetBundle)
            {
                m_AssetABManifest = m_AssetABManifestAssetBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
                m_AssetABManifestAssetBundle.Unload(false);
            }
            else
            {
                Debug.LogError("[ERROR] Load game asset manifest failure !");
            }
        }

        /// <summary>
        /// Asynchronous version of Initialize that reads the local manifest bundle through a
        /// UnityWebRequest on a file URL built by Utility.MakeUrl.
        /// </summary>
        protected IEnumerator InitializeCoroutine()
        {
            string url = Utility.MakeUrl(string.Format("{0}/{1}", Utility.GetGameAssetPathLocation(Application.persistentDataPath, m_GameName, false), "AB".ToLower()));

            var www = UnityWebRequest.Get(url);
            www.downloadHandler = new DownloadHandlerBuffer();
            www.disposeDownloadHandlerOnDispose = true;

            // Local sync path and URL for later bundle loads point at the game's asset location
            // under persistentDataPath.
            m_BaseClientSyncLoadPath = Utility.GetAssetLocation(Application.persistentDataPath, m_GameName, false);

            m_BaseClientDownloadingURL = Utility.MakeUrl(m_BaseClientSyncLoadPath);

            if (m_AssetABManifestAssetBundle != null)
            {
                m_AssetABManifestAssetBundle.Unload(true);
            }

                yield return www.SendWebRequest();
                if (string.IsNullOrEmpty(www.error))
                {
                    // Builds the bundle from the bytes read into memory instead of opening the
                    // file directly.
                    m_AssetABManifestAssetBundle = AssetBundle.LoadFromMemory(www.downloadHandler.data);
                    if (m_AssetABManifestAssetBundle)
                    {
                        // Loads the manifest asynchronously, so this coroutine spans at least one
                        // more frame.
                        var req = m_AssetABManifestAssetBundle.LoadAssetAsync<AssetBundleManifest>("AssetBundleManifest");
                        yield return req;
                        m_AssetABManifest = req.asset as AssetBundleManifest;
                    // Unload(false) releases the bundle data but keeps the loaded manifest object
                    // alive.
                    m_AssetABManifestAssetBundle.Unload(false);
                }
                    else
                    {
                        Debug.LogError("[ERROR] Load game asset manifest failure !");
                    }
                }
                else
                {
                    // On a read error m_AssetABManifest keeps whatever value it held before.
                    Debug.LogErrorFormat("[ERROR] {0}", www.error);
                }
                // Disposing also disposes the download handler because
                // disposeDownloadHandlerOnDispose was set.
                www.Dispose();
                www = null;
        }

        /// <summary>
        /// Marks a run as active and empties the lists, sizes, contexts and lookup dictionaries
        /// from the previous run; the in-flight counter and list-complete flag go back to their
        /// start values.
        /// </summary>
        private void Reset()
        {
            m_VersionValidation = true;
            m_IsDone = false;
            m_IsDownloadError = false;
            m_UpdateList.Clear();
            m_UpdateSizeDict.Clear();
            m_NeedUpdateSize = 0L;
            m_CurUpdateSize = 0f;
            m_ServerVersion = null;
            m_ClientVersion = null;
            m_ServerCodeContext = null;
            m_ClientCodeContext = null;
            m_ServerAssetContext = null;
            m_ClientAssetContext = null;
            CodeMainAssetDic.Clear();
            AssetMainAssetDic.Clear();
            AssetBundleInfoDic.Clear();
            m_CurUpdateProgressCount = 0;
            m_UpdateWWWs.Clear();
            m_UpdateErrors.Clear();
            m_FillUpdateListComplete = false;
        }

        /// <summary>
        /// Looks up a bundle name in AssetBundleInfoDic and returns its asset name, or an empty
        /// string when the bundle is unknown.
        /// </summary>
        protected string GetAssetName(string assetBundleName)
        {
            AssetBundleInfo assetBundleInfo;
            if (AssetBundleInfoDic.TryGetValue(assetBundleName, out assetBundleInfo))
            {
                return assetBundleInfo.assetName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the recorded byte size of a bundle, or 0 when the bundle is unknown.
        /// </summary>
        protected long GetAssetBundleByteSize(string assetBundleName)
        {
            AssetBundleInfo assetBundleInfo;
            if (AssetBundleInfoDic.TryGetValue(assetBundleName, out assetBundleInfo))
            {
                return assetBundleInfo.byteSize;
            }
            return 0L;
        }

        /// <summary>
        /// Maps a main asset name to its bundle name using the asset-side dictionary; an empty
        /// string means no match.
        /// </summary>
        protected string GetMainAssetBundleName(string assetName)
        {
            string assetBundleName;
            if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName))
            {
                return assetBundleName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the bundle's relative path from the asset context, or an empty string when the
        /// bundle is unknown.
        /// </summary>
        protected string GetAssetPath(string assetBundleName)
        {
            AssetBundleInfo assetBundleInfo;
            if (AssetBundleInfoDic.TryGetValue(assetBundleName, out assetBundleInfo))
            {
                return assetBundleInfo.path;
            }
            return string.Empty;
        }

        /// <summary>
        /// The code bundle is found under the fixed main asset name "LuaOut"; if it is missing, an
        /// error is logged and an empty string returned.
        /// </summary>
        protected string GetCodeAssetBundleName()
        {
            string codeAssetBundleName;
            if (CodeMainAssetDic.TryGetValue("LuaOut", out codeAssetBundleName))
            {
                return codeAssetBundleName;
            }
            Debug.LogErrorFormat("[ERROR] Don't find {0} code asset bundle name.", m_GameName);
            return string.Empty;
        }

        /// <summary>
        /// Builds a URL from the server asset location, "ab" and the bundle's recorded path, sends
        /// the request and returns it unfinished. The caller waits for it and passes it to
        /// WriteErrorAssetBundleRepairBytes; unknown bundles return null.
        /// </summary>
        protected UnityWebRequest GetErrorAssetBundleRepairWWW(string assetBundleName)
        {
            AssetBundleInfo assetBundleInfo;
            if (AssetBundleInfoDic.TryGetValue(assetBundleName, out assetBundleInfo))
            {
                string repairUrl = GetDownloadUrl(string.Format("{0}/{1}", Utility.GetAssetLocation(m_BaseServerDownloadingURL, m_GameName, true), "AB".ToLower()), assetBundleInfo.path);
                var www = UnityWebRequest.Get(repairUrl);
                www.downloadHandler = new DownloadHandlerBuffer();
                www.disposeDownloadHandlerOnDispose = true;
                www.SendWebRequest();
                return www;
            }
            return null;
        }

        /// <summary>
        /// Writes a finished repair request to the cache as "ab/&lt;bundle name&gt;". The target
        /// must resolve inside the asset location, and the request is disposed on both the reject
        /// path and the success path.
        /// </summary>
        protected void WriteErrorAssetBundleRepairBytes(UnityWebRequest www, string assetBundleName)
        {
            string cacheFileFullName = GetDownloadCachePath(m_GameName, string.Format("{0}/{1}", "AB".ToLower(), assetBundleName));
            if (!IsInsideAssetLocation(cacheFileFullName))
            {
                Debug.LogErrorFormat("[ERROR] Asset bundle path is outside the asset location: {0}.", assetBundleName);
                www.Dispose();
                return;
            }
            string directory = Directory.GetParent(cacheFileFullName).FullName;
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllBytes(cacheFileFullName, www.downloadHandler.data);
            www.Dispose();
        }

        /// <summary>
        /// Pool-thread variant that takes raw bytes and a full path. It does no containment check,
        /// so the caller must supply a checked path.
        /// </summary>
        protected void WriteErrorAssetBundleRepairBytesByThread(byte[] bytes, string cacheFileFullName)
        {
            string directory = Directory.GetParent(cacheFileFullName).FullName;
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllBytes(cacheFileFullName, bytes);
        }

        /// <summary>
        /// Download config.
        /// </summary>
        /// <returns></returns>
        private IEnumerator DownloadConfig<T>(string configFileServerPath, Action<T> action)
        {
            var www = UnityWebRequest.Get(Utility.MakeUrl(configFileServerPath));
            www.downloadHandler = new DownloadHandlerBuffer();
            www.disposeUploadHandlerOnDispose = true;
            yield return www.SendWebRequest();
            if (string.IsNullOrEmpty(www.error))
            {
                T context = Utility.ReadBsonDataFromBsonByteText<T>(www.downloadHandler.text);
                if (action != null)
                {
                    action(context);
                }
            }
            else
            {
                if (action != null)
                {
                    action(default(T));
                }
                Debug.LogErrorFormat("[ERROR] {0}\n{1}", www.error, www.url);
            }
            www.Dispose();
            www = null;
        }

        /// <summary>
        /// 下载服务器资源配置信息.
        /// </summary>
        /// <returns></returns>
        private IEnumerator DownloadServerContext(string serverBasePath, string gameName)
        {
            yield return StartCoroutine(DownloadConfig<AssetBundleContext>(Utility.GetCodeContextFileFullPath(serverBasePath, gameName, true), (context) =>
            {
                m_ServerCodeContext = context;
            }));
            yield return StartCoroutine(DownloadConfig<AssetBundleContext>(Utility.GetAssetContextFileFullPath(serverBasePath, gameName, true), (context) =>
            {
                m_ServerAssetContext = context;
            }));
        }

        /// <summary>
        /// Code bundles are queued under the "lua" prefix and asset bundles under "ab", matching
        /// the folder layout on the server and in the local cache.
        /// </summary>
        private void FillUpdateList(string serverBasePath, bool updateCode, bool updateAsset)
        {
            if (updateCode)
            {
                FillUpdateList(serverBasePath, "Lua".ToLower(), m_ServerCodeContext, m_ClientCodeContext);
            }
            if (updateAsset)
            {
                FillUpdateList(serverBasePath, "AB".ToLower(), m_ServerAssetContext, m_ClientAssetContext);
            }
        }

        /// <summary>
        /// With no client context every server bundle is queued. Otherwise a server bundle is
        /// queued when its name is missing on the client or CheckVersion returns false. Example:
        /// server lists a (100 bytes) and b (50), CheckVersion fails only for a, so "ab/"+a.path is
        /// queued and m_NeedUpdateSize grows by 100. Bundles known only to the client are left
        /// alone.
        /// </summary>
        private void FillUpdateList(string serverBasePath, string location, AssetBundleContext serverContext, AssetBundleContext clientContext)
        {
            if (clientContext == null)
            {
                List<AssetBundleInfo> serverList = serverContext.assetBundleInfoList;
                for (int i = 0, length = serverList.Count; i < length; i++)
                {
                    string needUpdateFile = string.Format("{0}/{1}", location, serverList[i].path);
                    m_UpdateList.Add(needUpdateFile);
                    m_UpdateSizeDict.Add(needUpdateFile, serverList[i].byteSize);
                    m_NeedUpdateSize += serverList[i].byteSize;
                }
            }
            else
            {
                List<AssetBundleInfo> serverList = serverContext.assetBundleInfoList;
                Dictionary<string, AssetBundleInfo> clientDict = clientContext.GetDictBundleNameToBundleInfo();
                for (int i = 0, length = serverList.Count; i < length; i++)
                {
                    AssetBundleInfo clientAssetBundleData;
                    if (clientDict.TryGetValue(serverList[i].assetBundleName, out clientAssetBundleData))
                    {
                        if (!serverList[i].CheckVersion(clientAssetBundleData))
                        {
                            string needUpdateFile = string.Format("{0}/{1}", location, serverList[i].path);
                            m_UpdateList.Add(needUpdateFile);
                            m_UpdateSizeDict.Add(needUpdateFile, serverList[i].byteSize);
                            m_NeedUpdateSize += serverList[i].byteSize;
                        }
                    }
                    else
                    {
                        string needUpdateFile = string.Format("{0}/{1}", location, serverList[i].path);
                        m_UpdateList.Add(needUpdateFile);
                        m_UpdateSizeDict.Add(needUpdateFile, serverList[i].byteSize);
                        m_NeedUpdateSize += serverList[i].byteSize;
                    }
                }
            }
        }

        /// <summary>
        /// Joins a base path and a relative path with "/" and turns the result into a URL through
        /// Utility.MakeUrl.
        /// </summary>
        private string GetDownloadUrl(string serverBasePath, string relativePath)
        {
            return Utility.MakeUrl(string.Format("{0}/{1}", serverBasePath, relativePath));
        }

        /// <summary>
        /// Local cache location mirrors the server layout: the game's asset location plus the
        /// prefixed relative path, such as "ab/&lt;path&gt;".
        /// </summary>
        protected string GetDownloadCachePath(string gameName, string relativePath)
        {
            return string.Format("{0}/{1}", Utility.GetAssetLocation(Application.persistentDataPath, gameName, false), relativePath);
        }

        /// <summary>
        /// Resolves both paths with Path.GetFullPath and requires the target to start with the base
        /// plus a separator. Example: base ".../assets/" accepts ".../assets/ab/x" but rejects
        /// ".../assets/../x" and the sibling ".../assets2/x".
        /// </summary>
        private bool IsInsideAssetLocation(string fullPath)
        {
            string basePath = Path.GetFullPath(Utility.GetAssetLocation(Application.persistentDataPath, m_GameName, false));
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string targetPath = Path.GetFullPath(fullPath);
            return targetPath.StartsWith(basePath, StringComparison.Ordinal);
        }

        /// <summary>
        /// Sends up to m_MaxUpdateProgressCount requests at once and polls them about every 0.02 s.
        /// Finished bytes go to pool threads for writing, failed requests are resent, and freed
        /// slots are filled from m_UpdateList until every collection is empty.
        /// </summary>
        private IEnumerator DownloadAssetBundles(string serverBasePath, string gameName)
        {
            // Example: with the default threshold of 1048576 bytes, a 3000000-byte update waits
            // for the caller, while a 500000-byte one starts at once.
            if (m_NeedUpdateSize > m_FilterWaitingUpdateSize)
            {
                DownloadStartToWaiting();
            }

            if (OnDownloadStart != null)
            {
                OnDownloadStart(m_NeedUpdateSize);
            }

            // Polls once per frame until DownloadStartFeedbackResult clears the waiting flag.
            while (m_IsWaitingDownloadStart)
            {
                yield return null;
            }

            if (OnDownloadStartFeedbackResult != null)
            {
                OnDownloadStartFeedbackResult(m_WaitingDownloadStartFeedbackResult);
            }

            if (!m_WaitingDownloadStartFeedbackResult) yield break;

            float completedDownloadSize = 0f;
            if (OnDownloading != null) OnDownloading((long)completedDownloadSize);
            // First batch is taken from the end of the list, so RemoveAt never shifts the
            // remaining entries.
            for (int i = m_UpdateList.Count - 1; i >= 0; i--)
            {
                string downloadUrl = GetDownloadUrl(Utility.GetAssetLocation(serverBasePath, gameName, true), m_UpdateList[i]);
                var www = UnityWebRequest.Get(downloadUrl);
                www.downloadHandler = new DownloadHandlerBuffer();
                www.disposeDownloadHandlerOnDispose = true;
                www.SendWebRequest();
                m_UpdateWWWs.Add(m_UpdateList[i], www);
                ++m_CurUpdateProgressCount;
                m_UpdateList.RemoveAt(i);
                if (m_CurUpdateProgressCount >= m_MaxUpdateProgressCount) break;
            }

            List<string> keysToRemove = new List<string>();

            while (true)
            {
                // Each pass starts from the fully finished bytes and adds partial progress below.
                completedDownloadSize = m_CurUpdateSize;
                foreach (var temp in m_UpdateWWWs)
                {
                    var www = temp.Value;
                    // A failed request is disposed and queued for a resend. Its key stays in
                    // m_UpdateWWWs until the resend replaces the entry, and the in-flight count is
                    // unchanged because the resend takes the same slot.
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        Debug.LogErrorFormat("[ERROR] {0} . Will auto try download again ! {1}", www.error, www.url);
                        m_UpdateErrors.Add(temp.Key);
                        www.Dispose();
                        continue;
                    }

                    // Example: a 200000-byte bundle at progress 0.25 adds 50000 to this pass's
                    // estimate.
                    completedDownloadSize += m_UpdateSizeDict[temp.Key] * www.downloadProgress;

                    // A finished request counts its full size, moves to the completed dictionary
                    // and frees one slot.
                    if (www.isDone)
                    {
                        m_CurUpdateSize += m_UpdateSizeDict[temp.Key];
                        keysToRemove.Add(temp.Key);
                        m_UpdateCompleteWWWs.Add(temp.Key, temp.Value);
                        m_CurUpdateProgressCount--;
                    }
                }

                if (keysToRemove.Count > 0)
                {
                    // Copied because keysToRemove is cleared below while the pool thread may still
                    // be running.
                    List<string> updateCompletedKeyList = new List<string>(keysToRemove);
                    Dictionary<string, byte[]> cacheFileDict = new Dictionary<string, byte[]>();
                    for (int i = 0; i < updateCompletedKeyList.Count; i++)
                    {
                        string key = updateCompletedKeyList[i];
                        string cacheFileFullName = GetDownloadCachePath(m_GameName, key);
                        // A path outside the asset location is not written. Its key still reaches
                        // m_CachedKeys, so its request gets disposed.
                        if (!IsInsideAssetLocation(cacheFileFullName))
                        {
                            Debug.LogErrorFormat("[ERROR] Download path is outside the asset location: {0}.", key);
                            continue;
                        }
                        // Bytes are read from the download handler on the main thread, since
                        // UnityWebRequest objects belong to Unity's main thread.
                        byte[] bytes = m_UpdateCompleteWWWs[key].downloadHandler.data;
                        cacheFileDict.Add(cacheFileFullName, bytes);
                    }

                    // Writes each file of this batch, creating folders as needed. The first
                    // failure logs the bundle name taken after the last "/", sets
                    // m_IsDownloadError and stops the rest of the batch. The keys are reported as
                    // handled either way.
                    ThreadPool.QueueUserWorkItem(state =>
                    {
                        string errorFileName = null;
                        try
                        {
                            foreach (var bytesDict in cacheFileDict)
                            {
                                errorFileName = bytesDict.Key;
                                string directory = Directory.GetParent(errorFileName).FullName;
                                if (!Directory.Exists(directory))
                                {
                                    Directory.CreateDirectory(directory);
                                }
                                byte[] bytes = bytesDict.Value;
                                File.WriteAllBytes(errorFileName, bytes);
                            }
                        }
                        catch (Exception ex)
                        {
                            string assetBundleName = errorFileName.Substring(errorFileName.LastIndexOf("/") + 1);
                            string assetName = GetAssetName(assetBundleName);
                            Debug.LogErrorFormat("[ERROR] Write file to local disk error ! assetName: {0}, assetBundleName: {1} Error message: {2}.", assetName, assetBundleName, ex.Message);
                            m_IsDownloadError = true;
                        }

                        lock (m_CacheThreadLock)
                        {
                            m_CachedKeys.AddRange(updateCompletedKeyList);
                        }
                    });
                    foreach (var temp in keysToRemove)
                    {
                        m_UpdateWWWs.Remove(temp);
                    }
                    keysToRemove.Clear();
                }

                // Disposes requests whose bytes a pool thread has already handled, matching keys
                // from m_CachedKeys against the completed dictionary.
                lock (m_CacheThreadLock)
                {
                    for (int i = 0; i < m_CachedKeys.Count; i++)
                    {
                        string cachedKey = m_CachedKeys[i];
                        UnityWebRequest www;
                        if (m_UpdateCompleteWWWs.TryGetValue(cachedKey, out www))
                        {
                            m_UpdateCompleteWWWs.Remove(cachedKey);
                            www.Dispose();
                            m_CachedKeys.RemoveAt(i);
                            continue;
                        }
                        Debug.LogErrorFormat("[ERROR] Do not find completed key {0}.", cachedKey);
                    }
                }


                // Resends every request that failed in this pass to the same URL; the indexer
                // replaces the disposed request under the same key.
                foreach (var errorUpdate in m_UpdateErrors)
                {
                    string downloadUrl = GetDownloadUrl(Utility.GetAssetLocation(serverBasePath, gameName, true), errorUpdate);
                    var www = UnityWebRequest.Get(downloadUrl);
                    www.downloadHandler = new DownloadHandlerBuffer();
                    www.disposeDownloadHandlerOnDispose = true;
                    www.SendWebRequest();
                    m_UpdateWWWs[errorUpdate] = www;
                }
                m_UpdateErrors.Clear();

                // Fills slots freed by finished requests with new requests from the end of
                // m_UpdateList.
                for (int i = m_UpdateList.Count - 1; i >= 0; i--)
                {
                    if (m_CurUpdateProgressCount >= m_MaxUpdateProgressCount) break;
                    string downloadUrl = GetDownloadUrl(Utility.GetAssetLocation(serverBasePath, gameName, true), m_UpdateList[i]);
                    var www = UnityWebRequest.Get(downloadUrl);
                    www.downloadHandler = new DownloadHandlerBuffer();
                    www.disposeDownloadHandlerOnDispose = true;
                    www.SendWebRequest();
                    m_UpdateWWWs.Add(m_UpdateList[i], www);
                    m_CurUpdateProgressCount++;
                    m_UpdateList.RemoveAt(i);
                }

                // About 0.02 s between polling passes; the estimate from this pass is reported
                // after the wait.
                yield return new WaitForSeconds(0.02f);

                if (OnDownloading != null)
                {
                    OnDownloading((long)completedDownloadSize);
                }

                // Ends only when nothing is queued, in flight, failed or waiting for disposal. A
                // pending pool-thread write keeps its request in m_UpdateCompleteWWWs, so the loop
                // runs until every write has reported back.
                if (m_CurUpdateProgressCount <= 0 && m_UpdateList.Count == 0 && m_UpdateWWWs.Count == 0 && m_UpdateErrors.Count == 0
                    && m_UpdateCompleteWWWs.Count == 0)
                {
                    m_UpdateSizeDict.Clear();
                    break;
                }
            }
        }


    }

}
