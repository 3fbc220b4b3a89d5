/*
 * Shows one finished game's score as a single-row, read-only grid and lets the player close it or
 * choose to share. The constructor turns the parsed score groups into columns and the scores into
 * that row's cells, with the finish time added last. Both buttons raise OnShareScoreEvent before
 * closing, and a subscriber reads shareScore to tell the two apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Launcher.GUI
{
    public partial class frmShowGameScore : Form
    {
        public event EventHandler OnShareScoreEvent;

        public bool shareScore = false;

        public frmShowGameScore()
        {
            InitializeComponent();
            // Columns added later by the other constructor share the grid's width instead of
            // keeping their own sizes.
            gridViewGameScore.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public frmShowGameScore(string gameScore, DateTime timeFinished)
            :this()
        {
            GameScore parsedScore = GameScore.Parse(gameScore);
            
            //initialize grid

            foreach (string group in parsedScore.ScoreGroups)
            {
                gridViewGameScore.Columns.Add(group,group);
            }
        
            gridViewGameScore.Columns.Add("TimeFinished", "TimeFinished");

            List<object> player = new List<object>();

            foreach (string score in parsedScore.Scores)
            {
                player.Add(score);
            }

            // The finish time goes in the last cell so it lines up with the TimeFinished column
            // added after the group columns.
            player.Add(timeFinished.ToLongTimeString());

            gridViewGameScore.Rows.Add(player.ToArray());
        }

        private void btnShareScore_Click(object sender, EventArgs e)
        {
            if (OnShareScoreEvent != null)
            {
                // shareScore becomes true only when a handler exists, and it is set before the
                // event so the handler already sees it.
                this.shareScore = true;
                OnShareScoreEvent(this, EventArgs.Empty);
            }

            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (OnShareScoreEvent != null)
            {
                OnShareScoreEvent(this, EventArgs.Empty);
            }

            this.Close();
        }
    }
}
