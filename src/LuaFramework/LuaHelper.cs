using System;
using Object = UnityEngine.Object;

namespace LuaFramework
{
    /// <summary>
    /// Static access to the managers for scripts. The Managers property must be set before any
    /// getter is called, or the getters throw on the null field.
    /// </summary>
    public static class LuaHelper
    {
        #region Manager Block

        /// <summary>
        /// 管理器集合信息
        /// </summary>
        static Managers managers;

        /// <summary>
        /// Write-only and hidden from Lua, so scripts can reach the managers but cannot replace the
        /// collection.
        /// </summary>
        [LuaInterface.NoToLuaAttribute]
        public static Managers Managers
        {
            set { managers = value; }
        }

        /// <summary>
        /// 获得LuaVM管理器
        /// </summary>
        public static LuaManager GetLuaManager()
        {
            return managers.GetLuaManager();
        }

        /// <summary>
        /// 获得头像管理器
        /// </summary>
        public static HeadManager GetHeadManager()
        {
            return managers.GetHeadManager();
        }

        /// <summary>
        /// 获得网络管理器
        /// </summary>
        public static NetworkManager GetNetworkManager()
        {
            return managers.GetNetworkManager();
        }

        /// <summary>
        /// 获得资源管理器
        /// </summary>
        public static ResourceManager GetResourceManager(string gameName)
        {
            // Resource managers are kept per game name. Each game has its own instance.
            return managers.GetResourceManager(gameName);
        }

        /// <summary>
        /// 添加资源管理器
        /// </summary>
        public static ResourceManager AddResourceManager(string gameName)
        {
            return managers.AddResourceManager(gameName);
        }

        /// <summary>
        /// 删除资源管理器
        /// </summary>
        public static bool RemoveResourceManager(string gameName)
        {
            // Returns the result of the removal, which is a bool.
            return managers.RemoveResourceManager(gameName);
        }

        /// <summary>
        /// 获得音频管理器
        /// </summary>
        public static AudioManager GetAudioManager(string gameName)
        {
            return managers.GetAudioManager(gameName);
        }

        /// <summary>
        /// 添加音频管理器
        /// </summary>
        public static AudioManager AddAudioManager(string gameName)
        {
            return managers.AddAudioManager(gameName);
        }

        /// <summary>
        /// 删除音频管理器
        /// </summary>
        public static bool RemoveAudioManager(string gameName)
        {
            return managers.RemoveAudioManager(gameName);
        }

        #endregion

        /// <summary>
        /// Registers a Lua command table under a notification name with the app facade: a table with
        /// InitializeMacroCommand becomes a macro command, any other a simple command.
        /// </summary>
        public static void RegisterCommand(string notificationName, LuaInterface.LuaTable commandTable, bool isSelf)
        {
            if (commandTable.GetLuaFunction("InitializeMacroCommand") != null)
            {
                BraveRix.AppFacade.Instance.RegisterCommand(notificationName, () => new LuaMacroCommand(commandTable, isSelf));
            }
            else
            {
                BraveRix.AppFacade.Instance.RegisterCommand(notificationName, () => new LuaSimpleCommand(commandTable, isSelf));
            }
        }
    }
}
