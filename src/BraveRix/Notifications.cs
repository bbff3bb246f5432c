using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// Notification names shared between C#, PureMVC commands and Lua. A changed value breaks any
    /// sender still using the old string.
    /// </summary>
    public class Notifications
    {
        /// <summary>
        /// 启动
        /// </summary>
        /// <remarks>此通知暂时用在独立运行游戏、手动/自动切换功能上，暂时不删除</remarks>
        public const string StartUp = "StartUp";

        /// <summary>
        /// 检查应用是否需要更新
        /// </summary>
        public const string CheckAppUpdate = "CheckAppUpdate";
        
        /// <summary>
        /// 检查资源是否需要更新
        /// </summary>
        public const string CheckResUpdate = "CheckResUpdate";

        /// <summary>
        /// 加载阶段进度
        /// </summary>
        public const string LoadingStageProgress = "LoadingStageProgress";

        /// <summary>
        /// 加载进度
        /// </summary>
        public const string LoadingProgress = "LoadingProgress";

        /// <summary>
        /// 加载场景
        /// </summary>
        public const string LoadScene = "LoadScene";

        /// <summary>
        /// 加载完成
        /// </summary>
        public const string LoadingFinished = "LoadingFinished";

        /// <summary>
        /// 切换屏幕分辨率
        /// </summary>
        /// <remarks>此通知暂时用在独立运行游戏、手动/自动切换功能上，暂时不删除</remarks>
        public const string SwitchScreen = "SwitchScreen";
        
        /// <summary>
        /// 修改帧率
        /// </summary>
        public const string ModifyFrameRate = "ModifyFrameRate";
        
        /// <summary>
        /// 修改画质
        /// </summary>
        public const string ModifyQualityLevel = "ModifyQualityLevel";
        
        /// <summary>
        /// 退出应用
        /// </summary>
        public const string QuitApp = "QuitApp";

        /// <summary>
        /// 启动游戏
        /// </summary>
        public const string StartGame = "StartGame";

        /// <summary>
        /// 启动游戏
        /// </summary>
        public const string LuaStartGame = "LuaStartGame";

        /// <summary>
        /// 退出游戏
        /// </summary>
        public const string QuitGame = "QuitGame";
        

        /// <summary>
        /// Per-frame tick. Its body is the frame delta as a float.
        /// </summary>
        public const string Update = "Update";
    }
}
