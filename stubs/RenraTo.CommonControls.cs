// Stand-in for the suite's common controls library (RenraTo.CommonControls): the tabs of the settings
// tree window, with change notification for what a view shows. No window is built here.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RenraTo.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenraTo.CommonControls.UI.TreeConfiguration.Classes
{
    public class TreeViewTabProviderBase : INotifyPropertyChanged
    {
        private string _displayName;
        private string _tabInnerImage;
        private string _tabOutterImage;
        private bool _tabOutterImageVisible = true;
        private string _groupBoxDisplayName;

        public event PropertyChangedEventHandler PropertyChanged;

        public string TAG { get; set; }

        public object Data { get; set; }

        public string DisplayName { get => _displayName; set => Set(ref _displayName, value); }

        public string TabInnerImage { get => _tabInnerImage; set => Set(ref _tabInnerImage, value); }

        public string TabOutterImage { get => _tabOutterImage; set => Set(ref _tabOutterImage, value); }

        public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => Set(ref _tabOutterImageVisible, value); }

        public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => Set(ref _groupBoxDisplayName, value); }

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A tab whose view can add a tab beside it or remove it, through the actions that it is built with.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : this(addTabAction, removeTabAction)
        {
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
        }

        public void AddTab()
        {
            if (_canAddTab?.Execute() ?? true)
                _addTabAction?.Execute(this);
        }

        public void RemoveTab()
        {
            if (_canRemoveTab?.Execute() ?? true)
                _removeTabAction?.Execute(this);
        }
    }
}
