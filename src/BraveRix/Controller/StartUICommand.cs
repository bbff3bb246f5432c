/*
 * Creates the persistent UI root and the loading panel, and registers LoadingMediator for the
 * panel. StartUpCommand runs this first, so later steps can find the UI nodes.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using System;
using UnityEngine;
using BraveRix.View;
using PureMVC.Patterns.Facade;

namespace BraveRix.Controller {
    public class StartUICommand : SimpleCommand {
        public override void Execute(INotification notification) {
            var uiRoot = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI/UI Root"));
            // Dropping the clone suffix lets Utility.GetUIParent find the node by the path "UI
            // Root/Camera".
            uiRoot.name = "UI Root";
            UnityEngine.Object.DontDestroyOnLoad(uiRoot);

            var loadingPanel = Resources.Load<GameObject>("UI/LoadingPanel");
            var instance = UnityEngine.Object.Instantiate(loadingPanel);
            instance.transform.parent = uiRoot.transform;
            instance.transform.localScale = UnityEngine.Vector3.one;

            Facade.RegisterMediator(new LoadingMediator(new LoadingView(instance)));
        }
    }
}
