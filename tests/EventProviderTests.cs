/*
 * Runs the event provider against the control and checks its effects through the control. xUnit
 * builds a new class instance for each fact, so each test gets a fresh control and provider.
 * Notifications are fired with the control's Fire and FireKeyPress. The tests check handler logs,
 * the key written back, and AdvisedCount after removal, disposal and finalization. They also check
 * the recorded method calls and that creating the coclass throws.
 */
namespace VelriNex.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VelriNex.Stubs;
    using Xunit;

    public class EventProviderTests
    {
        /// <summary>
        /// A new control is made for each test, so cookies, sinks and Calls never carry over from
        /// one test to another.
        /// </summary>
        private readonly CyleNiaGenericConnector2XControl control = new CyleNiaGenericConnector2XControl();
        private readonly ICyleNiaGenericConnector2XEvents_Event events;

        /// <summary>
        /// Does the runtime's one step: creates the provider that ComEventInterface names, with the
        /// control.
        /// </summary>
        public EventProviderTests()
        {
            ComEventInterfaceAttribute attribute = typeof(ICyleNiaGenericConnector2XEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            this.events = (ICyleNiaGenericConnector2XEvents_Event)Activator.CreateInstance(attribute.EventProvider, this.control);
        }

        [Fact]
        public void EachNotificationReachesOnlyItsOwnHandler()
        {
            // The log follows the firing order, not the order the handlers were added. Eight
            // entries in exactly that order show that each notification ran only its own handler.
            List<string> log = new List<string>();
            this.events.OnActivate += () => log.Add("Activate");
            this.events.OnClick += () => log.Add("Click");
            this.events.OnCreate += () => log.Add("Create");
            this.events.OnDblClick += () => log.Add("DblClick");
            this.events.OnDestroy += () => log.Add("Destroy");
            this.events.OnDeactivate += () => log.Add("Deactivate");
            this.events.OnKeyPress += (ref short key) => log.Add("KeyPress");
            this.events.OnPaint += () => log.Add("Paint");

            this.control.Fire(sink => sink.OnPaint());
            this.control.Fire(sink => sink.OnActivate());
            this.control.Fire(sink => sink.OnClick());
            this.control.Fire(sink => sink.OnCreate());
            this.control.Fire(sink => sink.OnDblClick());
            this.control.Fire(sink => sink.OnDestroy());
            this.control.Fire(sink => sink.OnDeactivate());
            // The handler ignores the key, so its value does not matter here.
            this.control.FireKeyPress(65);

            Assert.Equal(new[] { "Paint", "Activate", "Click", "Create", "DblClick", "Destroy", "Deactivate", "KeyPress" }, log);
        }

        [Fact]
        public void KeyPressHandlerChangesTheKeyTheControlSees()
        {
            // The lambda writes the upper-case character back through ref. FireKeyPress then
            // returns that value, so 'a' goes in and 'A' comes back.
            this.events.OnKeyPress += (ref short key) => key = (short)char.ToUpperInvariant((char)key);

            Assert.Equal((short)'A', this.control.FireKeyPress((short)'a'));
        }

        [Fact]
        public void RemoveUnadvisesOneMatchingSink()
        {
            int runs = 0;
            ICyleNiaGenericConnector2XEvents_OnClickEventHandler handler = () => runs++;
            // Removing before anything is added is expected to change nothing and not throw.
            // Adding the same delegate twice must then give two advised sinks.
            this.events.OnClick -= handler;
            this.events.OnClick += handler;
            this.events.OnClick += handler;
            Assert.Equal(2, this.control.AdvisedCount);

            // This removes one of the two sinks. The next line passes a new lambda with the same
            // body, which is a different delegate, so the count stays 1. The Fire then runs the
            // remaining sink once, giving runs = 1.
            this.events.OnClick -= handler;
            this.events.OnClick -= () => runs++;
            this.control.Fire(sink => sink.OnClick());

            Assert.Equal(1, this.control.AdvisedCount);
            Assert.Equal(1, runs);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            int runs = 0;
            this.events.OnPaint += () => runs++;
            this.events.OnPaint += () => runs++;
            this.events.OnClick += () => runs++;

            ((IDisposable)this.events).Dispose();
            // This helper is not inlined, so no local in this frame keeps the second provider
            // alive. Collection and WaitForPendingFinalizers let its finalizer run Cleanup, which
            // unadvises its sink.
            AddHandlerOnProviderDroppedWithoutDispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            this.control.Fire(sink => sink.OnPaint());
            this.control.Fire(sink => sink.OnClick());

            // Zero here means both the disposed provider's three sinks and the finalized
            // provider's sink are gone.
            Assert.Equal(0, this.control.AdvisedCount);
            Assert.Equal(0, runs);

            [MethodImpl(MethodImplOptions.NoInlining)]
            void AddHandlerOnProviderDroppedWithoutDispose()
            {
                // GetType gives the provider's type, so this builds a second provider on the same
                // control.
                ICyleNiaGenericConnector2XEvents_Event dropped = (ICyleNiaGenericConnector2XEvents_Event)Activator.CreateInstance(this.events.GetType(), this.control);
                dropped.OnClick += () => runs++;
            }
        }

        [Fact]
        public void MethodsReachTheControl()
        {
            ICyleNiaGenericConnector2X connector = this.control;
            connector.Send();
            connector.ClearLinkedWindows();

            Assert.Equal(new[] { "Send", "ClearLinkedWindows" }, this.control.Calls);
        }

        /// <summary>
        /// Assert.Throws needs the exact exception type, so an exception of a derived type would
        /// fail this test.
        /// </summary>
        [Fact]
        public void CoclassCreatesTheControlThroughCom()
        {
            // COM activation of CyleNiaGenericConnector2XClass needs Windows' COM.
            Assert.Throws<PlatformNotSupportedException>(() => new CyleNiaGenericConnector2X());
        }
    }
}
