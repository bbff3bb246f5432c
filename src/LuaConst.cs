public static class LuaConst
{
    /// <summary>
    /// lua逻辑代码目录
    /// </summary>
    public static string luaResDir = UnityEngine.Application.persistentDataPath;
    /// <summary>
    /// zbstudio路径
    /// </summary>
    public static string zbsDir = luaResDir + "/mobdebug/";

    public static bool openLuaSocket = false;   //是否开启Lua Socket

    public static bool openLuaDebugger = false; //true开启调试
}
