/*
 * Shows WPF message boxes owned by the application's main window, marshalling every Show onto the
 * application dispatcher and waiting for the user's answer, so callers on worker threads get the
 * result synchronously. Exception overloads first turn the exception tree into indented text and
 * then take the same path as the text overloads. Without a running Application the box is shown
 * directly on the calling thread with no owner.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace GARRALIN.Licensing.Presentation.Infrastructure.MessageBox
{
    public class DefaultMessageBox : IMessageBox
    {
        public MessageBoxResult Show(string text, string caption, MessageBoxButton buttons)
        {
            if (Application.Current != null)
            {
                return (MessageBoxResult)Application.Current
                    .Dispatcher.Invoke(DispatcherPriority.Normal, new Func<MessageBoxResult>(() => InternalShow(text, caption, buttons)));
            }
            else
            {
                return InternalShow(text, caption, buttons);
            }
        }

        private static MessageBoxResult InternalShow(string text, string caption, MessageBoxButton buttons)
        {
            // Reading MainWindow inside the marshalled call keeps that access on the dispatcher
            // thread; a null window gives an ownerless box.
            Window window = Application.Current?.MainWindow;
            if (window != null)
            {
                return System.Windows.MessageBox.Show(window, text, caption, buttons);
            }
            else
            {
                return System.Windows.MessageBox.Show(text, caption, buttons);
            }
        }

        public MessageBoxResult Show(string text, string caption, MessageBoxButton buttons, MessageBoxImage icons)
        {
            if (Application.Current != null)
            {
                return (MessageBoxResult)Application.Current
                    .Dispatcher.Invoke(DispatcherPriority.Normal, new Func<MessageBoxResult>(() => InternalShow(text, caption, buttons, icons)));
            }
            else
            {
                return InternalShow(text, caption, buttons, icons);
            }
        }

        public MessageBoxResult Show(Exception e, string caption, MessageBoxButton buttons, MessageBoxImage icons)
        {
            return Show(ConstructExceptionMessage(e), caption, buttons, icons);
        }

        public MessageBoxResult Show(Exception e, string caption, MessageBoxButton buttons)
        {
            return Show(ConstructExceptionMessage(e), caption, buttons);
        }

        public string ConstructExceptionMessage(Exception e)
        {
            return ConstructExceptionMessage(0, e);
        }

        /// <summary>
        /// Builds one line per exception, indented by one tab per nesting level; for example an
        /// exception "A" whose inner is "B" gives "A", a newline, a tab, then "B".
        /// </summary>
        private static string ConstructExceptionMessage(int level, Exception e)
        {
            if (e is AggregateException aggregate)
            {
                return GenerateAggregateExceptionMessage(level, aggregate);
            }
            else
            {
                return GenerateBasicExceptionMessage(level, e);
            }
        }

        private static string GenerateAggregateExceptionMessage(int level, AggregateException aggregate)
        {
            // Flatten pulls nested aggregates up, so every leaf exception is listed at the
            // aggregate's own level rather than one deeper; the aggregate's own message is not
            // shown.
            return string.Join(Environment.NewLine, aggregate.Flatten().InnerExceptions.Select(inner => ConstructExceptionMessage(level, inner)));
        }

        private static string GenerateBasicExceptionMessage(int level, Exception e)
        {
            string message = GenerateExceptionPrefix(level) + e.Message;

            if (e.InnerException != null)
            {
                // Recursion follows the inner chain until it ends, and an inner aggregate is
                // expanded through ConstructExceptionMessage at the deeper level.
                message += Environment.NewLine + ConstructExceptionMessage(level + 1, e.InnerException);
            }

            return message;
        }

        private static string GenerateExceptionPrefix(int level)
        {
            return new string('\t', level);
        }

        private static MessageBoxResult InternalShow(string text, string caption, MessageBoxButton buttons, MessageBoxImage icons)
        {
            Window window = Application.Current?.MainWindow;
            if (window != null)
            {
                return System.Windows.MessageBox.Show(window, text, caption, buttons, icons);
            }
            else
            {
                return System.Windows.MessageBox.Show(text, caption, buttons, icons);
            }
        }
    }
}
