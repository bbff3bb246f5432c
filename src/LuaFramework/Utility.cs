using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Script helpers for C# callers.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// A new table from the running scripts' createTable; null until Main.lua has run.
        /// </summary>
        public static LuaTable CreateLuaTable()
        {
            return LuaHelper.GetLuaManager().CreateLuaTable();
        }
    }
}
