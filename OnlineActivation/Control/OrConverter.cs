/*
 * Multi-binding converter that returns the logical OR of its bound values. The interface methods
 * are implemented explicitly, so callers reach them through the IMultiValueConverter-typed
 * Instance.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace OnlineActivation.Control
{
    public sealed class OrConverter : IMultiValueConverter
    {
        private OrConverter()
        {
        }

        object IMultiValueConverter.Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Stops at the first true entry. For example, {false, true, UnsetValue} returns true
            // after checking two entries.
            foreach (var x in values)
            {
                // Any value that is not a bool, including UnsetValue while
                // bindings resolve, counts as false.
                if (x is bool && (bool) x)
                    return true;
            }
            // Reached when no entry is true, which includes an empty array.
            return false;
        }

        object[] IMultiValueConverter.ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static readonly IMultiValueConverter _instance = new OrConverter();

        public static IMultiValueConverter Instance => _instance;
    }
}
