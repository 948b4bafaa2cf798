/*
 * Raises an event to each subscriber separately, choosing the thread by the subscriber's target
 * object: a WPF DispatcherObject gets the call on its dispatcher, a WinForms ISynchronizeInvoke on
 * its UI thread, and anything else runs directly on the caller's thread. Each helper reports
 * whether it handled the subscriber, so Raise falls through to the next kind.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Event
{
    public static class EventExtensions
    {
        public static void Raise(this Delegate sourceEvent, object sender, EventArgs args)
        {
            // Walking the invocation list lets each handler go to its own thread; static handlers
            // have a null Target and reach the direct call.
            foreach (Delegate target in sourceEvent.GetInvocationList())
            {
                if (!InvokeWpf(target, sender, args))
                {
                    if (!InvokeWinForms(target, sender, args))
                    {
                        target.DynamicInvoke(new object[] { sender, args });
                    }
                }
            }
        }

        private static bool InvokeWpf(Delegate del, object sender, EventArgs args)
        {
            if (del.Target is DispatcherObject dispatcherObject)
            {
                if (!dispatcherObject.Dispatcher.CheckAccess())
                {
                    // Invoke waits, so a subscriber on another thread has run before Raise
                    // returns.
                    dispatcherObject.Dispatcher.Invoke(del, new object[] { sender, args });
                }
                else
                {
                    del.DynamicInvoke(new object[] { sender, args });
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        private static bool InvokeWinForms(Delegate del, object sender, EventArgs args)
        {
            if (del.Target is ISynchronizeInvoke synchronizeInvoke)
            {
                if (synchronizeInvoke.InvokeRequired)
                {
                    // BeginInvoke queues the call and returns at once, so unlike the WPF path this
                    // handler may run after Raise has returned.
                    synchronizeInvoke.BeginInvoke(del, new object[] { sender, args });
                }
                else
                {
                    del.DynamicInvoke(new object[] { sender, args });
                }

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
