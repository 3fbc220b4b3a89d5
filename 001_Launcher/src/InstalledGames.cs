/*
 * Finds installed games by scanning each immediate subfolder of a games folder for GameInfo.xml,
 * and shows them in a ListView grouped by category. Each game is keyed by the ListViewItem created
 * for it, so a selected item maps straight back to its Game; games can also be looked up by name.
 * Icons are stored in two image lists under the game's name.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Launcher
{
    public class InstalledGames
    {
        private Dictionary<ListViewItem, Game> installedGames = new Dictionary<ListViewItem, Game>();
        private ImageList smallGameIcons = new ImageList()
        {
            ColorDepth = ColorDepth.Depth32Bit,
            ImageSize = new Size(32, 32)
        };
        private ImageList largeGameIcons = new ImageList()
        {
            ColorDepth = ColorDepth.Depth32Bit,
            ImageSize = new Size(64, 64)
        };

        private InstalledGames(string gamesFolder)
        {
            // A missing folder leaves the collection empty instead of throwing, but an unreadable
            // GameInfo.xml still throws out of Search.
            if (!Directory.Exists(gamesFolder))
                return;

            foreach (string subDirectory in Directory.GetDirectories(gamesFolder))
            {
                string pathToInfoFile = Path.Combine(subDirectory, "GameInfo.xml");
                if (File.Exists(pathToInfoFile))
                {
                    GameInfo info = GameInfo.FromFile(pathToInfoFile);
                   
                    // The game's name is both the image key here and the item's image key, so the
                    // same item finds its icon in both the small and the large list.
                    this.smallGameIcons.Images.Add(info.Name, info.SmallIcon);
                    this.largeGameIcons.Images.Add(info.Name, info.LargeIcon);

                    var item = new ListViewItem(info.Name, info.Name);
                    Game game = new Game(info);
                    
                    installedGames.Add(item, game);
                }
            }
        }

        public static InstalledGames Search(string directory)
        {
            return new InstalledGames(directory);
        }

        public void Render(ListView listView, View viewStyle)
        {
            listView.Clear();
            // Both lists are assigned so the items show icons whether the ListView uses small or
            // large icons.
            listView.SmallImageList = this.smallGameIcons;
            listView.LargeImageList = this.largeGameIcons;

            //render list:
            ColumnHeader headerName = listView.Columns.Add("Name");
            headerName.Width = 120;

            foreach (var gameEntry in installedGames)
            {
                ListViewGroup group = new ListViewGroup(gameEntry.Value.Information.Category,
                    HorizontalAlignment.Center);

                bool isGroupNew = true;
                // Groups are matched by exact header text, so games with equal Category strings
                // share one group: the categories "Puzzle", "Cards", "Puzzle" make two groups.
                foreach (ListViewGroup existingGroup in listView.Groups)
                {
                    if (existingGroup.Header == group.Header)
                    {
                        isGroupNew = false;
                        group = existingGroup;
                        break;
                    }
                }

                if (isGroupNew)
                {
                    listView.Groups.Add(group);
                }
                gameEntry.Key.Group = group;
                listView.Items.Add(gameEntry.Key);
            }
        }

        public Game Get(ListViewItem gameListViewItem)
        {
            Game game = null;
            // Returns null when the item did not come from this collection.
            this.installedGames.TryGetValue(gameListViewItem, out game);
            return game;
        }

        public Game Get(string gameName)
        {
            foreach (var game in this.installedGames.Values)
            {
                // The first game with exactly this name is returned, and null if none matches.
                if (game.Information.Name == gameName)
                {
                    return game;
                }
            }
            return null;
        }
    }
}
