/*
 * Abstraction over modal message boxes that return the button the user chose, with overloads
 * taking either text or an exception to be rendered as text, with or without an icon.
 */
using System;
using System.Windows;

namespace GARRALIN.Licensing.Presentation.Infrastructure.MessageBox
{
    public interface IMessageBox
    {
        MessageBoxResult Show(string text, string caption, MessageBoxButton buttons, MessageBoxImage icons);

        MessageBoxResult Show(Exception e, string caption, MessageBoxButton buttons, MessageBoxImage icons);

        MessageBoxResult Show(string text, string caption, MessageBoxButton buttons);

        MessageBoxResult Show(Exception e, string caption, MessageBoxButton buttons);

        string ConstructExceptionMessage(Exception e);
    }
}
