/*
 * Empty cut and face models that the cuts precollector passes around in lists.
 */
namespace RenraTo.GeometryAnalyzer.Models
{
    public class CutInfo
    {
    }

    public class FaceInfo
    {
    }
}
