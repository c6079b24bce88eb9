/*
 * Tests a handful of small helpers. Covered are a tolerant line comparer, a cut precollector that
 * returns one fixed empty list, a max selector's handling of ties and empty input, and a radiator
 * symbol's text form. The WPF preloader's assembly loading and the smart browser's string lookup
 * fallbacks are checked as well. Each helper is exercised directly, with no host or window.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RenraTo.Geometry;
using RenraTo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using RenraTo.GeometryAnalyzer.Models;
using RenraTo.Revit.Extentions.Calculate.Heating;
using RenraTo.Revit.SmartDetails.Extensions;
using RenraTo.SmartBrowser.Mui;
using Xunit;

namespace RenraTo.Tests
{
    public class SmallPartsTests
    {
        [Fact]
        public void LineComparerFindsDuplicateLinesWithinTolerance()
        {
            var a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0));
            var same = Line.CreateBound(new XYZ(0, 0, 1e-12), new XYZ(1, 0, 0));
            var reversed = Line.CreateBound(new XYZ(1, 0, 0), new XYZ(0, 0, 0));
            var other = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(2, 0, 0));
            var comparer = new LineComparer();

            Assert.True(comparer.Equals(a, same));
            // Direction matters: the same end points in reverse order make a different line.
            Assert.False(comparer.Equals(a, reversed));
            Assert.False(comparer.Equals(a, other));
            // The count of 2 also needs a and same to hash alike, since a HashSet only compares
            // items whose hash codes match; the set keeps a and other.
            Assert.Equal(2, new HashSet<Line>(new[] { a, same, other }, comparer).Count);
        }

        [Fact]
        public void CutsPrecollectorEmptyHandsBackItsOwnList()
        {
            var precollector = new CutsPrecollectorEmpty();
            // The arguments are not used: a null document and one face still give an empty list.
            var cuts = precollector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() });

            Assert.Empty(cuts);
            cuts.Add(new CutInfo());
            // Every call hands back the precollector's own Cuts list, the same object even with
            // null arguments, so whatever a caller added to it is still in it.
            Assert.Same(precollector.Cuts, precollector.CollectPossibleCuts(null, null));
        }

        [Fact]
        public void GetMaxKeepsTheFirstOfTiesAndFailsOnEmptyInput()
        {
            var items = new[] { ("a", 1), ("b", 3), ("c", 3) };
            // Of the two items with value 3, the first, b, is returned.
            Assert.Equal("b", items.GetMax(x => x.Item2).Item1);
            // Empty input throws rather than giving a default.
            Assert.Throws<InvalidOperationException>(() => Array.Empty<(string, int)>().GetMax(x => x.Item2));
        }

        [Fact]
        public void RadiatorSymbolInfoNamesItsSymbolPowerAndLength()
        {
            var info = new RadiatorSymbolInfo(new FamilySymbol { Id = new ElementId(42) }, 1500, 2);
            Assert.Equal("symbolId=42;Power=1500;Length=2", info.ToString());
            // The constructor accepts a null symbol; the failure comes only when ToString reads
            // the symbol's id.
            Assert.Throws<NullReferenceException>(() => new RadiatorSymbolInfo(null, 1, 1).ToString());
        }

        [Fact]
        public void PreloaderLoadsTheWpfLibraries()
        {
            RenraTo.Wpf.Preload.Preloader.Load();

            var loaded = Array.ConvertAll(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name);
            // Loading is checked by assembly name in the current app domain once Load returns.
            Assert.Contains("RenraTo.Wpf.Styles", loaded);
            Assert.Contains("RenraTo.Wpf.Controls", loaded);
        }

        [Fact]
        public void SmartBrowserMuiFallsBackToTheDefaultOrTheCode()
        {
            Assert.Equal("Save", SmartBrowserMui.GetString("ML_Save", "Save"));
            // With no default, the result is an empty string, not the code itself.
            Assert.Equal("", SmartBrowserMui.GetString("ML_Save"));
            // With arguments, the string is formatted: {0} and {1} become 2 and 3.
            Assert.Equal("2 of 3", SmartBrowserMui.GetString("{0} of {1}", new object[] { 2, 3 }));
        }
    }
}
