/*
 * Declares two option enums: modes for placing spacing between and around items, and vertical or
 * horizontal scroll direction.
 */
using System.Windows.Controls;
using System.Windows;

namespace RenraTo.Wpf.Controls.CustomControls.Panels
{
    public enum SpacingMode
    {
        None,
        Uniform,
        BetweenItemsOnly,
        StartAndEndOnly
    }

    public enum ScrollDirection
    {
        Vertical,
        Horizontal
    }
}
