/*
 * Adds typed retrieval of the loaded asset to a polled load operation.
 */
namespace AssetBundles
{
    /// <summary>
    /// 加载资源的异步操作.
    /// </summary>
    public abstract class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
    {
        public abstract T GetAsset<T>() where T : UnityEngine.Object;
    }
}
