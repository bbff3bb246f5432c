/*
 * Starts a scene load once the scene's bundle is available from the manager, either additively or
 * replacing the open scenes, as m_IsAdditive says. Update returns true, asking to be polled again,
 * while the bundle is not ready; once LoadSceneAsync has been called it returns false. IsDone and
 * GetProgress follow the returned AsyncOperation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace AssetBundles
{
    /// <summary>
    /// 等待场景所在的AssetBundle及其依赖加载完成后, 异步加载场景.
    /// </summary>
    public class AssetBundleLoadLevelOperation : AssetBundleLoadOperation
    {
        protected AssetBundleManager m_Manager;
        protected string m_AssetBundleName;
        protected string m_LevelName;
        protected bool m_IsAdditive;
        protected string m_DownloadingError;
        protected AsyncOperation m_Request;

        public AssetBundleLoadLevelOperation(AssetBundleManager manager, string assetBundleName, string levelName, bool isAdditive)
        {
            m_Manager = manager;
            m_AssetBundleName = assetBundleName;
            m_LevelName = levelName;
            m_IsAdditive = isAdditive;
        }

        public float GetProgress()
        {
            // Reports 0 until the scene load has been started, and Unity's own progress value
            // after that.
            return m_Request != null ? m_Request.progress : 0f;
        }

        public override bool Update()
        {
            if (m_Request != null)
            {
                return false;
            }

            // The out parameter replaces the stored error on every poll.
            LoadedAssetBundle bundle = m_Manager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_Request = SceneManager.LoadSceneAsync(m_LevelName, m_IsAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single);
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
