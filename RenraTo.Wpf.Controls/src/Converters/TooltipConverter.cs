using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace RenraTo.Wpf.Controls.Converters
{
    /// <summary>
    /// A pass-through converter, so any formatting must already be done at the source. It can also
    /// be written directly in markup as an extension.
    /// </summary>
    public class TooltipConverter : MarkupExtension, IValueConverter
    {
        public TooltipConverter()
        {

        }

        #region Implementation of IValueConverter

        /// <summary>
        /// Returns the supplied value unchanged.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// The supplied value.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null stays null, and the value is not checked or coerced against the target type.
            return value;
        }

        /// <summary>
        /// Converts a given value to another type. Not implemented.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// Not implemented.
        /// </returns>
        /// <exception cref="NotImplementedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Works one way only; a two-way binding throws when it writes back.
            throw new NotImplementedException();
        }

        #endregion

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Every markup use returns its own instance, because nothing here shares one.
            return this;
        }
    }
}
