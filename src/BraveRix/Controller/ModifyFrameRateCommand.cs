/*
 * Sets the target frame rate from the notification body, clamped to 30–60: a body of 120 gives 60,
 * and 15 gives 30.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using System;
using UnityEngine;

namespace BraveRix.Controller {
    public class ModifyFrameRateCommand : SimpleCommand {
        public override void Execute(INotification notification) {
            var fps = Convert.ToInt32(notification.Body);
            fps = (int)Mathf.Clamp(fps, 30, 60);
            Application.targetFrameRate = fps;
        }
    }
}
