/*
 * Code-behind for a WPF window that calls a preload step before building itself from XAML.
 */
using System.Windows;
using RenraTo.Wpf.Preload;


namespace RenraTo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Runs first, so the preload finishes before any XAML markup is parsed.
            Preloader.Load();

            InitializeComponent();
        }
    }
}
