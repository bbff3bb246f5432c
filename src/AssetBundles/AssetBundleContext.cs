/*
 * Holds the list of bundle entries and builds lookup tables from it on demand; each call makes a
 * new dictionary, so later changes to the list show up in the next call but not in tables already
 * returned.
 */
using System;
using System.Collections.Generic;

namespace AssetBundles
{
    /// <summary>
    /// 资源配置(codecontext/assetcontext): 一个游戏全部AssetBundle的信息.
    /// </summary>
    [Serializable]
    public class AssetBundleContext
    {
        public List<AssetBundleInfo> assetBundleInfoList = new List<AssetBundleInfo>();

        /// <summary>
        /// 主资源名 -> AssetBundle名.
        /// </summary>
        public Dictionary<string, string> GetMainAssetDictAsssetNameToBundleName()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            for (int i = 0; i < assetBundleInfoList.Count; i++)
            {
                // This uses indexer assignment rather than Add, so when two entries share a main
                // asset name the later one wins; a null name throws ArgumentNullException.
                dict[assetBundleInfoList[i].assetName] = assetBundleInfoList[i].assetBundleName;
            }
            return dict;
        }

        /// <summary>
        /// AssetBundle名 -> AssetBundle信息.
        /// </summary>
        public Dictionary<string, AssetBundleInfo> GetDictBundleNameToBundleInfo()
        {
            Dictionary<string, AssetBundleInfo> dict = new Dictionary<string, AssetBundleInfo>();
            for (int i = 0; i < assetBundleInfoList.Count; i++)
            {
                dict[assetBundleInfoList[i].assetBundleName] = assetBundleInfoList[i];
            }
            return dict;
        }
    }
}
