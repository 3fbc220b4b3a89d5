/*
 * Main window: lists the games found under Config.Directories.Games as large icons, starts the
 * selected one from Play or item activation, rescans after the game manager dialog closes, and
 * opens statistics in the current account's offline mode.
 */
using System;
using System.Windows.Forms;

namespace Launcher.GUI
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();

            Localization language = Program.Language;
            this.Text = language.GetString("MainTitle");
            this.btnPlay.Text = language.GetString("Play");
            this.btnGameManager.Text = language.GetString("GameManager");
            this.btnStatistics.Text = language.GetString("Statistics");

            ShowInstalledGames();
        }

        private void ShowInstalledGames()
        {
            // Rebuilds GameManager.Games from disk on each call, so changes made in the game
            // manager appear.
            GameManager.Games = InstalledGames.Search(Config.Directories.Games);
            GameManager.Games.Render(this.listViewGames, View.LargeIcon);
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (this.listViewGames.SelectedItems.Count > 0)
            {
                // CurrentGame is set before Start and stays set even when Start throws; the
                // failure only shows a message.
                GameManager.CurrentGame = GameManager.Games.Get(this.listViewGames.SelectedItems[0]);
                try
                {
                    GameManager.CurrentGame.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Program.Language.GetString("StartFailed") + " " + ex.Message);
                }
            }
        }

        private void btnGameManager_Click(object sender, EventArgs e)
        {
            new frmGameManager().ShowDialog();
            ShowInstalledGames();
        }

        private void btnStatistics_Click(object sender, EventArgs e)
        {
            // Reads AccountManager.CurrentAccount, which frmLogin sets before this window exists.
            new frmViewGameScore(AccountManager.CurrentAccount.IsInOfflineMode) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }
    }
}
