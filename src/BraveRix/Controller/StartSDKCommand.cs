/*
 * Initializes the platform SDK and then either stops at a maintenance notice or moves on to the
 * app update check. Without a network connection, the update panel shows an error at once, but SDK
 * initialization still starts. Its callback logs how long initialization took and opens an
 * on-device console when the server data enables logging. If a maintenance message is set, it
 * shows that message and stops; otherwise it sends "CheckAppUpdate" when
 * Constants.IsCheckAppUpdate is on.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using System;
using AssetBundles;
using UnityEngine;
using BraveRix.View;
using GameCenterSDK;

namespace BraveRix.Controller {
    public class StartSDKCommand : SimpleCommand {
        public override void Execute(INotification notification) {
            var timestamp = DateTime.Now.Ticks;
            if (Application.internetReachability == NetworkReachability.NotReachable) {
                var updateAppMediator = GetUpdateAppMediator();
                updateAppMediator.View.Refresh("网络异常", "请检查您的网络设置！", 255);
            }

            MInterfaceDefault.mInstance.InitInterface((isInitDone) => {
                // DateTime ticks are 100 ns units, which the TimeSpan turns into seconds.
                Debug.LogFormat("{0} SDK initialize cost time: {1}", DateTime.Now.ToString("HH:mm:ss.fff-1"), new TimeSpan(System.DateTime.Now.Ticks - timestamp).TotalSeconds);
                if (isInitDone) {
                    var consoleSwitch = MGlobalDefine.getInstance().MGameData.Net_EnableLog == 0 ? false : true;
                    if (consoleSwitch) {
                        GameObject.Instantiate(Resources.Load<GameObject>("UI/MobileConsole"));
                    }

                    // 服务端维护提示
                    if (!string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Sys_Maintenance)) {
                        var updateAppMediator = GetUpdateAppMediator();
                        updateAppMediator.View.Refresh("服务维护", MGlobalDefine.getInstance().MGameData.Sys_Maintenance, 2);
                        // Returning here skips the app update check while the server is under
                        // maintenance.
                        return;
                    }

                    if (Constants.IsCheckAppUpdate) {
                        SendNotification("CheckAppUpdate");
                    }
                } else {
                    UnityEngine.Debug.LogErrorFormat("[ERROR] SDK {0}.mInstance.InitInterface failure !!!", "MInterfaceDefault");
                }
            });
        }

        UpdateAppMediator GetUpdateAppMediator() {
            // The panel is built once: later calls find the mediator registered under this name
            // and reuse it, so repeated messages refresh one panel.
            var updateAppMediator = (UpdateAppMediator)Facade.RetrieveMediator("UpdateAppMediator");
            if (updateAppMediator is null) {
                var uiParent = Utility.GetUIParent();
                var updatePanel = Resources.Load<GameObject>("UI/UpdateAppPanel");
                var instance = UnityEngine.Object.Instantiate(updatePanel);
                instance.transform.parent = uiParent;
                instance.transform.localScale = UnityEngine.Vector3.one;
                updateAppMediator = new UpdateAppMediator(new UpdateAppView(instance));

                Facade.RegisterMediator(updateAppMediator);
            }

            return updateAppMediator;
        }
    }
}
