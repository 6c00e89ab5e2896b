using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace MiroFen.Utilities.SerializationUtils
{
    /// <summary>
    /// Reads and writes settings objects as XML files.
    /// </summary>
    public static class Serializer
    {
        public static void SerializeXml(object serializationObject, string fileName)
        {
            var serializer = new XmlSerializer(serializationObject.GetType());
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            using (var writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, serializationObject);
            }
        }

        /// <summary>
        /// With catchExceptions a file that cannot be read gives null. With
        /// useCanDeserializeToCheck a file whose root does not fit the type gives null.
        /// </summary>
        public static object DeserializeXml(Type serializationClass, string fileName, bool catchExceptions,
            bool useCanDeserializeToCheck = false)
        {
            try
            {
                var serializer = new XmlSerializer(serializationClass);
                using (var reader = XmlReader.Create(fileName))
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
