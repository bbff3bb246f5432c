/*
 * Mediator that passes "Update" ticks to the BubbleView and opens the bubble panel once the
 * "Fishing3D" resources finish loading.
 */
using UnityEngine;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;

namespace BraveRix.Fishing3D.View
{
	public class BubbleMediator : Mediator
	{
		public new const string NAME = "BubbleMediator";
		
		public BubbleMediator (string mediatorName, object viewComponent = null)
			: base (mediatorName, viewComponent) 
		{
		}
		
		public override string[] ListNotificationInterests ()
		{
			return new[] {
				"Update",
				"LoadingFinished",
			};
		}
		
		public override void HandleNotification (INotification notification)
		{
			var body = notification.Body;
			
			switch (notification.Name)
			{
			case "Update":
				// The body of "Update" must be a boxed float, or the unboxing cast throws.
				GetViewComponent().Update((float)body);
				break;
			case "LoadingFinished":
				// A null body would throw here. Loads of other resource sets are ignored.
				if(body.Equals("Fishing3D"))
				{
					OnResLoadFinished();
				}
				break;
			}
		}
		
		public override void OnRegister ()
		{
		}
		
		public override void OnRemove ()
		{
		}
		
		public BubbleView GetViewComponent()
		{
			// Returns null if the view component is not a BubbleView, and the callers above would
			// then throw.
			return (ViewComponent as BubbleView);
		}
		
		private void OnResLoadFinished()
		{
			GetViewComponent().OpenBubbleView();
		}
	}
	
}
