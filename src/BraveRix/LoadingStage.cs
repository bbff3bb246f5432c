namespace BraveRix {
    /// <summary>
    /// Loading stages of a game, in order (LoadingStageProgressVO.stage).
    /// </summary>
    public enum LoadingStage : byte {
        StageStartGame = 0,         // 版本检查
        StageResUpdate = 1,         // 资源更新
        StageLuaBooting = 2,        // 场景加载、Lua启动
        StageSceneResLoading = 3,   // 场景资源加载
        StageEnd = 4,
        StageFinished = 5,
    }
}
