/*
 * Creates the control, builds its event provider from the ComEventInterface attribute and hooks
 * handlers to it, then has the control fire notifications and calls its methods. The provider has
 * to exist before any handler is added, because each += goes through it. The control's Fire calls
 * every advised sink in the order they were advised. The end of Main removes one handler and
 * disposes the provider, and the AdvisedCount it prints shows how many sinks are still advised.
 */
namespace VelriNex.Example
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using VelriNex.Stubs;

    /// <summary>
    /// Joins handlers to the stand-in control through the library's event provider, has the control
    /// fire notifications and calls its methods.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            CyleNiaGenericConnector2XControl control = new CyleNiaGenericConnector2XControl();
            // The runtime's one step: it creates the provider that ComEventInterface names, with the
            // control.
            Type providerType = typeof(ICyleNiaGenericConnector2XEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            // The control is the only constructor argument, so the provider reaches the control's
            // connection point through it.
            ICyleNiaGenericConnector2XEvents_Event events = (ICyleNiaGenericConnector2XEvents_Event)Activator.CreateInstance(providerType, control);

            int doubleClicks = 0;
            // The handler is kept in a variable so that the same delegate instance can be given to
            // -= further down.
            ICyleNiaGenericConnector2XEvents_OnDblClickEventHandler onDblClick = () =>
            {
                doubleClicks++;
                Console.WriteLine("OnDblClick handler: double click " + doubleClicks);
            };
            events.OnClick += () => Console.WriteLine("OnClick handler: click");
            events.OnDblClick += onDblClick;
            // The key comes by ref, so a write here reaches the control: FireKeyPress returns the
            // key after all sinks ran. For 'a' this prints "saw 'a', left 'A'", while '1' is not
            // lower case and stays '1'.
            events.OnKeyPress += (ref short key) =>
            {
                char seen = (char)key;
                if (char.IsLower(seen))
                {
                    key = (short)char.ToUpperInvariant(seen);
                }
                Console.WriteLine("OnKeyPress handler: saw '" + seen + "', left '" + (char)key + "'");
            };

            // Fire copies the sink list before calling, so the call goes to each sink advised at
            // this point.
            control.Fire(sink => sink.OnClick());
            control.Fire(sink => sink.OnDblClick());
            foreach (char pressed in "a1")
            {
                Console.WriteLine("control got back '" + (char)control.FireKeyPress((short)pressed) + "' for '" + pressed + "'");
            }

            // Both calls are only recorded in the control's Calls list, in call order.
            ICyleNiaGenericConnector2X connector = control;
            connector.Send();
            connector.ClearLinkedWindows();
            Console.WriteLine("control recorded: " + string.Join(", ", control.Calls));

            events.OnDblClick -= onDblClick;
            // Taking the count before the Fire means the printed difference counts only the
            // handlers run by that one Fire.
            int before = doubleClicks;
            control.Fire(sink => sink.OnDblClick());
            Console.WriteLine("double click after removal: " + (doubleClicks - before) + " handlers ran");

            ((IDisposable)events).Dispose();
            // AdvisedCount is the size of the control's sink table, so this shows how many sinks
            // Dispose left advised.
            Console.WriteLine("sinks advised after Dispose: " + control.AdvisedCount);
        }
    }
}
