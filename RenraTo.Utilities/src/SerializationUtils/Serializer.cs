using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RenraTo.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object serializationObject, string path)
        {
            var serializer = new XmlSerializer(serializationObject.GetType());
            using (var stream = new FileStream(path, FileMode.Create))
            {
                serializer.Serialize(stream, serializationObject);
            }
        }

        /// <summary>
        /// Reads an object of the given type from an XML file.
        /// </summary>
        /// <param name="catchExceptions">If true, a failure gives null instead of an exception.</param>
        /// <param name="useCanDeserializeToCheck">If true, a file that does not hold the type gives null.</param>
        public static object DeserializeXml(Type serializationClass, string path, bool catchExceptions,
            bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(serializationClass);
                using (var reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;

                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
