/*
 * Binds a view model to a dialog and closes the dialog when the view model raises Close, passing
 * the bool it carries as DialogResult. The single-argument constructor supplies an
 * EmptyViewInitializer. Both handlers unsubscribe from Close, so the view model stops calling back
 * into a closed window.
 */
using System.ComponentModel;
using System.Windows;
using RenraTo.Common.UI.ViewInitialization;
using RenraTo.Common.UI.ViewInitialization.ViewInitiliazers;
using RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using RenraTo.Wpf.Preload;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel,
            IViewInitializer viewInitializer)
        {
            Preloader.Load();

            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;

            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender,
            CancelEventArgs e)
        {
            // DataContext must be a ConfigurationSelectionMainViewModel here, although the
            // constructor accepts the wider base type; the cast throws otherwise.
            var viewModel = (ViewModels.ConfigurationSelectionMainViewModel)DataContext;
            viewModel.Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            var viewModel = (ViewModels.ConfigurationSelectionMainViewModel)DataContext;
            viewModel.Close -= CloseView;

            // Setting DialogResult requires a window shown modally. Close then raises Closing,
            // where removing the already removed handler has no effect.
            DialogResult = result;

            Close();
        }
    }
}
