using System;
using UnityEngine;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;
using BraveRix.Game;
using BraveRix.UnityDemo;

namespace BraveRix.UnityDemo.View
{
    /// <summary>
    /// Listens only for StartUp, and only while registered. After the Space key removes it, StartUp
    /// no longer reaches it.
    /// </summary>
    public class UnityMediator : Mediator
    {
        /// <summary>
        /// <c>UnityMediator</c> name
        /// </summary>
        public new const string NAME = "UnityMediator";

        /// <summary>
        /// Constructs a <c>UnityMediator</c> instance.
        /// </summary>
        /// <param name="mediatorName">The name of <c>UnityMediator</c> instance.</param>
        /// <param name="viewComponent">Reference to the game object.</param>
        public UnityMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent) {}

        /// <summary>
        /// List <c>UnityMediator</c> notification interests.
        /// </summary>
        public override string[] ListNotificationInterests()
        {
            // Only names listed here reach HandleNotification. Adding a case below without listing
            // it here has no effect.
            string[] notificationInterests ={UnityConstants.StartUp};
            return notificationInterests;
        }

        /// <summary>
        /// Handle <c>UnityMediator</c> notification.
        /// </summary>
        /// <param name="notification">INotification</param>
        public override void HandleNotification(INotification notification)
        {
            switch (notification.Name)
            {
                case UnityConstants.StartUp:
                    // Body must be non-null for GetType.
                    Debug.LogFormat("[DEBUG] Mediator: {0}. Notification Name: {1}, Body Type: {2}.", typeof(UnityMediator), notification.Name, notification.Body.GetType());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called by the View when the <c>UnityMediator</c> is registered.
        /// </summary>
        public override void OnRegister()
        {
            // Runs when the View registers this mediator, inside UnityFacade.InitializeView.
            Debug.LogFormat("[DEBUG] {0} OnRegister()", MediatorName);
        }

        /// <summary>
        /// Called by the View when the <c>UnityMediator</c> is removed.
        /// </summary>
        public override void OnRemove()
        {
            Debug.LogFormat("[DEBUG] {0} OnRemove()", MediatorName);
        }
    }
}
