// Stand-ins for the suite's libraries that the preloader (RenraTo.Wpf.Preload) loads by building one
// object of each: RenraTo.Wpf.Common, Ac.WpfControls, RenraTo.TreeListViewControl, RenraTo.HelpWindow,
// Microsoft.Xaml.Behaviors.Media (not served) and RenraTo.DataAnalytics. Plain classes with no behaviour.
namespace RenraTo.Wpf.Common
{
    public class Preload
    {
    }
}

namespace Ac.WpfControls
{
    public class IntegerUpDown
    {
    }
}

namespace RenraTo.TreeListViewControl.TreeListViewCustom
{
    public class TextChangedBehavior
    {
    }
}

namespace RenraTo.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem
    {
    }
}

namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}

namespace RenraTo.DataAnalytics
{
    /// <summary>A telemetry event; nothing sends it here.</summary>
    public class TelemetryEvent
    {
        public static TelemetryEvent Create(string name, string category, double value) => new TelemetryEvent();
    }
}
