using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using RenraTo.Utilities;

namespace RenraTo.Wpf.Controls.Converters
{
    public enum ProductBrand
    {
        None,
        ModelingAndDesign,
        DraftingAndDocumentation,
        DesignDataAndExchange,
        Platforms
    }

    /// <summary>
    /// Serves both as a markup extension and as a binding converter; markup uses share one
    /// instance, so the icon images are loaded once rather than at each use.
    /// </summary>
    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Created on the first ProvideValue call and reused for every later markup use.
        /// </summary>
        private static MainWindowIconProvider _converter;
        private readonly BitmapImage _default;
        private readonly BitmapImage _modelingAndDesign;
        private readonly BitmapImage _draftingAndDocumentation;
        private readonly BitmapImage _designDataAndExchange;
        private readonly BitmapImage _platforms;

        public MainWindowIconProvider()
        {
            _default =
                new BitmapImage(new Uri("pack://application:,,,/RenraTo.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            _modelingAndDesign =
                new BitmapImage(new Uri("pack://application:,,,/RenraTo.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
            _draftingAndDocumentation =
                new BitmapImage(new Uri("pack://application:,,,/RenraTo.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
            _designDataAndExchange =
                new BitmapImage(new Uri("pack://application:,,,/RenraTo.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
            // The platforms brand loads the same resource as the default icon.
            _platforms =
                new BitmapImage(new Uri("pack://application:,,,/RenraTo.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        ///     When implemented in a derived class, returns an object that is provided as the value of the target property for this
        ///     markup extension.
        /// </summary>
        /// <param name="serviceProvider">A service provider helper that can provide services for the markup extension.</param>
        /// <returns>
        ///     The object value to set on the property where the extension is applied.
        /// </returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Hands out the shared instance instead of this one, so every markup use shares the
            // same loaded images.
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        ///     Returns the default window icon. When the supplied value is a Window,
        ///     the icon is also assigned to that window.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        ///     The default icon image, or the supplied value if an error occurs.
        /// </returns>
        public object Convert(object value = null, Type targetType = null, object parameter = null, CultureInfo culture = null)
        {
            // All parameters have defaults, so calling Convert() with no arguments returns the
            // default icon without touching any window.
            try
            {
                // A Window value also gets its Icon assigned as a side effect, so this must run on
                // the thread that owns the window.
                if (value is Window window)
                {
                    window.Icon = _default;
                }

                return _default;
            }
            catch (Exception)
            {
                // ignored
            }

            // Reached only when the icon assignment throws; the caller then gets its own value
            // back instead of an image.
            return value;
        }

        /// <summary>
        ///     Converts a given value to another type. Not implemented.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        ///     Not implemented.
        /// </returns>
        /// <exception cref="NotImplementedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///     Returns application default icon, as an object of type Icon.
        /// </summary>
        /// <returns></returns>
        public static Icon GetIcon()
        {
            // Builds a new image on each call instead of reusing the instance fields, because this
            // method is static.
            return ImageUtils.ToIcon16(
                new BitmapImage(
                    new Uri("pack://application:,,,/RenraTo.Wpf.Controls;component/Resources/default_icon16.ico",
                        UriKind.RelativeOrAbsolute)));
        }

    }
}
