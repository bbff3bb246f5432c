/*
 * Loads single assets, whole asset bundles and scenes through the inherited bundle manager,
 * serving both C# callers and Lua callbacks, and caches what was loaded. Each async entry point
 * starts a coroutine that waits on the bundle operation, optionally unloads the bundle, records
 * the result in two shared dictionaries, then calls the completion callback. Lua callbacks are
 * wrapped so that they fire at most once and are then disposed. GetAssetObject and
 * GetAssetObjectGroup later answer from those dictionaries, and separate static helpers read Lua
 * source out of code bundles on disk for the Lua loader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssetBundles;
using LuaInterface;

namespace LuaFramework
{
    public class ABManager : AssetBundles.AssetBundleManager
    {
        /// <summary>
        /// Maps an embedded asset name to the first object loaded under that name; later loads with
        /// the same name leave the entry unchanged.
        /// </summary>
        protected Dictionary<string, UnityEngine.Object> loadedObjectDict = new Dictionary<string, UnityEngine.Object>();
        /// <summary>
        /// Maps a bundle name to every object loaded from it, in load order; loading the same
        /// bundle again appends its objects again, so the list can hold duplicates.
        /// </summary>
        protected Dictionary<string, List<UnityEngine.Object>> loadedObjectGroupDict = new Dictionary<string, List<UnityEngine.Object>>();

        protected void LoadAssetAsync(string assetName, string embeddedAssetName, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            // The Lua function is called only for a non-null result, with self first when given so
            // that a Lua method receives its table; it is then disposed and cleared so the closure
            // cannot call it a second time.
            StartCoroutine(LoadAssetCoroutine(assetName, embeddedAssetName, autoUnload, (UnityEngine.Object prefab) =>
            {
                if (prefab && func != null)
                {
                    if (self != null)
                    {
                        func.Call(self, prefab);
                        func.Dispose();
                        func = null;
                    }
                    else
                    {
                        func.Call(prefab);
                        func.Dispose();
                        func = null;
                    }
                }
            }));
        }

        protected void LoadAssetAsync(string assetName, string embeddedAssetName, bool autoUnload, Action<UnityEngine.Object> completedAction)
        {
            StartCoroutine(LoadAssetCoroutine(assetName, embeddedAssetName, autoUnload, completedAction));
        }

        protected IEnumerator LoadAssetCoroutine(string assetName, string embeddedAssetName, bool autoUnload, Action<UnityEngine.Object> completedAction)
        {
            // A null operation means the bundle manager could not start the load; the callback
            // still receives null so the caller is not left waiting.
            AssetBundleLoadAssetOperation request = LoadMainAssetAsync(assetName, embeddedAssetName, typeof(UnityEngine.Object));
			if (request == null)
			{
				Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This asset name {0} -> {1}", assetName, embeddedAssetName);
                if (completedAction != null)
                {
                    completedAction(null);
                }
                yield break;
            }
            // Running the operation as a nested coroutine suspends this one until the bundle and
            // asset have finished loading.
            yield return StartCoroutine(request);

            // Get the asset.
            UnityEngine.Object prefab = request.GetAsset<UnityEngine.Object>();

            // The bundle is unloaded only after the asset has been read from the request.
            if (autoUnload)
            {
                UnloadAssetMainAssetBundle(assetName);
            }
            if (prefab != null)
            {
                // Add the asset to list.
                if (!loadedObjectGroupDict.ContainsKey(assetName))
                {
                    loadedObjectGroupDict.Add(assetName, new List<UnityEngine.Object>());
                }
                loadedObjectGroupDict[assetName].Add(prefab);

                // ContainsKey guards Add, which would throw on a duplicate key.
                if (!loadedObjectDict.ContainsKey(embeddedAssetName))
                {
                    loadedObjectDict.Add(embeddedAssetName, prefab);
                }

                if (completedAction != null)
                {
                    completedAction(prefab);
                }
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] prefab == null, This asset name {0} -> {1}", assetName, embeddedAssetName);
				if (completedAction != null)
				{
					completedAction(null);
				}
			}
        }

        /// <summary>
        /// Returns null when nothing has been cached under that name.
        /// </summary>
        public UnityEngine.Object GetAssetObject(string embeddedAssetName)
        {
            UnityEngine.Object obj = null;
            loadedObjectDict.TryGetValue(embeddedAssetName, out obj);
            return obj;
        }

        /// <summary>
        /// Returns a new array, so callers cannot change the cached list; null means no object from
        /// this bundle has been cached yet.
        /// </summary>
        public UnityEngine.Object[] GetAssetObjectGroup(string assetName)
        {
            if (loadedObjectGroupDict.ContainsKey(assetName))
            {
                return loadedObjectGroupDict[assetName].ToArray();
            }
            return null;
        }

        /// <summary>
        /// Same once-only Lua wrapper as the single-asset version, but the callback receives the
        /// whole object array, and a null array never reaches Lua.
        /// </summary>
        protected void LoadAllAssetsAsync(string assetName, bool autoUnload, Type type, LuaFunction func, LuaTable self = null)
        {
            StartCoroutine(LoadAllAssetsCoroutine(assetName, autoUnload, type, (UnityEngine.Object[] objs) =>
            {
                if (objs != null && func != null)
                {
                    if (self != null)
                    {
                        func.Call(self, objs);
                        func.Dispose();
                        func = null;
                    }
                    else
                    {
                        func.Call(objs);
                        func.Dispose();
                        func = null;
                    }
                }
            }));
        }

        protected void LoadAllAssetsAsync(string assetName, bool autoUnload, Type type, Action<UnityEngine.Object[]> completedAction)
        {
            StartCoroutine(LoadAllAssetsCoroutine(assetName, autoUnload, type, completedAction));
        }

        protected IEnumerator LoadAllAssetsCoroutine(string assetName, bool autoUnload, Type type, Action<UnityEngine.Object[]> completedAction)
        {
            // The cast yields null both when no operation is returned and when the operation is of
            // another type, and both cases take the error path below.
            AssetBundleLoadAllAssetsOperationFull request = LoadAllAssetsAsync(assetName, type) as AssetBundleLoadAllAssetsOperationFull;
			if (request == null)
			{
                Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This asset name {0} -> {1}", assetName, "(load all assets)");
                if (completedAction != null)
                {
                    completedAction(null);
                }
                yield break;
			}
            yield return StartCoroutine(request);

            // Get the all asset.
            UnityEngine.Object[] objs = request.GetAssets();

            if (autoUnload)
            {
                UnloadAssetMainAssetBundle(assetName);
            }
            if (objs != null)
            {
                // Add the asset to list.
                if (!loadedObjectGroupDict.ContainsKey(assetName))
                {
					// A new entry starts as a copy of the array, while an existing entry is
					// extended.
					loadedObjectGroupDict.Add(assetName, new List<UnityEngine.Object>(objs));
                }
                else
                {
					loadedObjectGroupDict[assetName].AddRange(objs);
                }

                for (int i = 0; i < objs.Length; ++i)
                {
					// Each object is also indexed by its own name, so when two objects in one
					// bundle share a name, only the first is kept.
					string embeddedAssetName = objs[i].name;
					if (!loadedObjectDict.ContainsKey(embeddedAssetName))
					{
						loadedObjectDict.Add(embeddedAssetName, objs[i]);
					}
                }

                if (completedAction != null)
                {
                    completedAction(objs);
                }
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] prefab == null, This asset name {0} -> {1}", assetName, "(load all assets)");
				if (completedAction != null)
				{
					completedAction(null);
				}
            }
        }

		[NoToLua]
		public static bool GetCodeZipMode()
		{
			return AssetBundleConstant.CodeZipMode;
		}

		[NoToLua]
		public string GetCodeBundleName()
		{
			return GetCodeAssetBundleName();
		}

		[NoToLua]
		public static string GetCodeZipCodeAssetName(string gameName, string fileName)
		{
			// The result is lower-cased to match the lower-case names used in the code bundle; for
			// example ("cards", "deck.lua.bytes") gives
			// "assets/braverix/minigames/cards/luaout/deck.lua.bytes".
			return string.Format("{0}/{1}/{2}/{3}", "Assets/BraveRix/MiniGames", gameName, "LuaOut", fileName).ToLower();
		}

		/// <summary>
		/// Derives both the bundle file path and the asset name inside it from a Lua path by adding
		/// .bytes or .lua.bytes. For example, "scripts/ui/main" and "scripts/ui/main.lua" both give
		/// the file "scripts/ui/main.lua.bytes" holding the asset "main.lua.bytes". A path with no
		/// slash uses the whole path as the asset name, because LastIndexOf returns -1 and the
		/// substring then starts at 0.
		/// </summary>
		protected static string LoadCodeText(string path)
		{
            string tmpPath = path;
			string tmpAssetName = tmpPath.Substring(tmpPath.LastIndexOf("/") + 1);
            tmpPath = tmpPath.EndsWith(".lua") ? tmpPath + ".bytes" : tmpPath + ".lua.bytes";
            tmpAssetName = tmpAssetName.EndsWith(".lua") ? string.Format("{0}.bytes", tmpAssetName) : string.Format("{0}.lua.bytes", tmpAssetName);
            AssetBundle assetBundle = AssetBundle.LoadFromFile(tmpPath);
            TextAsset tmpTextAsset = null;
            if (assetBundle)
            {
                tmpTextAsset = assetBundle.LoadAsset<TextAsset>(tmpAssetName);
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] Load code error, Code file path: {0}", path);
            }
            // Unloading with false frees the bundle but keeps the loaded TextAsset, whose text is
            // read on the next line.
            assetBundle.Unload(false);
			return tmpTextAsset ? tmpTextAsset.text : null;
		}

		[NoToLua]
		public static byte[] LoadCodeBinary(string path)
		{
			// Throws whenever CodeZipMode is set; LuaLoader reaches this call only when its zip
			// flag, taken from the same setting, is off.
			if (AssetBundleConstant.CodeZipMode)
			{
				throw new System.Exception("[ERROR] AssetBundleConstant.CodeZipMode == False, Please set True.");
			}
			// A missing bundle or asset makes LoadCodeText return null, and the UTF-8 encoder
			// throws on a null string; LuaLoader catches and logs that exception.
			return System.Text.Encoding.UTF8.GetBytes(LoadCodeText(path));
		}

        /// <summary>
        /// Shortest overload: autoUnload defaults to true, and the scene name also serves as the
        /// bundle name.
        /// </summary>
        public void LoadLevelAsync(string levelName, bool isAdditive, LuaFunction func, LuaTable self = null)
        {
            LoadLevelAsync(levelName, isAdditive, true, func, self);
        }

        public void LoadLevelAsync(string levelName, bool isAdditive, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            LoadLevelAsync(levelName, levelName, isAdditive, autoUnload, func, self);
        }

        public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
			// The base manager reports progress through this callback. The Lua function runs only
			// on the call where loadCompleted is true, and clearing it afterwards keeps any later
			// call from reaching Lua.
			LoadLevelAsync(assetName, levelName, isAdditive, autoUnload, (bool loadCompleted, float progress) => {
				if (loadCompleted && func != null)
				{
                    if (self != null)
					{
						func.Call(self, loadCompleted, progress);
                        func.Dispose();
                        func = null;
					}
					else
					{
						func.Call(loadCompleted, progress);
                        func.Dispose();
                        func = null;
					}
				}
			});
        }

        /// <summary>
        /// Lets callers that passed autoUnload false release the bundle themselves.
        /// </summary>
        public void ManualUnload(string assetName)
        {
            UnloadAssetMainAssetBundle(assetName);
        }
    }
}
