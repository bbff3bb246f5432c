/*
 * Closes the application when "QuitApp" is sent; Unity ignores Application.Quit in the editor.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using UnityEngine;

namespace BraveRix.Controller {
    public class QuitAppCommand : SimpleCommand {
        public override void Execute(INotification notification) {
            Application.Quit();
        }
    }
}
