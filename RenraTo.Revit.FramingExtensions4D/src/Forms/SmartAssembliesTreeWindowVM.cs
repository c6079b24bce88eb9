/*
 * Builds the view model for a settings tree window: a list of tree nodes, each holding tab
 * providers whose images are recomputed from one shared SmartAssembliesSettingsVM whenever it
 * changes. The constructor hooks SettingsChangeed to change events on the settings and several of
 * its sub-objects. InitializeTree then adds four nodes and calls SettingsChangeed once, so the
 * images match the starting settings. SettingsChangeed visits every tab of every node and uses
 * reflection to call a RefreshTabImages method that takes the settings. Each provider's
 * RefreshTabImages builds an image file name by appending suffix letters for the options it
 * reflects, and assigns the result to TabInnerImage or TabOutterImage.
 */
using RenraTo.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using RenraTo.Wpf.Extensions.ObservableCollections;
using Prism.Events;
using System.ComponentModel;

namespace RenraTo.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain data holder for one tree node's name, tag and images. IsVisible starts as true and the
    /// strings start empty; the constructor sets every value except IsVisible.
    /// </summary>
    public class TreeNodeInfoVM
    {
        public string PreviewResourceImage { get => _previewResourceImage; set => _previewResourceImage = value; }
        public bool IsVisible { get => _isVisible; set => _isVisible = value; }
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string ResourceImage { get => _resourceImage; set => _resourceImage = value; }
        bool _isVisible = true;

        public string TAG = "";

        string _displayName = "";


        string _resourceImage = "";
        string _previewResourceImage = "";

        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }

    public class SmartAssembliesTreeWindowVM : CommonControls.UI.TreeConfiguration.Classes.TreeWindowVM
    {
        public Autodesk.Revit.DB.Document ProjectDocument { get; set; }
        public SmartAssembliesSettingsVM SAS { get => _sas; set => _sas = value; }

        /// <summary>
        /// The event aggregator is written onto the settings object itself, so it is shared with
        /// anything else holding that settings instance. All subscriptions are made before
        /// InitializeTree runs, and InitializeTree performs the first refresh.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
        {
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;
            // An exception while hooking the priority list's item events is swallowed, so
            // construction continues without that subscription.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }
            _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
            // The visibility object's own handler is added to the same event after this view
            // model's handler, so on each change both handlers run, in subscription order.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Only priority entries already in the list at this point get a handler. Entries added
            // later do not trigger a refresh.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            // This must come after _sas is assigned, because the refresh at the end of
            // InitializeTree reads SAS.
            InitializeTree();


        }

        /// <summary>
        /// Builds the node hierarchy. The first node groups six geometry tab providers, and each of
        /// the other three nodes holds a single provider. Each node gets a pack URI icon.
        /// </summary>
        void InitializeTree()
        {
            var mainTabsProvs = new ObservableCollectionEx<ITreeViewTabProvider>() { new CommonDimensioningInViewTabProvider(), new DimensioningRulesTabProvider(),
                new NonStandartCutsTabProvider(), new StandartCutsTabProvider(), new OpeningsTabProvider(), new MeSlitOnEqualityTabProvider() };
            var mainNode = new CommonControls.UI.TreeConfiguration.Classes.TreeViewNodeProvider("Main Element Geometry", mainTabsProvs, "MainElementGeometry");
            mainNode.ImageResourceName = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";


            var sdtProvs = new ObservableCollectionEx<ITreeViewTabProvider>() { new SmartDimensioningTabProvider() };
            var sdNode = new CommonControls.UI.TreeConfiguration.Classes.TreeViewNodeProvider("Smart Dimensions", sdtProvs, "SmartDimensions");
            sdNode.ImageResourceName = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";

            // Nodes are appended in this order: main geometry, smart dimensions, dimensioning
            // priority, and then note positioning.
            TreeNodes.Add(mainNode);
            TreeNodes.Add(sdNode);


            var dpProvs = new ObservableCollectionEx<ITreeViewTabProvider>() { new DimensionPriorityTabProvider() };
            var dpNode = new CommonControls.UI.TreeConfiguration.Classes.TreeViewNodeProvider("Dimensioning Priority & Notes", dpProvs, "DimPriority");
            dpNode.ImageResourceName = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";

            TreeNodes.Add(dpNode);


            var npProvs = new ObservableCollectionEx<ITreeViewTabProvider>() { new NotePositioningTabProvider() };
            var npNode = new CommonControls.UI.TreeConfiguration.Classes.TreeViewNodeProvider("Note Positioning", npProvs, "DimPriority");
            npNode.ImageResourceName = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";

            TreeNodes.Add(npNode);

            // This is the initial refresh. SettingsChangeed ignores its sender and event
            // arguments, so passing null for both is accepted.
            SettingsChangeed(null, null);
        }
       

        /// <summary>
        /// Serves as the handler for every subscribed change event and refreshes all tab images
        /// each time, whichever property changed. GetMethod finds a public method by name and
        /// returns null when a tab type has none, and the null-conditional call then skips that
        /// tab. The per-tab catch keeps one failing tab from stopping the rest, and the outer catch
        /// covers enumeration of the nodes themselves.
        /// </summary>
        public void SettingsChangeed(object? sender, PropertyChangedEventArgs? e)
        {
            try
            {
                foreach (var node in TreeNodes)
                {
                    foreach (var tab in node.TabsProvider)
                    {
                        try
                        {
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new object[] { SAS });
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The constructor replaces this default instance before any refresh runs.
        /// </summary>
        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();



    }



    public class DimensionPriorityTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }

        /// <summary>
        /// Updates the side image, TabOutterImage, from the first priority entry that has
        /// IsSelected set. Six item types, and any type not listed in the switch, add no suffix.
        /// AnyFramingElement falls through to Base, and both add "HE". If no entry is selected or
        /// the lookup throws, the plain name is kept. Example: with Base selected, the result is
        /// "DimensionPrioritySideHE.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string image = "DimensionPrioritySide";
                try
                {
                    var st = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);

                    if (st != null)
                    {
                        switch (st.Item)
                        {
                            case DimensionableItemType.LateralСut:

                            case DimensionableItemType.TransverseСutOrJoist:

                            case DimensionableItemType.Snap:

                            case DimensionableItemType.Opening:

                            case DimensionableItemType.Nothing:

                            case DimensionableItemType.Gap:break;
                            case DimensionableItemType.AnyFramingElement:
                            case DimensionableItemType.Base:image += "HE"; break;
                            case DimensionableItemType.Openings: image += "OO"; break;
                            case DimensionableItemType.HatchingHeader: image += "HH"; break;
                            case DimensionableItemType.TB_Hole: image += "TD"; break;
                            case DimensionableItemType.SunkCut:image += "SC"; break;
                            case DimensionableItemType.NotStandardCut: image += "NC"; break;
                            case DimensionableItemType.DimensiorableCorner: image += "RB"; break;
                            case DimensionableItemType.WindStormCut: image += "WS"; break;
                            case DimensionableItemType.CT_JoistStuff: image += "PC"; break;
                        }
                    }
                }catch { }
                // Always assigned, even after the inner catch, so a failed lookup resets the image
                // to the plain "DimensionPrioritySide.png".
                TabOutterImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\{image}.png";
            }
            catch { }
        }

    }
    public class NotePositioningTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }

        /// <summary>
        /// Letters are appended in a fixed order: T, B, L, R, then C. Underline letters are added
        /// only when PutNoteUnderlines is set, while C depends only on JoinDimensionCorners.
        /// Example: underlines on top and left plus joined corners gives "NotePositioningTLC.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string image = "NotePositioning";
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        image += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        image += "B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        image += "L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        image += "R";
                    }
                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    image += "C";
                }
                image += ".png";
                // This is a relative path, while the constructor of this class sets no inner image
                // at all.
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{image}";
            }
            catch { }
        }
    }

    public class OpeningsSettings 
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";

        public OpeningsSettings()
        {
        }
    }

    public class CommonDimensioningInViewTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }

        /// <summary>
        /// Front, Side and Back each add one letter, always in the order F, S, B. Example: front
        /// and back enabled gives "CommonDimensioningFB.png", and none enabled gives
        /// "CommonDimensioning.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                
                string image = "CommonDimensioning";
                if (settings.MainElementPriorities.Front())
                {
                    image += "F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    image += "S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    image += "B";
                }
                image += ".png";
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{image}";
            }
            catch { }
        }
    }


    public class DimensioningRulesTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }

        /// <summary>
        /// TimberLeft adds "TL" and Nearest adds "NS". Any other positioning rule leaves the base
        /// name unchanged, giving "DimensioningRules.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string image = "DimensioningRules";
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TimberLeft)
                {
                    image += "TL";
                }
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.Nearest)
                {
                    image += "NS";
                }
                image += ".png";
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{image}";
            }
            catch { }
        }
    }


    public class NonStandartCutsTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }

        /// <summary>
        /// The positioning-rule suffix comes first and the join flag second. Example: the Nearest
        /// rule with non-standard cuts joined gives "NonStandartCutsNSJ.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string image = "NonStandartCuts";
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TimberLeft)
                {
                    image += "TL";
                }
                else
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.Nearest)
                {
                    image += "NS";
                }
                if (settings.JoinNonStandartCuts)
                {
                    image += "J";
                }
                image += ".png";
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{image}";
            }
            catch { }
        }
    }

    public class StandartCutsTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
        }

        /// <summary>
        /// JoinStandartAndNonStandartCuts takes precedence: when it is set, "JALL" is used and
        /// JoinStandartCuts is not checked. Example: TimberLeft with both flags set gives
        /// "StandartCutsTLJALL.png", not "...TLJ".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string image = "StandartCuts";
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TimberLeft)
                {
                    image += "TL";
                }
                else
                    if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.Nearest)
                {
                    image += "NS";
                }
                if (settings.JoinStandartAndNonStandartCuts)
                {
                    image += "JALL";
                }
                else
                if (settings.JoinStandartCuts)
                {
                    image += "J";
                }
                image += ".png";
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{image}";
            }
            catch { }
        }
    }

    public class OpeningsTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }

        /// <summary>
        /// The suffix order is rule, join, then threshold. Exactly one of "DO" or "DC" is always
        /// appended. Example: Nearest, joined, with a threshold of 6 gives "OpeningsNSJDO.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string image = "Openings";
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TimberLeft)
                {
                    image += "TL";
                }
                else
                    if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.Nearest)
                {
                    image += "NS";
                }
                if (settings.JoinOpeningsInOneLine)
                {
                    image += "J";
                }
                // The comparison is strictly greater than, so a value of exactly 4 takes the "DC"
                // branch.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                {
                    image += "DO";
                }
                else
                {
                    image += "DC";
                }



                image += ".png";
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{image}";
            }
            catch { }
        }
    }

    public class MeSlitOnEqualityTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
        }

        /// <summary>
        /// "J" is added only when SplitDimensionsOnEquality is set, giving "JointDimensionsJ.png".
        /// Otherwise the result is "JointDimensions.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string image = "JointDimensions";
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    image += "J";
                }
                image += ".png";
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{image}";
            }
            catch { }
        }
    }

    public class SmartDimensioningTabProvider : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            // Unlike the other providers, this display name comes from a localization lookup
            // rather than a literal.
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }

        /// <summary>
        /// Reflection still finds and calls this method, but it does nothing, so the images set in
        /// the constructor never change.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
        }
    }
}
