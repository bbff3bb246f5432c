namespace AssetBundles
{
    public static class AssetBundleConstant
    {
        /// <summary>
        /// 代码打包方式: true 全部Lua代码打在一个AssetBundle(LuaOut)里, false 每个Lua文件一个AssetBundle.
        /// </summary>
        public static bool CodeZipMode = true;
    }
}
