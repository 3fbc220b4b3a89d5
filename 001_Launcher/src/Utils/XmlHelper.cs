/*
 * Wraps XmlSerializer to write an object of type T to a file, and to read one back from a file or
 * from a string. Each call builds a serializer for T and disposes its reader or writer, and
 * serializer errors reach the caller.
 */
using System.IO;
using System.Xml.Serialization;

namespace Launcher.Utils
{
    public static class XmlHelper
    {
        public static void SerializeXML<T>(string path, T obj)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            // StreamWriter creates the file, or overwrites an existing one, in UTF-8.
            using (StreamWriter wrtr = new StreamWriter(path))
            {
                xmlSerializer.Serialize(wrtr, obj);
            }
        }

        public static T DeserializeXMLFile<T>(string path)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            T deserializedResult;

            using (StreamReader sr = new StreamReader(path))
            {
                deserializedResult = (T)xmlSerializer.Deserialize(sr);
            }

            return deserializedResult;
        }
        public static T DeserializeXMLString<T>(string objectData)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            T deserializedResult;
            using (TextReader r = new StringReader(objectData))
            {
                deserializedResult = (T)xmlSerializer.Deserialize(r);
            }

            return deserializedResult;
        }
    }
}
