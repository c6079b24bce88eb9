/*
 * Binds a settings view model to a dialog that closes in one of two ways. When the view model
 * raises Close, CloseView detaches both handlers and closes with the given result. When the window
 * is closed any other way, ViewClosing detaches them, calls CloseView(false) on the view model,
 * sets DialogResult to false and clears DataContext.
 */
using System.ComponentModel;
using System.Windows;
using RenraTo.Common.UI.ViewInitialization;
using RenraTo.Common.UI.ViewInitialization.ViewInitiliazers;
using RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView
    {
      
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel,
            IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;

            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender,
            CancelEventArgs e)
        {
            Closing -= ViewClosing;
            var viewModel = (ConfigurationSettingsMainViewModel)DataContext;
            // Close is unsubscribed before viewModel.CloseView(false), so any Close event that
            // call raises does not re-enter CloseView.
            viewModel.Close -= CloseView;
            viewModel.CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing first keeps the Close below from running the cancel path, which
            // would overwrite the result with false.
            Closing -= ViewClosing;
            var viewModel = (ConfigurationSettingsMainViewModel)DataContext;
            viewModel.Close -= CloseView;

            DialogResult = result;

            Close();
        }
    }
}
