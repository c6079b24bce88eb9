/*
 * Describes the nodes of a settings tree for framing configurations and applies them to the real
 * tabs. Each TreeNodeInfoVM node carries a caption, a pack-URI icon, a TAG and a preview key.
 * Static builders start from a constructed instance and overwrite those values for a host (wall,
 * floor or roof) and a layer type; batten and vertical siding build on siding, and siding builds
 * on log, so each later builder overwrites the earlier choices. The two-argument constructor picks
 * the floor or roof builder and takes over its nodes by reference through SetTo. Once a tree is
 * built, SetTo pushes captions, icons and visibility onto tabs matched by tag, GetPreviewImage
 * turns a tab tag and stud type into a preview key from Ct and Ft, and SetTabNames renames the
 * rule-parameter entries inside the tabs. Captions and visibility read GLOBAL_STATE,
 * GLOBAL_SETTINGS and localized strings at the moment each method runs.
 */
using Autodesk.Revit.DB.Structure;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using RenraTo.Revit.FramingExtensions4D.Forms.RP;
using RenraTo.Wpf.Extensions.ObservableCollections;
using System.Xml.Serialization;

namespace RenraTo.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree branch, plus the host and configuration that
    /// GetPreviewImage reads. Every node field is created by its initializer, so a new instance has
    /// no null node unless a caller assigns null through a property. SetTo and the builders then
    /// replace or edit these objects.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Starts as FloorFrame. The parameterless constructor leaves it there, so new
        /// TreeNodesInfoVM() on its own reports a floor host, and GetPreviewImage with a Wood
        /// configuration then prefixes "Floor". The two-argument constructor and every static
        /// builder assign it.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// The common-settings node starts with the WallFrame preview key. Host and layer builders
        /// replace it with their own key.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        /// <summary>
        /// The constructor arguments are caption, icon URI, TAG and starting preview key. The
        /// caption "Wall Framing" never survives construction, because the parameterless
        /// constructor, which every constructor path runs, rewrites it from GLOBAL_STATE. The icon
        /// reuses the Common_Settings picture until a builder sets a host picture.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        /// <summary>
        /// The wall, window, opening, L, T, free-end, V and ridge nodes all start with the
        /// "OpeningFrame" preview key. The floor and roof builders prefix it, so afterwards each of
        /// them reads "FloorOpeningFrame" or "RoofOpeningFrame".
        /// </summary>
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");
        /// <summary>
        /// This is the only node that starts with its own preview key, "DoorFraming". After the
        /// floor builder it reads "FloorDoorFraming".
        /// </summary>
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        /// <summary>
        /// The caption key here differs from the one the parameterless constructor applies to
        /// FConnection. The text a user sees therefore comes from "globalCaptionFConnection", not
        /// from this key.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");

        /// <summary>
        /// The floor and roof builders show this node and recaption it with the floor ridge string.
        /// The log builder hides it, and the siding and batten builders tie it to IsRidgeVisible.
        /// </summary>
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");

        /// <summary>
        /// The preview key equals the TAG, "Nogging". The floor builder turns it into
        /// "FloorNogging", and a steel material in the two-argument constructor replaces it with
        /// "Bridging".
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");

        /// <summary>
        /// Several nodes share the TAG "Nogging". Tabs are matched in SetTo by their own tag
        /// strings, not by these node tags.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");

        /// <summary>
        /// Its preview key "SecondaryNoggingNotAlternating" gets the host prefix in the floor and
        /// roof builders, for example "FloorSecondaryNoggingNotAlternating". The log, siding and
        /// batten builders overwrite it with their own keys.
        /// </summary>
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        /// <summary>
        /// This node and the five that follow share the TAG "Nogging" with the nogging nodes. No
        /// method in this class changes their preview keys, so they keep the values given here in
        /// every tree.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");

        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
           "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");

        /// <summary>
        /// Starts with the same VerticalHoles icon as the vertical-holes node and the same
        /// "AddDetailsonHorizontal" preview key as the details-on-horizontal node. The floor and
        /// roof builders give it the DetailsOnHorizontal picture.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
           "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");

        /// <summary>
        /// Its preview key stays "Bracing" in every tree, because no method in this class sets it
        /// to a different value.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
            "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

        /// <summary>
        /// Defaults to the enum's default value until a builder sets it. GetPreviewImage chooses
        /// its prefix from this value.
        /// </summary>
        private Config.ConfigurationType ct;

        /// <summary>
        /// A plain field wrapper that raises no notification. Assigning it does not rebuild or
        /// re-prefix any node; only GetPreviewImage and SetTo read it.
        /// </summary>
        public FrameHostType Ft { get => _ft; set => _ft = value; }

        /// <summary>
        /// Read by GetPreviewImage to choose the preview prefix and by SetTabNames when it looks up
        /// stud names. Setting it does not update any node.
        /// </summary>
        public Config.ConfigurationType Ct { get => ct; set => ct = value; }

        /// <summary>
        /// Node setters swap the object reference without copying it. SetTo(TreeNodesInfoVM) uses
        /// these setters, so afterwards the backing fields that the constructor edits point at the
        /// builder's objects.
        /// </summary>
        public TreeNodeInfoVM CommonSettings { get => _commonSettings; set => _commonSettings = value; }
        public TreeNodeInfoVM WallFraming { get => _wallFraming; set => _wallFraming = value; }
        public TreeNodeInfoVM WindowFraming { get => _windowFraming; set => _windowFraming = value; }
        public TreeNodeInfoVM DoorFraming { get => _doorFraming; set => _doorFraming = value; }
        public TreeNodeInfoVM OpeningFraming { get => _openingFraming; set => _openingFraming = value; }
        public TreeNodeInfoVM LConnection { get => _lConnection; set => _lConnection = value; }
        public TreeNodeInfoVM TConnection { get => _tConnection; set => _tConnection = value; }
        public TreeNodeInfoVM FConnection { get => _fConnection; set => _fConnection = value; }
        public TreeNodeInfoVM VConnection { get => _vConnection; set => _vConnection = value; }
        public TreeNodeInfoVM Ridge { get => _ridge; set => _ridge = value; }
        public TreeNodeInfoVM Nogging { get => _nogging; set => _nogging = value; }
        /// <summary>
        /// Nogging2 is also the node that the "Bridging2" tab reads in SetTo.
        /// </summary>
        public TreeNodeInfoVM Nogging2 { get => _nogging2; set => _nogging2 = value; }
        public TreeNodeInfoVM VerticalNogging { get => _verticalNogging; set => _verticalNogging = value; }
        public TreeNodeInfoVM CutOpenings { get => _cutOpenings; set => _cutOpenings = value; }
        public TreeNodeInfoVM HorAdditionalElements { get => _horAdditionalElements; set => _horAdditionalElements = value; }
        public TreeNodeInfoVM VertHolesElements { get => _vertHolesElements; set => _vertHolesElements = value; }
        public TreeNodeInfoVM DetailsOnStud { get => _detailsOnStud; set => _detailsOnStud = value; }
        public TreeNodeInfoVM DetailsOnHorElements { get => _detailsOnHorElements; set => _detailsOnHorElements = value; }
        public TreeNodeInfoVM VerAdditionalElements { get => _verAdditionalElements; set => _verAdditionalElements = value; }
        public TreeNodeInfoVM Brace { get => _brace; set => _brace = value; }

        /// <summary>
        /// Runs the parameterless constructor first, so the wall-framing caption and the connection
        /// captions come from GLOBAL_STATE before any host-specific data is copied in. For a
        /// floor or roof host, the node objects built by GetRoofInfo or GetFloorInfo replace this
        /// instance's own nodes by reference, so the captions set by this() are overwritten by the
        /// ones the static builder produced.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Set before SetTo, which then copies the builder's Ft over it. For RoofFrame the
            // value stays RoofFrame. For any host other than WallFrame and RoofFrame the result is
            // FloorFrame, because GetFloorInfo sets that value.
            Ft = ft;
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    // The roof builder constructs its own instance with the parameterless
                    // constructor. Only its nodes, Ct and Ft are kept here, shared by reference,
                    // and the builder instance itself is dropped.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    // Every host other than WallFrame and RoofFrame falls into this branch and
                    // gets the floor tree, including its Wood configuration.
                    GetFloorInfo().SetTo(this);
                }
            }

            // Steel switches both nogging nodes to the Bridging icon and the single nogging
            // preview to "Bridging". The TAG stays "Nogging" so that tab lookups by node tag still
            // match.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                // For a steel floor this replaces the builder's "FloorNogging" key with plain
                // "Bridging". The host block below replaces the icons for non-wall hosts, but it
                // does not touch this preview.
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }

            // Runs for every host and material, after SetTo and after the steel branch. This
            // leaves the continuous nogging preview as plain "Bridging" even when GetFloorInfo or
            // GetRoofInfo has prefixed it (for example "FloorBridging" becomes "Bridging" again).
            _nogging2.PreviewResourceImage = "Bridging";
            // Runs after the steel branch. For a floor or roof host, the two nogging icons are
            // replaced with the host-folder pictures, so the steel Bridging icon survives only for
            // the wall host. The folder name is the enum name, so FrameHostType.RoofFrame
            // reads from Tree\RoofFrame\Noging.png.
            if (ft != FrameHostType.WallFrame)
            {
                string image_name = ft.ToString();
                _nogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}\\Noging.png";
                // The continuous nogging node takes ContinuousNoging.png from the same folder. For
                // example, ft FloorFrame reads both pictures from Tree\FloorFrame. The folder
                // comes from the ft argument, not from Ft.
                _nogging2.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// The wall caption combines the host string with the localized word for framing. For a
        /// roof, the whole caption is replaced by the roof plate caption, both read from
        /// GLOBAL_STATE at construction time.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The host string and the roof check are both read from GLOBAL_STATE at this point. A
            // tree built before that state changes keeps the old caption until a new tree is
            // built.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
            {
                // For a roof host the combined caption above is discarded and replaced with the
                // localized roof tree-node caption.
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }

            // The four connection captions are read again, although the field initializers already
            // localized them. FConnection switches to a different key here.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        #region StaticMethods
        /// <summary>
        /// Builds a fresh wood floor tree. Each call creates new nodes, so the preview prefixing
        /// below happens exactly once per instance.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // The parameterless constructor gives this instance the GLOBAL_STATE captions and
            // leaves Ft at FloorFrame. The next line sets Ft explicitly.
            TreeNodesInfoVM result = new TreeNodesInfoVM();
            result.Ft = FrameHostType.FloorFrame;
            // With Ct Wood and a floor host, GetPreviewImage prefixes "Floor", which matches the
            // prefix given to the node preview keys below.
            result.Ct = Config.ConfigurationType.Wood;

            // All twenty icons are repointed to the Tree\FloorFrame folder. The file names match
            // the wall pictures, except that continuous and vertical nogging share
            // ContinuousNoging.png and both detail nodes share DetailsOnHorizontal.png.
            result.CommonSettings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            result.WallFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            result.DoorFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            result.LConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            result.TConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            result.FConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            result.VConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            result.Ridge.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            result.Nogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            result.Nogging2.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            result.Brace.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";

            // The additional-element icons also move to the floor folder. This builder does not
            // set the visibility of these nodes.
            result.HorAdditionalElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            result.VerAdditionalElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";

            result.CutOpenings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            result.DetailsOnHorElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            result.DetailsOnStud.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            result.VertHolesElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // The key is set outright rather than prefixed. Prefixing the node's starting key
            // "WallFrame" would give the same "FloorWallFrame".
            result.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            result.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            // The four tab captions switch to their floor-worded localization keys. The roof
            // builder uses the same keys.
            result.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            result.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            result.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            result.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Doors and the L, T and V connections are hidden, while windows and the ridge are
            // shown. Free-end connections, nogging and the remaining nodes keep whatever
            // visibility the node had when it was created.
            result.WindowFraming.IsVisible = true;
            result.DoorFraming.IsVisible = false;
            result.Ridge.IsVisible = true;
            result.LConnection.IsVisible = false;
            result.TConnection.IsVisible = false;
            result.VConnection.IsVisible = false;
            // The ridge node is reused with a floor caption here.
            result.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            string image_name = "Floor";
            // The host prefix goes in front of each node's starting preview key. For example, the
            // wall node starts as "OpeningFrame" and becomes "FloorOpeningFrame". Running this
            // step twice on the same instance would double the prefix.
            result.WallFraming.PreviewResourceImage = image_name + result.WallFraming.PreviewResourceImage;
            // Traced: the window's "OpeningFrame" becomes "FloorOpeningFrame". The opening and
            // connection nodes change the same way.
            result.WindowFraming.PreviewResourceImage = image_name + result.WindowFraming.PreviewResourceImage;
            // Traced: "DoorFraming" becomes "FloorDoorFraming".
            result.DoorFraming.PreviewResourceImage = image_name + result.DoorFraming.PreviewResourceImage;
            result.OpeningFraming.PreviewResourceImage = image_name + result.OpeningFraming.PreviewResourceImage;
            result.LConnection.PreviewResourceImage = image_name + result.LConnection.PreviewResourceImage;
            result.TConnection.PreviewResourceImage = image_name + result.TConnection.PreviewResourceImage;
            result.FConnection.PreviewResourceImage = image_name + result.FConnection.PreviewResourceImage;
            result.VConnection.PreviewResourceImage = image_name + result.VConnection.PreviewResourceImage;
            result.Ridge.PreviewResourceImage = image_name + result.Ridge.PreviewResourceImage;
            // Traced: "Nogging" becomes "FloorNogging", and Nogging2's "Bridging" becomes
            // "FloorBridging". The two-argument constructor later resets Nogging2 to "Bridging".
            result.Nogging.PreviewResourceImage = image_name + result.Nogging.PreviewResourceImage;
            result.Nogging2.PreviewResourceImage = image_name + result.Nogging2.PreviewResourceImage;
            // Traced: "SecondaryNoggingNotAlternating" becomes
            // "FloorSecondaryNoggingNotAlternating".
            result.VerticalNogging.PreviewResourceImage = image_name + result.VerticalNogging.PreviewResourceImage;
            result.Brace.PreviewResourceImage = result.Brace.PreviewResourceImage;

            return result;
        }

        /// <summary>
        /// Same layout as GetFloorInfo, but it reads pictures from the RoofFrame folder and uses
        /// the "Roof" preview prefix. Captions and visibility are the same as for floors, including
        /// the floor-worded tab captions.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM result = new TreeNodesInfoVM();
            // Ft becomes RoofFrame, but Ct is still Wood, so GetPreviewImage prefixes "Floor" for
            // this tree. For example, a top plate gives "FloorWallFraming_Top_Plate", while the
            // node keys below are prefixed "Roof".
            result.Ft = FrameHostType.RoofFrame;
            result.Ct = Config.ConfigurationType.Wood;

            // These are the same twenty icons as in the floor builder, each repointed to
            // Tree\RoofFrame with identical file names.
            result.CommonSettings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            result.WallFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            result.DoorFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            result.LConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            result.TConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            result.FConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            result.VConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            result.Ridge.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            result.Nogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            result.Nogging2.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            result.Brace.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";

            result.HorAdditionalElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            result.VerAdditionalElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";

            result.CutOpenings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            result.DetailsOnHorElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            result.DetailsOnStud.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            result.VertHolesElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            // The key is set outright. It matches what prefixing the starting key "WallFrame" with
            // "Roof" would give.
            result.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            result.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            result.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            result.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            result.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            result.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Visibility is identical to the floor tree: doors and the L, T and V connections are
            // hidden, and windows and the ridge are shown.
            result.WindowFraming.IsVisible = true;
            result.DoorFraming.IsVisible = false;
            result.Ridge.IsVisible = true;
            result.LConnection.IsVisible = false;
            result.TConnection.IsVisible = false;
            result.VConnection.IsVisible = false;
            // The roof ridge caption uses the floor ridge key, so it shows the same string as the
            // floor tree.
            result.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            string image_name = "Roof";
            // Traced: "OpeningFrame" becomes "RoofOpeningFrame", "DoorFraming" becomes
            // "RoofDoorFraming", and "Nogging" becomes "RoofNogging".
            result.WallFraming.PreviewResourceImage = image_name + result.WallFraming.PreviewResourceImage;
            result.WindowFraming.PreviewResourceImage = image_name + result.WindowFraming.PreviewResourceImage;
            result.DoorFraming.PreviewResourceImage = image_name + result.DoorFraming.PreviewResourceImage;
            result.OpeningFraming.PreviewResourceImage = image_name + result.OpeningFraming.PreviewResourceImage;
            result.LConnection.PreviewResourceImage = image_name + result.LConnection.PreviewResourceImage;
            result.TConnection.PreviewResourceImage = image_name + result.TConnection.PreviewResourceImage;
            result.FConnection.PreviewResourceImage = image_name + result.FConnection.PreviewResourceImage;
            result.VConnection.PreviewResourceImage = image_name + result.VConnection.PreviewResourceImage;
            result.Ridge.PreviewResourceImage = image_name + result.Ridge.PreviewResourceImage;
            result.Nogging.PreviewResourceImage = image_name + result.Nogging.PreviewResourceImage;
            result.Nogging2.PreviewResourceImage = image_name + result.Nogging2.PreviewResourceImage;
            result.VerticalNogging.PreviewResourceImage = image_name + result.VerticalNogging.PreviewResourceImage;
            result.Brace.PreviewResourceImage = result.Brace.PreviewResourceImage;

            return result;
        }

        /// <summary>
        /// Base for the log layer, and through GetSidingInfo, for siding, vertical siding and
        /// battens. The tree is always built as a wall frame, whatever host the argument names.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Constructing with WallFrame also runs the steel and host branches of the main
            // constructor before the log pictures below overwrite most of the icons.
            TreeNodesInfoVM result = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // WoodLog makes GetPreviewImage use the "Log" prefix, which matches the "Log..."
            // preview keys set on the nodes below.
            result.Ct = Config.ConfigurationType.WoodLog;

            // Icons move to the Tree\Log folder. The cut-opening, additional-element, detail and
            // hole nodes keep the shared pictures from their field initializers.
            result.CommonSettings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            result.CommonSettings.PreviewResourceImage = "LogWallFrame";

            result.WallFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            // Log preview keys are assigned whole, not prefixed, so each one replaces whatever the
            // wall construction left.
            result.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            result.DoorFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";

            result.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            result.OpeningFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            result.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            result.LConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            result.TConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            result.FConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            result.VConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            result.Ridge.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";

            // This replaces the plain "Nogging" key with the log opening picture. For Nogging2 it
            // also replaces the "Bridging" key that the constructor set.
            result.Nogging.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            result.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // Fixed caption, not a localized one.
            result.Nogging.DisplayName = "Wood Log";

            result.Brace.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Log walls hide the brace and ridge and show all four connection nodes. The
            // cut-opening, detail and hole tabs are hidden, and both additional-element tabs are
            // shown.
            result.Brace.IsVisible = false;
            result.Ridge.IsVisible = false;
            result.LConnection.IsVisible = true;
            result.TConnection.IsVisible = true;
            result.VConnection.IsVisible = true;
            result.FConnection.IsVisible = true;
            result.CutOpenings.IsVisible = false;
            result.HorAdditionalElements.IsVisible = true;
            result.DetailsOnStud.IsVisible = false;
            result.VerAdditionalElements.IsVisible = true;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;

            // Later assignments in this method win. The door preview ends as
            // "LogWallFraming_Bottom_Plate_Cut", and the continuous nogging icon ends as the
            // shared Tree\Noging.png.
            result.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            // All four connections share the log opening preview.
            result.LConnection.PreviewResourceImage = "LogOpeningFrame";
            result.TConnection.PreviewResourceImage = "LogOpeningFrame";
            result.FConnection.PreviewResourceImage = "LogOpeningFrame";
            result.VConnection.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.ResourceImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return result;
        }

        /// <summary>
        /// Nailer tree for a caller-given configuration. The visibility of horizontal nogging
        /// follows the concrete-tool check.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            // The tree is constructed as a wall frame with the default Wood material, so neither
            // the steel branch nor the host branch of that constructor runs. Node preview keys
            // keep their starting values, apart from those set below.
            TreeNodesInfoVM result = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // The caller's configuration decides the GetPreviewImage prefix. For example, Batting
            // gives "Batten", and a type not listed in that switch gives no prefix.
            result.Ct = cf;

            // Icons move to the Tree\Nail folder. Apart from CommonSettings, no preview key is
            // changed here, so the window node keeps "OpeningFrame" and Nogging2 keeps "Bridging".
            result.CommonSettings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            result.CommonSettings.PreviewResourceImage = "NailerWallFrame";

            result.WallFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            result.DoorFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            result.LConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            result.TConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            result.FConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            result.VConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            result.Ridge.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            result.Nogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            // Both horizontal nogging nodes use the same Nail\Noging.png picture.
            result.Nogging2.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            result.Brace.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            result.Brace.IsVisible = false;

            // Horizontal nogging is hidden only inside the concrete tool when OPEN_ALL_TREE is
            // off. Continuous nogging is always shown in a nailer tree.
            result.Nogging.IsVisible = IsHorizontalNoggingVisible(result.Ct);
            result.Nogging2.IsVisible = true;
            result.TConnection.IsVisible = false;
            result.DetailsOnStud.IsVisible = false;
            result.CutOpenings.IsVisible = false;
            result.HorAdditionalElements.IsVisible = true;
            result.VerAdditionalElements.IsVisible = true;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;
            // T connection ends up visible, because this later assignment overrides the earlier
            // one in this method.
            result.TConnection.IsVisible = true;
            return result;
        }

        /// <summary>
        /// Starts from the siding tree for the same host, then switches the configuration type and
        /// the vertical-siding previews. Anything set here overwrites what GetSidingInfo chose.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // GetSidingInfo in turn starts from GetLogInfo, so this tree carries every log and
            // siding choice unless this method overwrites it.
            TreeNodesInfoVM result = GetSidingInfo(ft);
            // VerticalSiding gives GetPreviewImage the "VerticalSiding" prefix. For example, a
            // king stud under DoorFraming yields "VerticalSidingDoorFraming_King_Studs".
            result.Ct = Config.ConfigurationType.VerticalSiding;

            // The opening, free-end, L and T previews switch to the vertical-siding opening
            // picture. The window and V connection keep "LogOpeningFrame", the key that
            // GetSidingInfo left on them for every host.
            result.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            result.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // This replaces whatever door key GetSidingInfo chose, for example
            // "LogWallFraming_Bottom_Plate_Cut" for a wall host.
            result.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            // Nogging2 takes the shared Tree\Noging.png, as in the wall siding tree, and this now
            // applies to floor and roof hosts too.
            result.Nogging2.ResourceImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            // Both horizontal nogging nodes go back to the log opening preview. For a wall host
            // this replaces the "NoggingNotAlternating" key that GetSidingInfo set on Nogging2.
            result.Nogging.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // Later assignments win. The vertical nogging and common settings end with the
            // VerticalNoging picture.
            result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            result.CommonSettings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

            return result;
        }

        /// <summary>
        /// Starts from the log tree. For the wall host it keeps wall-style pictures. Any
        /// other host switches to the "{Floor|Roof}_Flooring" picture folders, and every host other
        /// than RoofFrame is treated as a floor.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Host differences in a siding tree come only from the branch below, because the log
            // tree underneath is always a wall frame.
            TreeNodesInfoVM result = GetLogInfo(ft);
            // Siding shares the "Log" prefix in GetPreviewImage, so its stud previews are the log
            // pictures.
            result.Ct = Config.ConfigurationType.Siding;

            // For floor and roof hosts this key is replaced again with "FlooringWallFrame".
            result.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // The English text is used as the fallback when the localization key is not found.
            result.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            // Vertical nogging is captioned as vertical siding. The flooring branch replaces this
            // caption.
            result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // The flooring branch. Previews reuse the Log opening picture, and the nogging nodes
            // are recaptioned as transverse and longitudinal flooring.
            if (ft != FrameHostType.WallFrame)
            {
                // Every host other than RoofFrame and WallFrame uses the Floor folders. For
                // example, ft RoofFrame reads Tree\Roof_Flooring\Common_Settings.png, and ft
                // FloorFrame reads from Tree\Floor_Flooring.
                string image_name = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    image_name = "Roof";
                }

                result.CommonSettings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Common_Settings.png";
                result.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                result.WallFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Wall_Framing.png";
                result.WindowFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Window_Framing.png";
                result.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                result.DoorFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Door_Framing.png";

                result.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                result.OpeningFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Opening_Framing.png";
                result.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                result.LConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\L_Connections.png";
                result.TConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\T_Connections.png";
                result.FConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Free_End_Connection.png";
                result.VConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\V_Connections.png";
                result.Ridge.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Ridge.png";

                result.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal flooring nodes reuse the flooring Common_Settings picture as
                // their icon.
                result.Nogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Common_Settings.png";
                result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                result.Nogging2.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Common_Settings.png";

                result.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                // Vertical nogging, which is recaptioned below, takes the FLFlooring picture.
                result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\FLFlooring.png";
                // Fixed caption, not a localized one. Nogging2 keeps it in the siding result.
                result.Nogging2.DisplayName = "Flooring";

                result.Brace.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Flooring\\Bracing.png";

                result.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                // Flooring shows the wall, window, free-end, Nogging2 and vertical nogging nodes
                // and hides doors, the L, T and V connections and the brace. Brace visibility is
                // set again after this branch.
                result.WallFraming.IsVisible = true;
                result.WindowFraming.IsVisible = true;
                result.DoorFraming.IsVisible = false;
                result.LConnection.IsVisible = false;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.VConnection.IsVisible = false;
                result.TConnection.IsVisible = false;
                result.Nogging2.IsVisible = true;
                result.Brace.IsVisible = false;
                result.VerticalNogging.IsVisible = true;
                // Horizontal flooring follows the concrete-tool check. Inside the concrete tool
                // with OPEN_ALL_TREE off, only the vertical and Nogging2 flooring nodes remain.
                result.Nogging.IsVisible = IsHorizontalNoggingVisible(result.Ct);
                result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                result.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");

                // The additional-element and cut-opening icons come from the plain host frame
                // folder, not from the flooring folder.
                result.VerAdditionalElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}Frame\\AddVer.png";
                result.HorAdditionalElements.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}Frame\\AddHor.png";
                result.CutOpenings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}Frame\\CutOpenings.png";
            }
            else
            {
                // Wall siding keeps the wall pictures, and the vertical node gets the
                // vertical-siding opening preview.
                result.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                // Nogging2 keeps "NoggingNotAlternating" only in a plain wall siding tree.
                // GetVerticalSidingInfo and GetBattenInfo both replace it.
                result.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                result.Nogging2.ResourceImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // This replaces the Noging.png set just before, so the vertical node ends with
                // VerticalNoging.png.
                result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                result.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                result.LConnection.PreviewResourceImage = "LogOpeningFrame";
                result.TConnection.PreviewResourceImage = "LogOpeningFrame";
                result.FConnection.PreviewResourceImage = "LogOpeningFrame";
                result.VConnection.PreviewResourceImage = "LogOpeningFrame";
                // Wall siding shows the L, T and free-end connections. The V connection keeps the
                // visibility GetLogInfo gave it, which is shown.
                result.LConnection.IsVisible = true;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.TConnection.IsVisible = true;
            }


            // Applies to every host: the cut openings and additional elements are shown, and the
            // detail and hole tabs are hidden. These assignments override any visibility set
            // earlier in this method.
            result.CutOpenings.IsVisible = true;
            result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
            result.HorAdditionalElements.IsVisible = true;
            result.VerAdditionalElements.IsVisible = true;
            // For every siding host, the brace follows the concrete-tool check. This replaces the
            // hidden state from the log tree and from the flooring branch.
            result.Brace.IsVisible = IsBraceVisible(result.Ct);

            result.DetailsOnStud.IsVisible = false;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;
            return result;
        }

        /// <summary>
        /// The configuration type is not read. Ridge visibility depends only on IsConcreteVisible,
        /// so the order in which callers set Ct does not change the result.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Same rule as ridge: the configuration type is not read, and only the concrete-tool check
        /// decides.
        /// </summary>
        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Same rule as ridge: the configuration type is not read, and only the concrete-tool check
        /// decides.
        /// </summary>
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Tree branches tied to these helpers are hidden only inside the concrete tool, and even
        /// there OPEN_ALL_TREE forces them visible. Outside the concrete tool this always returns
        /// true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            // Worked example: in the concrete tool with OPEN_ALL_TREE false this evaluates !true
            // || false, which is false. With OPEN_ALL_TREE true it evaluates to true.
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Starts from the siding tree and replaces its previews with batten pictures. The ridge
        /// and brace visibility set by GetSidingInfo carries over unless a branch below sets it
        /// again.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Batten trees inherit the siding choices, and through them the log choices, including
            // ridge and brace visibility from the concrete-tool check.
            TreeNodesInfoVM result = GetSidingInfo(ft);
            // Batting gives GetPreviewImage the "Batten" prefix, so a top plate resolves to
            // "BattenWallFraming_Top_Plate".
            result.Ct = Config.ConfigurationType.Batting;

            result.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            result.Nogging.DisplayName = "Horizontal Siding";
            // Every opening, nogging and connection node gets the batten opening preview. The
            // floor and roof branch then switches the L, T and free-end nodes to "BattenFreeEnd".
            result.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            result.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            result.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            result.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            // Floor or roof battens read their icons from "{Floor|Roof}_Batten" folders, apart
            // from vertical nogging, which comes from the host frame folder. Connections use the
            // batten free-end preview.
            if (ft != FrameHostType.WallFrame)
            {
                // Any host other than RoofFrame and WallFrame uses the Floor folders, for example
                // Tree\Floor_Batten\Ridge.png.
                string image_name = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    image_name = "Roof";
                }

                result.CommonSettings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Common_Settings.png";
                result.WallFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Wall_Framing.png";
                result.WindowFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Window_Framing.png";
                result.DoorFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Door_Framing.png";
                result.OpeningFraming.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Opening_Framing.png";
                result.LConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\L_Connections.png";
                result.TConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\T_Connections.png";
                result.FConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Free_End_Connection.png";
                result.VConnection.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\V_Connections.png";
                result.Ridge.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Ridge.png";
                result.Nogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Noging.png";
                result.Nogging2.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Noging.png";
                // Example: for ft RoofFrame, vertical nogging reads
                // Tree\RoofFrame\ContinuousNoging.png.
                result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}Frame\\ContinuousNoging.png";
                result.Brace.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{image_name}_Batten\\Bracing.png";

                // Floor and roof battens use "BattenWallFrame" for common settings and caption the
                // horizontal nogging node with the fixed, non-localized string "Batten".
                result.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                result.Nogging.DisplayName = "Batten";
                // The V connection keeps "BattenOpeningFrame", because only the L, T and free-end
                // nodes switch here.
                result.LConnection.PreviewResourceImage = "BattenFreeEnd";
                result.TConnection.PreviewResourceImage = "BattenFreeEnd";
                result.FConnection.PreviewResourceImage = "BattenFreeEnd";

                // For floor and roof battens, Nogging2 and the L and T connections are hidden,
                // while the free-end and vertical nogging nodes are shown.
                result.WallFraming.IsVisible = true;
                result.LConnection.IsVisible = false;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.TConnection.IsVisible = false;
                result.Nogging2.IsVisible = false;
                result.VerticalNogging.IsVisible = true;
            }
            else
            {
                // For a wall host, vertical nogging uses the log secondary picture and both
                // horizontal nodes take the horizontal nailer captions.
                result.VerticalNogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                result.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                result.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                result.Nogging.ResourceImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                result.Nogging.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                // The common-settings icon reuses the horizontal nailer Noging.png, and Nogging2
                // uses the shared Tree\Noging.png, which is the same value the siding tree set.
                result.CommonSettings.ResourceImage = $"pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                result.Nogging2.ResourceImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                result.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

                // The L and free-end connections are shown. The T connection keeps the visibility
                // from the wall siding tree, which is shown.
                result.LConnection.IsVisible = true;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
            }

            // Overrides every vertical nogging caption set by GetSidingInfo, for all hosts.
            result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");

            return result;
        }

        #endregion StaticMethods

        /// <summary>
        /// Copies node references rather than node contents. After this call, the target and the
        /// source share the same TreeNodeInfoVM objects, so a later change to a node through either
        /// one shows through both. A null target is ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            // A null target leaves everything unchanged, and no value signals that case.
            if (TreeInfo != null)
            {

                // Ct and Ft travel with the nodes, so GetPreviewImage on the target uses the same
                // prefix as on the source.
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;

                // All twenty nodes are copied here. A node added to this class must also be added
                // to this list, or a tree built through the two-argument constructor keeps its own
                // unprefixed node for it.
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;

                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes caption, icon and visibility onto the real tabs, matched by their TAG. Each tag
        /// has its own try, so a failure on one tab does not stop the rest. A tag with no tab
        /// yields null, which the private SetTo skips. When two tabs share a tag, only the first
        /// one is updated.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            // With a null tab collection, each FirstOrDefault throws and each inner catch swallows
            // the exception, so nothing changes.
            try
            {
                // Tags are compared with case-sensitive ordinal string equality. A null entry in
                // the collection ahead of the match throws inside the predicate, and the inner
                // catch skips only this tag.
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), this.CommonSettings); } catch { }
                // Tabs are matched by these literal strings. They equal this class's property
                // names, except for the bridging pair and "VerHoleElements".
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), this.WallFraming); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), this.WindowFraming); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), this.DoorFraming); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), this.OpeningFraming); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), this.LConnection); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), this.TConnection); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), this.FConnection); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), this.VConnection); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), this.Ridge); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), this.Nogging); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), this.Nogging2); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), this.VerticalNogging); } catch { }
                // Bridging tabs take their data from the nogging nodes: "Bridging" from Nogging
                // and "Bridging2" from Nogging2. Keep these two pairs aligned if either node is
                // renamed.
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), this.Nogging); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), this.Nogging2); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), this.CutOpenings); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), this.Brace); } catch { }

                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), this.HorAdditionalElements); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), this.VerAdditionalElements); } catch { }

                // The tab tag is "VerHoleElements", not the property name VertHolesElements. This
                // string must match the tag the tab collection uses.
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), this.VertHolesElements); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), this.DetailsOnHorElements); } catch { }
                try
                { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), this.DetailsOnStud); } catch { }
            }
            catch { }
        }

        /// <summary>
        /// Writes one node's data onto a real tab. When GLOBAL_SETTINGS.OPEN_ALL_TREE is set, the
        /// tab keeps its current visibility, so every branch can stay open. Only the caption and
        /// icon are replaced.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                // A missing tab makes this a no-op. A null nodeInfo throws when its DisplayName is
                // read, before any tab property is written, and the catch ends the call.
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    // The pack URI string is passed through to the tab unchanged.
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        // Visibility flows one way, from node to tab. Nothing here reads the tab's
                        // state back into the node.
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Builds the preview image key for a tab tag and stud type. The key is the configuration
        /// prefix followed by a fixed picture name. For example, Batten with a king stud under
        /// WindowFraming gives "BattenWindowFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // The empty prefix stays for Wood on a wall host and for every configuration that the
            // switch below does not list.
            string defStr = "";
            // Prefix per configuration. Wood gets "Floor" for a floor or roof host,
            // and no prefix for the wall host. Siding shares the "Log" pictures. Any other
            // configuration leaves the prefix empty, so the bare picture name is used.
            switch (Ct)
            {
                // Wood on a roof host also yields "Floor". For example, a roof Wood header picture
                // is "FloorWindowFraming_Header".
                case Config.ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        defStr = "Floor";
                    }
                    break;
                // WoodLog and Siding resolve to the same prefix, so log and siding trees show
                // identical stud previews.
                case Config.ConfigurationType.WoodLog:
                    defStr = "Log";
                    break;
                case Config.ConfigurationType.Siding:
                    defStr = "Log";
                    break;
                case Config.ConfigurationType.VerticalSiding:
                    defStr = "VerticalSiding";
                    break;
                case Config.ConfigurationType.Batting:
                    defStr = "Batten";
                    break;
            }

            try
            {
                // The tag match is exact and case-sensitive. A tag not named here goes to the
                // wall-framing cases at the end.
                switch (tag)
                {
                    // Opening framing uses the window pictures. For example, Siding with a trimmer
                    // stud under "OpeningFraming" returns "LogWindowFraming_Trimmer_Studs".
                    case "WindowFraming":
                    case "OpeningFraming":
                        switch (studType)
                        {
                            case StudType.BottomCripleStud:
                                return defStr + $"WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return defStr + $"WindowFraming_Top_Cripple_Studs";
                            case StudType.KingStud:
                                return defStr + $"WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return defStr + $"WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return defStr + $"WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return defStr + $"WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomTrimmerStud:
                                return defStr + $"WindowFraming_Bottom_Trimmer_Studs";
                            // Both header stud types share one picture.
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return defStr + $"WindowFraming_Header";
                        }
                        // A stud type without its own window picture falls back to the window
                        // node's own preview key, which the builders may already have prefixed.
                        return WindowFraming.PreviewResourceImage;
                    // Door framing has no case for bottom cripple or bottom trimmer studs, so
                    // those fall through to the door node's key. In a log tree that key is
                    // "LogWallFraming_Bottom_Plate_Cut".
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.KingStud:
                                return defStr + $"DoorFraming_King_Studs";
                            case StudType.SillStud:
                                // Door sills reuse the window sill picture. No separate door sill
                                // key is built.
                                return defStr + $"WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return defStr + $"DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return defStr + $"DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return defStr + $"DoorFraming_Top_Cripple_Studs";
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return defStr + $"DoorFraming_Header";
                        }
                        // A stud type without its own door picture falls back to the door node's
                        // preview key.
                        return DoorFraming.PreviewResourceImage;
                    // Worked example with Ct Wood and Ft WallFrame: tag "WallFraming" with a top
                    // stud returns "WallFraming_Top_Plate", because the prefix is empty.
                    default:
                        switch (studType)
                        {
                            case StudType.BottomStud:
                                // For bottom plates the tag selects the variant:
                                // "Bottom_Plate_Cut" and "Bottom_Plate__Not_Cut" (double
                                // underscore) each have their own picture, and any other tag gets
                                // the plain bottom plate.
                                switch (tag)
                                {
                                    // The tag picks a bottom-plate variant only for BottomStud.
                                    // Every other stud type ignores this inner switch.
                                    case "Bottom_Plate_Cut": return defStr + $"WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut": return defStr + $"WallFraming_Bottom_Plate__Not_Cut";
                                    default: return defStr + $"WallFraming_Bottom_Plate";
                                }
                            case StudType.TopStud:
                                return defStr + $"WallFraming_Top_Plate";
                            case StudType.VerticalStud:
                                return defStr + $"WallFraming_Vertical_Stud";
                            case StudType.NoggingStud:
                                // Nogging previews append the tag itself, so "Log" with tag
                                // "Nogging" gives "LogNogging". The tag must match a picture name.
                                return defStr + tag;
                            // Free-end wall studs and every stud type without a case use the
                            // opening picture. With Ct VerticalSiding that key is
                            // "VerticalSidingOpeningFrame".
                            case StudType.WallEndFEnd:
                            default:
                                return defStr + $"OpeningFrame";
                        }
                }
            }
            catch
            {

            }
            // Reached only when the lookup above throws. In that case the opening node's preview
            // key is used.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames rule-parameter entries from their stud type and configuration. Tabs with the
        /// listed tags are left untouched. A failure on one tab is caught, so the remaining tabs
        /// are still renamed.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            // Every level catches its own errors, and nothing is reported to the caller, so a
            // partial rename can leave some tabs with their old names.
            try
            {
                // A null collection is a no-op.
                if (treeTabs != null)
                {
                    foreach (var tab in treeTabs)
                    {
                        // There is one try per tab. An exception from any entry ends that tab's
                        // remaining entries, and the loop moves on to the next tab. A null entry
                        // in RuleParamProvider throws when its TAG is read and has the same
                        // effect.
                        try
                        {
                            // Null tabs and tabs without a rule-parameter provider are skipped, as
                            // are the five listed tags. Entries under those tags keep their names
                            // entirely, nested lists included.
                            if (tab?.RuleParamProvider != null &&
                                tab.TAG != "DetailsOnHorElements" &&
                                tab.TAG != "VerHoleElements" &&
                                tab.TAG != "DetailsOnStud" &&
                                tab.TAG != "AdditionalDetails" &&
                                tab.TAG != "HorAdditionalElements")
                            {
                                foreach (var rpElement in tab.RuleParamProvider)
                                {
                                    // Entries tagged "CustomDisplayName" are skipped completely,
                                    // including their nested entries, so a name the user typed is
                                    // never overwritten.
                                    if (rpElement.TAG != "CustomDisplayName")
                                    {
                                        // These three entries keep their caption, but any nested
                                        // list inside them is still renamed below.
                                        if (rpElement.TAG != "CustomHeaderSill" &&
                                             rpElement.TAG != "JoinedOpeningBottomTrimmer" &&
                                             rpElement.TAG != "JoinedTrimmerCustomType")
                                        {
                                            // Uses this tree's Ct and the caller's material. If no
                                            // stud-type name is found, the entry's GroupName is
                                            // used instead.
                                            string tabName = GetTabName(Ct, rpElement.TAG, rpElement.GroupName, rpElement.StudsType, mt);
                                            // Nogging entries get a suffix derived from their
                                            // Index, and nogging blocks get their own index
                                            // string. Repeated noggings are therefore told apart
                                            // by this suffix, added after the base name.
                                            if (rpElement is NoggingInfoVM noggingInfoVM)
                                                rpElement.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
                                            else if (rpElement is NoggingBlockVm noggingBlockVm)
                                                rpElement.DisplayName = tabName + noggingBlockVm.GetIndexString();
                                            else
                                                rpElement.DisplayName = tabName;
                                        }

                                        // Double-tab opening providers hold further entries inside
                                        // rule parameters. Only values that are an
                                        // ObservableCollectionEx of IRuleParameterExtendedProvider
                                        // are walked. Null items and items tagged CustomHeaderSill
                                        // or CustomDisplayName keep their names.
                                        if (rpElement is DoubleTabOpeningRuleParameterProviderBase doubleTabOpeningRuleParameterProviderBase)
                                        {
                                            // An error inside the nested walk is caught here, so
                                            // the outer loop continues with the next entry of the
                                            // same tab.
                                            try
                                            {
                                                foreach (var extended in doubleTabOpeningRuleParameterProviderBase.RuleParameters)
                                                {
                                                    // Values of any other type, including null, are not
                                                    // walked.
                                                    if (extended.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> nestedProviders)
                                                    {
                                                        foreach (var nestedProvider in nestedProviders)
                                                        {
                                                            // Unlike the outer list, nested entries tagged
                                                            // JoinedOpeningBottomTrimmer or
                                                            // JoinedTrimmerCustomType are renamed. Only
                                                            // CustomHeaderSill and CustomDisplayName keep their
                                                            // names here.
                                                            if (nestedProvider != null &&
                                                                nestedProvider.TAG != "CustomHeaderSill" &&
                                                                nestedProvider.TAG != "CustomDisplayName")
                                                            {
                                                                // The naming and suffix rule is the same as for
                                                                // outer entries, so a nested nogging gets its index
                                                                // suffix after the base name.
                                                                string tabName = GetTabName(Ct, nestedProvider.TAG, nestedProvider.GroupName, nestedProvider.StudsType, mt);
                                                                if (nestedProvider is NoggingInfoVM noggingInfoVM)
                                                                    nestedProvider.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
                                                                else if (nestedProvider is NoggingBlockVm noggingBlockVm)
                                                                    nestedProvider.DisplayName = tabName + noggingBlockVm.GetIndexString();
                                                                else
                                                                    nestedProvider.DisplayName = tabName;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the stud-type name for this configuration and material. When the stud type is
        /// INVALID, the lookup returns blank or whitespace, or it throws, the caller's group name
        /// is used instead.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                // INVALID skips the lookup and returns the group name directly.
                if (st != StudType.INVALID)
                {
                    // The name depends on the stud type, configuration, material and tab tag, all
                    // of which are passed to StudTypeUtilities.GetEnumName.
                    string? val = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    // A null, empty or whitespace-only result counts as not found.
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        return val;
                    }
                }
            }
            catch
            {

            }
            // Reached when the stud type is INVALID, the name is blank or the lookup threw. If
            // defaultValue is null, the callers' string concatenation treats it as empty, so a
            // nogging entry then gets only its suffix.
            return defaultValue;
        }
    }
}
