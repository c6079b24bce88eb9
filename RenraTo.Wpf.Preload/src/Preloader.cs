/*
 * Creates one object from each of several libraries and one telemetry event, then discards them
 * all, so the runtime must load each library's assembly when Load is called.
 */
namespace RenraTo.Wpf.Preload
{
    public static class Preloader
    {
        /// <summary>
        /// No state is kept, so each call constructs every object again and reruns any side effects
        /// in their constructors.
        /// </summary>
        public static void Load()
        {
            // Load RenraTo.Wpf.Extensions
            new Extensions.WpfStylesPreload();

            // Load RenraTo.Wpf.Styles
            new Styles.WpfStylesPreload();

            // Load RenraTo.Wpf.Controls
            new Controls.Preload();

            // Load RenraTo.Wpf.Common
            new Common.Preload();

            // Load Ac.WpfControls 
            new Ac.WpfControls.IntegerUpDown();

            // Load RenraTo.TreeListViewControl
            new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();

            // Load RenraTo.HelpWindow
            new HelpWindow.ToolTipModlessWindow.HelpItem();

            // Load RenraTo.Microsoft.Xaml.Behaviors
            new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();

            // Load RenraTo.DataAnalytics
            DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
