/*
 * Shows one game's details in a fixed dialog: name, category, author, read-only description and
 * large icon, with captions taken from Program.Language; Close only closes it.
 */
using System;
using System.Windows.Forms;

namespace Launcher.GUI
{
    public partial class frmGameInfo : Form
    {
        public frmGameInfo(GameInfo gameInfo)
        {
            InitializeComponent();

            Localization language = Program.Language;
            this.Text = language.GetString("GameInfoTitle");
            // Category and author lines are the localized caption, one space, then the game's own
            // value.
            this.lblCategory.Text = language.GetString("Category") + " " + gameInfo.Category;
            this.lblAuthor.Text = language.GetString("Author") + " " + gameInfo.Author;
            this.btnClose.Text = language.GetString("Close");

            this.lblName.Text = gameInfo.Name;
            this.txtDescription.Text = gameInfo.Description;
            this.picLargeIcon.Image = gameInfo.LargeIcon;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
