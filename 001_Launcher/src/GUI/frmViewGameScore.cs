/*
 * Shows a player's recorded scores one game at a time in a read-only grid. The constructor loads
 * every stat up front and fills the combo box with the distinct game names. Online, the stats come
 * from the web service for the current account; offline, they come from the local database.
 * Picking a name clears the grid, then RenderGameScore rebuilds its columns and rows from the
 * cached list, so the grid must be empty before each render.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Launcher.GUI
{
    public partial class frmViewGameScore : Form
    {
        List<GameStats> gameStats;

        public frmViewGameScore()
        {
            InitializeComponent();
            gridViewGameScore.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Създаване на цветност на редовете на таблицата
            gridViewGameScore.RowsDefaultCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.Gray };
            gridViewGameScore.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.DimGray };
        }   

        public frmViewGameScore(bool offlineMode, string gameName = null)
            :this()
        {
            if (!offlineMode)
            {
                List<RawGameStats> raw = Web.Instance.GetGameScore(AccountManager.CurrentAccount, null);
                gameStats = GameStats.FromRawGameStats(raw);

                // With no online stats, a one-column message row is shown and the constructor
                // returns before the combo box is filled, so nothing can be picked.
                if (gameStats == null || gameStats.Count == 0)
                {
                    gridViewGameScore.Columns.Add("", "");
                    gridViewGameScore.Rows.Add("You don't have any game stats yet !");
                    return;
                }
            }
            else
                gameStats = OfflineGameStats.GetFromDatabaseConnection(Database.Instance.Connection);

            var names = gameStats.Select(x => x.GameName).Distinct().ToArray();
            cboxGameNames.Items.AddRange(names);

            // A given name is rendered at once, though the combo box itself is left with no
            // selection.
            if (!String.IsNullOrWhiteSpace(gameName) && gameStats.Count>0)
                RenderGameScore(gameName);
        }
        
        private void RenderGameScore(String gameName)
        {
            List<GameStats> gameStatsPerGame = gameStats.Where(e => { return e.GameName == gameName; }).ToList();
            
            if (gameStatsPerGame.Count == 0)
            {
                gridViewGameScore.Columns.Add("", "");
                gridViewGameScore.Rows.Add("Все още нямате записани резултати за тази игра.");
                return;
            }

            // Columns come from the first matching entry's score groups, so each entry's Scores is
            // expected to line up with them. For groups Points and Level the columns are Points,
            // Level, TimeFinished and DateScored, and a row reads 120, 3, its time, its date.
            foreach (var scoreGroup in gameStatsPerGame[0].Score.ScoreGroups)
                gridViewGameScore.Columns.Add(scoreGroup, scoreGroup);

            gridViewGameScore.Columns.Add("TimeFinished", "TimeFinished");
            gridViewGameScore.Columns.Add("DateScored", "DateScored");


            foreach (var statistic in gameStatsPerGame)
            {
                List<Object> gameScore = new List<Object>();
                
                foreach (var score in statistic.Score.Scores)
                    gameScore.Add(score);

                gameScore.Add(statistic.TimeFinished);
                gameScore.Add(statistic.DateScored);

                gridViewGameScore.Rows.Add(gameScore.ToArray());
            }

            
        }

        private void cboxGameNames_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both rows and columns go, since RenderGameScore adds its columns afresh on each
            // call.
            gridViewGameScore.Rows.Clear();
            gridViewGameScore.Columns.Clear();
            RenderGameScore((sender as ComboBox).Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Utils.GradientBackground.Draw(this.ClientRectangle, e);
        }
    }
}
