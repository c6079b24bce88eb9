// Stand-in for the suite's WPF extensions library (RenraTo.Wpf.Extensions): only the members that the parts call.
using System;
using System.Reflection;
using System.Windows.Input;

namespace RenraTo.Wpf.Extensions
{
    /// <summary>Built by the preloader to load the library.</summary>
    public class WpfStylesPreload
    {
    }

    public static class WindowExtensions
    {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_MINIMIZEBOX = 0x20000;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(nint hwnd, int index);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(nint hwnd, int index, int value);

        /// <summary>Hides the minimize and maximize buttons of the native window.</summary>
        public static void HideMinimizeAndMaximizeButtons(this System.Windows.Window window)
        {
            nint hwnd = new System.Windows.Interop.WindowInteropHelper(window).Handle;
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
        }
    }
}

namespace RenraTo.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate without keeping its target alive; calling it does nothing once the target is gone.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly Delegate _static;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(Delegate action)
        {
            if (action.Target == null)
                _static = action;
            else
            {
                _target = new WeakReference(action.Target);
                _method = action.Method;
            }
        }

        protected object Invoke(params object[] arguments)
        {
            if (_static != null)
                return _static.DynamicInvoke(arguments);
            object target = _target.Target;
            return target == null ? null : _method.Invoke(target, arguments);
        }
    }

    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action) { }

        public void Execute(T parameter) => Invoke(parameter);
    }

    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func) : base(func) { }

        /// <summary>The function's result, or the default once its target is gone.</summary>
        public T Execute() => Invoke() is T result ? result : default;
    }
}

namespace RenraTo.Wpf.Extensions.Base
{
    /// <summary>A command over an action; it can always execute.</summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommandWithRS(Action<object> execute) { _execute = execute; }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute(parameter);
    }
}

namespace RenraTo.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// An observable collection that also raises ItemPropertyChanged when a property of one of its items changes.
    /// </summary>
    public class ObservableCollectionEx<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        public event System.ComponentModel.PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Hook(item, true);
        }

        protected override void SetItem(int index, T item)
        {
            Hook(this[index], false);
            base.SetItem(index, item);
            Hook(item, true);
        }

        protected override void RemoveItem(int index)
        {
            Hook(this[index], false);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                Hook(item, false);
            base.ClearItems();
        }

        private void Hook(T item, bool add)
        {
            if (item is System.ComponentModel.INotifyPropertyChanged notifying)
            {
                if (add)
                    notifying.PropertyChanged += OnItemPropertyChanged;
                else
                    notifying.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) =>
            ItemPropertyChanged?.Invoke(sender, e);
    }
}
