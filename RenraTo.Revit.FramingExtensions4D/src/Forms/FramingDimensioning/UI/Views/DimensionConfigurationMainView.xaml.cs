/*
 * Binds a DimensionConfigurationMainViewModel to a dialog window and calls the view model's Load
 * once, on the first Loaded event. Closing takes one of two paths. A Close event from the view
 * model detaches the handlers and closes with the given result. Any other close detaches them,
 * calls CloseView(false) on the view model, sets DialogResult to false and clears DataContext.
 */
using System;
using System.ComponentModel;
using System.Windows;
using RenraTo.Common.UI.ViewInitialization;
using RenraTo.Common.UI.ViewInitialization.ViewInitiliazers;
using RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using RenraTo.Wpf.Preload;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            Preloader.Load();

            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;

            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender,
            CancelEventArgs e)
        {
            Closing -= ViewClosing;
            var viewModel = (DimensionConfigurationMainViewModel)DataContext;
            // Unsubscribed before viewModel.CloseView(false), so a Close raised by that call
            // cannot re-enter CloseView.
            viewModel.Close -= CloseView;
            viewModel.CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Detached first so the Close below does not run ViewClosing and replace the result
            // with false.
            Closing -= ViewClosing;
            var viewModel = (DimensionConfigurationMainViewModel)DataContext;
            viewModel.Close -= CloseView;

            DialogResult = result;

            Close();
        }

        private void Load(object sender,
            EventArgs args)
        {
            // Detached on the first run, so a later Loaded event does not call the view model's
            // Load again.
            Loaded -= Load;
            var viewModel = (DimensionConfigurationMainViewModel)DataContext;
            viewModel.Load();
        }
    }
}
