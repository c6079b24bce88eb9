/*
 * Checks the view model that gives each node of the framing configuration tree its caption, tree
 * icon, preview key and visibility. The constructors and the static Get…Info factories choose
 * these values from the host type, the configuration type and the material. Some of those inputs
 * are read from the global material and the open-all-tree setting, which Dispose resets. SetTo
 * copies node values onto tab objects matched by tag. SetTabNames derives tab captions from group
 * names with roman-numeral suffixes. GetPreviewImage builds preview keys from a configuration
 * prefix, a tag and a stud type.
 */
using System;
using Autodesk.Revit.DB.Structure;
using RenraTo.Revit.FramingExtensions4D;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using RenraTo.Revit.FramingExtensions4D.Forms;
using RenraTo.Revit.FramingExtensions4D.Forms.RP;
using RenraTo.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace RenraTo.Tests
{
    public class TreeNodesInfoTests : IDisposable
    {
        /// <summary>
        /// Prefix of every tree icon path; host and configuration folders such as FloorFrame or
        /// Roof_Flooring are appended to it.
        /// </summary>
        private const string Tree = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        /// <summary>
        /// Resets the global material and the open-all-tree flag, since both change which nodes are
        /// visible and which icons are chosen.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.MATERIAL = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        [Fact]
        public void WallTreeTakesTheHostCaptionAndTheSteelBridgingIcons()
        {
            // Without a material argument, a wall tree uses wood pictures: the nogging icon is
            // Noging.png, while the second nogging node already previews Bridging. The wall
            // caption carries a trailing space.
            var wood = new TreeNodesInfoVM(FrameHostType.WallFrame);
            Assert.Equal("Wall ", wood.WallFraming.DisplayName);
            Assert.Equal(Tree + "Noging.png", wood.Nogging.ResourceImage);
            Assert.Equal("Bridging", wood.Nogging2.PreviewResourceImage);

            // With steel, both nogging nodes switch to the Bridging icon, but the first node's tag
            // stays Nogging.
            var steel = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            Assert.Equal((Tree + "Bridging.png", "Bridging", "Nogging"),
                (steel.Nogging.ResourceImage, steel.Nogging.PreviewResourceImage, steel.Nogging.TAG));
            Assert.Equal(Tree + "Bridging.png", steel.Nogging2.ResourceImage);
        }

        [Theory]
        [InlineData(FrameHostType.FloorFrame, "Floor")]
        [InlineData(FrameHostType.RoofFrame, "Roof")]
        public void FloorAndRoofTreesPrefixPreviewsAndUseTheirFolders(FrameHostType host, string prefix)
        {
            // Icons come from a folder named after the host value, for example
            // FloorFrame\Window_Framing.png. The wall, opening and common previews get the Floor
            // or Roof prefix, while the two bridging previews keep none. Ridge is shown, and door
            // framing and L connection are hidden for these hosts.
            var tree = new TreeNodesInfoVM(host, StructuralMaterialType.Steel);

            Assert.Equal(host, tree.Ft);
            Assert.Equal(prefix + "WallFrame", tree.CommonSettings.PreviewResourceImage);
            Assert.Equal((prefix + "OpeningFrame", prefix + "OpeningFrame"),
                (tree.WallFraming.PreviewResourceImage, tree.WindowFraming.PreviewResourceImage));
            Assert.Equal(("Bridging", "Bridging"), (tree.Nogging.PreviewResourceImage, tree.Nogging2.PreviewResourceImage));
            Assert.Equal(Tree + host + "\\Window_Framing.png", tree.WindowFraming.ResourceImage);
            Assert.Equal((Tree + host + "\\Noging.png", Tree + host + "\\ContinuousNoging.png"),
                (tree.Nogging.ResourceImage, tree.Nogging2.ResourceImage));
            Assert.Equal((true, false, false), (tree.Ridge.IsVisible, tree.DoorFraming.IsVisible, tree.LConnection.IsVisible));
        }

        [Fact]
        public void LogTreeOverridesItsDoorPreviewAndNoggingCaption()
        {
            // The log tree is a wall tree whatever host is passed; here a roof host still yields
            // WallFrame, with configuration type WoodLog.
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.RoofFrame);

            Assert.Equal((FrameHostType.WallFrame, Config.ConfigurationType.WoodLog), (log.Ft, log.Ct));
            // Door framing previews the log bottom-plate cut picture, and the nogging node is
            // captioned Wood Log.
            Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.DoorFraming.PreviewResourceImage);
            Assert.Equal("Wood Log", log.Nogging.DisplayName);
            Assert.Equal(Tree + "Noging.png", log.Nogging2.ResourceImage);
            // Brace and ridge are hidden, while the vertical connection stays visible.
            Assert.Equal((false, false, true), (log.Brace.IsVisible, log.Ridge.IsVisible, log.VConnection.IsVisible));
        }

        [Fact]
        public void SidingTreeOnAWallKeepsWallPicturesAndOnARoofUsesFlooring()
        {
            // On a wall, the siding tree keeps wall pictures but captions the nogging node
            // Horizontal Siding. T connection and cut openings are shown, and details on stud are
            // hidden.
            var wall = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.Equal(Config.ConfigurationType.Siding, wall.Ct);
            Assert.Equal("Horizontal Siding", wall.Nogging.DisplayName);
            Assert.Equal("NoggingNotAlternating", wall.Nogging2.PreviewResourceImage);
            Assert.Equal((true, true, false), (wall.TConnection.IsVisible, wall.CutOpenings.IsVisible, wall.DetailsOnStud.IsVisible));

            // On a roof, common settings come from the Roof_Flooring folder with a Flooring
            // preview, and cut openings come from RoofFrame. The second nogging node is captioned
            // Flooring, and T connection is hidden.
            var roof = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
            Assert.Equal(Tree + "Roof_Flooring\\Common_Settings.png", roof.CommonSettings.ResourceImage);
            Assert.Equal("FlooringWallFrame", roof.CommonSettings.PreviewResourceImage);
            Assert.Equal(Tree + "RoofFrame\\CutOpenings.png", roof.CutOpenings.ResourceImage);
            Assert.Equal("Flooring", roof.Nogging2.DisplayName);
            Assert.False(roof.TConnection.IsVisible);

            // Vertical siding takes its common-settings icon from the VerticalSiding folder.
            var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal(Config.ConfigurationType.VerticalSiding, vertical.Ct);
            Assert.Equal(Tree + "VerticalSiding\\VerticalNoging.png", vertical.CommonSettings.ResourceImage);
        }

        [Fact]
        public void ConcreteToolHidesRidgeBraceAndNoggingUnlessTheWholeTreeIsOpen()
        {
            // With concrete as the global material, a floor siding tree hides its ridge, brace and
            // nogging nodes, and a wall nailer tree hides its nogging node.
            GLOBAL_STATE.MATERIAL = StructuralMaterialType.Concrete;
            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal((false, false, false), (siding.Ridge.IsVisible, siding.Brace.IsVisible, siding.Nogging.IsVisible));
            Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Wood).Nogging.IsVisible);

            // Opening the whole tree overrides the concrete rule for a tree built after the flag
            // is set.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            Assert.True(TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame).Ridge.IsVisible);
        }

        [Theory]
        [InlineData(FrameHostType.FloorFrame, "Floor")]
        [InlineData(FrameHostType.RoofFrame, "Roof")]
        public void BattenTreeOnAFloorOrRoofUsesBattenFolders(FrameHostType host, string folder)
        {
            // Floor and roof batten trees take common settings from a Floor_Batten or Roof_Batten
            // folder, but vertical nogging from FloorFrame or RoofFrame. Previews use the Batten
            // prefix, and the second nogging node is hidden.
            var batten = TreeNodesInfoVM.GetBattenInfo(host);

            Assert.Equal(Config.ConfigurationType.Batting, batten.Ct);
            Assert.Equal(Tree + folder + "_Batten\\Common_Settings.png", batten.CommonSettings.ResourceImage);
            Assert.Equal(Tree + folder + "Frame\\ContinuousNoging.png", batten.VerticalNogging.ResourceImage);
            Assert.Equal(("BattenWallFrame", "Batten", "BattenFreeEnd", "BattenOpeningFrame"),
                (batten.CommonSettings.PreviewResourceImage, batten.Nogging.DisplayName, batten.TConnection.PreviewResourceImage, batten.VConnection.PreviewResourceImage));
            Assert.False(batten.Nogging2.IsVisible);
        }

        [Fact]
        public void BattenTreeOnAWallUsesHorizontalNailerPictures()
        {
            // A wall batten tree borrows horizontal nailer pictures for common settings and
            // nogging, and the log folder for vertical nogging. Its L connection previews as a
            // batten opening.
            var batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);

            Assert.Equal("HorizontalNailerWallFrame", batten.CommonSettings.PreviewResourceImage);
            Assert.Equal(Tree + "HorizontalNailer\\Noging.png", batten.Nogging.ResourceImage);
            Assert.Equal(Tree + "Log\\SecondaryNoging.png", batten.VerticalNogging.ResourceImage);
            Assert.Equal("BattenOpeningFrame", batten.LConnection.PreviewResourceImage);
        }

        /// <summary>
        /// Each test tab starts with the name old and visible, so any value written by SetTo shows
        /// as a change.
        /// </summary>
        private static NameIRuleParameterProviderExtended Tab(string tag) =>
            new NameIRuleParameterProviderExtended { TAG = tag, Name = "old", IsVisible = true };

        [Fact]
        public void SetToWritesNodesOntoTheFirstTabOfEachTag()
        {
            var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            var door = Tab("DoorFraming");
            var second = Tab("DoorFraming");
            var bridging = Tab("Bridging");
            var other = Tab("Unknown");

            // Only the first DoorFraming tab receives the node's caption and icon and becomes
            // hidden; the duplicate second tab keeps old and stays visible. The Bridging tag
            // receives the nogging node's icon, and an unknown tag is left alone.
            tree.SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { door, second, bridging, other });

            Assert.Equal((tree.DoorFraming.DisplayName, tree.DoorFraming.ResourceImage, false),
                (door.Name, door.ImageResourceName, door.IsVisible));
            Assert.Equal(("old", true), (second.Name, second.IsVisible));
            Assert.Equal(tree.Nogging.ResourceImage, bridging.ImageResourceName);
            Assert.Equal("old", other.Name);

            // With the whole tree open, SetTo no longer hides the tab but still copies the icon.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            var open = Tab("DoorFraming");
            tree.SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { open });
            Assert.True(open.IsVisible);
            Assert.Equal(tree.DoorFraming.ResourceImage, open.ImageResourceName);
        }

        /// <summary>
        /// Worked pairs: Batting gives the Batten prefix, so WindowFraming with KingStud becomes
        /// BattenWindowFraming_King_Studs. Siding uses the Log prefix and maps DoorFraming with
        /// SillStud to LogWindowFraming_Sill. The WoodLog tag Bottom_Plate__Not_Cut becomes
        /// LogWallFraming_Bottom_Plate__Not_Cut, and plain Wood nogging with an INVALID stud on a
        /// floor gives FloorOpeningFrame.
        /// </summary>
        [Theory]
        [InlineData(Config.ConfigurationType.Batting, "WindowFraming", StudType.KingStud, "BattenWindowFraming_King_Studs")]
        [InlineData(Config.ConfigurationType.Siding, "DoorFraming", StudType.SillStud, "LogWindowFraming_Sill")]
        [InlineData(Config.ConfigurationType.VerticalSiding, "Top", StudType.BottomStud, "VerticalSidingWallFraming_Bottom_Plate")]
        [InlineData(Config.ConfigurationType.WoodLog, "Bottom_Plate__Not_Cut", StudType.BottomStud, "LogWallFraming_Bottom_Plate__Not_Cut")]
        [InlineData(Config.ConfigurationType.WoodLog, "Nogging", StudType.NoggingStud, "LogNogging")]
        [InlineData(Config.ConfigurationType.Wood, "Nogging", StudType.INVALID, "FloorOpeningFrame")]
        public void PreviewImageJoinsTheConfigurationPrefixAndThePicture(Config.ConfigurationType configuration, string tag,
            StudType stud, string expected)
        {
            // Ct is set after construction, so the preview key follows the configuration type
            // while the host stays FloorFrame.
            var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame) { Ct = configuration };
            Assert.Equal(expected, tree.GetPreviewImage(tag, stud));
        }

        [Fact]
        public void PreviewImageFallsBackToTheOpeningNodesOwnKey()
        {
            var tree = TreeNodesInfoVM.GetFloorInfo();
            // On a wall, an unknown tag with a vertical stud yields WallFraming_Vertical_Stud. On
            // a floor, OpeningFraming returns the window node's own preview key, and DoorFraming
            // with a bottom cripple stud returns FloorDoorFraming.
            Assert.Equal("WallFraming_Vertical_Stud", new TreeNodesInfoVM(FrameHostType.WallFrame).GetPreviewImage("x", StudType.VerticalStud));
            Assert.Equal(tree.WindowFraming.PreviewResourceImage, tree.GetPreviewImage("OpeningFraming", StudType.VerticalStud));
            Assert.Equal("FloorDoorFraming", tree.GetPreviewImage("DoorFraming", StudType.BottomCripleStud));
        }

        [Fact]
        public void TabNamesFallBackToGroupsWithRomanSuffixesAndNestedEntries()
        {
            // Captions come from group names. The nogging at index 0 gets no numeral, index 1 gets
            // II and the block at index 3 gets IV, so the numeral is the index plus one.
            var plain = new RuleParameterExtendedProvider { TAG = "King", GroupName = "King studs", StudsType = StudType.KingStud };
            var secondNogging = new NoggingInfoVM { TAG = "Nog", GroupName = "Nogging", Index = 1, StudsType = StudType.NoggingStud };
            var firstNogging = new NoggingInfoVM { TAG = "Nog", GroupName = "Nogging", Index = 0 };
            var block = new NoggingBlockVm { TAG = "Block", GroupName = "Block", Index = 3 };
            var custom = new RuleParameterExtendedProvider { TAG = "CustomDisplayName", GroupName = "g", DisplayName = "typed" };
            var nested = new RuleParameterExtendedProvider { TAG = "Inner", GroupName = "Inner" };
            var nestedKept = new RuleParameterExtendedProvider { TAG = "CustomHeaderSill", GroupName = "g", DisplayName = "kept" };
            // The opening keeps its typed caption, and the lists held in its rule parameter values
            // are walked too. A value that is not a list is skipped, a null entry is passed over,
            // a nested entry without a caption gets its group name, and a nested CustomHeaderSill
            // entry keeps its own.
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", GroupName = "g", DisplayName = "sill" };
            opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = "not a list" });
            opening.RuleParameters.Add(new RuleParameterExtended
            {
                ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { null, nested, nestedKept }
            });
            // Entries under the DetailsOnStud tab keep their captions, and a tab without entries
            // is passed over.
            var skippedEntry = new RuleParameterExtendedProvider { TAG = "x", GroupName = "Skipped", DisplayName = "skipped" };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { skippedEntry } },
                Tab("NoEntries"),
                new NameIRuleParameterProviderExtended
                {
                    TAG = "WallFraming",
                    RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { plain, firstNogging, secondNogging, block, custom, opening }
                }
            };

            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Wood);

            Assert.Equal(("King studs", "Nogging", "Nogging II", "Block IV"),
                (plain.DisplayName, firstNogging.DisplayName, secondNogging.DisplayName, block.DisplayName));
            Assert.Equal(("typed", "sill", "Inner", "kept", "skipped"),
                (custom.DisplayName, opening.DisplayName, nested.DisplayName, nestedKept.DisplayName, skippedEntry.DisplayName));
            // Index 13 gives XIV, fourteen, with the same leading space seen in Block IV above.
            Assert.Equal(" XIV", NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(13));
        }
    }
}
