/*
 * Describes one bundle; two descriptions count as the same version when their path and byte size
 * match, whatever their names.
 */
using System;

namespace AssetBundles
{
    /// <summary>
    /// 单个AssetBundle的配置信息.
    /// </summary>
    [Serializable]
    public class AssetBundleInfo
    {
        public string assetBundleName;
        public string assetName;
        public string path;
        public long byteSize;

        /// <summary>
        /// 同名AssetBundle的文件路径与大小都相同时视为同一版本.
        /// </summary>
        public bool CheckVersion(AssetBundleInfo other)
        {
            // A null other counts as a different version.
            return other != null && path == other.path && byteSize == other.byteSize;
        }
    }
}
