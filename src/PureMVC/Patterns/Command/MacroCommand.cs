using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns.Observer;

namespace PureMVC.Patterns.Command
{
    /// <summary>
    /// A base <c>ICommand</c> implementation that executes other <c>ICommand</c>s.
    /// 
    /// <para>A <c>MacroCommand</c> maintains an list of
    /// <c>ICommand</c> Class references called <i>SubCommands</i>.</para>
    /// 
    /// <P>Unlike <c>SimpleCommand</c>, you MUST 
    /// override the <c>InitializeMacroCommand</c> method in order to 
    /// add sub-commands to the <i>subCommands</i> list, since it is
    /// intended to be executed as a series of <c>ICommand</c>s.</P>
    /// 
    /// <P>Calling <tt>AddSubCommand</tt> repeatedly from <c>InitializeMacroCommand</c>
    /// will establish the order of execution when the command is executed.</P>
    /// </summary>
    public class MacroCommand : Notifier, ICommand
    {
        /// <summary>
        /// A list of CommandTypes.
        /// </summary>
        public IList <Func<ICommand>> subcommands;

        /// <summary>
        /// Constructs a <c>MacroCommand</c>.
        /// 
        /// <P>You should not need to define a constructor, 
        /// instead, override the <c>InitializeMacroCommand</c> method.</P>
        /// 
        /// <P>If your subclass does define a constructor,
        /// be sure to call <code>super()</code>.</P>
        /// </summary>
        public MacroCommand()
        {
            // The list must exist before InitializeMacroCommand runs, because overrides call
            // AddSubCommand from here. That virtual call runs before any subclass constructor
            // body, so an override cannot rely on fields set there.
            subcommands = new List<Func<ICommand>>();
            InitializeMacroCommand();
        }

        /// <summary>
        /// Initialize the MacroCommand.
        /// 
        /// <P>In your subclass, override this method to 
        /// initialize the <c>MacroCommand</c>'s subCommand
        /// list with <c>ICommand</c> class references like
        /// this:</P>
        /// 
        /// <listing>
        /// // Initialize MyMacroCommand
        /// override protected function InitializeMacroCommand() :void
        /// {
        ///     AddSubCommand( () => (new FirstCommand()));
        ///     AddSubCommand( () => (new SecondCommand()));
        ///     AddSubCommand( () => (new ThirdCommand()));
        /// }</listing>
        /// 
        /// <P>Note that subCommand's may be any <c>ICommand</c> implementor,
        /// <c>MacroCommand</c>s or <c>SimpleCommands</c> are both acceptable.</P>
        /// </summary>
        protected virtual void InitializeMacroCommand(){}

        /// <summary>
        /// Add a SubCommand.
        /// 
        /// <para>The SubCommands will be called in First In/First Out (FIFO) order.</para>
        /// </summary>
        /// <param name="commandClassRef">
        /// A reference to your subclass of <c>SimpleCommand</c>.
        /// </param>
        protected void AddSubCommand(Func<ICommand> commandClassRef)
        {
            // Duplicates are kept, so adding the same factory twice runs it twice.
            subcommands.Add(commandClassRef);
        }

        /// <summary>
        /// Execute this <c>MacroCommand</c>'s SubCommands.
        /// 
        /// <P>The SubCommands will be called in First In/First Out (FIFO) order.</P>
        /// </summary>
        /// <param name="notification">the <c>INotification</c> object to be passed to each <c>ICommand</c> that is executed.</param>
        public virtual void Execute(INotification notification)
        {
            // The list is consumed as it runs, so a second Execute on the same instance finds it
            // empty and does nothing.
            while (subcommands.Count > 0)
            {
                // The head is always taken, giving FIFO order. Each factory call builds a fresh
                // command instance.
                Func<ICommand> factoryMethod = subcommands[0];
                ICommand command = factoryMethod();
                // The sub-command gets this macro's core key, so its notifications go to the same
                // core as the macro's.
                command.InitializeNotifier(MultitonKey);
                command.Execute(notification);
                // Removal comes after Execute. If a sub-command throws, it stays at the head, and
                // the next Execute starts again from it.
                subcommands.RemoveAt(0);
            }
        }
    }
}
