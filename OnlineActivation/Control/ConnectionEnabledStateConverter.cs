/*
 * Multi-binding converter that yields the NOR of its bound booleans. It is reached only through
 * the shared Instance, because the constructor is private.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace OnlineActivation.Control
{
    public sealed class ConnectionEnabledStateConverter : IMultiValueConverter
    {
        private ConnectionEnabledStateConverter()
        {
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool connected;
            try
            {
                // True when no value is true, so an empty array also gives true. For example,
                // {false, false} gives true and {false, true} gives false.
                connected = !values.Any(x => (bool) x);
            }
            catch
            {
                // A null or non-bool entry, such as UnsetValue while bindings resolve, fails the
                // cast, so the result falls back to false.
                connected = false;
            }
            return connected;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static readonly IMultiValueConverter _instance = new ConnectionEnabledStateConverter();
        
        public static IMultiValueConverter Instance => _instance;
    }
}
