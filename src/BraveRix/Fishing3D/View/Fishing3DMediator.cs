/*
 * Mediator that listens only for "Fishing3D.StartUp" and logs the notification's name and body
 * type. It registers and removes with no setup.
 */
using UnityEngine;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;

namespace BraveRix.Fishing3D.View
{
	public class Fishing3DMediator : Mediator
	{
		public new const string NAME = "Fishing3DMediator";

		public Fishing3DMediator(string mediatorName, object viewComponent = null)
			: base(mediatorName, viewComponent)
		{
		}

		public override string[] ListNotificationInterests()
		{
			return new[]
			{
				"Fishing3D.StartUp",
			};
		}

		public override void HandleNotification(INotification notification)
		{
			switch (notification.Name)
			{
				case "Fishing3D.StartUp":
					// GetType on a null body throws, so this notification must always carry a
					// body.
					Debug.LogFormat("[DEBUG] Mediator: {0}. Notification Name: {1}, Body Type: {2}.", typeof(Fishing3DMediator), notification.Name, notification.Body.GetType());
					break;
				default:
					break;
			}
		}

		public override void OnRegister()
		{
		}

		public override void OnRemove()
		{
		}
	}
}
