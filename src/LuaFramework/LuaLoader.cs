/*
 * Supplies Lua source bytes to the interpreter from one of three places. In developer mode it
 * reads loose files found through the search paths; in zip mode it reads per-game code bundles
 * held in the inherited zipMap; otherwise it reads single-file code bundles through ABManager. A
 * game registers its code bundle with AddBundle and drops it with RemoveBundle, and the first game
 * registered becomes the fallback bundle for names that carry no known game prefix.
 */
using UnityEngine;
using System.IO;
using System.Text;
using LuaInterface;
using Object = UnityEngine.Object;

namespace LuaFramework
{
    public class LuaLoader : LuaFileUtils
    {
        /// <summary>
        /// Name of the first game whose code bundle file was found on disk; ReadZipFile falls back
        /// to it.
        /// </summary>
        private string baseZipKey;

        public LuaLoader()
        {
            // Assigns itself to the inherited instance field and fixes zip mode once, from the
            // same setting ABManager reports.
            instance = this;
            beZip = ABManager.GetCodeZipMode();
        }

		public void AddBundle(string gameName)
		{
			string codeName = LuaHelper.GetResourceManager(gameName).GetCodeBundleName();
			// The code bundle lives under persistent data and takes its file name from that game's
			// resource manager.
			string codePath = AssetBundles.Utility.GetGameCodePathLocation(Application.persistentDataPath, gameName, false) + "/" + codeName;

			if (File.Exists(codePath))
			{
				// This is set before LoadFromFile, so the fallback key is kept even when that load
				// returns null and nothing is added to zipMap.
				if (string.IsNullOrEmpty(baseZipKey))
				{
					baseZipKey = gameName;
				}

				AssetBundle bundle = AssetBundle.LoadFromFile(codePath);

				if (bundle != null)
				{
					AddSearchBundle(gameName, bundle);
				}
			}
			else
			{
				Debug.LogErrorFormat("[ERROR] Do not find bundle {0}", codePath);
			}
		}

		public void RemoveBundle(string gameName)
		{
            AssetBundle tmpBundle;
            if (zipMap.TryGetValue(gameName, out tmpBundle))
            {
                // Unload(true) also destroys objects already loaded from the bundle.
                tmpBundle.Unload(true);
                tmpBundle = null;
            }
			// Remove on an absent key does nothing, so an unknown game name is simply ignored.
			zipMap.Remove(gameName);
		}

		public override byte[] ReadFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                Debug.LogError("[ERROR] Lua file name error, Is null or empty !");
                return null;
            }

			byte[] bytes = null;

            // Developer mode is checked first, so it takes precedence over zip mode.
            if (Constants.DeveloperMode)
            {
                string path = FindFile(fileName);

                try
                {
                    bytes = File.ReadAllBytes(path);
                }
                catch (System.Exception e)
                {
                    Debug.LogErrorFormat("[ERROR] Find lua file name: {0}, lua file path: {1}. error message: {2}", fileName, path, e.ToString());
                }
            }
			else if (beZip)
			{
				bytes = ReadZipFile(fileName);
			}
			else
			{
                string path = FindFile(fileName);

				try
                {
					bytes = ABManager.LoadCodeBinary(path);
				}
				catch (System.Exception e)
                {
					Debug.LogError(e.ToString());
				}
			}

			return bytes;
        }

        /// <summary>
        /// Lower-cases the name, then either returns a rooted path with .lua appended if needed, or
        /// substitutes the name for "?" in each search path in order and returns the first match.
        /// </summary>
        public override string FindFile(string fileName)
        {
            if (fileName == string.Empty) { return string.Empty; }
            fileName = fileName.ToLower();
            if (Path.IsPathRooted(fileName))
            {
                if (!fileName.EndsWith(".lua"))
                {
                    fileName = fileName + ".lua";
                }
                return fileName;
            }

            if (fileName.EndsWith(".lua"))
            {
                fileName = fileName.Substring(0, fileName.Length - 4);
            }

            string path = null;
			for (int i = 0; i < searchPaths.Count; ++i)
            {
                // With the search path "/data/lua/?.lua" and the name "UI/Main.lua", the name
                // becomes "ui/main" and the candidate becomes "/data/lua/ui/main.lua".
                path = searchPaths[i].Replace("?", fileName);
                // Outside developer mode, the file on disk carries an extra .bytes, but the path
                // is returned without it, since LoadCodeText appends .bytes to a path that ends in
                // .lua.
                if (Constants.DeveloperMode)
                {
                    if (File.Exists(path))
                    {
                        return path;
                    }
				}
				else if (File.Exists(path + ".bytes"))
				{
					return path;
				}
            }
            return null;
        }

        protected override byte[] ReadZipFile(string fileName)
        {
            AssetBundle zipFile = null;
            byte[] buffer = null;

			string zipkey = null;
			// Text before the first slash is taken as a game name: "cards/deck" selects the
			// "cards" bundle if it is registered, and the fallback bundle otherwise.
			int pos = fileName.IndexOf("/");
			if (pos > 0)
			{
				string gameName = fileName.Substring(0, pos);
				if (zipMap.ContainsKey(gameName))
				{
					zipkey = gameName;
				}
				else
				{
					zipkey = baseZipKey;
				}
			}
			else
			{
				zipkey = baseZipKey;
			}

			if (!fileName.EndsWith(".lua"))
            {
                fileName += ".lua.bytes";
            }
            else
            {
				fileName += ".bytes";
			}

			// Continuing the example, "cards/deck.lua.bytes" becomes
			// "assets/braverix/minigames/cards/luaout/cards/deck.lua.bytes", with the game prefix
			// kept in the file part.
			fileName = ABManager.GetCodeZipCodeAssetName(zipkey, fileName);
            
            if (zipMap.TryGetValue(zipkey, out zipFile))
            {
                TextAsset file = zipFile.LoadAsset<TextAsset>(fileName);
                if (file != null)
                {
                    buffer = Encoding.UTF8.GetBytes(file.text);
					// The text has already been copied into the buffer, so the TextAsset can be
					// released at once.
					Resources.UnloadAsset(file);
				}
				else
				{
                    Debug.LogErrorFormat("[ERROR] Do not find code file {0}.", fileName);
				}
            }
			else
			{
                Debug.LogErrorFormat("[ERROR] Do not find code zip {0}.", zipkey);
			}
            return buffer;
        }
    }
}
