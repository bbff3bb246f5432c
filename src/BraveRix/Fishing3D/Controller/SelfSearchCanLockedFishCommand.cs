/*
 * Command bound to the SelfSearchCanLockedFish notification; Execute has an empty body, so that
 * notification performs no action.
 */
using BraveRix.Fishing3D.Network;
using BraveRix.Fishing3D.View;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;
using UnityEngine;

namespace BraveRix.Fishing3D.Controller
{
    public class SelfSearchCanLockedFishCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
        }
    }
}
