/*
 * A user control with a Text label and an IsChecked flag, both exposed as dependency properties so
 * markup can bind to them through the thin GetValue and SetValue wrappers.
 */
using System.Windows;
using System.Windows.Controls;

namespace RenraTo.Wpf.Controls.Components
{
    /// <summary>
    /// Interaction logic for ToggleCheckboxWithBorder.xaml
    /// </summary>
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public string Text 
        { 
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text), 
                typeof(string),
                typeof(ToggleCheckboxWithBorder), new PropertyMetadata(string.Empty));

        /// <summary>
        /// AffectsRender makes every change to IsChecked invalidate the control's rendering so it
        /// redraws; the default false is a bool to match the registered type.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register(nameof(IsChecked),
                typeof(bool),
                typeof(ToggleCheckboxWithBorder),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }
    }
}
