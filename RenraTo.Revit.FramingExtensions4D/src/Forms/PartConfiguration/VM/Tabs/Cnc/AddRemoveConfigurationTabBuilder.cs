/*
 * Fluent builder that collects a tag, a caption, an inner image, add/remove actions and a data
 * object, then creates a TreeViewTabProviderWithAddRemove from them. Callers start from InitNew,
 * chain any setters in any order and finish with Build. Each setter stores one field and returns
 * the same builder.
 */
using RenraTo.CommonControls.UI.TreeConfiguration.Classes;
using RenraTo.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Inner image used unless SetTabInnerImage replaces it. It is a pack URI to the 2D siding
        /// nailing picture in the CNC tab folder.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;
        /// <summary>
        /// Static starting point for a chain, e.g.
        /// InitNew().SetTagName(...).SetDisplayName(...).Build().
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }
        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }
        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }
        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }
        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Creates a new provider from the current field values on every call, so one builder can
        /// produce several tabs. The actions go to the constructor. The object initializer assigns
        /// the rest after the constructor has run, so these values win over any the constructor
        /// sets. _tabOutterImageVisible and _groupBoxDisplayName have no setter here, so they pass
        /// as false and null.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
