/*
 * Hosts a window that can shrink to a narrow strip and grow back, with sharp corners and no
 * minimize or maximize buttons. The constructor binds the view model and hooks the size and source
 * events. The first real size change records the expanded width and pins it, and applies any
 * collapse requested earlier through SetStartAsCollapsed. The template's collapse button toggles
 * Width between the stored collapsed and expanded widths, swaps its arrow icon, and clears or
 * restores the title.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using RenraTo.Wpf.Extensions;
using RenraTo.Wpf.Preload;
using RenraTo.Wpf.Styles.Controls;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView
    {
        /// <summary>
        /// Corner preferences passed to the window manager; only DWMWCP_DONOTROUND is used here.
        /// </summary>
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        /// <summary>
        /// Native call that SetWindowSharpCorners uses to pass a corner preference for a window
        /// handle.
        /// </summary>
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(nint hwnd,
            int attr,
            ref DwmWindowCornerPreference data,
            int dataSize);

        /// <summary>
        /// Collapsed width; the toggle compares it exactly, and IsCollapsed compares it within a
        /// tolerance of 1.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Expanded width, captured on the first size change whose previous width is nonzero; zero
        /// means it is not captured yet.
        /// </summary>
        private double _widthOnStart;
        /// <summary>
        /// Set by SetStartAsCollapsed so OnWindowSizeChanged applies the collapse again once the
        /// expanded width is known.
        /// </summary>
        private bool _startCollapsed;
        /// <summary>
        /// Title restored on expand; holds null if no title was passed to the constructor.
        /// </summary>
        private string _title = string.Empty;

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel,
            string title = null)
        {
            _title = title;

            Preloader.Load();

            InitializeComponent();
            DataContext = viewModel;

            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        /// <summary>
        /// Runs once the native window handle exists, which the window manager call needs.
        /// </summary>
        private void OnSourceInitialized(object sender,
            EventArgs e)
        {
            var windowHandle = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(windowHandle);
        }

        private void SetWindowSharpCorners(nint hwnd)
        {
            var attribute = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The last argument is the byte size of the int-backed enum, 4.
            DwmSetWindowAttribute(hwnd, 33, ref attribute, 4);
        }

        /// <summary>
        /// Expects the clicked element to sit in a Window's control template; the casts throw if
        /// its templated parent is not a Window.
        /// </summary>
        private void OnCloseClick(object sender,
            RoutedEventArgs e)
        {
            ((Window)((FrameworkElement)sender).TemplatedParent).Close();
        }

        protected void OnWindowSizeChanged(object sender,
            SizeChangedEventArgs e)
        {
            var newWidth = e.NewSize.Width;
            var oldWidth = e.PreviousSize.Width;

            // A previous width of zero marks the initial layout, so capture waits for a later
            // change; once _widthOnStart is nonzero this block no longer runs.
            if (_widthOnStart == 0 && oldWidth != 0)
            {
                _widthOnStart = newWidth;
                // Sizing to height only and setting Width explicitly stops content from driving
                // the width, so collapse and expand can set it. For example, a change from 420 to
                // 480 stores 480 and pins Width at 480.
                SizeToContent = SizeToContent.Height;
                Width = newWidth;

                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        /// <summary>
        /// Wires the collapse button by name; without a btnCollapse in the template the window
        /// cannot be toggled.
        /// </summary>
        public override void OnApplyTemplate()
        {
            var collapseButton = GetTemplateChild("btnCollapse");
            if(collapseButton != null)
            {
                ((Button)collapseButton).Click += btnCollapseClick;
            }
            
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Narrows the window and shows the right-arrow icon, which expects the button content to
        /// be a XamlImage. If it runs before the template is applied, only the width and the flag
        /// change.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            var collapseButton = GetTemplateChild("btnCollapse");

            Width = _widthCollapsed;
            if(collapseButton != null)
            {
                (((Button)collapseButton).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            }
        }

        public bool IsCollapsed()
        {
            // Tolerant check: a Width of 59.6 counts as collapsed, 60.5 does not.
            return Math.Abs(Width - _widthCollapsed) < 1d;
        }

        private void btnCollapseClick(object sender,
            RoutedEventArgs e)
        {
            // Exact comparison: only a Width equal to the collapsed value expands; any other
            // width, even a near one, collapses.
            if(Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                (((Button)sender).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                (((Button)sender).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
                Title = "";
            }   
        }

        /// <summary>
        /// The base call raises SourceInitialized, so the corner handler runs before the buttons
        /// are hidden.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            this.HideMinimizeAndMaximizeButtons();
        }
    }
}
