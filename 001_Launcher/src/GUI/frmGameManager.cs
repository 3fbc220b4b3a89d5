/*
 * A Windows Forms dialog for managing games. Its first tab lists the installed games found in the
 * configured games directory. Its second tab downloads a catalog of games from a web service in
 * the background each time the tab is selected. The active tab decides which of the install and
 * uninstall buttons is enabled. Install passes a custom-scheme link to the shell; uninstall
 * deletes the game's folder after the user confirms. The installed list is resolved through the
 * static GameManager.Games, and the download list through a private item-to-catalog dictionary.
 */
namespace Launcher.GUI
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using System.Collections.Generic;

    using InternetDownload;

    
    /// <summary>
    /// Форма за управление на игри (апликации).
    /// </summary>
    public class frmGameManager : Form
    {
        private IContainer components;

        /// <summary>
        /// Maps each ListViewItem in the download list to the catalog entry it displays, so the
        /// install handler can find the link for the selected row. It is cleared and refilled
        /// together with the list on the UI thread, which keeps the two in step.
        /// </summary>
        private Dictionary<ListViewItem, GameDownloadInfo> listViewGameInfo = new Dictionary<ListViewItem, GameDownloadInfo>();
        private System.Windows.Forms.ImageList smallGameIcons = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new System.Drawing.Size(32, 32) };
        private System.Windows.Forms.ImageList largeGameIcons = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new System.Drawing.Size(64, 64) };
        private Image gameIconImage;
        private TabControl tabctrlGames;
        private TabPage tabInstalledGames;
        private ListView listViewInstalledGames;
        private ColumnHeader columnHeader1;
        private TabPage tabDownloadGames;
        private Button btnShowGameInfo;
        private Button btnUninstallGame;
        private GroupBox groupBox1;
        private Button btnClose;
        private ListView listViewDownloadGames;
        private ColumnHeader columnHeader2;
        private Button btnInstallGame;
         
        
        public frmGameManager()
        {
            this.InitializeComponent();

            // Must run after InitializeComponent, because the list view passed to Render exists
            // only once the designer code has run. The search result is kept in the static
            // GameManager.Games, which the uninstall and info handlers later query by the selected
            // ListViewItem.
            GameManager.Games = InstalledGames.Search(Config.Directories.Games);
            GameManager.Games.Render(this.listViewInstalledGames, View.List);

            // The same image goes into both lists; each ImageList scales it to its own size, 32x32
            // or 64x64.
            // The image and both lists are disposed with the form, which frees the file.
            this.gameIconImage = Image.FromFile(Path.Combine(Config.Directories.Data, "Images", "brain.png"));
            this.smallGameIcons.Images.Add("gameIconImage", this.gameIconImage);
            this.largeGameIcons.Images.Add("gameIconImage", this.gameIconImage);

            this.listViewDownloadGames.SmallImageList = this.smallGameIcons;
            this.listViewDownloadGames.LargeImageList = this.largeGameIcons;
           
        }


        private void tabctrlGames_Selected(object sender, TabControlEventArgs e)
        {
            // Index 0 is the installed-games tab and index 1 the download tab. Only one of install
            // and uninstall is enabled at a time, matching the tab's list.
            if (e.TabPageIndex == 0)
            {
                this.btnInstallGame.Enabled = false;
                this.btnUninstallGame.Enabled = true;
            }
            else
                if (e.TabPageIndex == 1)
                {
                    this.btnInstallGame.Enabled = true;
                    this.btnUninstallGame.Enabled = false;
                    // Each visit to the download tab fetches the "all" catalog again on a
                    // thread-pool task, so the network call does not freeze the form.
                    Task.Factory.StartNew(() =>
                    {
                        var gamesInfo = Web.Instance.GetGamesInfo("all");

                        // WinForms controls may only be touched from the thread that created them,
                        // so the list and dictionary are updated through Invoke on one of this
                        // form's controls.
                        this.listViewInstalledGames.Invoke(new Action(delegate
                        {
                            this.listViewDownloadGames.Items.Clear();
                            this.listViewGameInfo.Clear();


                            // A null catalog leaves both the list and the dictionary empty after
                            // the clear above.
                            if (gamesInfo != null)
                            {

                                foreach (var gameInfo in gamesInfo)
                                {
                                    // The "gameIconImage" key refers to the image added to both
                                    // ImageLists in the constructor, so every row shows the same
                                    // icon in either tile size.
                                    var item = new ListViewItem(gameInfo.Name, "gameIconImage");

                                    // Add would throw on a duplicate key, but each item is a newly
                                    // created object, so keys never repeat.
                                    listViewGameInfo.Add(item, gameInfo);

                                    this.listViewDownloadGames.Items.Add(item);
                                }
                            }

                        }));
                        
                    });
                   
                }
        }

        private void btnInstallGame_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one item is selected and index 0 is that item.
            if (this.listViewDownloadGames.SelectedItems.Count > 0)
            {
                var item = this.listViewDownloadGames.SelectedItems[0];

                GameDownloadInfo gdi = null;
                
                // A row missing from the dictionary leaves gdi null, and the click does nothing.
                this.listViewGameInfo.TryGetValue(item, out gdi);

                if (gdi != null)
                {
                    try
                    {
                        // The shell resolves the "brainteaser:" scheme to whatever handler is
                        // registered for it. Any exception from Process.Start, such as no handler
                        // being registered, is shown to the user rather than thrown.
                        string downloadSeq = "brainteaser:downloadandinstall/" + gdi.DirectDownloadLink;
                        Process.Start(downloadSeq);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Играта не може да бъде инсталирана: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Събитието за бутона за деинсталиране.
        /// </summary>
        /// <param name="sender">
        /// Обекта предизвикващ събитието.
        /// </param>
        /// <param name="e">
        /// Параметрите на събитието.
        /// </param>
        private void btnUninstallGame_Click(object sender, EventArgs e)
        {
            if (this.listViewInstalledGames.SelectedItems.Count > 0)
            {
                // получаваме инсталираната игра.
                var application = GameManager.Games.Get(this.listViewInstalledGames.SelectedItems[0]);

                if (application != null)
                {
                    var dialogResult = MessageBox.Show("Сигурни ли сте, че искате да деинсталирате играта ?", "Деинсталиране на игра", MessageBoxButtons.YesNo);

                    if (dialogResult == DialogResult.Yes)
                    {
                        // изтриваме папката с играта; ако не успеем, играта остава в списъка.
                        try
                        {
                            // The recursive delete removes the folder and everything under it.
                            // Only IO and access errors are caught here; any other exception
                            // propagates out of the handler.
                            Directory.Delete(application.Information.Directory, true);
                        }
                        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                        {
                            MessageBox.Show("Играта не беше деинсталирана: " + ex.Message);
                            return;
                        }

                        // премахваме елемента от списъка с игри.
                        this.listViewInstalledGames.Items.Remove(this.listViewInstalledGames.SelectedItems[0]);

                        MessageBox.Show("Играта беше деинсталирана успешно !");
                    }
                }
                else
                {
                    MessageBox.Show("Играта не е намерена !");
                }
            }
        }

        private void btnShowGameInfo_Click(object sender, EventArgs e)
        {
            if (this.listViewInstalledGames.SelectedItems.Count > 0)
            {
                var application = GameManager.Games.Get(this.listViewInstalledGames.SelectedItems[0]);

                if (application != null)
                {
                    // ShowDialog blocks until the info form closes.
                    var form = new frmGameInfo(application.Information);
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Играта не е намерена!");
                }
                
                // The selection is cleared in both cases, so the next click needs a fresh choice.
                this.listViewInstalledGames.SelectedItems.Clear();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The shown code never assigns components, so the null check matters. The ImageLists come
        /// from field initializers and the image from the constructor, so they are not in
        /// components and must be disposed explicitly here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            if (disposing)
            {
                this.smallGameIcons.Dispose();
                this.largeGameIcons.Dispose();
                this.gameIconImage.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// btnInstallGame starts disabled because tab 0 is selected at start. The Selected event
        /// fires only when the tab changes, so it does not set this initial state.
        /// </summary>
        private void InitializeComponent()
        {
            var listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Center);
            var listViewGroup3 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            var listViewGroup5 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Center);
            var listViewGroup6 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            this.tabctrlGames = new System.Windows.Forms.TabControl();
            this.tabInstalledGames = new System.Windows.Forms.TabPage();
            this.listViewInstalledGames = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabDownloadGames = new System.Windows.Forms.TabPage();
            this.listViewDownloadGames = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnShowGameInfo = new System.Windows.Forms.Button();
            this.btnUninstallGame = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnInstallGame = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabctrlGames.SuspendLayout();
            this.tabInstalledGames.SuspendLayout();
            this.tabDownloadGames.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlGames
            // 
            this.tabctrlGames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabctrlGames.Controls.Add(this.tabInstalledGames);
            this.tabctrlGames.Controls.Add(this.tabDownloadGames);
            this.tabctrlGames.Location = new System.Drawing.Point(12, 12);
            this.tabctrlGames.Name = "tabctrlGames";
            this.tabctrlGames.SelectedIndex = 0;
            this.tabctrlGames.Size = new System.Drawing.Size(706, 387);
            this.tabctrlGames.TabIndex = 0;
            this.tabctrlGames.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabctrlGames_Selected);
            // 
            // tabInstalledGames
            // 
            this.tabInstalledGames.Controls.Add(this.listViewInstalledGames);
            this.tabInstalledGames.Location = new System.Drawing.Point(4, 22);
            this.tabInstalledGames.Name = "tabInstalledGames";
            this.tabInstalledGames.Padding = new System.Windows.Forms.Padding(3);
            this.tabInstalledGames.Size = new System.Drawing.Size(698, 361);
            this.tabInstalledGames.TabIndex = 0;
            this.tabInstalledGames.Text = "Инсталирани игри";
            this.tabInstalledGames.UseVisualStyleBackColor = true;
            // 
            // listViewInstalledGames
            // 
            this.listViewInstalledGames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewInstalledGames.BackColor = System.Drawing.Color.Gray;
            this.listViewInstalledGames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup3.Header = "ListViewGroup";
            listViewGroup3.Name = "listViewGroup2";
            this.listViewInstalledGames.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup3});
            this.listViewInstalledGames.Location = new System.Drawing.Point(3, 3);
            this.listViewInstalledGames.MultiSelect = false;
            this.listViewInstalledGames.Name = "listViewInstalledGames";
            this.listViewInstalledGames.Size = new System.Drawing.Size(692, 355);
            this.listViewInstalledGames.TabIndex = 2;
            this.listViewInstalledGames.UseCompatibleStateImageBehavior = false;
            this.listViewInstalledGames.View = System.Windows.Forms.View.SmallIcon;
            // 
            // tabDownloadGames
            // 
            this.tabDownloadGames.Controls.Add(this.listViewDownloadGames);
            this.tabDownloadGames.Location = new System.Drawing.Point(4, 22);
            this.tabDownloadGames.Name = "tabDownloadGames";
            this.tabDownloadGames.Padding = new System.Windows.Forms.Padding(3);
            this.tabDownloadGames.Size = new System.Drawing.Size(698, 361);
            this.tabDownloadGames.TabIndex = 1;
            this.tabDownloadGames.Text = "Сваляне на игри";
            this.tabDownloadGames.UseVisualStyleBackColor = true;
            // 
            // listViewDownloadGames
            // 
            this.listViewDownloadGames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDownloadGames.BackColor = System.Drawing.Color.Gray;
            this.listViewDownloadGames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            listViewGroup5.Header = "ListViewGroup";
            listViewGroup5.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup5.Name = "listViewGroup1";
            listViewGroup6.Header = "ListViewGroup";
            listViewGroup6.Name = "listViewGroup2";
            this.listViewDownloadGames.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup5,
            listViewGroup6});
            this.listViewDownloadGames.Location = new System.Drawing.Point(3, 3);
            this.listViewDownloadGames.MultiSelect = false;
            this.listViewDownloadGames.Name = "listViewDownloadGames";
            this.listViewDownloadGames.Size = new System.Drawing.Size(692, 355);
            this.listViewDownloadGames.TabIndex = 3;
            this.listViewDownloadGames.UseCompatibleStateImageBehavior = false;
            this.listViewDownloadGames.View = System.Windows.Forms.View.Tile;
            // 
            // btnShowGameInfo
            // 
            this.btnShowGameInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowGameInfo.BackColor = System.Drawing.Color.DarkGray;
            this.btnShowGameInfo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnShowGameInfo.FlatAppearance.BorderSize = 0;
            this.btnShowGameInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
            this.btnShowGameInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowGameInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnShowGameInfo.Location = new System.Drawing.Point(7, 17);
            this.btnShowGameInfo.Name = "btnShowGameInfo";
            this.btnShowGameInfo.Size = new System.Drawing.Size(180, 35);
            this.btnShowGameInfo.TabIndex = 2;
            this.btnShowGameInfo.Text = "Покажи информация ";
            this.btnShowGameInfo.UseVisualStyleBackColor = false;
            this.btnShowGameInfo.Click += new System.EventHandler(this.btnShowGameInfo_Click);
            // 
            // btnUninstallGame
            // 
            this.btnUninstallGame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUninstallGame.BackColor = System.Drawing.Color.DarkGray;
            this.btnUninstallGame.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnUninstallGame.FlatAppearance.BorderSize = 0;
            this.btnUninstallGame.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
            this.btnUninstallGame.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUninstallGame.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnUninstallGame.Location = new System.Drawing.Point(336, 17);
            this.btnUninstallGame.Name = "btnUninstallGame";
            this.btnUninstallGame.Size = new System.Drawing.Size(145, 35);
            this.btnUninstallGame.TabIndex = 3;
            this.btnUninstallGame.Text = "Деинсталирай";
            this.btnUninstallGame.UseVisualStyleBackColor = false;
            this.btnUninstallGame.Click += new System.EventHandler(this.btnUninstallGame_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.btnInstallGame);
            this.groupBox1.Controls.Add(this.btnUninstallGame);
            this.groupBox1.Controls.Add(this.btnShowGameInfo);
            this.groupBox1.Location = new System.Drawing.Point(12, 405);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 58);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Действия:";
            // 
            // btnInstallGame
            // 
            this.btnInstallGame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstallGame.BackColor = System.Drawing.Color.DarkGray;
            this.btnInstallGame.Enabled = false;
            this.btnInstallGame.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInstallGame.FlatAppearance.BorderSize = 0;
            this.btnInstallGame.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
            this.btnInstallGame.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInstallGame.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnInstallGame.Location = new System.Drawing.Point(193, 17);
            this.btnInstallGame.Name = "btnInstallGame";
            this.btnInstallGame.Size = new System.Drawing.Size(137, 35);
            this.btnInstallGame.TabIndex = 4;
            this.btnInstallGame.Text = "Инсталирай";
            this.btnInstallGame.UseVisualStyleBackColor = false;
            this.btnInstallGame.Click += new System.EventHandler(this.btnInstallGame_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.DarkGray;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClose.Location = new System.Drawing.Point(615, 422);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 35);
            this.btnClose.TabIndex = 36;
            this.btnClose.Text = "Затвори";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmGameManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(731, 471);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabctrlGames);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmGameManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Управление на игри";
            this.tabctrlGames.ResumeLayout(false);
            this.tabInstalledGames.ResumeLayout(false);
            this.tabDownloadGames.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
