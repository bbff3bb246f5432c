/*
 * Loads Unity asset bundles with use counting, both spread over frames and synchronously. A
 * request maps an asset name to its main bundle through AssetMainAssetDic and starts at most
 * m_MaxDownloadingWWWCount LoadFromFileAsync reads. Further requests are queued. Update, run each
 * frame, starts queued reads, moves finished bundles into m_LoadedAssetBundles, turns failed reads
 * into repair web requests and drives the pending load operations. Unloading lowers use counts and
 * unloads a bundle when its count reaches zero. The coroutine wrappers start an operation, wait
 * for it, can release the bundle and then call the caller's callback, while batch loading reads
 * the same state to report progress by bytes and by asset count.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;

namespace AssetBundles
{

	/// <summary>
	/// Uses m_AssetABManifest, AssetMainAssetDic, AssetBundleInfoDic, m_BaseClientSyncLoadPath and
	/// m_VersionValidation, which are not declared in this class and come from
	/// AssetBundleValidationOperation.
	/// </summary>
	public class AssetBundleManager : AssetBundleValidationOperation
    {
		/// <summary>
		/// One queued read: the bundle name and the full file path that Update passes to
		/// AssetBundle.LoadFromFileAsync once a read slot frees up.
		/// </summary>
		protected class WaitingAssetBundle
		{
			public string m_AssetBundleName;
			public string m_AssetBundleUrl;

			public WaitingAssetBundle(string assetBundleName, string assetBundleUrl)
			{
				m_AssetBundleName = assetBundleName;
				m_AssetBundleUrl = assetBundleUrl;
			}
		}

		/// <summary>
		/// Set by SetBatchLoadingAssetNameDict and cleared by ResetBatchLoadingSetUp; while false,
		/// none of the three batch callbacks fires.
		/// </summary>
		protected bool m_IsBatchLoadingSetted = false;
		/// <summary>
		/// Sum of the byte sizes of every bundle in the batch, dependencies included, each counted
		/// once; it is the denominator of the bundle progress.
		/// </summary>
		protected long m_BatchLoadingAssetBundleSize = 0;
		protected Action<float, float> m_BatchLoadingProgressAction = null;
		protected Action<string, UnityEngine.Object> m_BatchLoadingStepFinishedAction = null;
		protected Action m_BatchLoadingEndAction = null;

		/// <summary>
		/// Cap on the number of LoadFromFileAsync requests held in m_DownloadingWWWs at once;
		/// requests beyond it wait in m_WaitingAssetBundles.
		/// </summary>
		protected int m_MaxDownloadingWWWCount = 10;
		protected Queue<WaitingAssetBundle> m_WaitingAssetBundles = new Queue<WaitingAssetBundle>();
		/// <summary>
		/// Mirror of the queue keyed by bundle name, so LoadAssetBundleInternal can tell that a
		/// bundle is queued without scanning the queue.
		/// </summary>
		protected Dictionary<string, string> m_WaitingDownloadAssetBundles = new Dictionary<string, string>();

		/// <summary>
		/// Bundles that finished opening, with their use counts; a bundle is present here only
		/// while it is usable.
		/// </summary>
		protected Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();
		protected Dictionary<string, AssetBundleCreateRequest> m_DownloadingWWWs = new Dictionary<string, AssetBundleCreateRequest>();
		/// <summary>
		/// Extra requests for a bundle made while it is reading or queued; the first request is not
		/// counted here. Update adds this number to the bundle's use count when the read finishes.
		/// </summary>
		protected Dictionary<string, int> m_DownloadingWWWReferencedCounts = new Dictionary<string, int>();
		/// <summary>
		/// Bundles whose read failed; GetLoadedAssetBundle reports them as not loaded until a
		/// repair succeeds and removes the entry.
		/// </summary>
		protected Dictionary<string, string> m_DownloadingErrors = new Dictionary<string, string>();
		/// <summary>
		/// Dependency list recorded for a main bundle at its first load, so that unloading releases
		/// exactly the same bundles.
		/// </summary>
		protected Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();

		/// <summary>
		/// Web requests fetching a bundle whose local read failed, keyed by bundle name.
		/// </summary>
		protected Dictionary<string, UnityWebRequest> m_ErrorRepairWWWs = new Dictionary<string, UnityWebRequest>();

		/// <summary>
		/// Names of bundles that finished through Update, by local read or by repair; batch
		/// progress counts a bundle as complete once it is listed here.
		/// </summary>
		protected List<string> m_LoadedAssetBunldeNameList = new List<string>();
		/// <summary>
		/// Pending operations keyed by embedded asset name or level name; Update polls each one
		/// until it finishes and then removes it. A second request for a key that is still pending
		/// makes Dictionary.Add throw.
		/// </summary>
		protected Dictionary<string, AssetBundleLoadOperation> m_ProgressiveOperations = new Dictionary<string, AssetBundleLoadOperation>();
		/// <summary>
		/// Embedded asset names whose AssetBundleLoadAssetOperationFull finished; these are matched
		/// against the batch list for progress and for the end callback.
		/// </summary>
		protected List<string> m_LoadedAssetBunldeEmbeddedAssetNameList = new List<string>();

		/// <summary>
		/// Scratch lists cleared at the start of each Update, holding keys to drop from
		/// m_DownloadingWWWs and keys that need a repair request.
		/// </summary>
		private List<string> keysToRemove = new List<string>();
		private List<string> keysToError = new List<string>();

		/// <summary>
		/// Batch input: each asset name mapped to the embedded asset names it provides.
		/// </summary>
		protected Dictionary<string, List<string>> m_BatchLoadingAssetNameDict = new Dictionary<string, List<string>>();
		protected List<string> m_BatchLoadingAssetBundleNameList = new List<string>();
		protected List<string> m_BatchLoadingEmbeddedAssetNameList = new List<string>();

		#region AssetBundles Loading

		/// <summary>
		/// Requests a bundle and, on its first request only, its dependencies. The manifest flag
		/// skips both the manifest check and the dependency step, since the manifest bundle itself
		/// is the one being read.
		/// </summary>
		protected void LoadAssetBundle(string assetBundleName, bool isLoadingAssetBundleManifest = false)
		{
			if (!isLoadingAssetBundleManifest && m_AssetABManifest == null)
			{
				Debug.LogError("[ERROR] Please initialize AssetBundleManifest, m_AssetABManifest == null !");
				return;
			}

			// True when the bundle was already loaded, reading or queued; then only a count was
			// raised and the dependencies are not requested again.
			var isAlreadyProcessed = LoadAssetBundleInternal(assetBundleName, isLoadingAssetBundleManifest);
			if (!isAlreadyProcessed && !isLoadingAssetBundleManifest)
			{
				LoadAssetDependencies(assetBundleName);
			}
		}

		/// <summary>
		/// Same as LoadAssetBundle, but first maps an asset name to its main bundle; an unknown
		/// name only logs an error.
		/// </summary>
		protected void LoadMainAssetBundle(string assetName, bool isLoadingAssetBundleManifest = false)
		{
			string assetBundleName;
			if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName))
			{
				if (!isLoadingAssetBundleManifest && m_AssetABManifest == null)
				{
					Debug.LogError("[ERROR] Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
					return;
				}

				var isAlreadyProcessed = LoadAssetBundleInternal(assetBundleName, isLoadingAssetBundleManifest);
				if (!isAlreadyProcessed && !isLoadingAssetBundleManifest)
				{
					LoadAssetDependencies(assetBundleName);
				}
			}
			else
			{
				Debug.LogErrorFormat("[ERROR] {0} is not a main asset !", assetName);
			}
		}

		/// <summary>
		/// Returns whether the bundle was already tracked. For example, with three requests while a
		/// bundle is reading, the first starts the read and returns false, and the next two leave a
		/// pending count of 2 and return true.
		/// </summary>
		protected bool LoadAssetBundleInternal(string assetBundleName, bool isLoadingAssetBundleManifest)
		{
			// Check if the asset bundle has already been processed.
			LoadedAssetBundle loadedAssetBundle = null;
			m_LoadedAssetBundles.TryGetValue(assetBundleName, out loadedAssetBundle);

			if (loadedAssetBundle != null)
			{
				loadedAssetBundle.m_ReferencedCount++;
				return true;
			}

			// Both the reading state and the queued state count as tracked, so a bundle is never
			// read twice at the same time.
			if (m_DownloadingWWWs.ContainsKey(assetBundleName) || m_WaitingDownloadAssetBundles.ContainsKey(assetBundleName))
			{
				int referencedCount;
				if (m_DownloadingWWWReferencedCounts.TryGetValue(assetBundleName, out referencedCount))
				{
					m_DownloadingWWWReferencedCounts[assetBundleName]++;
				}
				else
				{
					m_DownloadingWWWReferencedCounts.Add(assetBundleName, 1);
				}
				return true;
			}

			// Files are read from the sync load path under an ab folder, at the path stored in
			// AssetBundleInfoDic; the indexer throws KeyNotFoundException for an unknown bundle.
			string url = m_BaseClientSyncLoadPath + "/" + "ab".ToLower() + "/" + AssetBundleInfoDic[assetBundleName].path;
			// When 10 reads are already running, the request is queued and Update starts it later.
			if (m_DownloadingWWWs.Count < m_MaxDownloadingWWWCount)
			{
				AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(url);
				m_DownloadingWWWs.Add(assetBundleName, request);
			}
			else
			{
				m_WaitingAssetBundles.Enqueue(new WaitingAssetBundle(assetBundleName, url));
				m_WaitingDownloadAssetBundles.Add(assetBundleName, url);
			}

			return false;
		}

		/// <summary>
		/// Requests every dependency once through LoadAssetBundleInternal.
		/// AssetBundleManifest.GetAllDependencies returns the full transitive list, so no recursion
		/// is needed.
		/// </summary>
		protected void LoadAssetDependencies(string assetBundleName)
		{
			if (m_AssetABManifest == null)
			{
				Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
				return;
			}

			// Get dependecies from the AssetBundleManifest object..
			string[] dependencies = m_AssetABManifest.GetAllDependencies(assetBundleName);
			// Nothing is recorded when there are no dependencies, so UnloadAssetDependencies later
			// finds no entry and does nothing.
			if (dependencies.Length == 0)
			{
				return;
			}

			// Add throws if the bundle already has a record; LoadAssetBundle calls this only on a
			// bundle's first request.
			m_Dependencies.Add(assetBundleName, dependencies);
			for (int i = 0; i < dependencies.Length; i++)
			{
				LoadAssetBundleInternal(dependencies[i], false);
			}

			return;
		}

		#endregion

		#region AssetBundles Unloading

		/// <summary>
		/// Releases one use of the main bundle, and one use of each dependency once the main
		/// bundle is unloaded. This mirrors LoadAssetBundle, which requests the dependencies only
		/// on the main bundle's first load.
		/// </summary>
		public void UnloadAssetMainAssetBundle(string assetName)
		{
			string assetBundleName;
			if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName))
			{
				UnloadAssetBundleInternal(assetBundleName);
                if (!m_LoadedAssetBundles.ContainsKey(assetBundleName))
                    UnloadAssetDependencies(assetBundleName);
			}
			else
			{
				Debug.LogErrorFormat("[ERROR] {0} is not a main asset !", assetName);
			}
		}

		/// <summary>
		/// Releases each recorded dependency once and drops the record, so a later first load
		/// records the dependencies again.
		/// </summary>
		protected void UnloadAssetDependencies(string assetBundleName)
		{
			string[] dependencies = null;
			if (!m_Dependencies.TryGetValue(assetBundleName, out dependencies))
			{
				return;
			}

			// Loop dependencies.
			foreach (var dependency in dependencies)
			{
				UnloadAssetBundleInternal(dependency);
			}

			m_Dependencies.Remove(assetBundleName);
		}

		/// <summary>
		/// Lowers the use count. At zero the bundle is unloaded with Unload(false), which keeps
		/// objects already loaded from it alive, and it is forgotten. The lookup goes through
		/// GetLoadedAssetBundle, so a bundle with a recorded error, or with a dependency missing
		/// from m_LoadedAssetBundles, is left untouched.
		/// </summary>
		protected void UnloadAssetBundleInternal(string assetBundleName)
		{
			string error;
			var bundle = GetLoadedAssetBundle(assetBundleName, out error);
			if (bundle == null)
			{
                return;
            }

			if (--bundle.m_ReferencedCount == 0)
			{
				bundle.m_AssetBundle.Unload(false);
				m_LoadedAssetBundles.Remove(assetBundleName);
			}
		}

		#endregion

		#region Load Information

		/// <summary>
		/// Returns the bundle only when it and its recorded dependencies are loaded. Null with
		/// error set means the bundle failed; null without error means the bundle or one of its
		/// dependencies is still pending.
		/// </summary>
		public LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName, out string error)
		{
			if (m_DownloadingErrors.TryGetValue(assetBundleName, out error))
			{
				return null;
			}

			LoadedAssetBundle bundle = null;
			m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
			if (bundle == null)
			{
				return null;
			}

			// No dependencies are recorded, only the bundle itself is required.
			string[] dependencies = null;
			if (!m_Dependencies.TryGetValue(assetBundleName, out dependencies))
			{
				return bundle;
			}

			// Make sure all dependencies are loaded
			foreach (var dependency in dependencies)
			{
				// A failed dependency does not hold the bundle back: the bundle is returned, with
				// error set to that dependency's message.
				if (m_DownloadingErrors.TryGetValue(dependency, out error))
				{
					return bundle;
				}

				// Wait all the dependent assetBundles being loaded.
				LoadedAssetBundle dependentBundle;
				m_LoadedAssetBundles.TryGetValue(dependency, out dependentBundle);
				if (dependentBundle == null)
				{
					return null;
				}
			}

			return bundle;
		}

		/// <summary>
		/// Unloads every loaded bundle and empties m_LoadedAssetBundles; reads in flight, queues,
		/// pending counts and dependency records are not touched. With true, objects loaded from
		/// the bundles are destroyed as well.
		/// </summary>
		protected void ForceUnloadAllLoadedAssetBundles(bool unloadAllLoadedObjects = false)
		{
			foreach (KeyValuePair<string, LoadedAssetBundle> loadedAssetBundle in m_LoadedAssetBundles)
			{
				var bundle = loadedAssetBundle.Value;
				bundle.m_AssetBundle.Unload(unloadAllLoadedObjects);
			}

			m_LoadedAssetBundles.Clear();
		}

		#endregion

		#region Progress Loading

		/// <summary>
		/// Runs in four steps each frame: start queued reads, collect finished reads, poll repair
		/// downloads, then advance pending operations. Removals are collected in the scratch lists
		/// and applied after the scans.
		/// </summary>
		protected virtual void Update()
		{
			// While version validation runs, nothing advances: queued reads stay queued and
			// operations are not polled.
			if (m_VersionValidation)
			{
				return;
			}

			// Update.
			if (m_DownloadingWWWs.Count < m_MaxDownloadingWWWCount)
			{
				// Starts as many queued reads as there are free slots. With 7 reading and a cap of
				// 10, up to 3 are dequeued, or fewer if the queue runs out.
				int tempDownloadingCount = m_MaxDownloadingWWWCount - m_DownloadingWWWs.Count;
				for (int i = 0; i < tempDownloadingCount; i++)
				{
					WaitingAssetBundle tempWaitingAssetBundle = null;
					if (m_WaitingAssetBundles.Count > 0)
					{
						tempWaitingAssetBundle = m_WaitingAssetBundles.Dequeue();
						// Keeps the lookup mirror in step with the queue.
						m_WaitingDownloadAssetBundles.Remove(tempWaitingAssetBundle.m_AssetBundleName);
					}
					else
					{
						break;
					}

					AssetBundleCreateRequest tempRequest = AssetBundle.LoadFromFileAsync(tempWaitingAssetBundle.m_AssetBundleUrl);
					m_DownloadingWWWs.Add(tempWaitingAssetBundle.m_AssetBundleName, tempRequest);
				}
			}

			// For each all load request.
			keysToRemove.Clear();
			keysToError.Clear();
			// Iterates a copy of the keys so that the dictionary can change during the frame.
			List<string> keys = new List<string>(m_DownloadingWWWs.Keys);
			for (int i = 0; i < keys.Count; i++)
			{
				string key = keys[i];
				AssetBundleCreateRequest serverRequest = m_DownloadingWWWs[key];

				// Reports batch progress once per reading bundle in each frame, so from here it
				// fires only while something is reading.
				CallBatchLoadingProgressAction();

				if (serverRequest.isDone)
				{
					AssetBundle assetBundle = serverRequest.assetBundle;
					// A finished read that produced no bundle is recorded as an error and gets a
					// repair request below. It also leaves m_DownloadingWWWs, which frees its
					// slot.
					if (assetBundle == null)
					{
						m_DownloadingErrors.Add(key, string.Format("{0} is not a valid asset bundle.", key));
						keysToError.Add(key);
						keysToRemove.Add(key);

						Debug.LogErrorFormat(
							"[ERROR] Local loading sucess but asset bunlde is null! asset name: {0}, asset bundle name: {1}, asset path: {2}.",
							GetAssetName(key), key, GetAssetPath(key));
					}
					else
					{
						m_LoadedAssetBundles.Add(key, new LoadedAssetBundle(assetBundle));
						int referencedCount;
						// Merges the requests made during the read into the new entry's use count.
						if (m_DownloadingWWWReferencedCounts.TryGetValue(key, out referencedCount))
						{
							m_LoadedAssetBundles[key].m_ReferencedCount += referencedCount;
							m_DownloadingWWWReferencedCounts.Remove(key);
						}

						keysToRemove.Add(key);
						m_LoadedAssetBunldeNameList.Add(key);
					}
				}
			}

			// Repairs are polled only while some error is recorded; a successful repair removes
			// its own error.
			if (m_DownloadingErrors.Count > 0)
			{
				// The snapshot is taken before this frame's new failures are handled, so a repair
				// created below is first polled in the next frame.
				List<string> reptairKeys = new List<string>(m_ErrorRepairWWWs.Keys);
				for (int i = 0; i < reptairKeys.Count; i++)
				{
					string key = reptairKeys[i];
					UnityWebRequest repairRequest = m_ErrorRepairWWWs[key];
					// A request that reports an error is sent back through keysToError, where a
					// new request replaces it.
					if (!string.IsNullOrEmpty(repairRequest.error))
					{
						// Repair error.
						keysToError.Add(key);
						Debug.LogErrorFormat(
							"[ERROR] Remote loading failure! asset name: {0}, asset bundle name: {1}, asset path: {2}.",
							GetAssetName(key), key, repairRequest.url);
					}
					else if (repairRequest.isDone)
					{
						// Opens the downloaded bytes as a bundle and treats it like a finished
						// local read: pending counts are merged and the name is listed for batch
						// progress.
						var bundle = AssetBundle.LoadFromMemory(repairRequest.downloadHandler.data);
						m_LoadedAssetBundles.Add(key, new LoadedAssetBundle(bundle));
						int referencedCount;
						if (m_DownloadingWWWReferencedCounts.TryGetValue(key, out referencedCount))
						{
							m_LoadedAssetBundles[key].m_ReferencedCount += referencedCount;
							m_DownloadingWWWReferencedCounts.Remove(key);
						}

						m_DownloadingErrors.Remove(key);
						m_ErrorRepairWWWs.Remove(key);

						keysToRemove.Add(key);
						m_LoadedAssetBunldeNameList.Add(key);

						// The bytes are written to the download cache on a thread-pool thread, and
						// the folder is created first if missing; any exception there is only
						// logged.
						byte[] cacheFileBytes = repairRequest.downloadHandler.data;
						string cacheFileFullName = GetDownloadCachePath(m_GameName, "ab".ToLower() + "/" + key);
						ThreadPool.QueueUserWorkItem(
							state =>
							{
								try
								{
									string cacheFolder = Directory.GetParent(cacheFileFullName).FullName;
									if (!Directory.Exists(cacheFolder))
									{
										Directory.CreateDirectory(cacheFolder);
									}

									File.WriteAllBytes(cacheFileFullName, cacheFileBytes);
								}
								catch (Exception e)
								{
									Debug.LogErrorFormat("[ERROR] Repair error! {0}", e.ToString());
								}
							});
					}
				}
			}

			// For each error.
			for (int i = 0; i < keysToError.Count; i++)
			{
				string key = keysToError[i];

				// Creates the repair request for a newly failed bundle, or replaces one whose
				// download failed.
				if (!m_ErrorRepairWWWs.ContainsKey(key))
				{
					UnityWebRequest www = GetErrorAssetBundleRepairWWW(key);
					m_ErrorRepairWWWs.Add(key, www);
				}
				else
				{
					UnityWebRequest www = GetErrorAssetBundleRepairWWW(key);
					m_ErrorRepairWWWs[key] = www;
				}
			}

			// For each done.
			for (int i = 0; i < keysToRemove.Count; i++)
			{
				// Drops finished and failed reads, and any read entry for a bundle that a repair
				// has just opened.
				string key = keysToRemove[i];
				m_DownloadingWWWs.Remove(key);
			}

			// Update all progressive.
			if (m_ProgressiveOperations.Count > 0)
			{
				List<string> keys1 = new List<string>(m_ProgressiveOperations.Keys);
				for (int i = 0; i < keys1.Count; i++)
				{
					string key = keys1[i];
					AssetBundleLoadOperation operation = m_ProgressiveOperations[key];
					// An operation is finished when Update returns false and IsDone is true; until
					// then it stays in the dictionary and is polled again next frame.
					if (!operation.Update() && operation.IsDone())
					{
						// Only single-asset operations feed batch loading: the step callback gets
						// the asset or null, the name is marked loaded, and then the progress and
						// end checks run.
						if (m_ProgressiveOperations[key] is AssetBundleLoadAssetOperationFull)
						{
							UnityEngine.Object prefab = ((AssetBundleLoadAssetOperationFull) operation).GetAsset<UnityEngine.Object>();
							if (prefab != null)
							{
								CallBatchLoadingStepFinishedAction(key, prefab);
                            }
                            else
							{
								UnityEngine.Debug.LogErrorFormat("[ERROR] Batch Loading, prefab == null, This embedded asset name {0}", key);
								CallBatchLoadingStepFinishedAction(key, null);
							}

							m_LoadedAssetBunldeEmbeddedAssetNameList.Add(key);
							CallBatchLoadingProgressAction();
							CallBatchLoadingEndAction();
                        }

                        // Finished operations of every kind are removed, which frees the key for a
                        // new request.
                        m_ProgressiveOperations.Remove(key);
                    }
				}
			}
        }

		/// <summary>
		/// Unloads all bundles with true, so objects loaded from them are destroyed along with the
		/// manager.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			ForceUnloadAllLoadedAssetBundles(true);
		}

		/// <summary>
		/// Requests the bundle and registers an operation under assetName; Update advances the
		/// operation while the bundle loads.
		/// </summary>
		protected AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, Type type)
		{
            AssetBundleLoadAssetOperation operation = null;

            LoadAssetBundle(assetBundleName);
            operation = new AssetBundleLoadAssetOperationFull(this, assetBundleName, assetName, type);

            m_ProgressiveOperations.Add(assetName, operation);

            return operation;
		}
		/// <summary>
		/// Uses the asset name as both the lookup key and the embedded asset name.
		/// </summary>
		protected AssetBundleLoadAssetOperation LoadMainAssetAsync(string assetName, Type type)
		{
			return LoadMainAssetAsync(assetName, assetName, type);
		}

		/// <summary>
		/// Returns null and logs an error when assetName has no main bundle; otherwise the
		/// operation is keyed by embeddedAssetName.
		/// </summary>
		protected AssetBundleLoadAssetOperation LoadMainAssetAsync(string assetName, string embeddedAssetName, Type type)
		{
			string assetBundleName;
			if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName))
            {
                AssetBundleLoadAssetOperation operation = null;

                LoadAssetBundle(assetBundleName);
                operation = new AssetBundleLoadAssetOperationFull(this, assetBundleName, embeddedAssetName, type);

                m_ProgressiveOperations.Add(embeddedAssetName, operation);

                return operation;
            }
			else
			{
				Debug.LogErrorFormat("[ERROR] {0} -> {1} is not a main asset !", assetName, embeddedAssetName);
			}

			return null;
		}

		/// <summary>
		/// Loads every asset of the given type from the main bundle of assetName, with the
		/// operation keyed by assetName.
		/// </summary>
		protected AssetBundleLoadAssetOperation LoadAllAssetsAsync(string assetName, Type type)
		{
			string assetBundleName;
			if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName))
            {
                AssetBundleLoadAssetOperation operation = null;

                LoadAssetBundle(assetBundleName);
                operation = new AssetBundleLoadAllAssetsOperationFull(this, assetBundleName, type);

                m_ProgressiveOperations.Add(assetName, operation);

                return operation;
            }
			else
			{
				Debug.LogErrorFormat("[ERROR] {0} -> {1} is not a main asset !", assetName, "(load all assets)");
			}

			return null;
		}

		/// <summary>
		/// The level name serves both as the lookup key in AssetMainAssetDic and as the operation
		/// key.
		/// </summary>
		protected AssetBundleLoadOperation LoadLevelAsync(string levelName, bool isAdditive)
		{
			string assetBundleName;
			if (AssetMainAssetDic.TryGetValue(levelName, out assetBundleName))
			{
				AssetBundleLoadOperation operation = null;
				LoadAssetBundle(assetBundleName);
				operation = new AssetBundleLoadLevelOperation(this, assetBundleName, levelName, isAdditive);

				m_ProgressiveOperations.Add(levelName, operation);
                return operation;
            }
			else
			{
				Debug.LogErrorFormat("[ERROR] {0} is not a main asset !", levelName);
			}
			return null;
		}

		/// <summary>
		/// Looks up the bundle by assetName but keys the operation by levelName.
		/// </summary>
		protected AssetBundleLoadOperation LoadLevelAsync(string assetName, string levelName, bool isAdditive)
		{
			string assetBundleName;
			if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName))
			{
				AssetBundleLoadOperation operation = null;
				LoadAssetBundle(assetBundleName);
				operation = new AssetBundleLoadLevelOperation(this, assetBundleName, levelName, isAdditive);

				m_ProgressiveOperations.Add(levelName, operation);
                return operation;
            }
			else
			{
				Debug.LogErrorFormat("[ERROR] {0} -> {1} is not a main asset !", assetName, levelName);
			}
			return null;
		}

		#endregion

		#region Coroutine Loading Operation

		/// <summary>
		/// The overloads default the embedded asset name to the asset name and autoUnload to true.
		/// </summary>
		public void LoadObjectAsync(string assetName, Action<UnityEngine.Object> completedAction)
		{
			LoadObjectAsync(assetName, assetName, true, completedAction);
		}

		public void LoadObjectAsync(string assetName, bool autoUnload, Action<UnityEngine.Object> completedAction)
		{
			LoadObjectAsync(assetName, assetName, autoUnload, completedAction);
        }

		public void LoadObjectAsync(string assetName, string embeddedAssetName, Action<UnityEngine.Object> completedAction)
		{
			LoadObjectAsync(assetName, embeddedAssetName, true, completedAction);
        }

		/// <summary>
		/// Wraps the callback so that a null completedAction is ignored.
		/// </summary>
		public void LoadObjectAsync(string assetName, string embeddedAssetName, bool autoUnload, Action<UnityEngine.Object> completedAction)
		{
			StartCoroutine(LoadObjectCoroutine(assetName, embeddedAssetName, autoUnload,
				(prefab) =>
				{
                    if (completedAction != null)
                    {
                        completedAction(prefab);
                    }
                }));
		}

		/// <summary>
		/// completedAction is always called exactly once, with null on failure. With autoUnload,
		/// this load's use of the main bundle is released before the callback, and objects
		/// already loaded stay alive.
		/// </summary>
		protected IEnumerator LoadObjectCoroutine(string assetName, string embeddedAssetName,
			bool autoUnload, Action<UnityEngine.Object> completedAction)
        {
			// The request is itself an enumerator, so yielding on its coroutine waits until it
			// completes.
			AssetBundleLoadAssetOperation request = LoadMainAssetAsync(assetName, embeddedAssetName, typeof(UnityEngine.Object));
			if (request == null)
			{
				Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This asset name {0} -> {1}",
					assetName, embeddedAssetName);

                if (completedAction != null)
                {
                    completedAction(null);
                }

                yield break;
            }

			yield return StartCoroutine(request);

			// The asset is read before the bundle is released, so Unload(false) at a zero count
			// leaves it usable.
			UnityEngine.Object prefab = request.GetAsset<UnityEngine.Object>();

			if (autoUnload)
			{
				UnloadAssetMainAssetBundle(assetName);
			}

			if (prefab != null)
			{
				if (completedAction != null)
				{
					completedAction(prefab);
				}
			}
			else
			{
				Debug.LogErrorFormat("[ERROR] prefab == null, This asset name {0} -> {1}",
					assetName, embeddedAssetName);

				if (completedAction != null)
				{
					completedAction(null);
				}
			}
		}

        /// <summary>
        /// Defaults autoUnload to true.
        /// </summary>
        public void LoadAllObjectsAsync(string assetName, Type type, Action<UnityEngine.Object[]> completedAction)
        {
            LoadAllObjectsAsync(assetName, true, type, completedAction);
        }

        public void LoadAllObjectsAsync(string assetName, bool autoUnload, Type type, Action<UnityEngine.Object[]> completedAction)
        {
            StartCoroutine(LoadAllObjectsCoroutine(assetName, autoUnload, type,
                (objs) =>
                {
                    if (completedAction != null)
                    {
                        completedAction(objs);
                    }
                }));
        }

        /// <summary>
        /// Same flow as LoadObjectCoroutine, for all assets of a type; the cast gives null when
        /// LoadAllAssetsAsync returned null.
        /// </summary>
        protected IEnumerator LoadAllObjectsCoroutine(string assetName,
            bool autoUnload, Type type, Action<UnityEngine.Object[]> completedAction)
        {
            AssetBundleLoadAllAssetsOperationFull request = LoadAllAssetsAsync(assetName, type) as AssetBundleLoadAllAssetsOperationFull;
            if (request == null)
            {
                Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This asset name {0} -> {1}",
                    assetName, "(load all assets)");

                if (completedAction != null)
                {
                    completedAction(null);
                }

                yield break;
            }

            yield return StartCoroutine(request);

            // objs may be null; in that case the callback gets null after an error is logged.
            UnityEngine.Object[] objs = request.GetAssets();

            if (autoUnload)
            {
                UnloadAssetMainAssetBundle(assetName);
            }

            if (objs != null)
            {
                if (completedAction != null)
                {
                    completedAction(objs);
                }
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] prefab == null, This asset name {0} -> {1}",
                    assetName, "(load all assets)");

                if (completedAction != null)
                {
                    completedAction(null);
                }
            }
        }

        /// <summary>
        /// These overloads report only success. Where no asset name is given, levelName is also
        /// used as the asset name, and autoUnload defaults to true.
        /// </summary>
        public void LoadLevelAsync(string levelName, bool isAdditive, Action<bool> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(levelName, levelName, isAdditive, true,
				(success) =>
				{
					if (completedAction != null)
					{
						completedAction(success);
					}
				}));
		}

		public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, Action<bool> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(assetName, levelName, isAdditive, true,
				(success) =>
				{
					if (completedAction != null)
					{
						completedAction(success);
					}
				}));
		}

		public void LoadLevelAsync(string levelName, bool isAdditive, bool autoUnload, Action<bool> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(levelName, levelName, isAdditive, autoUnload,
				(success) =>
				{
					if (completedAction != null)
					{
						completedAction(success);
					}
				}));
		}

		public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, bool autoUnload, Action<bool> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(assetName, levelName, isAdditive, autoUnload,
				(success) =>
				{
					if (completedAction != null)
					{
						completedAction(success);
					}
				}));
		}

		/// <summary>
		/// Calls back false if the level has no main bundle. Otherwise it calls back true once the
		/// level operation completes, after releasing the bundle when autoUnload is set.
		/// </summary>
		protected IEnumerator LoadLevelCoroutine(string assetName, string levelName, 
			bool isAdditive, bool autoUnload, Action<bool> completedAction)
		{
			AssetBundleLoadOperation request = LoadLevelAsync(assetName, levelName, isAdditive);
			if (request == null)
			{
				Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This level name {0} -> {1}", 
					assetName, levelName);

				if (completedAction != null)
				{
					completedAction(false);
				}

				yield break;
			}

			yield return StartCoroutine(request);

			if (autoUnload)
			{
				UnloadAssetMainAssetBundle(assetName);
			}

			if (completedAction != null)
			{
				completedAction(true);
			}
		}

        /// <summary>
        /// These overloads also report progress every frame, before the final call with true and 1.
        /// </summary>
        public void LoadLevelAsync(string levelName, bool isAdditive, Action<bool, float> completedAction)
        {
            StartCoroutine(LoadLevelCoroutine(levelName, levelName, isAdditive, true,
                (success, progress) =>
                {
                    if (completedAction != null)
                    {
                        completedAction(success, progress);
                    }
                }));
        }

        public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, Action<bool, float> completedAction)
        {
            StartCoroutine(LoadLevelCoroutine(assetName, levelName, isAdditive, true,
                (success, progress) =>
                {
                    if (completedAction != null)
                    {
                        completedAction(success, progress);
                    }
                }));
        }

        public void LoadLevelAsync(string levelName, bool isAdditive, bool autoUnload, Action<bool, float> completedAction)
        {
            StartCoroutine(LoadLevelCoroutine(levelName, levelName, isAdditive, autoUnload,
                (success, progress) =>
                {
                    if (completedAction != null)
                    {
                        completedAction(success, progress);
                    }
                }));
        }

        public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, bool autoUnload, Action<bool, float> completedAction)
        {
            StartCoroutine(LoadLevelCoroutine(assetName, levelName, isAdditive, autoUnload,
                (success, progress) =>
                {
                    if (completedAction != null)
                    {
                        completedAction(success, progress);
                    }
                }));
        }

        protected IEnumerator LoadLevelCoroutine(string assetName, string levelName,
            bool isAdditive, bool autoUnload, Action<bool, float> completedAction)
        {
            // The cast gives null both for a missing main bundle and for an operation of another
            // type; either way the callback gets false and 0.
            AssetBundleLoadLevelOperation request = LoadLevelAsync(assetName, levelName, isAdditive) as AssetBundleLoadLevelOperation;
            if (request == null)
            {
                Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This level name {0} -> {1}",
                    assetName, levelName);

                if (completedAction != null)
                {
                    completedAction(false, 0f);
                }

                yield break;
            }

            // Started without yielding on it, so this coroutine can poll and report progress every
            // frame.
            StartCoroutine(request);

            while(!request.IsDone())
            {
                if (completedAction != null)
                {
                    // Raw progress is scaled so that 0.9 maps to 1: a raw value of 0.45 reports
                    // 0.5, and values past 0.9 clamp to 1.
                    completedAction(false, Mathf.Clamp01(request.GetProgress() / 0.9f));
                }
                yield return null;
            }

            if (autoUnload)
            {
                UnloadAssetMainAssetBundle(assetName);
            }

            if (completedAction != null)
            {
                completedAction(true, 1f);
            }
        }

        #endregion

        #region Sync

        /// <summary>
        /// Loads through LoadAssetSync directly, so dependencies are not loaded first as they are
        /// in LoadMainAssetSync; the bundle is released after the load.
        /// </summary>
        public AudioClip LoadAudioClip(string assetName)
		{
			return LoadAssetSync<AudioClip>(assetName, true);
		}

		public AudioClip LoadAudioClip(string assetName, string embeddedAssetName)
		{
			return LoadAssetSync<AudioClip>(assetName, embeddedAssetName, true);
		}

        public void LoadAudioClipAsync(string assetName, Action<AudioClip> completedAction)
        {
			LoadAudioClipAsync(assetName, assetName, completedAction);
        }

		/// <summary>
		/// completedAction is invoked without a null check, so it must not be null; the value
		/// passed is null when the object is not an AudioClip.
		/// </summary>
		public void LoadAudioClipAsync(string assetName, string embeddedAssetName, Action<AudioClip> completedAction)
        {
			StartCoroutine(LoadObjectCoroutine(assetName, embeddedAssetName, true,
				(prefab) => { completedAction(prefab as AudioClip); }));
        }

        #endregion

        #region BatchLoading

        /// <summary>
        /// Stores the callbacks, then builds the bundle and embedded asset lists from
        /// assetNameDict, which turns batch reporting on. Callbacks set here are cleared only by
        /// ResetBatchLoadingSetUp.
        /// </summary>
        protected void InitializeBatchLoadingSetUp(Dictionary<string, List<string>> assetNameDict,
            Action<float, float> batchLoadingProgressAction,
            Action<string, UnityEngine.Object> batchLoadingStepFinishedAction, Action batchLoadingEndAction)
        {
            m_BatchLoadingProgressAction = batchLoadingProgressAction;
            m_BatchLoadingStepFinishedAction = batchLoadingStepFinishedAction;
            m_BatchLoadingEndAction = batchLoadingEndAction;

            SetBatchLoadingAssetNameDict(assetNameDict);
        }

        /// <summary>
        /// Sends bundle progress measured in bytes and embedded asset progress measured by count.
        /// </summary>
        protected void CallBatchLoadingProgressAction()
        {
            if (m_IsBatchLoadingSetted && m_BatchLoadingProgressAction != null)
            {
				m_BatchLoadingProgressAction(GetAssetBundleBatchLoadingProgress(), GetEmbeddedAssetBatchLoadingProgress());
            }
        }

		protected void CallBatchLoadingStepFinishedAction(string embeddedAssetName, UnityEngine.Object prefab)
        {
            if (m_IsBatchLoadingSetted && m_BatchLoadingStepFinishedAction != null)
            {
                m_BatchLoadingStepFinishedAction(embeddedAssetName, prefab);
            }
        }

        /// <summary>
        /// Fires once the loaded embedded list holds as many entries as the batch list, comparing
        /// counts, not names. For example, with a batch list of 3, it fires when the third name is
        /// added, whatever those names are.
        /// </summary>
        protected void CallBatchLoadingEndAction()
        {
            if (m_IsBatchLoadingSetted && m_BatchLoadingEmbeddedAssetNameList.Count > 0 &&
				m_BatchLoadingEmbeddedAssetNameList.Count == m_LoadedAssetBunldeEmbeddedAssetNameList.Count &&
				m_BatchLoadingEndAction != null)
            {
                m_BatchLoadingEndAction();
            }
        }

        /// <summary>
        /// Replaces all batch lists with new ones, including the loaded bundle list and the loaded
        /// embedded asset list that Update fills, and clears the callbacks, the size and the flag.
        /// </summary>
        protected void ResetBatchLoadingSetUp()
        {
            m_BatchLoadingAssetNameDict = new Dictionary<string, List<string>>();
            m_BatchLoadingAssetBundleNameList = new List<string>();
            m_BatchLoadingEmbeddedAssetNameList = new List<string>();
            m_LoadedAssetBunldeNameList = new List<string>();
			m_LoadedAssetBunldeEmbeddedAssetNameList = new List<string>();
            m_IsBatchLoadingSetted = false;
            m_BatchLoadingAssetBundleSize = 0;
            m_BatchLoadingProgressAction = null;
            m_BatchLoadingStepFinishedAction = null;
            m_BatchLoadingEndAction = null;
        }

        /// <summary>
        /// The bundle list comes from the dictionary keys and the embedded list from all its values
        /// joined together, with duplicates among the values kept; the flag is set only after both
        /// lists exist.
        /// </summary>
        protected void SetBatchLoadingAssetNameDict(Dictionary<string, List<string>> assetNameDict)
        {
            List<string> assetNameList = new List<string>(assetNameDict.Keys);

            SetBatchLoadingAssetNameList(assetNameList);

            List<string> embeddedAssetNameList = new List<string>();
            foreach (KeyValuePair<string, List<string>> kvp in assetNameDict)
            {
                embeddedAssetNameList.AddRange(kvp.Value);
            }

            SetBatchLoadingEmbeddedAssetNameList(embeddedAssetNameList);

            m_IsBatchLoadingSetted = true;
        }

        /// <summary>
        /// Adds each asset's main bundle and its dependencies once, summing their sizes. For
        /// example, assets in bundles A and B that both depend on C, sized 100, 200 and 50, give
        /// the list A, C, B and a size of 350.
        /// </summary>
        protected void SetBatchLoadingAssetNameList(List<string> assetNameList)
        {
            for(int i = 0; i < assetNameList.Count; i++)
            {
                string assetBundleName = GetMainAssetBundleName(assetNameList[i]);
                // A main bundle that is already listed, whether directly or as a dependency, is
                // skipped together with its dependencies.
                if (!m_BatchLoadingAssetBundleNameList.Contains(assetBundleName))
                {
                    m_BatchLoadingAssetBundleNameList.Add(assetBundleName);
                    m_BatchLoadingAssetBundleSize += GetAssetBundleByteSize(assetBundleName);

                    string[] assetBundleDe = GetAssetBundleAllDependencies(assetBundleName);
                    for (int j = 0; j < assetBundleDe.Length; j ++)
                    {
                        if (!m_BatchLoadingAssetBundleNameList.Contains(assetBundleDe[j]))
                        {
                            m_BatchLoadingAssetBundleNameList.Add(assetBundleDe[j]);
                            m_BatchLoadingAssetBundleSize += GetAssetBundleByteSize(assetBundleDe[j]);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Maps each dependency bundle of the asset's main bundle back to a name through
		/// GetAssetName. The AssetMainAssetDic indexer throws KeyNotFoundException for a name that
		/// is not a main asset.
		/// </summary>
		protected string[] GetAssetAllDependencies(string assetName)
		{
			string assetBundleName = AssetMainAssetDic[assetName];
			string[] dependencies = m_AssetABManifest
				.GetAllDependencies(assetBundleName);

			string[] names = new string[dependencies.Length];

			for (int i = 0; i < names.Length; i++)
			{
                names[i] = GetAssetName(dependencies[i]);
			}

			return names;
		}

        protected string[] GetAssetBundleAllDependencies(string assetBundleName)
        {
            return m_AssetABManifest.GetAllDependencies(assetBundleName);
        }

        /// <summary>
        /// Weights each bundle by its byte size: a reading bundle counts its size times its read
        /// progress, a finished one counts its full size, and a queued one counts nothing. With
        /// bundles of 100 and 300 bytes, the first done and the second half read, the result is
        /// (100 + 150) / 400 = 0.625.
        /// </summary>
        protected float GetAssetBundleBatchLoadingProgress()
        {
            float sumProgress = 0f;
            for (int i = 0; i < m_BatchLoadingAssetBundleNameList.Count; i++)
            {
                string assetBundleName = m_BatchLoadingAssetBundleNameList[i];
                if (m_DownloadingWWWs.ContainsKey(assetBundleName))
                {
                    sumProgress += GetAssetBundleByteSize(assetBundleName) * 
						m_DownloadingWWWs[assetBundleName].progress;
                }
                else if (m_LoadedAssetBunldeNameList.Contains(assetBundleName))
                {
                    sumProgress += GetAssetBundleByteSize(assetBundleName);
                }
            }

            return Mathf.Clamp01(sumProgress / m_BatchLoadingAssetBundleSize);
        }

        /// <summary>
        /// Keeps the caller's list itself, not a copy.
        /// </summary>
        protected void SetBatchLoadingEmbeddedAssetNameList(List<string> embededAssetNameList)
        {
            m_BatchLoadingEmbeddedAssetNameList = embededAssetNameList;
        }

        /// <summary>
        /// Fraction of batch embedded names found in the loaded list; with 4 names and 1 of them
        /// loaded, the result is 0.25.
        /// </summary>
        protected float GetEmbeddedAssetBatchLoadingProgress()
        {
            float sumLoadedNum = 0f;
            for (int i = 0; i < m_BatchLoadingEmbeddedAssetNameList.Count; i++)
            {
                string embeddedAssetName = m_BatchLoadingEmbeddedAssetNameList[i];
                if (m_LoadedAssetBunldeEmbeddedAssetNameList.Contains(embeddedAssetName))
                {
                    sumLoadedNum++;
                }
            }

            return Mathf.Clamp01(sumLoadedNum / m_BatchLoadingEmbeddedAssetNameList.Count);
        }

        #endregion

        #region Sync Loading

        /// <summary>
        /// Loads the dependencies from disk first, then the asset, and releases the main bundle
        /// afterwards.
        /// </summary>
        public T LoadMainAssetSync<T>(string assetName) where T : UnityEngine.Object
        {
            LoadAssetDependenciesSync(assetName);
            return LoadAssetSync<T>(assetName, true);
        }

        public T LoadMainAssetSync<T>(string assetName, string embeddedAssetName) where T : UnityEngine.Object
        {
            LoadAssetDependenciesSync(assetName);
            return LoadAssetSync<T>(assetName, embeddedAssetName, true);
        }

        protected T LoadMainAssetSync<T>(string assetName, bool autoUnload) where T : UnityEngine.Object
        {
            LoadAssetDependenciesSync(assetName);
            return LoadAssetSync<T>(assetName, autoUnload);
        }

        protected T LoadMainAssetSync<T>(string assetName, string embeddedAssetName, bool autoUnload) where T : UnityEngine.Object
        {
            LoadAssetDependenciesSync(assetName);
            return LoadAssetSync<T>(assetName, embeddedAssetName, autoUnload);
        }

        protected T LoadAssetSync<T>(string assetName, bool autoUnload) where T : UnityEngine.Object
		{
			return LoadAssetSync<T>(assetName, assetName, autoUnload);
		}

		/// <summary>
		/// Opens the main bundle from disk unless it is already tracked; then only its use count
		/// is raised and the tracked bundle is used for LoadAsset.
		/// </summary>
		protected T LoadAssetSync<T>(string assetName, string embeddedAssetName, bool autoUnload) where T : UnityEngine.Object
		{
			string assetBundleName;
			if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName))
			{
                LoadedAssetBundle loaded;
                // A tracked bundle is reused; otherwise the bundle is opened from disk
                // synchronously, at the same path the async reads use.
                AssetBundle assetBundle = m_LoadedAssetBundles.TryGetValue(assetBundleName, out loaded) ? loaded.m_AssetBundle : AssetBundle.LoadFromFile(m_BaseClientSyncLoadPath + "/" + "AB".ToLower() + "/" + 
					AssetBundleInfoDic[assetBundleName].path);
				// Unity's implicit bool check is false when the bundle could not be opened, and
				// null is then returned.
				if (assetBundle)
				{
					LoadedAssetBundle bundle = null;
					m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
					if (bundle != null)
					{
						bundle.m_ReferencedCount++;
					}
					else
					{
						m_LoadedAssetBundles.Add(assetBundleName, new LoadedAssetBundle(assetBundle));
					}

					T prefab = assetBundle.LoadAsset<T>(embeddedAssetName);

					// Releases this load's use of the main bundle after the asset has been loaded.
					if (autoUnload)
					{
						UnloadAssetMainAssetBundle(assetName);
					}

					return prefab;
				}
				else
				{
					Debug.LogError("[ERROR] Load game asset manifest failure !");
					return null;
				}
			}
			else
			{
				Debug.LogErrorFormat("[ERROR] {0} -> {1} is not a main asset !", assetName, embeddedAssetName);
				return null;
			}
		}

        /// <summary>
        /// The synchronous counterpart of LoadAssetDependencies. It raises the count of each
        /// dependency already loaded and opens the rest from disk. A dependency that fails to open
        /// is skipped without an error. Dependencies already recorded for the main bundle are held
        /// by its earlier load and are not requested again.
        /// </summary>
        protected void LoadAssetDependenciesSync(string assetName)
        {
            if (m_AssetABManifest == null)
            {
                Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
                return;
            }

            // Get dependecies from the AssetBundleManifest object..
            string assetBundleName;
            if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName) && !m_Dependencies.ContainsKey(assetBundleName))
            {
                string[] dependencies = m_AssetABManifest.GetAllDependencies(assetBundleName);
                if (dependencies.Length == 0)
                {
                    return;
                }

                // The record is made before the dependencies are opened, so a dependency that
                // fails to open still stays in the record; releasing it later does nothing, since
                // it was never loaded.
                m_Dependencies.Add(assetBundleName, dependencies);
                for (int i = 0; i < dependencies.Length; i++)
                {
                    LoadedAssetBundle bundle = null;
                    m_LoadedAssetBundles.TryGetValue(dependencies[i], out bundle);
                    if (bundle != null)
                    {
                        bundle.m_ReferencedCount++;
                        continue;
                    }
                    else
                    {
                        // Opened at the same ab path as the main bundles; the AssetBundleInfoDic
                        // indexer throws for an unknown dependency.
                        AssetBundle assetBundledep = AssetBundle.LoadFromFile(m_BaseClientSyncLoadPath + "/" + "AB".ToLower() + "/" +
                            AssetBundleInfoDic[dependencies[i]].path);
                        if (assetBundledep)
                        {
                            m_LoadedAssetBundles.Add(dependencies[i], new LoadedAssetBundle(assetBundledep));
                        }
                    }
                }
            }
        }

		#endregion
    }
}
