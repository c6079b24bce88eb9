/*
 * Code-behind for a WPF window that exposes one bindable frame end type and raises PropertyChanged
 * whenever it is set.
 */
using System.ComponentModel;
using System.Printing;
using System.Windows;
using System.Windows.Controls;

namespace RenraTo.Revit.FramingExtensions4D.Forms
{
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();

            
        }

        /// <summary>
        /// The setter raises the notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public FramingJoins.FrameEndType EndType { get => _endType; set { _endType = value; RaisePropertyChanged(nameof(EndType)); } }

        FramingJoins.FrameEndType _endType = FramingJoins.FrameEndType._0Y2X;

        public event PropertyChangedEventHandler? PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
