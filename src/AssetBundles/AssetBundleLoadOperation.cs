/*
 * Base for polled loads: a coroutine that yields one keeps going while MoveNext, the negation of
 * IsDone, is true, and Current is always null.
 */
using System.Collections;

namespace AssetBundles
{
    /// <summary>
    /// 异步加载操作: AssetBundleManager每帧调用Update, 协程等待到IsDone为止.
    /// </summary>
    public abstract class AssetBundleLoadOperation : IEnumerator
    {
        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return !IsDone();
        }

        public void Reset()
        {
        }

        /// <summary>
        /// 还需要继续更新时返回true.
        /// </summary>
        public abstract bool Update();

        public abstract bool IsDone();
    }
}
