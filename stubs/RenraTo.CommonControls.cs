// Stand-in for the suite's common controls library (RenraTo.CommonControls): the tabs of the settings
// tree window, with change notification for what a view shows. No window is built here.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RenraTo.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using RenraTo.Wpf.Extensions.EventsHandlers.WeakAction;
using RenraTo.Wpf.Extensions.ObservableCollections;

namespace RenraTo.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>A page of a node of the settings tree.</summary>
    public interface ITreeViewTabProvider
    {
    }
}

namespace RenraTo.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>The view model of a settings tree window over one settings object.</summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object settings) { Settings = settings; }

        public object Settings { get; }

        public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollection<TreeViewNodeProvider>();
    }

    /// <summary>A node of the settings tree with its pages.</summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string DisplayName { get; }

        public string TAG { get; }

        public string ImageResourceName { get; set; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
    }

    public class TreeViewTabProviderBase : ITreeViewTabProvider, INotifyPropertyChanged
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
    /// A tab that holds the actions by which its view adds a tab beside it or removes it.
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
    }
}
