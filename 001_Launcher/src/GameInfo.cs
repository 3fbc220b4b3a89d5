/*
 * Reads a game's description from an XML file and holds it, with both icons already loaded as
 * images. FromFile parses the file with DTDs ignored and no external resolver. It builds a
 * GameInfo from each Game element found at any depth and returns the first. File names inside the
 * XML are taken relative to the folder that holds the XML file.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Drawing;

namespace Launcher
{
    public class GameInfo
    {
        private GameInfo(string name, string category, string description, string author, string mainDllName, string smallIconName, string largeIconName, string directory)
        {
            this.Name = name;
            this.Category = category;
            this.Description = description;
            this.Author = author;
            this.MainDllName = mainDllName;
            // For directory "Games\Chess" and MainDLL "Chess.dll" this gives
            // "Games\Chess\Chess.dll".
            this.MainDllPath = Path.Combine(directory, mainDllName);
            this.Directory = directory;

            // An empty or whitespace icon name falls back to the shared game_icon.png in the data
            // directory's Images folder; the large icon follows the same rule.
            if (string.IsNullOrWhiteSpace(smallIconName))
            {
                this.SmallIcon = Image.FromFile(Path.Combine(Config.Directories.Data,"Images","game_icon.png"));
            }
            else
            {
                this.SmallIcon = Image.FromFile(Path.Combine(directory, smallIconName));
            }

            if (string.IsNullOrWhiteSpace(largeIconName))
            {
                this.LargeIcon = Image.FromFile(Path.Combine(Config.Directories.Data, "Images", "game_icon.png"));
            }
            else
            {
                this.LargeIcon = Image.FromFile(Path.Combine(directory, largeIconName));
            }
        }

        public static GameInfo FromFile(string filename)
        {
            XDocument xml;
            XmlReaderSettings settings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(filename, settings))
            {
                xml = XDocument.Load(reader);
            }

            // All seven child elements are required, because a missing one makes its .Value access
            // throw NullReferenceException.
            var gameinfo = from e in xml.Descendants("Game")
                           select new GameInfo(e.Element("Name").Value,
                                               e.Element("Category").Value,
                                               e.Element("Description").Value,
                                               e.Element("Author").Value,
                                               e.Element("MainDLL").Value,
                                               e.Element("SmallIcon").Value,
                                               e.Element("LargeIcon").Value,
                                               Path.GetDirectoryName(filename));

            // ToList builds the info for every Game element, loading its icons, before First keeps
            // one. With no Game element at all, First throws InvalidOperationException.
            return gameinfo.ToList().First();
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public string Category { get; private set; }
        public string Author { get; private set; }
        public string MainDllName { get; private set; }
        public string MainDllPath { get; private set; }
        public Image SmallIcon { get;private set; }
        public Image LargeIcon { get; private set; }
        public string Directory { get; private set; }
      
    }
}
