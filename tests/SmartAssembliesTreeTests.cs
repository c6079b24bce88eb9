/*
 * Tests how the smart assemblies settings tree builds its nodes and tabs over one settings object.
 * It also tests that each tab's preview image name keeps in step with that object. Settings are
 * changed after the tree is built, so each check shows the tree follows later changes, including
 * changes to items inside collections. Expected images are paths under a Resources folder, and
 * letter suffixes in the file name record which options are on.
 */
using System.Linq;
using RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using RenraTo.Revit.FramingExtensions4D.Forms;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace RenraTo.Tests
{
    public class SmartAssembliesTreeTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from default settings
        /// and a tree built over them.
        /// </summary>
        private readonly SmartAssembliesSettingsVM _settings = new SmartAssembliesSettingsVM();
        private readonly SmartAssembliesTreeWindowVM _tree;

        public SmartAssembliesTreeTests()
        {
            _tree = new SmartAssembliesTreeWindowVM(_settings);
        }

        /// <summary>
        /// Finds the one tab of type T across all nodes; Single throws if that type is missing or
        /// appears twice.
        /// </summary>
        private T Tab<T>() => _tree.TreeNodes.SelectMany(n => n.TabsProvider).OfType<T>().Single();

        private static string Inner(string image) => "..\\Resources\\Images\\SM\\Tabs\\" + image;

        [Fact]
        public void ConstructorBuildsFourNodesWithTheirTabsAndFirstPreviews()
        {
            // Four nodes, the last two sharing the DimPriority tag. The first node holds six tabs,
            // in this order, and each other node holds one.
            Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" },
                _tree.TreeNodes.Select(n => n.TAG));
            Assert.Equal(new[] { "CommonDimensioningInView", "DimensioningRules", "NonStandartCuts", "StandartCuts", "Openings", "MESlitOnEquality" },
                _tree.TreeNodes[0].TabsProvider.Cast<RenraTo.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase>().Select(t => t.TAG));
            Assert.Equal(new[] { 1, 1, 1 }, _tree.TreeNodes.Skip(1).Select(n => n.TabsProvider.Count));
            Assert.Equal(Inner("OpeningsDC.png"), Tab<OpeningsTabProvider>().TabInnerImage);
            Assert.Equal(Inner("CommonDimensioning.png"), Tab<CommonDimensioningInViewTabProvider>().TabInnerImage);
            // With default settings, the smart dimensions preview ends in Bottom; only the end of
            // its path is checked.
            Assert.EndsWith("SmartDimensionsBottom.png", Tab<SmartDimensioningTabProvider>().TabInnerImage);
        }

        /// <summary>
        /// The rows trace the suffixes. TimberLeft adds TL, Nearest adds NS and TimberRight adds
        /// nothing. J follows the join for each kind of cut. The standard cuts image adds ALL only
        /// in the row where both joinAll settings are on.
        /// </summary>
        [Theory]
        [InlineData(DimensionPositioningRules.TimberLeft, true, true, "DimensioningRulesTL.png", "NonStandartCutsTLJ.png", "StandartCutsTLJALL.png")]
        [InlineData(DimensionPositioningRules.Nearest, false, true, "DimensioningRulesNS.png", "NonStandartCutsNS.png", "StandartCutsNSJ.png")]
        [InlineData(DimensionPositioningRules.TimberRight, false, false, "DimensioningRules.png", "NonStandartCuts.png", "StandartCuts.png")]
        public void RuleAndJoinSettingsNameTheCutPreviews(DimensionPositioningRules rule, bool joinAll, bool join,
            string rules, string nonStandard, string standard)
        {
            _settings.JoinNonStandartCuts = joinAll;
            _settings.JoinStandartAndNonStandartCuts = joinAll;
            _settings.JoinStandartCuts = join;
            _settings.PositioningRule = rule;

            Assert.Equal(Inner(rules), Tab<DimensioningRulesTabProvider>().TabInnerImage);
            Assert.Equal(Inner(nonStandard), Tab<NonStandartCutsTabProvider>().TabInnerImage);
            Assert.Equal(Inner(standard), Tab<StandartCutsTabProvider>().TabInnerImage);
        }

        [Theory]
        [InlineData(4, "OpeningsTLJDC.png")]
        [InlineData(5, "OpeningsTLJDO.png")]
        public void OpeningsThresholdIsStrict(double threshold, string expected)
        {
            // With TimberLeft and openings joined in one line, raising CutIsOpeningIfBiggerThen
            // from 4 to 5 switches the suffix from DC to DO.
            _settings.PositioningRule = DimensionPositioningRules.TimberLeft;
            _settings.JoinOpeningsInOneLine = true;
            _settings.CutIsOpeningIfBiggerThen = threshold;

            Assert.Equal(Inner(expected), Tab<OpeningsTabProvider>().TabInnerImage);
        }

        [Fact]
        public void ChosenFacesAndSplitSettingsRefreshTheirPreviews()
        {
            var back = new MainElementPriority { Face = MainElementFace.Back, IsSelected = true };
            var front = new MainElementPriority { Face = MainElementFace.Front };
            // Priorities are added after the tree was built, and front is selected only after
            // being added. With back and front both selected, the suffix is FB.
            _settings.MainElementPriorities.Priorities.Add(back);
            _settings.MainElementPriorities.Priorities.Add(front);

            front.IsSelected = true;
            Assert.Equal(Inner("CommonDimensioningFB.png"), Tab<CommonDimensioningInViewTabProvider>().TabInnerImage);

            // Splitting on equality adds J to the joint dimensions image.
            _settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            Assert.Equal(Inner("JointDimensionsJ.png"), Tab<MeSlitOnEqualityTabProvider>().TabInnerImage);
        }

        [Fact]
        public void SelectedPriorityItemNamesTheSideImage()
        {
            var settings = new SmartAssembliesSettingsVM();
            var gap = new DimensionPriorityItem { Item = DimensionableItemType.Gap };
            var baseItem = new DimensionPriorityItem { Item = DimensionableItemType.Base };
            // These items are added before this tree is built, and the tab is taken by position
            // from the third node.
            settings.DimesnionPrioritys.Priority.AddRange(new[] { gap, baseItem });
            var tree = new SmartAssembliesTreeWindowVM(settings);
            var tab = tree.TreeNodes[2].TabsProvider.OfType<DimensionPriorityTabProvider>().Single();
            // With nothing selected, the side image has no suffix. Selecting Base gives HE. Then
            // selecting Gap, with Base still set, gives the plain image again.
            Assert.EndsWith("TabSide\\DimensionPrioritySide.png", tab.TabOutterImage);

            baseItem.IsSelected = true;
            Assert.EndsWith("TabSide\\DimensionPrioritySideHE.png", tab.TabOutterImage);

            gap.IsSelected = true;
            Assert.EndsWith("TabSide\\DimensionPrioritySide.png", tab.TabOutterImage);
        }

        [Fact]
        public void NoteSettingsNameTheNotePreviewInFixedOrder()
        {
            var notes = _settings.DimesnionPrioritys.NotePositioningSettings;
            notes.NoteUnderlineRight = true;
            notes.NoteUnderlineTop = true;
            notes.JoinDimensionCorners = true;
            // Right, top and corners together give only C. The underline flags count toward the
            // name only once PutNoteUnderlines is on, which then adds T before R whatever order
            // they were set in.
            Assert.Equal(Inner("NotePositioningC.png"), Tab<NotePositioningTabProvider>().TabInnerImage);

            notes.PutNoteUnderlines = true;
            Assert.Equal(Inner("NotePositioningTRC.png"), Tab<NotePositioningTabProvider>().TabInnerImage);
        }
    }
}
