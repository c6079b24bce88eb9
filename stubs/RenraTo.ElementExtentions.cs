// Stand-in for the suite's element extensions library (RenraTo.ElementExtentions): the key/value record
// that it stores on elements.
namespace RenraTo.ElementExtentions.StorageClasses
{
    public class KeyValue
    {
    }
}
