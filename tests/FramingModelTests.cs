/*
 * Tests small rules of the framing model. Tested here: the single-segment check on plate sides,
 * how an end lengthen places its plane origin, and how settings are kept per key in serialized
 * form. It also covers point matching on a join item within the 1e-9 geometry tolerance and the
 * equality rule for a type missing from the current project. Each expected value is traced from
 * the inputs in the test.
 */
using Autodesk.Revit.DB;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.OpeningModel.Configurations.LayeredTypes;
using RenraTo.Revit.FramingExtensions4D.Classes.Framing.CustomJoins;
using RenraTo.Revit.FramingExtensions4D.Classes.Framing.Update;
using RenraTo.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;
using Xunit;

namespace RenraTo.Tests
{
    public class FramingModelTests
    {
        [Theory]
        [InlineData(1, 0, true)]
        [InlineData(0, 1, true)]
        [InlineData(0, 0, false)]
        [InlineData(1, 1, false)]
        [InlineData(2, 0, false)]
        public void SingleSegmentOnlyOnOneSide(int left, int right, bool expected)
        {
            // The rows trace the rule. (1,0) and (0,1) have one segment on exactly one side. (0,0)
            // has none, (1,1) one on each side and (2,0) two on one side, so those give false.
            Assert.Equal(expected, new LeftRightManager(left, right).IsTopOrBottomSegmentSingleOne());
        }

        [Fact]
        public void CreateOrSetToPointMovesTheOriginAlongTheNormal()
        {
            // With no existing lengthen, a new one is made whose plane origin is the point moved
            // along the normal by the distance: (0,0,0) + (1,0,0)·2 = (2,0,0).
            var lengthen = EndLengthen.CreateOrSetToPoint(null, new XYZ(0, 0, 0), new XYZ(1, 0, 0), 2);
            Assert.True(lengthen.Plane.Origin.IsAlmostEqualTo(new XYZ(2, 0, 0)));
            Assert.Equal(EndLengthenType.ExternallyLengthenedByOtherElements, lengthen.LengthenType);

            // The normal is used as given and not made unit length, so the origin scales with it:
            // (1,1,0) + (0,2,0)·2 = (1,5,0).
            var scaled = EndLengthen.CreateOrSetToPoint(lengthen, new XYZ(1, 1, 0), new XYZ(0, 2, 0), 2);
            Assert.True(scaled.Plane.Origin.IsAlmostEqualTo(new XYZ(1, 5, 0)));
        }

        [Fact]
        public void SetSettingKeepsOneSerializedValuePerKey()
        {
            var lengthen = new EndLengthen(new XYZ(1, 0, 0), new XYZ(0, 0, 0));
            // Settings stays null until the first SetSetting call.
            Assert.Null(lengthen.Settings);

            lengthen.SetSetting("offset", 5.5);
            lengthen.SetSetting("name", "end");
            // Setting an existing key replaces its value instead of adding an entry. Two keys give
            // a count of 2, and offset holds the later 7.25 in its serialized XML form.
            lengthen.SetSetting("offset", 7.25);

            Assert.Equal(2, lengthen.Settings.SerializedSettings.Count);
            var offset = lengthen.Settings.SerializedSettings.Find(x => x.Key == "offset").Value;
            Assert.Contains("<double>7.25</double>", offset);
        }

        [Fact]
        public void ContainsPointWithinTheGeometryTolerance()
        {
            var data = new CustomJoinItemAnalyzedData { StartPoint = new XYZ(0, 0, 0), EndPoint = new XYZ(4, 0, 0) };

            // A point 1e-10 off an end point lies within the 1e-9 tolerance and counts as that
            // end.
            Assert.True(data.ContainsPoint(new XYZ(4, 1e-10, 0)));
            // The middle of the segment is not matched while MidPoint is unset. Once set, it is
            // matched with the same tolerance, so a point 1e-3 off fails.
            Assert.False(data.ContainsPoint(new XYZ(2, 0, 0)));
            data.MidPoint = new XYZ(2, 0, 0);
            Assert.True(data.ContainsPoint(new XYZ(2, 0, 1e-10)));
            Assert.False(data.ContainsPoint(new XYZ(2, 0, 1e-3)));
        }

        [Fact]
        public void MissingTypeMatchesOnNameFamilyAndIdOnly()
        {
            var missing = new OriginalTypeInfoNotFoundInCurrentProject("Family", "Type", "uid", 1, 2);
            var same = new SerializedType { TypeFamilyName = "Family", TypeName = "Type", TypeUID = "uid", Width = 9 };
            // Differs only in the letter case of the UID, so UIDs are compared case-sensitively.
            var otherId = new CommonTypeInfoBase { TypeFamilyName = "Family", TypeName = "Type", TypeUID = "UID" };

            // Width differs but is not compared: family name, type name and UID decide.
            Assert.True(missing.IsEqaulTo(same));
            Assert.False(missing.IsEqaulTo(otherId));
            Assert.False(missing.IsEqaulTo((CommonTypeInfoBase)null));
            // A record built from a SerializedType matches that type back.
            Assert.True(new OriginalTypeInfoNotFoundInCurrentProject(same).IsEqaulTo((CommonTypeInfoBase)same));
        }
    }
}
