// Stand-in for tolua's LuaFileUtils: where scripts are looked up (search paths or script bundles).
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance = null;

        public static LuaFileUtils Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LuaFileUtils();
                }
                return instance;
            }
        }

        public bool beZip = false;
        protected List<string> searchPaths = new List<string>();
        protected Dictionary<string, AssetBundle> zipMap = new Dictionary<string, AssetBundle>();

        public bool AddSearchPath(string path)
        {
            if (searchPaths.Contains(path))
            {
                return false;
            }
            searchPaths.Add(path);
            return true;
        }

        public bool RemoveSearchPath(string path)
        {
            return searchPaths.Remove(path);
        }

        public void AddSearchBundle(string name, AssetBundle bundle)
        {
            zipMap[name] = bundle;
        }

        public virtual string FindFile(string fileName)
        {
            if (fileName.EndsWith(".lua"))
            {
                fileName = fileName.Substring(0, fileName.Length - 4);
            }
            foreach (string searchPath in searchPaths)
            {
                string path = searchPath.Replace("?", fileName);
                if (File.Exists(path))
                {
                    return path;
                }
            }
            return null;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            if (beZip)
            {
                return ReadZipFile(fileName);
            }
            string path = FindFile(fileName);
            return path != null ? File.ReadAllBytes(path) : null;
        }

        /// <summary>
        /// Gives null for every name, so with beZip set no script is ever found; tolua's version
        /// loads the script as a TextAsset from the bundles registered through AddSearchBundle.
        /// </summary>
        protected virtual byte[] ReadZipFile(string fileName)
        {
            return null;
        }
    }
}
