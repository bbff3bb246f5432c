/*
 * Exercises the PureMVC multi-core facade: commands registered per notification name, a macro
 * command of two steps, a mediator that removes itself while notified, and proxies held per core.
 * Every test builds its core through NewCore. Commands write to the shared static log, which each
 * test that reads it clears first.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;
using PureMVC.Patterns.Facade;
using PureMVC.Patterns.Mediator;
using PureMVC.Patterns.Proxy;
using Xunit;

public class PureMVCTests
{
    static readonly List<string> log = new List<string>();

    class Step : SimpleCommand
    {
        readonly string name;
        public Step(string name) { this.name = name; }
        /// <summary>
        /// The hash code tells instances apart, so the log shows whether a new command object ran
        /// each time.
        /// </summary>
        public override void Execute(INotification n) { log.Add(name + ":" + n.Body + ":" + GetHashCode()); }
    }

    class Steps : MacroCommand
    {
        protected override void InitializeMacroCommand()
        {
            AddSubCommand(() => new Step("a"));
            AddSubCommand(() => new Step("b"));
        }
    }

    class Listener : Mediator
    {
        public readonly List<string> heard = new List<string>();
        public Listener() : base("Listener") { }
        public override string[] ListNotificationInterests() { return new[] { "Ping" }; }
        public override void HandleNotification(INotification n)
        {
            heard.Add(n.Name);
            // Removing itself while being notified must not disturb the other observers.
            if ((string)n.Body == "leave") LeaveCore();
        }
        void LeaveCore() { Facade.RemoveMediator(MediatorName); }
    }

    static Facade NewCore(string key)
    {
        // Dropping the key first makes GetInstance run the factory, so each test gets a fresh core
        // even if one is left under that key.
        Facade.RemoveCore(key);
        return (Facade)Facade.GetInstance(key, () => new Facade(key));
    }

    [Fact]
    public void CommandsRunNewPerNotificationAndMacrosInOrder()
    {
        var core = NewCore("cmd");
        log.Clear();
        core.RegisterCommand("Go", () => new Step("s"));
        core.RegisterCommand("Both", () => new Steps());
        core.SendNotification("Go", 1);
        core.SendNotification("Go", 2);
        core.SendNotification("Both", 3);
        Assert.Equal(4, log.Count);
        Assert.StartsWith("s:1:", log[0]);
        // Substring(4) cuts the four-character prefix, such as s:1:, leaving the hash codes;
        // differing codes show a new Step was made per notification.
        Assert.NotEqual(log[0].Substring(4), log[1].Substring(4));
        Assert.StartsWith("a:3:", log[2]);
        Assert.StartsWith("b:3:", log[3]);
        core.RemoveCommand("Go");
        core.SendNotification("Go", 4);
        Assert.Equal(4, log.Count);
    }

    [Fact]
    public void MediatorsHearTheirInterestsAndMayLeaveWhileNotified()
    {
        var core = NewCore("med");
        var first = new Listener();
        core.RegisterMediator(first);
        core.RegisterCommand("Ping", () => new Step("cmd"));
        log.Clear();
        core.SendNotification("Pong");
        core.SendNotification("Ping", "leave");
        Assert.Equal(new[] { "Ping" }, first.heard);
        // Pong reached no one; Ping ran the registered command once besides reaching the mediator.
        Assert.Single(log);
        Assert.Null(core.RetrieveMediator("Listener"));
        core.SendNotification("Ping");
        Assert.Single(first.heard);
    }

    [Fact]
    public void ProxiesAndCoresAreKeptApart()
    {
        var one = NewCore("one");
        var two = NewCore("two");
        one.RegisterProxy(new Proxy("Data", 42));
        Assert.Equal(42, one.RetrieveProxy("Data").Data);
        Assert.Null(two.RetrieveProxy("Data"));
        // The factory here returns null, so Same passes only if the existing core is returned
        // rather than the factory's result.
        Assert.Same(one, Facade.GetInstance("one", () => null));
        Assert.True(Facade.HasCore("two"));
        Assert.Equal(42, one.RemoveProxy("Data").Data);
        Assert.Null(one.RetrieveProxy("Data"));
        Facade.RemoveCore("two");
        Assert.False(Facade.HasCore("two"));
    }
}
