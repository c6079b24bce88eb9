/*
 * Pairs a Revit element with a KeyValue so both can be passed and stored together as one object.
 */
namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    using Autodesk.Revit.DB;
    using RenraTo.ElementExtentions.StorageClasses;

    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Keeps both references exactly as given; nulls are not checked, and either field can be
        /// reassigned later.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    } 
}
