using RenraTo.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace RenraTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// Collects the cuts that an analyzed element may have, from its faces.
    /// </summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }

    public interface IParsedElement
    {
    }
}
