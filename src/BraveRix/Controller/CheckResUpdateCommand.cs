/*
 * Runs the resource-update check for one game. The request is turned into a CheckResUpdateVO,
 * stage 0 loading progress is reported, and a per-game resource manager is fetched or created and
 * told to validate assets from the base URL. Manager callbacks turn download sizes into
 * LoadingStageProgress notifications and send LoadScene on completion. A fatal error restarts
 * validation with the same arguments.
 */
using System;
using UnityEngine;

using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaFramework;
using LuaInterface;
using AssetBundles;

namespace BraveRix.Controller
{
    public class CheckResUpdateCommand : SimpleCommand
    {

        public CheckResUpdateCommand() { }

        public override void Execute(INotification notification)
        {
            CheckResUpdateVO vo = null;
            // The body comes either from C# as a CheckResUpdateVO or from Lua as a table with keys
            // baseUrl, gameID and gameName. Any other type is logged and the command stops without
            // reporting progress.
            if (notification.Body is CheckResUpdateVO)
            {
                vo = notification.Body as CheckResUpdateVO;
            }
            else if (notification.Body is LuaTable)
            {
                LuaTable t = notification.Body as LuaTable;
                string baseUrl = t["baseUrl"] as string;
                Int32 gameId = Convert.ToInt32(t["gameID"]);
                string gameName = t["gameName"] as string;
                vo = new CheckResUpdateVO(baseUrl, new GameInfoVO(gameId, gameName));
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] {0} notification.Body type is error!", this.GetType().Name);
                return;
            }

            long needDownloadSize = 0L;
            long downloadingSize = 0L;

            // 加载阶段-版本检查
            var loadingStageVo = new LoadingStageProgressVO(vo.gameInfo, 0, 0.0f, 0L);
            SendNotification(Notifications.LoadingStageProgress, loadingStageVo);

            // Callbacks are wired only when the manager is first created, so they keep the vo and
            // size counters captured by that first Execute. Later calls for the same game name
            // only start validation again.
            var rm = LuaHelper.GetResourceManager(vo.gameInfo.gameName);
            if (!rm)
            {
                rm = LuaHelper.AddResourceManager(vo.gameInfo.gameName);

                rm.OnStart = () => {
                    Debug.LogFormat("[INFO] OnStart, GameName: {0}.", vo.gameInfo.gameName);
                };

                rm.OnFatalError = () => {
                    Debug.LogFormat("[INFO] OnFatalError, GameName: {0}.", vo.gameInfo.gameName);
                    ((AssetBundleValidationOperation)rm).Validation(vo.baseUrl, vo.gameInfo.gameName, 1024 * 1024, 8);
                };

                // The download is accepted at once by feeding true back, and the total is kept as
                // the denominator that OnDownloading divides by.
                rm.OnDownloadStart = (size) => {
                    needDownloadSize = size;
                    rm.DownloadStartFeedbackResult(true);
                    Debug.LogFormat("[INFO] OnDownloadStart, GameName: {0}, NeedUpdateSize: {1}.", vo.gameInfo.gameName, size);
                };

                rm.OnDownloadStartFeedbackResult = (result) => {
                    Debug.LogFormat("[INFO] OnDownloadStartFeedbackResult, GameName: {0}, DownloadStartFeedbackResult: {1}.", vo.gameInfo.gameName, result);
                };
                
                rm.OnDownloading = (size) => {
                    downloadingSize = size;
                    // Stage 1 progress is the downloaded fraction. For example, 1,000,000 of
                    // 4,000,000 bytes gives 0.25, which LoadingStageProgressCommand then scales
                    // into the overall bar.
                    SendNotification(Notifications.LoadingStageProgress, new LoadingStageProgressVO(vo.gameInfo, 1, (float)downloadingSize / needDownloadSize, needDownloadSize));
                };

                rm.OnDownloadSupend = () => {
                    //暂停时尝试恢复下载
                    rm.SupendToRecovery();

                    Debug.LogFormat("[INFO] OnDownloadSupend, GameName: {0}.", vo.gameInfo.gameName);
                };

                rm.OnDownloadRecovery = () => {
                    Debug.LogFormat("[INFO] OnDownloadRecovery, GameName: {0}.", vo.gameInfo.gameName);
                };

                rm.OnDownloadAbort = () => {
                    Debug.LogFormat("[INFO] OnDownloadAbort, GameName: {0}.", vo.gameInfo.gameName);
                };

                rm.OnDownloadFinish = () => {
                    Debug.LogFormat("[INFO] OnDownloadFinish, GameName: {0}.", vo.gameInfo.gameName);
                };

                rm.OnEnd = () => {
                    Debug.LogFormat("[INFO] OnEnd, GameName: {0}.", vo.gameInfo.gameName);

                    // Completion reports a full stage 1 fraction through LoadScene rather than
                    // through LoadingStageProgress.
                    SendNotification(Notifications.LoadScene, new LoadingStageProgressVO(vo.gameInfo, 1, 1.0f, needDownloadSize));
                };
            }

            ((AssetBundleValidationOperation)rm).Validation(vo.baseUrl, vo.gameInfo.gameName, 1024 * 1024, 8);
        }
    }
}
