/*
 * Waits until the manager hands back the loaded bundle, then starts one asynchronous load of every
 * asset of m_Type in it. The manager polls Update until it returns false; after that the Unity
 * request runs by itself. IsDone follows the request's isDone flag, or ends early when the bundle
 * lookup reported an error before any request was made.
 */
using System;
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// 等待AssetBundle及其依赖加载完成后, 异步加载其中全部指定类型的资源.
    /// </summary>
    public class AssetBundleLoadAllAssetsOperationFull : AssetBundleLoadAssetOperation
    {
        protected AssetBundleManager m_Manager;
        protected string m_AssetBundleName;
        protected string m_DownloadingError;
        protected Type m_Type;
        protected AssetBundleRequest m_Request = null;

        public AssetBundleLoadAllAssetsOperationFull(AssetBundleManager manager, string assetBundleName, Type type)
        {
            m_Manager = manager;
            m_AssetBundleName = assetBundleName;
            m_Type = type;
        }

        /// <summary>
        /// Null until the request finishes; the as cast also gives null when the asset is not a T.
        /// </summary>
        public override T GetAsset<T>()
        {
            if (m_Request != null && m_Request.isDone)
            {
                return m_Request.asset as T;
            }
            return null;
        }

        public UnityEngine.Object[] GetAssets()
        {
            if (m_Request != null && m_Request.isDone)
            {
                return m_Request.allAssets;
            }
            return null;
        }

        public override bool Update()
        {
            if (m_Request != null)
            {
                return false;
            }

            // Each poll overwrites the stored error with the lookup's latest result, which IsDone
            // reads.
            LoadedAssetBundle bundle = m_Manager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_Request = bundle.m_AssetBundle.LoadAllAssetsAsync(m_Type);
                return false;
            }
            return true;
        }

        public override bool IsDone()
        {
            // 加载AssetBundle失败时结束, 资源为null.
            if (m_Request == null && !string.IsNullOrEmpty(m_DownloadingError))
            {
                return true;
            }
            return m_Request != null && m_Request.isDone;
        }
    }
}
