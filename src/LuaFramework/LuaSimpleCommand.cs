/*
 * Handles a PureMVC notification by calling the Execute function of a Lua table with the
 * notification's name and body, putting the table first when isSelf is set.
 */
using LuaInterface;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;

namespace LuaFramework
{
    internal class LuaSimpleCommand : SimpleCommand
    {
		private bool isSelf;
        LuaTable commandTable;

        public LuaSimpleCommand(LuaTable commandTable, bool isSelf = false)
        : base()
        {
            this.commandTable = commandTable;
			this.isSelf = isSelf;
        }

        ~LuaSimpleCommand()
        {
        }

        public override void Execute(INotification notification)
        {
            // Looked up on every execution; a table without Execute makes the command do nothing.
            var func = commandTable.GetLuaFunction("Execute");
            if (func != null)
            {
				if (isSelf)
				{
					func.Call(commandTable, notification.Name, notification.Body);
				}
				else
				{
					func.Call(notification.Name, notification.Body);
				}
                func = null;
            }
        }
    }
}
