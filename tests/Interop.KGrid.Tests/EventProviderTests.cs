/*
 * Exercises the event provider against a KGridControl, which records the advised sinks and the
 * references held on its connection point. Each test gets a provider from Events() and subscribes
 * handlers through the __MKGrid_Event interface. It then plays the control's part by calling
 * methods on the recorded sinks. Finally it checks which handlers ran and what the control still
 * holds after unsubscribing, disposing or garbage collection.
 */
namespace KGrid.Tests
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Xunit;

    public class EventProviderTests
    {
        private readonly KGridControl control = new KGridControl();

        // The runtime's part: the provider named by __MKGrid_Event's ComEventInterface, made on the control.
        // A test disposes of the providers it leaves advised: at exit Mono finalizes them after the wrapper they call.
        private __MKGrid_Event Events()
        {
            // Reads the provider type from the attribute, so the test builds whichever provider
            // the interface declares.
            Type provider = ((ComEventInterfaceAttribute)typeof(__MKGrid_Event)
                .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0]).EventProvider;
            return (__MKGrid_Event)Activator.CreateInstance(provider, control);
        }

        [Fact]
        public void Subscribing_advises_sinks_that_run_the_handlers_and_return_ref_arguments()
        {
            __MKGrid_Event events = Events();
            int keys = 0, clicks = 0;
            // The handler upper-cases its ref argument, and the sink passes that change back to
            // its caller, so 'k' comes back as 'K'.
            events.KeyPress += (ref short keyAscii) => { keys++; keyAscii = (short)char.ToUpper((char)keyAscii); };
            events.Click += () => clicks++;

            // One sink per subscribed event gives two here. Each sink reacts only to its own
            // event, so each handler counts once even though the loop calls both methods on both
            // sinks.
            Assert.Equal(2, control.Sinks.Count);
            short key = (short)'k';
            foreach (__MKGrid sink in control.Sinks)
            {
                sink.KeyPress(ref key);
                sink.Click();
            }

            Assert.Equal(1, keys);
            Assert.Equal(1, clicks);
            Assert.Equal((short)'K', key);
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void Unsubscribing_unadvises_that_sink_and_the_last_releases_the_connection_point()
        {
            __MKGrid_Event events = Events();
            int first = 0, second = 0;
            __MKGrid_ClickEventHandler firstHandler = () => first++;
            __MKGrid_ClickEventHandler secondHandler = () => second++;
            events.Click += firstHandler;
            events.Click += secondHandler;

            events.Click -= firstHandler;
            // Removing a handler that is no longer subscribed leaves the remaining sink alone.
            events.Click -= firstHandler;
            Assert.Single(control.Sinks).Click();
            Assert.Equal(0, first);
            Assert.Equal(1, second);

            events.Click -= secondHandler;
            Assert.Empty(control.Sinks);
            // With its last sink gone the provider has released the connection point, so the
            // control counts no references.
            Assert.Equal(0, control.References);
            // A further remove with nothing connected must not fail.
            events.Click -= secondHandler;

            // Subscribing after a full release reconnects and advises a fresh sink.
            events.Click += firstHandler;
            Assert.Single(control.Sinks).Click();
            Assert.Equal(1, first);
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void Disposing_unadvises_every_sink_and_releases_the_connection_point()
        {
            __MKGrid_Event events = Events();
            events.KeyPress += (ref short keyAscii) => { };
            events.Scroll += () => { };

            ((IDisposable)events).Dispose();
            Assert.Empty(control.Sinks);
            Assert.Equal(0, control.References);

            ((IDisposable)events).Dispose();
            ((IDisposable)Events()).Dispose();

            // The provider left advised here becomes unreachable; collecting and waiting for
            // finalizers lets its destructor run Cleanup, which must unadvise and release just as
            // Dispose did.
            SubscribeAndDrop();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Empty(control.Sinks);
            Assert.Equal(0, control.References);
        }

        /// <summary>
        /// NoInlining keeps the provider created here out of the test's own frame, so nothing there
        /// holds it alive during the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubscribeAndDrop()
        {
            Events().Click += () => { };
        }
    }
}
