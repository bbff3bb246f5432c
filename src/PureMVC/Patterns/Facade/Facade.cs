/*
 * Keeps one Facade per core key in a static map and forwards each call to that core's Model, View
 * or Controller. Notifier.Facade and GetInstance find the Facade by key, or create it.
 * SendNotification wraps its arguments in a Notification and hands it to the View, whose observers
 * were registered by the Controller for commands and by mediators for their interests.
 */
using System;
using System.Collections.Generic;
using PureMVC.Core;
using PureMVC.Interfaces;
using PureMVC.Patterns.Observer;

namespace PureMVC.Patterns.Facade
{
    /// <summary>
    /// A base Multiton <c>IFacade</c> implementation: one Facade per core key, holding that core's
    /// Model, View and Controller.
    /// </summary>
    public class Facade : Notifier, IFacade
    {
        /// <summary>
        /// Shared by all cores and guarded by locking on itself. The constructor's check keeps a
        /// key mapped to at most one Facade until RemoveCore.
        /// </summary>
        protected static readonly Dictionary<string, IFacade> instanceMap = new Dictionary<string, IFacade>();

        protected Model model;

        protected View view;

        protected Controller controller;

        /// <summary>
        /// Constructs the core's Facade. The Facade is stored under its key before the core is initialized,
        /// so commands and mediators registered during initialization reach it.
        /// </summary>
        public Facade(string key)
        {
            InitializeNotifier(key);
            lock (instanceMap)
            {
                // A second Facade constructed for a key still in the map throws here, before any
                // Model, View or Controller is built for it.
                if (instanceMap.ContainsKey(key))
                {
                    throw new Exception("Facade instance for this Multiton key already constructed!");
                }
                instanceMap[key] = this;
            }
            InitializeFacade();
        }

        protected virtual void InitializeFacade()
        {
            InitializeModel();
            // The Controller is built before the View, so InitializeController creates the View it
            // needs. InitializeView then finds it set and keeps that instance, so commands and
            // mediators share one observer map.
            InitializeController();
            InitializeView();
        }

        /// <summary>
        /// The Facade stored under the key, built by the factory if there is none yet.
        /// </summary>
        public static IFacade GetInstance(string key, Func<IFacade> facadeFunc)
        {
            lock (instanceMap)
            {
                IFacade facade;
                if (instanceMap.TryGetValue(key, out facade))
                {
                    return facade;
                }
            }
            // The constructor stores the new Facade under its key.
            return facadeFunc();
        }

        public static bool HasCore(string key)
        {
            lock (instanceMap)
            {
                return instanceMap.ContainsKey(key);
            }
        }

        public static void RemoveCore(string key)
        {
            lock (instanceMap)
            {
                // Only the key is dropped from the map, and the removed Facade's model, view and
                // controller are left as they are. A later GetInstance for the key runs its
                // factory again.
                instanceMap.Remove(key);
            }
        }

        protected virtual void InitializeModel()
        {
            if (model == null)
            {
                model = new Model(MultitonKey);
            }
        }

        protected virtual void InitializeView()
        {
            if (view == null)
            {
                view = new View(MultitonKey);
            }
        }

        protected virtual void InitializeController()
        {
            if (view == null)
            {
                view = new View(MultitonKey);
            }
            if (controller == null)
            {
                controller = new Controller(MultitonKey, view);
            }
        }

        public virtual void RegisterCommand(string notificationName, Func<ICommand> commandFunc)
        {
            controller.RegisterCommand(notificationName, commandFunc);
        }

        public virtual void RemoveCommand(string notificationName)
        {
            controller.RemoveCommand(notificationName);
        }

        public virtual void RegisterProxy(IProxy proxy)
        {
            model.RegisterProxy(proxy);
        }

        public virtual IProxy RetrieveProxy(string proxyName)
        {
            return model.RetrieveProxy(proxyName);
        }

        /// <summary>
        /// Gives null when no proxy has that name, as Model.RemoveProxy does.
        /// </summary>
        public virtual IProxy RemoveProxy(string proxyName)
        {
            return model.RemoveProxy(proxyName);
        }

        public virtual void RegisterMediator(IMediator mediator)
        {
            view.RegisterMediator(mediator);
        }

        public virtual IMediator RetrieveMediator(string mediatorName)
        {
            return view.RetrieveMediator(mediatorName);
        }

        public virtual IMediator RemoveMediator(string mediatorName)
        {
            return view.RemoveMediator(mediatorName);
        }

        public override void SendNotification(string notificationName, object body = null, string type = null)
        {
            // Each send builds a new Notification. If the View holds no observers for the name,
            // nothing happens.
            NotifyObservers(new Notification(notificationName, body, type));
        }

        public virtual void NotifyObservers(INotification notification)
        {
            view.NotifyObservers(notification);
        }
    }
}
