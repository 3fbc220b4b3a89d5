/*
 * Loads the Name and Translation attribute pairs found under /Lang/Launcher in an XML file into a
 * dictionary, then looks translations up by name. An unknown name gives null.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Launcher
{
    class Localization
    {
        const string REGION_TAG = "Launcher";
        Dictionary<String, String> lang = new Dictionary<string, string>();

        Localization(string file)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            doc.Load(file);
            XmlNode regionNode = doc.SelectSingleNode("/Lang/" + REGION_TAG);
            // Only the elements are read; comments and text between them have no attributes.
            foreach (XmlNode node in regionNode.SelectNodes("*"))
            {
                // A repeated Name throws during loading, as Dictionary.Add rejects duplicate keys.
                lang.Add(node.Attributes["Name"].Value, node.Attributes["Translation"].Value);
            }
        }

        public static Localization LoadFrom(String filepath)
        {
            return new Localization(filepath);
        }

        public String GetString(String key)
        {
            String result;
            lang.TryGetValue(key,out result);

            return result;
        }
    }
}
