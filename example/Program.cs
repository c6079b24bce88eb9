// Does the host's part for the libraries: sets up the app domain, then builds the framing
// configuration tree and the smart-assemblies settings tree for a host type and a material.
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using RenraTo.Revit.FramingExtensions4D;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses;
using RenraTo.Revit.FramingExtensions4D.Classes.Enums;
using RenraTo.Revit.FramingExtensions4D.Forms;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using RenraTo.Utilities.AppDomainUtils;

// These names are kept in the order of FRAME_HOST_TYPE and FrameHostType, because the index found
// here is cast to both below.
string[] hosts = { "wall", "floor", "roof" };
// Anything but two arguments, or an unknown host, gives -1; the host is lowercased first, so
// "Roof" gives 2.
int host = args.Length == 2 ? Array.IndexOf(hosts, args[0].ToLowerInvariant()) : -1;
// Enum.TryParse ignores case here and also takes numbers, even undefined ones such as "42", so the
// int.TryParse test turns numeric materials away; any StructuralMaterialType name passes, not only
// the three in the usage text.
if (host < 0 || !Enum.TryParse(args[1], true, out StructuralMaterialType material) || int.TryParse(args[1], out _))
{
    Console.Error.WriteLine("usage: example wall|floor|roof wood|steel|concrete");
    return 2;
}

string productFolder = Path.Combine(Path.GetTempPath(), "renrato-example");
ConfigAppDomain.InitAppDomain("en", productFolder, "Default", "");
GLOBAL_STATE.FRAME_HOST_TYPE = (FRAME_HOST_TYPE)host;
GLOBAL_STATE.MATERIAL = material;

var tree = new TreeNodesInfoVM((FrameHostType)host, material);
foreach (var property in typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM)))
{
    var node = (TreeNodeInfoVM)property.GetValue(tree);
    Console.WriteLine($"{property.Name,-22} '{node.DisplayName}' {(node.IsVisible ? "shown" : "hidden")} {node.ResourceImage}");
}

var settings = new SmartAssembliesSettingsVM();
var settingsTree = new SmartAssembliesTreeWindowVM(settings);
// Single throws unless the first node's tabs hold exactly one DimensioningRulesTabProvider.
var rulesTab = settingsTree.TreeNodes[0].TabsProvider.OfType<DimensioningRulesTabProvider>().Single();
Console.WriteLine($"dimensioning rules preview: {rulesTab.TabInnerImage}");
// The setter raises PropertyChanged, so the next line shows whether the tab's preview followed the
// change.
settings.PositioningRule = DimensionPositioningRules.TimberLeft;
Console.WriteLine($"after TimberLeft:           {rulesTab.TabInnerImage}");

ApplicationData.SerializeXml(settings, "SmartAssemblies.xml");
// Reads back the file just written, so the printed rule shows whether TimberLeft survived the XML
// round trip.
var reloaded = (SmartAssembliesSettingsVM)ApplicationData.DeserializeXml(typeof(SmartAssembliesSettingsVM), "SmartAssemblies.xml");
Console.WriteLine($"saved to {ApplicationData.GetFilePath("SmartAssemblies.xml")}; reloaded rule: {reloaded.PositioningRule}");
return 0;
