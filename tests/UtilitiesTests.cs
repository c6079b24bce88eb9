/*
 * Checks the file and settings helpers against a temporary product folder, the app-domain
 * configuration values, and an RGB colour type built from hue, saturation and lightness. The file
 * and configuration tests derive from TempProductFolder, whose constructor points the product
 * folder at a unique temporary Root with mode Mode. Its Dispose clears the app-domain keys and
 * deletes that folder, so values set with ConfigAppDomain.SetValue do not carry between tests.
 */
using System;
using System.Drawing;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using RenraTo.Utilities.AppDomainUtils;
using RenraTo.Utilities.ColorUtilities;
using Xunit;
using static RenraTo.Utilities.AppDomainUtils.ApplicationData;

namespace RenraTo.Tests
{
    /// <summary>
    /// Minimal type for the XML round trips; XmlSerializer needs public settable properties and a
    /// default constructor.
    /// </summary>
    public class Settings
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    public class ApplicationDataTests : TempProductFolder
    {
        /// <summary>
        /// The mode passed by the base class names the folder in which relative file names are
        /// resolved.
        /// </summary>
        private string ModeFolder => Path.Combine(Root, "Mode");

        [Fact]
        public void XmlSettingsRoundTripThroughTheUsersModeFolder()
        {
            // The file is written into the mode folder. Renaming a missing file onto it and
            // copying a missing source are expected to leave it intact, and the copy returns an
            // empty string.
            ApplicationData.SerializeXml(new Settings { Name = "a", Count = 3 }, "settings.xml");
            RenameFile("missing.xml", "settings.xml");
            Assert.Equal("", CopyFile2IsolatedStorage(Path.Combine(Root, "missing.xml"), "settings.xml"));

            var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");

            Assert.Equal(("a", 3), (read.Name, read.Count));
            Assert.True(File.Exists(GetFilePath("settings.xml")));
            // A missing file deserializes to null rather than throwing.
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));
        }

        [Fact]
        public void GetFileNameClearsTheNameAndHandlesAnExistingFile()
        {
            // The angle brackets are dropped from the name, and the mode folder is created on the
            // way.
            string path = GetFileName("set<ti>ngs.xml", FileExistsAction.None);
            Assert.Equal(ModeFolder + "\\settings.xml", path);
            Assert.True(Directory.Exists(ModeFolder));

            File.WriteAllText(path, "x");
            // With None, an existing file is kept and its path returned. AddIndex finds the next
            // free name, settings1.xml. DeleteOrAddIndex deletes the file and returns the original
            // path.
            Assert.Equal(path, GetFileName("settings.xml", FileExistsAction.None));
            Assert.True(File.Exists(path));
            Assert.Equal(Path.Combine(ModeFolder, "settings1.xml"), GetFileName("settings.xml", FileExistsAction.AddIndex));
            Assert.Equal(path, GetFileName("settings.xml", FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "x");
            // The bool overload called with true also deletes an existing file.
            GetFileName("settings.xml", true);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void StaticFolderAndHackKeysChooseTheModeFolder()
        {
            // A static folder alone changes nothing. It takes effect once the sub-product is CLT,
            // and the HACK key then overrides both.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG59StaticFolder", "Static");
            Assert.StartsWith(ModeFolder + "\\", GetFileName("a.xml", false));

            ConfigAppDomain.SetValue("ApplicationData_SubProductG59", "CLT");
            Assert.StartsWith(Path.Combine(Root, "Static") + "\\", GetFileName("a.xml", false));

            ConfigAppDomain.SetValue("ApplicationData_SubProductG59_HACK", "Hack");
            Assert.StartsWith(Path.Combine(Root, "Hack") + "\\", GetFileName("a.xml", false));
            Assert.Equal(Path.Combine(Root, "Hack"), GetApplicationDataAndToolFolder());
        }

        [Fact]
        public void GetFullPathDeletesOrIndexesAnExistingFile()
        {
            Directory.CreateDirectory(Root);
            string path = GetFullPath(Root, "a.xml", FileExistsAction.None);
            Assert.Equal(Root + "\\a.xml", path);

            File.WriteAllText(path, "x");
            // An explicit folder follows the same rules: AddIndex gives a1.xml, and Delete removes
            // the file.
            Assert.Equal(Path.Combine(Root, "a1.xml"), GetFullPath(Root, "a.xml", FileExistsAction.AddIndex));
            GetFullPath(Root, "a.xml", FileExistsAction.Delete);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GetFileNameInFolderCreatesTheSubfoldersOfAMissingFolderButNotTheFile()
        {
            // The missing folder and its sub subfolder must exist afterwards, or the write below
            // would throw.
            string path = GetFileNameInFolder("sub\\file.xml", Path.Combine(Root, "missing"), FileExistsAction.None);

            File.WriteAllText(path, "x");
            Assert.Equal("x", File.ReadAllText(path));
        }

        [Fact]
        public void SerializeWithPreservedDatesKeepsTheFileTimes()
        {
            Directory.CreateDirectory(Root);
            string path = Path.Combine(Root, "dated.xml");
            SerializeXmlWithPath(new Settings { Name = "old" }, path);
            var written = new DateTime(2020, 1, 2, 3, 4, 5);
            // The write time is set back before rewriting, so the assertion can tell whether it
            // was preserved.
            File.SetLastWriteTime(path, written);

            SerializeXmlWithPreservedDates(new Settings { Name = "new" }, path);

            Assert.Equal("new", ((Settings)DeserializeXmlFromPath(typeof(Settings), path, true)).Name);
            Assert.Equal(written, File.GetLastWriteTime(path));
            // Only one file remains, so no second file is left beside it.
            Assert.Single(Directory.GetFiles(Root));
        }

        [Fact]
        public void DeserializeXmlFromPathChecksThatTheFileHoldsTheType()
        {
            Directory.CreateDirectory(Root);
            string path = Path.Combine(Root, "other.xml");
            File.WriteAllText(path, "<Other />");

            // With the third argument true, a file whose root element does not match the type
            // gives null. Without it, the serializer's InvalidOperationException reaches the
            // caller.
            Assert.Null(DeserializeXmlFromPath(typeof(Settings), path, true));
            Assert.Throws<InvalidOperationException>(() => DeserializeXmlFromPath(typeof(Settings), path));
            File.WriteAllText(GetFileName("bad.xml", false), "<Other />");
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "bad.xml", true));
        }

        [Fact]
        public void LibraryPathsAreStoredUnderThePrefixedNameOnce()
        {
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string>
                { ["Lib"] = "old", ["T4R Lib"] = "older", ["Other"] = "o" });

            // Both the unprefixed entry and the older prefixed one are replaced by a single entry
            // under the new prefixed key, so two entries remain, including Other.
            SetLibraryPaths(application, "Lib", "new");
            var paths = application.ControlledApplication.GetLibraryPaths();
            Assert.Equal(2, paths.Count);
            Assert.Equal("new", paths["T4B Lib"]);

            // Removing by the plain name removes the prefixed entry and leaves Other.
            RemoveFromLibraryPath(application, "Lib");
            Assert.Equal(new[] { "Other" }, application.ControlledApplication.GetLibraryPaths().Keys);
        }
    }

    public class ConfigAppDomainTests : TempProductFolder
    {
        [Fact]
        public void InitSetsTheProductModeAndHidesCancel()
        {
            // The DOCUMENTATION mode turns on smart documentation, leaves wood framing CLT off,
            // and hides the progress bar's cancel button.
            ConfigAppDomain.InitAppDomain("de", Root, "DOCUMENTATION", "http://help", "Tool");

            Assert.Equal(Root, ApplicationData.GetToolNameFolderName());
            Assert.Equal("http://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Tool", ConfigAppDomain.GetComponentDisplayName());
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
            Assert.False(ConfigAppDomain.IsWoodFramingClt());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            Assert.False(RenraTo.ProgressBar.Progress.CancelButtonVisible);
        }

        [Theory]
        [InlineData("CLT", true)]
        [InlineData("OAK", true)]
        [InlineData("clt", false)]
        public void WoodFramingModesAreCaseSensitive(string mode, bool expected)
        {
            // CLT and OAK both count as wood framing modes, and the comparison is case sensitive.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG59", mode);
            Assert.Equal(expected, ConfigAppDomain.IsWoodFramingClt());
        }

        [Fact]
        public void DesiredLanguageFallsBackToEnglish()
        {
            // A blank language is replaced with en, and the argument fr is not used as the
            // fallback.
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("fr"));
            ConfigAppDomain.SetDesiredLanguage("de");
            Assert.Equal("de", ConfigAppDomain.GetDesiredLanguage());
        }

        [Fact]
        public void HelpAddressIsReadUnderTheComponentsAppGuid()
        {
            // The help address is looked up under the component's AppGuid value followed by
            // HelpUrl. A component with no AppGuid, a missing key, or a null component all give an
            // empty string.
            var component = new Component();
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new ComponentParameter { Key = "AppGuid", Value = "g1" });
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            ConfigAppDomain.SetValue("g1HelpUrl", "http://g1");
            Assert.Equal("http://g1", ConfigAppDomain.GetHelpAdress(component));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(null));
        }
    }

    public class ColorRGBTests
    {
        /// <summary>
        /// With full saturation and half lightness, hues 0 and 1 are red and 1/3 is green. At 0.25
        /// the hue is halfway through the second sextant, so red falls to half of 255, which is
        /// 127.5, asserted as 128.
        /// </summary>
        [Theory]
        [InlineData(0.0, 255, 0, 0)]
        [InlineData(1.0 / 3, 0, 255, 0)]
        [InlineData(0.25, 128, 255, 0)]
        [InlineData(1.0, 255, 0, 0)]
        public void FromHslGivesTheColourOfTheHueSextant(double hue, int r, int g, int b)
        {
            var color = ColorRGB.FromHSL(hue, 1.0, 0.5);
            Assert.Equal((r, g, b, 255), (color.R, color.G, color.B, color.A));
        }

        [Fact]
        public void HslOfAColourRoundTrips()
        {
            // The explicit cast from Color computes H, S and L. Hue is compared to three decimals,
            // and converting back yields the same colour.
            var green = (ColorRGB)Color.FromArgb(255, 0, 255, 0);
            Assert.Equal(1f / 3, green.H, 3);
            Assert.Equal((1f, 0.5f), (green.S, green.L));
            var back = ColorRGB.FromHSL(green.H, green.S, green.L);
            Assert.Equal(Color.FromArgb(255, 0, 255, 0), (Color)back);
        }

        [Fact]
        public void EdgeCasesClampAlphaAndRejectOutOfRangeValues()
        {
            // Zero lightness gives black whatever the hue and saturation, and an alpha of 2 still
            // ends as 255.
            var black = ColorRGB.FromHSLA(0.5, 1.0, 0.0, 2.0);
            Assert.Equal((0, 0, 0, 255), (black.R, black.G, black.B, black.A));
            // A negative lightness throws OverflowException, and a default ColorRGB converts to
            // white.
            Assert.Throws<OverflowException>(() => ColorRGB.FromHSL(0, 0, -0.5));
            Assert.Equal(Color.White.ToArgb(), ((Color)new ColorRGB()).ToArgb());
        }
    }
}
