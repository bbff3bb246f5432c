/*
 * Keeps the loading screen up for a delay and then removes the mediator registered as
 * LoadingMediator. It does nothing when no such mediator is registered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;
using LuaFramework;

namespace BraveRix.Controller
{
    public class LoadingFinishedCommand : SimpleCommand
	{
        public LoadingFinishedCommand() { }

        public override void Execute(INotification notification)
        {
            var mediator = Facade.RetrieveMediator("LoadingMediator");
            if (mediator != null)
            {
                // 加载界面停留时间
                float delayTime = 2.0f;
                // A string body keeps the 2-second default, while a Lua table supplies its own
                // value under the key delayTime.
                if (notification.Body is string)
                {
                }
                else if (notification.Body is LuaTable)
                {
                    LuaTable vo = notification.Body as LuaTable;
                    delayTime = Convert.ToSingle(vo["delayTime"]);
                }

                // Removal is deferred on a coroutine, so Execute returns at once and the screen
                // stays visible until the wait ends.
                Utility.StartCoroutine(DelayAction(delayTime));
            }
        }

        private IEnumerator DelayAction(float delay = 2.0f)
        {
            yield return new WaitForSeconds(delay);// delay 可以调整加载界面停留的时间
            Facade.RemoveMediator("LoadingMediator");
        }
    }
}
