/*
 * Converts a per-stage progress report into one overall fraction for the loading bar. It
 * broadcasts that fraction as LoadingProgress twice: once as a LoadingProgressVO for C# listeners
 * and once as a Lua table with gameID, gameName and progress. The stage boundaries are not fixed.
 * They grow with the number of bytes the resource update downloads, so a larger update takes up
 * more of the bar.
 */
using System;
using UnityEngine;

using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;

namespace BraveRix.Controller
{
    public class LoadingStageProgressCommand : SimpleCommand
    {
        public LoadingStageProgressCommand() { }

        public override void Execute(INotification notification)
        {
            LoadingStageProgressVO vo = null;
            // Input comes from C# as a LoadingStageProgressVO or from Lua as a table with gameID,
            // gameName, stage, progress and resUpdateBytes. Any other body is logged and ignored.
            if (notification.Body is LoadingStageProgressVO)
            {
                vo = notification.Body as LoadingStageProgressVO;
            }
            else if (notification.Body is LuaTable)
            {
                LuaTable t = notification.Body as LuaTable;
                Int32 gameId = Convert.ToInt32(t["gameID"]);
                string gameName = t["gameName"] as string;
                byte stage = Convert.ToByte(t["stage"]);
                float progress = Convert.ToSingle(t["progress"]);
                long resUpdateBytes = Convert.ToInt64(t["resUpdateBytes"]);
                vo = new LoadingStageProgressVO(new GameInfoVO(gameId, gameName), stage, progress, resUpdateBytes);
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] {0} notification.Body type is error!", this.GetType().Name);
                return;
            }

            var progressSum = StageProgress(vo);
            var progressVo = new LoadingProgressVO();
            progressVo.gameInfo = vo.gameInfo;
            progressVo.progress = progressSum;
            SendNotification(Notifications.LoadingProgress, progressVo);

            // The Lua copy is skipped when no table can be created, which leaves only the C#
            // notification.
            LuaTable t2 = LuaFramework.Utility.CreateLuaTable();
            if (t2 != null)
            {
                t2["gameID"] = vo.gameInfo.gameID;
                t2["gameName"] = vo.gameInfo.gameName;
                t2["progress"] = progressSum;
                SendNotification(Notifications.LoadingProgress, t2);
            }
        }

        private float StageProgress(LoadingStageProgressVO vo)
        {
            float resUpdateProgress = 0.0f;
            float sceneLoadingProgress = 0.0f;
            float luaBootingProgress = 0.0f;
            float sceneResLoadingProgress = 0.0f;
            GetStageProgress(vo, out resUpdateProgress, out sceneLoadingProgress, out luaBootingProgress, out sceneResLoadingProgress);

            float progress = 0.0f;
            // Each stage interpolates its own progress between the previous boundary and its own.
            // With boundaries 0.6, 0.68 and 0.70, a scene-resource-loading report of 0.5 gives
            // 0.68 + 0.5 × 0.02 = 0.69. A stage value not listed here yields 0.
            switch (vo.stage) {
                case ((byte)LoadingStage.StageStartGame):
                    progress = 0.0f;
                    break;
                case ((byte)LoadingStage.StageResUpdate):
                    progress = vo.progress * resUpdateProgress;
                    break;
                case ((byte)LoadingStage.StageLuaBooting):
                    progress = resUpdateProgress + vo.progress * (luaBootingProgress - resUpdateProgress);
                    break;
                case ((byte)LoadingStage.StageSceneResLoading):
                    progress = luaBootingProgress + vo.progress * (sceneResLoadingProgress - luaBootingProgress);
                    break;
                case ((byte)LoadingStage.StageEnd):
                    progress = sceneResLoadingProgress + vo.progress * (1.0f - sceneResLoadingProgress);
                    break;
                case ((byte)LoadingStage.StageFinished):
                    progress = 1.0f;
                    break;
            }

            return progress;
        }

        private void GetStageProgress(LoadingStageProgressVO vo, out float resUpdateProgress, out float sceneLoadingProgress, out float luaBootingProgress, out float sceneResLoadingProgress)
        {
            // These starting values are always overwritten below, so only the byte-based values
            // are returned.
            resUpdateProgress = 0.5f;
            sceneLoadingProgress = 0.55f;
            luaBootingProgress = 0.58f;
            sceneResLoadingProgress = 0.6f;

            // 通过纯数学方式粗略计算
            float k = 1.1444092e-8f;
            long bytes = vo.resUpdateBytes;
            // Bytes are capped at 50 MiB, so the resource-update share is at most k × 52,428,800 ≈
            // 0.6. A 10 MiB update gives about 0.12. Above that share, scene loading sits 0.05
            // higher, Lua booting 0.08 higher and scene-resource loading 0.10 higher.
            if (bytes > 50 * 1024 * 1024)
            {
                bytes = 50 * 1024 * 1024;
            }
            resUpdateProgress = k * bytes;
            sceneLoadingProgress = resUpdateProgress + 0.05f;
            luaBootingProgress = sceneLoadingProgress + 0.03f;
            sceneResLoadingProgress = sceneLoadingProgress + 0.05f;
        }
    }
}
