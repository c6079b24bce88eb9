/*
 * A user control that pairs an image with text and exposes its settings as dependency properties,
 * so markup can set them through bindings, styles or code. Each CLR property is only a wrapper:
 * its getter reads GetValue and its setter calls SetValue on the matching static field. Because
 * WPF bindings write through SetValue directly, any logic added to these wrappers would be
 * skipped. A property that is never set returns the default given in its registration metadata.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RenraTo.Wpf.Controls.Components
{
    /// <summary>
    /// Interaction logic for SideImageWithTextLayout.xaml
    /// </summary>
    public partial class SideImageWithTextLayout : UserControl
    {
        public ImageSource ImageSource
        {
            // Returns null until a source is set, because the registered default is null.
            get { return GetValue(ImageSourceProperty) as ImageSource; }
            set { SetValue(ImageSourceProperty, value); }
        }

        public double ImageWidth
        {
            // The cast matches the registered type double; an unset property reads 48.0.
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public string Text
        {
            // An unset Text reads as an empty string rather than null, so bound text shows nothing
            // instead of a null value.
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool ShowNotification
        {
            // False until set, as registered below.
            get { return (bool)GetValue(ShowNotificationProperty); }
            set { SetValue(ShowNotificationProperty, value); }
        }

        public string NotificationToolTipText
        {
            get { return (string)GetValue(NotificationToolTipTextProperty); }
            set { SetValue(NotificationToolTipTextProperty, value); }
        }

        public string TextObsolete
        {
            get { return (string)GetValue(TextObsoleteProperty); }
            set { SetValue(TextObsoleteProperty, value); }
        }

        public Visibility ObsoleteTextVisibility
        {
            // Collapsed by default, so the obsolete text takes no layout space until a caller
            // makes it visible.
            get { return (Visibility)GetValue(ObsoleteTextVisibilityProperty); }
            set { SetValue(ObsoleteTextVisibilityProperty, value); }
        }

        public Visibility VisibilityVerticalMenu 
        { 
            // Collapsed by default, while the horizontal menu below defaults to Visible, so the
            // horizontal menu is the one shown out of the box.
            get { return (Visibility)GetValue(VisibilityVerticalMenuProperty); }
            set { SetValue(VisibilityVerticalMenuProperty, value); }
        }

        public Visibility VisibilityHorizontalMenu
        {
            get { return (Visibility)GetValue(VisibilityHorizontalMenuProperty); }
            set { SetValue(VisibilityHorizontalMenuProperty, value); }
        }

        /// <summary>
        /// nameof keeps the registered name equal to the wrapper's name, which XAML relies on to
        /// find the property; the owner type ties the property to this control.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register(nameof(ImageSource),
                typeof(ImageSource), typeof(SideImageWithTextLayout),
                new PropertyMetadata(null));

        /// <summary>
        /// The default must be the double literal 48.0: an int 48 would not match the registered
        /// type double, and registration would throw when the class is first used.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register(nameof(ImageWidth),
                typeof(double), typeof(SideImageWithTextLayout),
                new PropertyMetadata(48.0));

        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register(nameof(ImageHeight),
                typeof(double), typeof(SideImageWithTextLayout),
                new PropertyMetadata(48.0));

        /// <summary>
        /// string.Empty is the registered default for Text, so it is never null unless a caller
        /// assigns null.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text),
                typeof(string), typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ShowNotificationProperty =
            DependencyProperty.Register(nameof(ShowNotification),
                typeof(bool), typeof(SideImageWithTextLayout),
                new PropertyMetadata(false));

        public static readonly DependencyProperty NotificationToolTipTextProperty =
            DependencyProperty.Register(nameof(NotificationToolTipText),
                typeof(string), typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TextObsoleteProperty =
            DependencyProperty.Register(nameof(TextObsolete),
                typeof(string), typeof(SideImageWithTextLayout),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
            DependencyProperty.Register(nameof(ObsoleteTextVisibility),
                typeof(Visibility), typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty VisibilityVerticalMenuProperty =
            DependencyProperty.Register(nameof(VisibilityVerticalMenu),
                typeof(Visibility), typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Visible is the registered default here, unlike the vertical menu's Collapsed.
        /// </summary>
        public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
            DependencyProperty.Register(nameof(VisibilityHorizontalMenu),
                typeof(Visibility), typeof(SideImageWithTextLayout),
                new PropertyMetadata(Visibility.Visible));

        public SideImageWithTextLayout()
        {
            // Loads the companion XAML and connects its named elements; it must run before the
            // control's visual tree is used.
            InitializeComponent();
        }
    }
}
