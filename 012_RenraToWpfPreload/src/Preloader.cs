namespace RenraTo.Wpf.Preload
{
    /// <summary>
    /// Each statement builds one object from a separate library so that library's assembly is
    /// loaded now rather than when a screen first needs it; the objects themselves are never used.
    /// </summary>
    public static class Preloader
    {
        /// <summary>
        /// Must run before the screens that use these libraries open, or the loading cost simply
        /// moves back to them.
        /// </summary>
        public static void Load()
        {
            // Load RenraTo.Wpf.Extensions
            var wpfExtensionsPreload = new Extensions.WpfStylesPreload();

            // Load RenraTo.Wpf.Styles
            var wpfStylesPreload = new Styles.WpfStylesPreload();

            // Load RenraTo.Wpf.Controls
            var wpfControlsPreload = new Controls.Preload();

            // Load RenraTo.Wpf.Common
            var wpfCommonPreload = new Common.Preload();

            // Load Ac.WpfControls 
            var acWpfControlsPreload = new Ac.WpfControls.IntegerUpDown();

            // Load RenraTo.TreeListViewControl
            var treeListViewControlPreload = new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();

            // Load RenraTo.HelpWindow
            var helpWindowPreload = new HelpWindow.ToolTipModlessWindow.HelpItem();

            // Load RenraTo.Microsoft.Xaml.Behaviors
            var microsoftXamlBehaviorsPreload = new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();

            // Load RenraTo.DataAnalytics
            var dataAnalyticsPreload = DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
