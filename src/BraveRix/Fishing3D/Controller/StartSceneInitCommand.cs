/*
 * Starts the initialisation of the path and fish-resource managers, then polls once per frame in a
 * coroutine and sends SceneInitFinished once both have reported success.
 */
using System.Collections;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;
using UnityEngine;

namespace BraveRix.Fishing3D.Controller
{
    public class StartSceneInitCommand : SimpleCommand
    {
        private bool pathManagerInitCompleted = false;
        private bool fishResManagerInitCompleted = false;
        public override void Execute(INotification notification)
        {
            Singleton<PathManager>.Instance.Init((sucess) =>
              {
                  pathManagerInitCompleted = sucess;
              });
            Singleton<FishResManager>.Instance.Init((sucess) =>
            {
                fishResManagerInitCompleted = sucess;
            });
            Utility.StartCoroutine(LoadFinishedWaitingCoroutine());
        }

        private IEnumerator LoadFinishedWaitingCoroutine()
        {
            // If either callback passes false or is never called, this loop keeps yielding and
            // SceneInitFinished is never sent; callbacks that run during Init itself let it exit
            // on the first check.
            while (!pathManagerInitCompleted || !fishResManagerInitCompleted)
            {
                yield return null;
            }
            SendNotification(Notifications.SceneInitFinished);
        }
    }
}
