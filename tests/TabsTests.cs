/*
 * Checks how configuration tabs pick their tab images, tags and captions from shared static state.
 * Each test sets the global host type, material or desired language before it creates a tab.
 * Dispose then puts those values back to a standard wood host with no language. Expected paths are
 * built by joining the resource root, a folder for the host and material, and a fixed file name.
 */
using System;
using Autodesk.Revit.DB.Structure;
using RenraTo.Revit.FramingExtensions4D;
using RenraTo.Revit.FramingExtensions4D.Classes.Enums;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using RenraTo.Utilities.AppDomainUtils;
using Xunit;

namespace RenraTo.Tests
{
    public class TabsTests : IDisposable
    {
        /// <summary>
        /// Pack resource prefix shared by every expected image path; the host and material folder
        /// and the image file are appended to it.
        /// </summary>
        private const string Root = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

        /// <summary>
        /// Runs after each test. Without it, the static host type, material and language set by one
        /// test would carry into the next, since the assembly runs its tests one at a time against
        /// the same static state.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_HOST_TYPE.STANDARD;
            GLOBAL_STATE.MATERIAL = StructuralMaterialType.Wood;
            ConfigAppDomain.SetValue(ConfigAppDomain.DesiredLanguageDomainKey, null);
        }

        /// <summary>
        /// A roof on steel expects the same folder as a steel floor, while a standard steel host
        /// maps to ImagesM.
        /// </summary>
        [Theory]
        [InlineData(FRAME_HOST_TYPE.STANDARD, StructuralMaterialType.Wood, "Images")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, "ImagesFloorWood")]
        [InlineData(FRAME_HOST_TYPE.ROOF, StructuralMaterialType.Steel, "ImagesFloorMetal")]
        [InlineData(FRAME_HOST_TYPE.STANDARD, StructuralMaterialType.Steel, "ImagesM")]
        public void TabImagesComeFromTheFolderOfTheHostAndMaterial(FRAME_HOST_TYPE host, StructuralMaterialType material, string folder)
        {
            // The global state is set before the tab is constructed, and the paths are read
            // straight after construction with no other call.
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.MATERIAL = material;

            var tab = new CncNailingTab();

            // The inner image is the 2D picture and the outer image is the 3D picture of the first
            // CNC nailing tab.
            Assert.Equal(Root + folder + "\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
            Assert.Equal(Root + folder + "\\Tabs\\CNC\\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);
        }

        [Theory]
        [InlineData(FRAME_HOST_TYPE.STANDARD, StructuralMaterialType.Wood, "Images")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, "ImagesFloorWood")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Steel, "ImagesFloorMetal")]
        [InlineData(FRAME_HOST_TYPE.STANDARD, StructuralMaterialType.Steel, "ImagesM")]
        public void NonSheathingPartsKeepTheirOwnRoot(FRAME_HOST_TYPE host, StructuralMaterialType material, string folder)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.MATERIAL = material;
            // The base path names the plain Images folder. SetDefaultImages is expected to swap
            // that folder segment for the one matching the host and material, while keeping the
            // NonSheathingParts root.
            var tab = new MouseMoveChangeImageTabBase
            {
                BaseImagePath = Root + "NonSheathingParts\\Images\\Tabs\\",
                BaseImageName = "Part"
            };

            tab.SetDefaultImages();

            // Example: a floor host with wood turns NonSheathingParts\Images\Tabs\ into
            // NonSheathingParts\ImagesFloorWood\Tabs\Part_2D.png.
            Assert.Equal(Root + "NonSheathingParts\\" + folder + "\\Tabs\\Part_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void HoverOverAGroupShowsItsImagesUntilTheMouseLeaves()
        {
            var tab = new ElementIdNameConfigTab();
            string path = Root + "Images\\Tabs\\CNC\\CNC_Mark_Tab";

            // Hovering a group appends its DisplayImage to the 2D name and its
            // DisplayImageSecondary to the 3D name, so Nails gives CNC_Mark_Tab_2D_Nails.png.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Nails", DisplayImageSecondary = "Rows" });
            Assert.Equal((path + "_2D_Nails.png", path + "_3D_Rows.png"), (tab.TabInnerImage, tab.TabOutterImage));

            // A parameter that is not a UiGroupCaption is ignored, so the images from the previous
            // hover stay.
            tab.MouseEnterCommand.Execute("not a group");
            Assert.Equal(path + "_2D_Nails.png", tab.TabInnerImage);

            // A DisplayImage of only whitespace counts as no image and resets both pictures to the
            // default names without a suffix.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = " " });
            Assert.Equal((path + "_2D.png", path + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));

            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Nails" });
            // Leaving restores the default pictures, whatever group was hovered last.
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal((path + "_2D.png", path + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));
        }

        [Fact]
        public void TabsSetTheirTagAndCaptionWithFallback()
        {
            var tab = new ElementIdNameConfigTab();
            // The tag equals the class name and the caption is readable text.
            Assert.Equal(("ElementIdNameConfigTab", "Element Identification"), (tab.TAG, tab.DisplayName));

            // The connection tab is expected to show its caption key unchanged as the display
            // name, and its tag differs from its class name.
            var connection = new ConnectionTabProvider();
            Assert.Equal(("PartConnectionSettingsWithSecondaryTab", "globalCaptionTConnectionInnerSheating"),
                (connection.TAG, connection.DisplayName));
        }

        [Fact]
        public void BuilderBuildsANewTabEachTime()
        {
            var data = new object();
            var builder = AddRemoveConfigurationTabBuilder.InitNew()
                .SetTagName("Nailing").SetDisplayName("Nailing 1").SetDataContext(data);

            var first = builder.Build();
            // The builder keeps its settings between builds. The second call therefore reuses the
            // tag, caption and data and only adds the inner image, while the first tab keeps the
            // default SidingNailing picture.
            var second = builder.SetTabInnerImage("inner.png").Build();

            Assert.Equal(("Nailing", "Nailing 1", data), (first.TAG, first.DisplayName, first.Data));
            Assert.EndsWith("CNC\\SidingNailing_Tab_2D.png", first.TabInnerImage);
            Assert.Equal("inner.png", second.TabInnerImage);
            Assert.NotSame(first, second);
        }

        [Fact]
        public void SmartDetailsTabsShowTheImageOfTheDesiredLanguage()
        {
            // Setting German makes the smart-details tab pick the image file with the _de suffix.
            // Dispose clears the language again.
            ConfigAppDomain.SetDesiredLanguage("de");

            var tab = new PointEndFacesTab(null, null, null, null);

            Assert.Equal("PointEndFacesTab", tab.TAG);
            Assert.EndsWith("SmartDetails\\Resources\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_de.png", tab.TabInnerImage);
        }
    }
}
