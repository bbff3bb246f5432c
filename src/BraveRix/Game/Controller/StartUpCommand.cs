/*
 * Command that GameFacade runs for its StartUp notification; it only logs its type, the
 * notification name and the body's type, so the body must be non-null.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;

namespace BraveRix.Game.Controller
{
    public class StartUpCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            Debug.LogFormat("[DEBUG] Command: {0}. Notification Name: {1}, Body Type: {2}.", typeof(StartUpCommand), notification.Name, notification.Body.GetType());
        }
    }
}
