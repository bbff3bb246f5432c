/*
 * String keys for the fishing game's PureMVC notifications; senders and registered commands or
 * mediators must use the same constant to be matched.
 */
namespace BraveRix.Fishing3D
{
    public class Notifications
    {
        public const string StartUp = "Fishing3D.StartUp"; // 游戏启动通知
        public const string StartSceneInit = "Fishing3D.StartSceneInit"; // 开始初始化场景通知
        public const string SceneInitFinished = "Fishing3D.SceneInitFinished"; //场景初始化完成通知
        /// <summary>
        /// Unlike most keys here, this value, like QuitGame and Update below, has no "Fishing3D."
        /// prefix, so listeners must use exactly "LoadingFinished".
        /// </summary>
        public const string ResourceLoadFinished = "LoadingFinished"; // 场景资源载完成通知
        public const string GameInitFinished = "Fishing3D.GameInitFinished"; // 游戏初始化完成通知
        public const string QuitScene = "Fishing3D.QuitScene"; // 退出场景通知
        public const string QuitGame = "QuitGame"; // 退出游戏通知
        public const string Update = "Update"; // 更新通知
        /// <summary>
        /// Handled by ServerMessageCommand, whose notification body must be a NetCmdPack.
        /// </summary>
        public const string ServerMessage = "Fishing3D.ServerMessage"; // 服务端的消息通知(CS)
        public const string LuaServerMessage = "Fishing3D.LuaServerMessage"; // 服务端的消息通知(CS->Lua)
        public const string CatchedFish = "Fishing3D.CatchedFish"; //捕获了鱼通知
        public const string UseSkill = "Fishing3D.UseSkill"; //使用技能
        public const string SearchCanLockedFish = "Fishing3D.SearchCanLockedFish"; //搜索能锁住的鱼
        /// <summary>
        /// Of the keys here, GameFacade binds commands only to StartUp, StartSceneInit,
        /// ServerMessage, SelfSearchCanLockedFish, OtherFindCanLockFish and ClearScene.
        /// </summary>
        public const string SearchCanLockedFishResult = "Fishing3D.SearchCanLockedFishResult"; 
        // 客户端自己搜索到了能锁住的鱼（其他客户端在收到这个消息后，如果自己 Model 中存的锁定鱼 ID 和此消息中的一样，则锁定那条鱼）
        public const string SelfSearchCanLockedFish = "Fishing3D.SelfSearchCanLockedFish"; 
        // 客户端通过鱼的ID找到鱼(如果服务器返回给客户端的消息是错误码 O，客户端发起此通知请求根据 ID 找鱼）
        public const string FindFishByFishID = "Fishing3D.FindFishByFishID";
        /// <summary>
        /// Result key paired by name with FindFishByFishID; no command in GameFacade is bound to
        /// either.
        /// </summary>
        public const string FindFishByFishIDResult = "Fishing3D.FindFishByFishIDResult";
        // 客户端自己搜索能锁定的鱼，收到此消息后，客户端其他用户锁住这条鱼
        public const string OtherFindCanLockFish = "Fishing3D.OtherFindCanLockFish";
        // 显示召唤鱼
        public const string DisplayEffect = "Fishing3D.DisplayEffect";
        // 清场
        public const string ClearScene = "Fishing3D.ClearScene";
        // 同步自己产生的召唤类鱼，在离开换房中用
        public const string UpdateSelfQuitSceneInfo = "Fishing3D.UpdateSelfQuitSceneInfo";
        // 同步自己的排名（比赛用）
        public const string SyncSelfMatchRank = "Fishing3D.SyncSelfMatchRank";
        // 提示重新参加比赛
        public const string RemindRestartMatch = "Fishing3D.RemindRestartMatch";
    }
}
