// Stand-in for the Revit host API (Autodesk.Revit.UI): the add-in's view of the running host,
// which keeps the host's table of library paths.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }

    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>A copy of the host's table; changes count only once handed back.</summary>
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> paths) =>
            _libraryPaths = new Dictionary<string, string>(paths);
    }
}
