/*
 * Fires a grid control's COM-style events from the command line: it builds the event provider
 * named by __MKGrid_Event's ComEventInterface attribute over a KGridControl, hooks KeyPress and
 * Click handlers, sends each argument character through every sink, then clicks them. It then
 * unhooks the handlers and disposes the provider, printing sink counts along the way.
 */
namespace KGridEvents
{
    using System;
    using System.Runtime.InteropServices;
    using KGrid;

    internal static class Program
    {
        private static int Main(string[] args)
        {
            // A missing or empty argument exits with code 1 before anything is built.
            if (args.Length == 0 || args[0].Length == 0)
            {
                Console.Error.WriteLine("usage: mono KGridEvents.exe TEXT  (types TEXT into the stand-in control, then clicks it)");
                return 1;
            }

            // The runtime's part: the provider that __MKGrid_Event's ComEventInterface names, made on the control.
            KGridControl control = new KGridControl();
            // Takes the first ComEventInterface attribute; indexing throws if none is present.
            Type provider = ((ComEventInterfaceAttribute)typeof(__MKGrid_Event)
                .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0]).EventProvider;
            __MKGrid_Event events = (__MKGrid_Event)Activator.CreateInstance(provider, control);

            // Upper-cases through the ref parameter, so 'a' (97) comes back as 'A' (65), which the
            // loop then prints.
            __MKGrid_KeyPressEventHandler keyPress = (ref short keyAscii) => keyAscii = (short)char.ToUpper((char)keyAscii);
            __MKGrid_ClickEventHandler click = () => Console.WriteLine("Click");
            events.KeyPress += keyPress;
            events.Click += click;

            foreach (char c in args[0])
            {
                short key = (short)c;
                foreach (__MKGrid sink in control.Sinks)
                    sink.KeyPress(ref key);
                Console.Write((char)key);
            }
            Console.WriteLine();
            foreach (__MKGrid sink in control.Sinks)
                sink.Click();

            events.KeyPress -= keyPress;
            Console.WriteLine("sinks after -= KeyPress: {0}", control.Sinks.Count);
            events.Click -= click;
            Console.WriteLine("sinks after -= Click: {0}, references to the connection point: {1}", control.Sinks.Count, control.References);

            // Adding Click again first shows whether Dispose clears the sink.
            events.Click += click;
            ((IDisposable)events).Dispose();
            Console.WriteLine("sinks after += Click and Dispose: {0}", control.Sinks.Count);
            return 0;
        }
    }
}
