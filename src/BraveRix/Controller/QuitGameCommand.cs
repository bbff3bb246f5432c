/*
 * Undoes what LoadSceneCommand set up for the game named in the body: its facade is disposed, its
 * Lua path and bundle are removed, the screen is switched to portrait and the "Main" scene is
 * loaded asynchronously.
 */
using AssetBundles;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using UnityEngine.SceneManagement;

namespace BraveRix.Controller {
    public class QuitGameCommand : SimpleCommand {
        /// <summary>
        /// 退出游戏
        /// </summary>
        public override void Execute(INotification notification) {
            var gameName = (string)notification.Body;
            GameFacades.DisposeGameFacade(gameName);

            var luaManager = LuaFramework.LuaHelper.GetLuaManager();
            luaManager.RemoveLuaPath(gameName);
            luaManager.RemoveLuaBundle(gameName);

            SendNotification("SwitchScreen", false);

            SceneManager.LoadSceneAsync("Main");
        }
    }
}
