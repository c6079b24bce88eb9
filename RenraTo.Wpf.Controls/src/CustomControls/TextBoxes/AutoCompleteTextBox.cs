/*
 * Declares an enum for placing an icon left or right, and an interface whose one method returns
 * suggestions for a filter string.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RenraTo.Wpf.Controls.CustomControls.TextBoxes
{
    public enum IconPlacement
    {
        Left,
        Right
    }

    public interface ISuggestionProvider
    {
        IEnumerable GetSuggestions(string filter);
    }
}
