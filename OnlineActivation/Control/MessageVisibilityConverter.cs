/*
 * Value converter that shows an element only when its bound value is a non-empty string. It is
 * reached through the shared Instance, because the constructor is private.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace OnlineActivation.Control
{
    class MessageVisibilityConverter : IValueConverter
    {
        private MessageVisibilityConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, an empty string and any non-string value all give Collapsed, which also frees
            // the element's layout space. The string "x" gives Visible.
            return string.IsNullOrEmpty(value as string) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static readonly IValueConverter _instance = new MessageVisibilityConverter();

        public static IValueConverter Instance => _instance;
    }
}
