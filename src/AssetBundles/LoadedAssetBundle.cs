/*
 * Pairs a loaded Unity AssetBundle with a reference counter; both are public fields with no checks
 * on them.
 */
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// 已加载的AssetBundle及其引用计数, 创建时计数为1.
    /// </summary>
    public class LoadedAssetBundle
    {
        public AssetBundle m_AssetBundle;
        public int m_ReferencedCount;

        public LoadedAssetBundle(AssetBundle assetBundle)
        {
            m_AssetBundle = assetBundle;
            m_ReferencedCount = 1;
        }
    }
}
