/*
 * Tests the load and close cycle of the dimension configuration view model. Load with no saved
 * file gives a new configuration and writes nothing. CloseView(true) raises Close with true and
 * saves, so a later Load reads the changes back. CloseView(false) leaves the saved file as it was.
 */
using System.IO;
using RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using RenraTo.Utilities.AppDomainUtils;
using Xunit;

namespace RenraTo.Tests
{
    /// <summary>
    /// Each step builds a new view model, so state passes from one to the next only through the
    /// saved configuration file.
    /// </summary>
    public class DimensioningViewModelTests : TempProductFolder
    {
        [Fact]
        public void LoadGivesANewConfigurationWhenNoneWasSaved()
        {
            var viewModel = new DimensionConfigurationMainViewModel();
            viewModel.Load();

            Assert.Equal(DimensionPositioningRules.TimberRight, viewModel.Configuration.PositioningRule);
            // Load on its own writes nothing: the configuration file in the application data
            // folder is still absent afterwards.
            Assert.False(File.Exists(ApplicationData.GetFilePath(DimensionConfigurationMainViewModel.ConfigurationFileName)));
        }

        [Fact]
        public void AcceptSavesTheConfigurationAndCancelLeavesItAsSaved()
        {
            var first = new DimensionConfigurationMainViewModel();
            first.Load();
            first.Configuration.PositioningRule = DimensionPositioningRules.Nearest;
            first.Configuration.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop = true;
            first.Configuration.MainElementPriorities.Priorities.Add(new MainElementPriority { Face = MainElementFace.Side, IsSelected = true });
            // Nullable, so the assertion fails when Close is never raised, and not only when it
            // carries false.
            bool? closed = null;
            first.Close += result => closed = result;
            first.CloseView(true);
            Assert.True(closed);

            // A fresh instance sees only what was saved, so these checks confirm that the rule, a
            // nested note flag and the one added face priority all round-trip through the file.
            var second = new DimensionConfigurationMainViewModel();
            second.Load();
            Assert.Equal(DimensionPositioningRules.Nearest, second.Configuration.PositioningRule);
            Assert.True(second.Configuration.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop);
            Assert.True(second.Configuration.MainElementPriorities.Side());
            Assert.Single(second.Configuration.MainElementPriorities.Priorities);

            second.Configuration.PositioningRule = DimensionPositioningRules.TimberLeft;
            // Cancelling must not write: the third instance still reads Nearest, not TimberLeft.
            second.CloseView(false);

            var third = new DimensionConfigurationMainViewModel();
            third.Load();
            Assert.Equal(DimensionPositioningRules.Nearest, third.Configuration.PositioningRule);
        }
    }
}
