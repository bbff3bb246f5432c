/*
 * Asks the game-center SDK whether the app needs updating and reacts in its callback. A null error
 * string moves on to the resource check by sending CheckResUpdate with the SDK's assets URL and
 * game id and name. Any non-null error shows the update-app panel, creating and registering its
 * mediator the first time.
 */
using System;
using UnityEngine;

using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using BraveRix.View;
using LuaFramework;
using LuaInterface;

namespace BraveRix.Controller
{
	public class CheckAppUpdateCommand : SimpleCommand
	{
        public CheckAppUpdateCommand() { }

        public override void Execute(INotification notification)
        {
			// The callback can run after Execute has returned, so the SDK game data it reads is
			// whatever holds at that moment, not at command time.
			Action<string> updateCallback = (string mError) => {

				if (mError == null)
				{
                    var vo = new CheckResUpdateVO();
                    vo.baseUrl = GameCenterSDK.MGlobalDefine.getInstance().MGameData.Net_GameAssets;
                    vo.gameInfo = new GameInfoVO(GameCenterSDK.MGlobalDefine.getInstance().MGameData.Net_GameID, GameCenterSDK.MGlobalDefine.getInstance().MGameData.Net_GameName);
                    if (LuaFramework.Constants.ConsoleOnOff)
                    {
                        Debug.LogFormat("[INFO] Game assets url is {0}.", LuaFramework.Constants.GameAssetsUrl);
                    }
                    SendNotification(Notifications.CheckResUpdate, vo);
				}
				else
				{
                    // A mediator already registered under this name is reused, so repeated
                    // failures refresh one panel instead of instantiating another prefab.
                    var mediator = Facade.RetrieveMediator("UpdateAppMediator") as UpdateAppMediator;
                    if (mediator == null)
                    {
                        Transform parent = Utility.GetUIParent();
                        GameObject prefab = Resources.Load<GameObject>("UI/UpdateAppPanel");
                        GameObject go = GameObject.Instantiate(prefab);
                        go.transform.parent = parent;
                        go.transform.localScale = Vector3.one;

                        mediator = new UpdateAppMediator(new UpdateAppView(go));
                        Facade.RegisterMediator(mediator);
                    }
                    mediator.View.Refresh("更新提示", "检测到有新的版本，是否确定更新？",1);
                    
                }
            };

			GameCenterSDK.MCallSDKFunction.getInstance().Call_CheckUpdate(updateCallback);
			
		}
    }
}
