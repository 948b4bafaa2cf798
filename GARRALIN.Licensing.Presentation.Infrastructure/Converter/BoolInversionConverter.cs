/*
 * Value converter for WPF bindings that flips a bool in both directions, so a two-way binding to a
 * negated flag round-trips; it is used through the shared Instance since the constructor is
 * private.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Converter
{
    public class BoolInversionConverter : IValueConverter
    {
        public static IValueConverter Instance { get; } = new BoolInversionConverter();

        private BoolInversionConverter() { }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return InvertBool(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return InvertBool(value);
        }

        private object InvertBool(object value)
        {
            if (value == null)
            {
                return null;
            }

            // Unboxing a non-bool throws, so any other value passes through unchanged, while null
            // has already been returned as null above.
            try
            {
                return !(bool)value;
            }
            catch (InvalidCastException)
            {
                return value;
            }
        }
    }
}
