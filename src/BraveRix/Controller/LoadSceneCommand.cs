/*
 * Loads a game's scene and then boots that game. The body must be a LoadingStageProgressVO, which
 * is marked as stage 2 and resent as "LoadingStageProgress" on every progress report. On
 * completion the game facade is created through "StartGame", the game's Lua path and bundle are
 * registered and Lua is started. If the Lua callback reports a non-main game, the game's ID, name
 * and update byte count are passed on in a Lua table via "LuaStartGame".
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using UnityEngine;
using AssetBundles;
using PureMVC.Patterns.Facade;

namespace BraveRix.Controller {
    public class LoadSceneCommand : SimpleCommand {
        public override void Execute(INotification notification) {
            var loadingStageProgressVO = notification.Body as LoadingStageProgressVO;
            loadingStageProgressVO.stage = 2;
            loadingStageProgressVO.progress = 0;

            var resourceManager = LuaFramework.LuaHelper.GetResourceManager(loadingStageProgressVO.gameInfo.gameName);
            // The same VO object is updated and resent on every callback, so listeners see its
            // latest progress rather than a snapshot.
            resourceManager.LoadLevelAsync("Scenes", loadingStageProgressVO.gameInfo.gameName, false, true, (isCompleted, progress) => {
                loadingStageProgressVO.progress = progress;
                SendNotification("LoadingStageProgress", loadingStageProgressVO);
                if (isCompleted) {
                    SendNotification("StartGame", loadingStageProgressVO.gameInfo.gameName);
                    var luaManager = LuaFramework.LuaHelper.GetLuaManager();
                    luaManager.AddLuaPath(loadingStageProgressVO.gameInfo.gameName);
                    luaManager.AddLuaBundle(loadingStageProgressVO.gameInfo.gameName);
                    luaManager.StartLua(loadingStageProgressVO.gameInfo.gameID, loadingStageProgressVO.gameInfo.gameName, loadingStageProgressVO.resUpdateBytes, 
                        (isMainGame) => {
                            if (!isMainGame) {
                                var dataTable = LuaFramework.Utility.CreateLuaTable();
                                dataTable["gameID"] = loadingStageProgressVO.gameInfo.gameID;
                                dataTable["gameName"] = loadingStageProgressVO.gameInfo.gameName;
                                dataTable["resUpdateBytes"] = loadingStageProgressVO.resUpdateBytes;
                                SendNotification("LuaStartGame", dataTable);
                            }
                        });
                }
            });
        }
    }
}
