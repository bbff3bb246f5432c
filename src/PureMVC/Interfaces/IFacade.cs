/*
 * Declares what a core's Facade offers: registering and removing proxies, commands and mediators,
 * and looking mediators up. Notifications are sent through the inherited INotifier.
 */
using System;

namespace PureMVC.Interfaces
{
    /// <summary>
    /// The interface definition for a PureMVC MultiCore Facade.
    /// </summary>
    public interface IFacade : INotifier
    {
        void RegisterProxy(IProxy proxy);

        IProxy RemoveProxy(string proxyName);

        void RegisterCommand(string notificationName, Func<ICommand> commandFunc);

        void RemoveCommand(string notificationName);

        void RegisterMediator(IMediator mediator);

        IMediator RetrieveMediator(string mediatorName);

        IMediator RemoveMediator(string mediatorName);
    }
}
