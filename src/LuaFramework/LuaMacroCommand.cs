/*
 * Builds a PureMVC macro command whose sub-commands are described by a Lua table. The table's
 * InitializeMacroCommand function returns a list of command tables. Each entry that has its own
 * InitializeMacroCommand becomes a nested LuaMacroCommand, and any other entry becomes a
 * LuaSimpleCommand, with both receiving the same isSelf flag.
 */
using LuaInterface;
using PureMVC.Interfaces;

namespace LuaFramework
{
    internal class LuaMacroCommand : PureMVC.Patterns.Command.MacroCommand
    {
		/// <summary>
		/// When true, Lua functions are called with the command table as their first argument, as
		/// Lua methods.
		/// </summary>
		private bool isSelf;
        private LuaTable commandTable;

        public LuaMacroCommand(LuaTable commandTable, bool isSelf = false)
        : base()
        {
            this.commandTable = commandTable;
			this.isSelf = isSelf;

            // Called after both fields are set, since the override reads them.
            InitializeMacroCommand();
        }

        protected override void InitializeMacroCommand()
        {
            // With a null table no sub-commands are added, which also covers any call made before
            // the fields are assigned.
            if (commandTable != null)
            {
                var func = commandTable.GetLuaFunction("InitializeMacroCommand");
                LuaTable subCommandsTable;

				if (func != null)
				{
					if (isSelf)
					{
						subCommandsTable = func.Invoke<LuaTable, LuaTable>(commandTable);
					}
					else
					{
						subCommandsTable = func.Invoke<LuaTable>();
					}
					func = null;
                }
                else
                {
                    UnityEngine.Debug.LogError("[ERROR] Macro command must be contain \"InitializeMacroCommand()\" function.");
                    return;
                }
                object[] commandTableList = subCommandsTable.ToArray();
				for (int i = 0; i < commandTableList.Length; ++i)
				{
                    LuaTable subCommandTable = commandTableList[i] as LuaTable;

                    var func1 = subCommandTable.GetLuaFunction("InitializeMacroCommand");
                    if (func1 != null)
                    {
                        // The factory builds a fresh command from the captured table each time it
                        // is invoked.
                        AddSubCommand(() => 
                        {
							return new LuaMacroCommand(subCommandTable, isSelf);
                        });
                    }
                    else
                    {
                        AddSubCommand(() => 
                        {
							return new LuaSimpleCommand(subCommandTable, isSelf);
                        });
                    }
                }
            }
        }
    }
}
