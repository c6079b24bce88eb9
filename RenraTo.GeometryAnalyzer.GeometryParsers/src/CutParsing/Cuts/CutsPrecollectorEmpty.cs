using RenraTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using RenraTo.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace RenraTo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    /// <summary>
    /// Empty precollector collects nothing and returns the Cuts list (empty by default) - used as NullObject
    /// </summary>
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        /// <summary>
        /// Both arguments are ignored.
        /// </summary>
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Returns the same list instance on every call, not a copy, so a caller that adds to
            // the result also changes Cuts.
            return Cuts;
        }

        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
    }
}
