/*
 * Turns notifications into command runs for one core. RegisterCommand stores a factory per name
 * and, on a name's first registration, subscribes ExecuteCommand to that name on the View. Each
 * later notification of that name builds a fresh command, gives it the core key and executes it.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns.Observer;

namespace PureMVC.Core
{
    /// <summary>
    /// The Controller of one core: maps notification names to command factories and runs a new command
    /// for every notification sent under a registered name.
    /// </summary>
    public class Controller
    {
        protected readonly string multitonKey;

        protected readonly View view;

        protected readonly Dictionary<string, Func<ICommand>> commandMap = new Dictionary<string, Func<ICommand>>();

        public Controller(string key, View view)
        {
            multitonKey = key;
            this.view = view;
        }

        public virtual void ExecuteCommand(INotification notification)
        {
            Func<ICommand> factory;
            if (commandMap.TryGetValue(notification.Name, out factory))
            {
                ICommand command = factory();
                command.InitializeNotifier(multitonKey);
                command.Execute(notification);
            }
        }

        public virtual void RegisterCommand(string notificationName, Func<ICommand> commandFunc)
        {
            // Only the first registration of a name adds an observer. Registering the name again
            // just replaces the factory, so one notification still runs a single command.
            if (!commandMap.ContainsKey(notificationName))
            {
                view.RegisterObserver(notificationName, new Observer(ExecuteCommand, this));
            }
            commandMap[notificationName] = commandFunc;
        }

        public virtual void RemoveCommand(string notificationName)
        {
            // RemoveObserver drops each observer of the name whose context is this Controller.
            if (commandMap.Remove(notificationName))
            {
                view.RemoveObserver(notificationName, this);
            }
        }
    }
}
