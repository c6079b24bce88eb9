/*
 * Plain tree tab with no images or mouse commands; the constructor only stores the given tag and
 * caption.
 */
using RenraTo.CommonControls.UI.TreeConfiguration.Classes;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {

        #region Constructors
        public TreeWindowTab(string displayName, string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }

        #endregion



    }
}
