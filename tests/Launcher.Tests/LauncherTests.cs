/*
 * Drives the launcher's windows, plugin and standalone games, and score storage against the shared
 * install fixture, whose folder, server and StubCalls record the tests read. A plugin game runs in
 * its own AppDomain, taken from DomainManager.CurrentDomain. Static helpers such as
 * ReadGameWindow, WidenGameWindow and FindFaultButton run inside that domain through DoCallBack
 * and pass results back with SetData, which the test reads with GetData. Clicks that open message
 * boxes go through ClickAndAnswer, which clicks on a worker thread while the test thread answers
 * each box. Every wait polls a condition through InstallFixture.WaitFor.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Launcher.GUI;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// Tests of one xUnit collection don't run in parallel, which these need because they share
    /// static state such as AccountManager.CurrentAccount, GameManager.CurrentGame and
    /// Application.OpenForms.
    /// </summary>
    [Collection("install")]
    public class LauncherTests
    {
        private readonly InstallFixture fixture;

        public LauncherTests(InstallFixture fixture)
        {
            this.fixture = fixture;
        }

        private Game PluginGame()
        {
            // Reads the sample plugin game's description from the installed Games folder.
            return Game.FromFile(Path.Combine(fixture.Install, "Games", "SamplePluginGame", "GameInfo.xml"));
        }

        /// <summary>
        /// A game of the install folder's own, with its GameInfo.xml naming the given main file.
        /// </summary>
        private Game GameIn(string name, string mainFile)
        {
            // The folder is made at the install root, not under Games, and the game is built
            // straight from its file by Game.FromFile.
            string folder = Path.Combine(fixture.Install, name);
            Directory.CreateDirectory(folder);
            // The name goes into the XML unescaped, so it must hold no XML markup characters.
            File.WriteAllText(Path.Combine(folder, "GameInfo.xml"), "<GameInfo><Game><Name>" + name + "</Name><Category>Други</Category><Description /><Author /><MainDLL>" + mainFile + "</MainDLL><SmallIcon /><LargeIcon /></Game></GameInfo>");
            return Game.FromFile(Path.Combine(folder, "GameInfo.xml"));
        }

        [Fact]
        public void SignInWindowSignsInOnlineAndRefusesAnEmptyFieldOrAWrongPassword()
        {
            // Cleared first so the null check below shows that the failed attempts set no account.
            AccountManager.CurrentAccount = null;
            var login = new frmLogin();
            login.Show();

            // Only the username is filled, so the first click meets the empty-field check and
            // shows one box.
            login.Controls["txtUsername"].Text = "player";
            Assert.Equal(new[] { "Попълнете потребителско име и парола." }, ClickAndAnswer(login.Controls["btnSignIn"], DialogResult.OK));
            login.Controls["txtPassword"].Text = "wrong";
            Assert.Equal(new[] { "Входът е неуспешен: грешно потребителско име или парола." }, ClickAndAnswer(login.Controls["btnSignIn"], DialogResult.OK));
            Assert.Null(AccountManager.CurrentAccount);

            login.Controls["txtPassword"].Text = "secret";
            ((Button)login.Controls["btnSignIn"]).PerformClick();
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.False(AccountManager.CurrentAccount.IsInOfflineMode);
            // An online account carries a non-empty authentication key.
            Assert.NotEmpty(AccountManager.CurrentAccount.AuthenticationKey);
        }

        /// <summary>
        /// Clicks the button on a thread of its own, gives each message box that the click shows
        /// its answer in turn, and returns the boxes' texts.
        /// </summary>
        private static string[] ClickAndAnswer(Control button, params DialogResult[] answers)
        {
            // MessageBox.Show blocks the thread that calls it until the box is answered, so the
            // click runs on a pool thread and the test thread stays free to answer.
            var click = System.Threading.Tasks.Task.Run(() => ((Button)button).PerformClick());
            var texts = new System.Collections.Generic.List<string>();
            foreach (DialogResult answer in answers)
            {
                Form box = null;
                // The box is matched by its class name and must be visible, because
                // Application.OpenForms may still list a box that was answered but is not yet
                // gone.
                InstallFixture.WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
                // The shown text is read from the box's non-public field by reflection; if the
                // field is missing, GetField returns null and this line throws.
                texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                // Setting DialogResult on the box's own thread ends its modal loop, and Show
                // returns that answer to the clicking code.
                box.Invoke(new Action(() => box.DialogResult = answer));
                // Without this wait the next pass could find the same box again and record its
                // text twice.
                InstallFixture.WaitFor(() => !box.Visible);
            }
            // Wait rethrows any exception from the click as an AggregateException. If the click
            // shows more boxes than there are answers, it never returns and this hangs. For
            // answers Yes, OK the result holds the two box texts in the order shown.
            click.Wait();
            return texts.ToArray();
        }

        [Fact]
        public void MainWindowListsTheInstalledGamesByCategoryWithTheLanguagesCaptions()
        {
            var main = new frmMain();
            var list = (ListView)main.Controls["listViewGames"];

            Assert.Equal("Играй", main.Controls["btnPlay"].Text);
            // Groups are keyed by header, and each must hold exactly one game, since Single throws
            // on zero or several items.
            var groups = list.Groups.Cast<ListViewGroup>().ToDictionary(g => g.Header, g => g.Items.Cast<ListViewItem>().Single().Text);
            Assert.Equal("SamplePluginGame", groups["Логически игри"]);
            Assert.Equal("SampleStandaloneGame", groups["Други"]);
        }

        [Fact]
        public void PluginGameShowsItsViewPortAndEndsWhenItsWindowCloses()
        {
            Game game = PluginGame();
            bool ended = false;
            game.OnGameEndedEvent += (o, e) => ended = true;

            game.Start();

            AppDomain domain = DomainManager.CurrentDomain;
            // The value is the window title, a bar, and the count of btnFinish controls, so "|1"
            // means exactly one.
            Assert.Equal("SamplePluginGame|1", GameWindow(domain));
            domain.DoCallBack(WidenGameWindow);
            // Polls until the panel has grown and the plugin's control matches its width;
            // ReadViewPortWidths needs the "width" value that WidenGameWindow stored in the same
            // domain.
            InstallFixture.WaitFor(() => { domain.DoCallBack(ReadViewPortWidths); return (bool)domain.GetData("fills"); });
            domain.DoCallBack(CloseGameWindow);
            // Closing the game window raises OnGameEndedEvent on the launcher side.
            InstallFixture.WaitFor(() => ended);

            // A main file that is no assembly: the start fails, and the game is not reported started.
            Game broken = GameIn("BrokenGame", "BrokenGame.dll");
            // Text in place of an assembly makes loading the main file fail.
            File.WriteAllText(Path.Combine(fixture.Install, "BrokenGame", "BrokenGame.dll"), "not an assembly");
            bool started = false;
            broken.OnGameStartedEvent += (o, e) => started = true;
            Assert.ThrowsAny<Exception>(() => broken.Start());
            Assert.False(started);
        }

        /// <summary>
        /// Widens the game window as maximizing does, not by a drag (xvfb-run has no window
        /// manager to maximize it).
        /// </summary>
        private static void WidenGameWindow()
        {
            // Takes the first open form in the game domain as the game window.
            Form form = Application.OpenForms[0];
            // The starting width is kept for ReadViewPortWidths to compare against.
            AppDomain.CurrentDomain.SetData("width", form.Controls["pnlViewPort"].Width);
            // The resize runs on the form's own thread, which owns the control.
            form.Invoke(new Action(() => form.Width += 100));
        }

        /// <summary>
        /// Whether the panel has grown and the plugin's viewport has followed it.
        /// </summary>
        private static void ReadViewPortWidths()
        {
            Control panel = Application.OpenForms[0].Controls["pnlViewPort"];
            // If the panel starts 400 wide, fills becomes true only once it is wider than 400 and
            // its first child has the same width.
            AppDomain.CurrentDomain.SetData("fills", panel.Width > (int)AppDomain.CurrentDomain.GetData("width") && panel.Controls[0].Width == panel.Width);
        }

        [Fact]
        public void StandaloneGameEndsWhenItsProcessExits()
        {
            // A program of the install folder that exits at once stands in for the game.
            Game game = GameIn("QuickGame", "QuickGame.exe");
            // Overwrite is allowed so an executable left in the folder by an earlier run is
            // replaced.
            File.Copy(Path.Combine(fixture.Install, "Updater.exe"), Path.Combine(fixture.Install, "QuickGame", "QuickGame.exe"), true);
            bool ended = false;
            game.OnGameEndedEvent += (o, e) => ended = true;

            game.Start();

            // OnGameEndedEvent fires once the started process exits.
            InstallFixture.WaitFor(() => ended);
        }

        [Fact]
        public void ScoreOfTheGameIsSavedOnlineOrOfflineFromTheScoreDialog()
        {
            GameManager.CurrentGame = PluginGame();

            // An online sign-in, so the first score goes to the server.
            AccountManager.CurrentAccount = Web.Instance.Login("player", "secret");
            ShareScoreFromDialog("points=3;clicks=4");
            Assert.Contains(Web.Instance.GetGameScore(AccountManager.CurrentAccount, "SamplePluginGame"), s => s.Score == "points=3;clicks=4");

            // With true as the third argument the account is in offline mode, and the score is
            // expected in the local database instead.
            AccountManager.CurrentAccount = new Account("player", null, true);
            ShareScoreFromDialog("points=5;clicks=6");
            // The stored text is parsed into groups, so "points=5;clicks=6" maps "points" to "5".
            Assert.Contains(OfflineGameStats.GetFromDatabaseConnection(Database.Instance.Connection), s => s.GameName == "SamplePluginGame" && s.Score.ScoresGroupsMap["points"] == "5");
        }

        private static void ShareScoreFromDialog(string score)
        {
            // Saving through the plugin host's stats is what brings up the score dialog that the
            // wait below finds.
            GamePluginHost.gameStats.SaveScore(score, DateTime.Today.AddMinutes(3));

            frmShowGameScore dialog = null;
            // Visible and IsHandleCreated are both required because Invoke needs a window handle.
            InstallFixture.WaitFor(() => (dialog = Application.OpenForms.OfType<frmShowGameScore>().FirstOrDefault(f => f.Visible && f.IsHandleCreated)) != null);
            dialog.Invoke(new Action(((Button)dialog.Controls["btnShareScore"]).PerformClick));
        }

        [Fact]
        public void StatisticsShowThePickedGamesRowsOrTheNoRowsMessage()
        {
            // An offline row for a game name of the test's own, picked from the combo box below.
            OfflineGameStats.SaveScore(Database.Instance.Connection, "Statistics game", "points=7;clicks=8", DateTime.Today.AddMinutes(2));
            var offline = new frmViewGameScore(true);
            ((ComboBox)offline.Controls["cboxGameNames"]).SelectedItem = "Statistics game";
            // The "points" column holds "7", parsed from "points=7;clicks=8".
            Assert.Equal("7", ((DataGridView)offline.Controls["gridViewGameScore"]).Rows[0].Cells["points"].Value);

            AccountManager.CurrentAccount = Web.Instance.Login("newbie", "secret");
            var online = new frmViewGameScore(false);
            // A user with no stored scores gets one row whose first cell holds the message.
            Assert.Equal("You don't have any game stats yet !", ((DataGridView)online.Controls["gridViewGameScore"]).Rows[0].Cells[0].Value);
        }

        [Fact]
        public void GameManagerListsTheInstalledGamesShowsAGamesInfoAndUninstallsOneWhenConfirmed()
        {
            string extra = Path.Combine(fixture.Install, "Games", "UninstallMe");
            string gone = Path.Combine(fixture.Install, "Games", "GoneGame");
            // Two more copies of the standalone game under Games, so its name appears three times
            // in the list.
            fixture.Run("cp", "-r Games/SampleStandaloneGame " + extra);
            fixture.Run("cp", "-r Games/SampleStandaloneGame " + gone);
            var manager = new frmGameManager();
            manager.Show();
            var list = (ListView)manager.Controls.Find("listViewInstalledGames", true)[0];

            // Distinct collapses the repeated names; the list holds four items at this point.
            Assert.Equal(new[] { "SamplePluginGame", "SampleStandaloneGame" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).Distinct().OrderBy(n => n));
            var info = new frmGameInfo(GameManager.Games.Get("SamplePluginGame").Information);
            Assert.Equal("Категория: Логически игри", info.Controls["lblCategory"].Text);

            // Items are picked by folder, not by name, because the copies share a name.
            list.Items.Cast<ListViewItem>().Single(i => GameManager.Games.Get(i).Information.Directory == extra).Selected = true;
            // Yes confirms the uninstall, and OK answers the success box.
            Assert.Equal(new[] { "Сигурни ли сте, че искате да деинсталирате играта ?", "Играта беше деинсталирана успешно !" },
                ClickAndAnswer(manager.Controls.Find("btnUninstallGame", true)[0], DialogResult.Yes, DialogResult.OK));
            Assert.False(Directory.Exists(extra));

            // A game whose folder is already gone stays listed, with a message instead of a crash.
            Directory.Delete(gone, true);
            list.Items.Cast<ListViewItem>().Single(i => GameManager.Games.Get(i).Information.Directory == gone).Selected = true;
            // The second box text is checked; the first is still the confirmation.
            Assert.StartsWith("Играта не беше деинсталирана: ", ClickAndAnswer(manager.Controls.Find("btnUninstallGame", true)[0], DialogResult.Yes, DialogResult.OK)[1]);
            // Of the four items, the uninstalled copy is gone and the missing-folder copy stays,
            // leaving 3.
            Assert.Equal(3, list.Items.Count);
            manager.Close();
        }

        [Fact]
        public void CatalogueListsTheServersGamesWithLinksToTheirFiles()
        {
            var games = Web.Instance.GetGamesInfo("all");

            Assert.Equal(new[] { "Snake", "Sudoku" }, games.Select(g => g.Name).OrderBy(n => n));
            // A zip file begins with the bytes "PK", so the link serves a zip package.
            Assert.StartsWith("PK", Http.Get(games[0].DirectDownloadLink));
        }

        [Fact]
        public void ExceptionInAPluginGameIsLoggedAndSentAndClosesItsWindow()
        {
            Game game = PluginGame();
            bool ended = false;
            game.OnGameEndedEvent += (o, e) => ended = true;
            game.Start();
            AppDomain domain = DomainManager.CurrentDomain;
            GameWindow(domain);
            // The count before the fault lets the wait below tell a new call from earlier ones.
            int before = fixture.StubCalls().Length;

            domain.DoCallBack(FindFaultButton);
            // FindFaultButton stored "x y", which becomes the mousemove arguments before a left
            // click.
            fixture.Run("xdotool", "mousemove " + domain.GetData("fault") + " click 1");

            InstallFixture.WaitFor(() => ended && fixture.StubCalls().Length > before);
            string call = fixture.StubCalls().Last();
            // The recorded call names the program, the report address, the game and then a file
            // path.
            Assert.StartsWith("crashsender http://reports.example/desktopclient/reporterror SamplePluginGame ", call);
            // Splitting once at the game name leaves the path as the second part; backslashes are
            // turned into slashes so the file opens on this system.
            Assert.Contains("Sample game fault", File.ReadAllText(call.Split(new[] { " SamplePluginGame " }, 2, StringSplitOptions.None)[1].Replace('\\', '/')));
        }

        [Fact]
        public void ScoreTextIsSplitIntoGroupsAndBlankGivesNone()
        {
            // A blank, whitespace-only score gives null, not an empty score.
            Assert.Null(GameScore.Parse(" "));
            Assert.Equal(new[] { "points", "clicks" }, GameScore.Parse("points=3;clicks=4").ScoreGroups);
            // A segment without "=" is skipped, so the two valid groups remain.
            Assert.Equal(new[] { "points", "clicks" }, GameScore.Parse("points=3;broken;clicks=4").ScoreGroups);
            Assert.Null(GameStats.FromRawGameStats(null));
        }

        /// <summary>
        /// Waits for the game domain's window and returns its title and how many "Край" buttons
        /// its viewport holds.
        /// </summary>
        internal static string GameWindow(AppDomain domain)
        {
            // The window may not exist yet, and ReadGameWindow stores null until a visible form
            // with a handle appears.
            InstallFixture.WaitFor(() => { domain.DoCallBack(ReadGameWindow); return domain.GetData("window") != null; });
            return (string)domain.GetData("window");
        }

        private static void ReadGameWindow()
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
            AppDomain.CurrentDomain.SetData("window", form == null ? null : form.Text + "|" + form.Controls.Find("btnFinish", true).Length);
        }

        internal static void CloseGameWindow()
        {
            Form form = Application.OpenForms[0];
            // BeginInvoke queues the close and returns without waiting for it to finish.
            form.BeginInvoke(new Action(form.Close));
        }

        /// <summary>
        /// The screen point of the sample game's "Грешка" button, for a real click on it.
        /// </summary>
        private static void FindFaultButton()
        {
            Form form = Application.OpenForms[0];
            Control button = form.Controls.Find("btnFault", true)[0];
            // PointToScreen runs on the form's thread; for an 80 by 30 button it converts the
            // offset (40, 15) to screen coordinates.
            var point = (System.Drawing.Point)form.Invoke(new Func<System.Drawing.Point>(() => button.PointToScreen(new System.Drawing.Point(button.Width / 2, button.Height / 2))));
            AppDomain.CurrentDomain.SetData("fault", point.X + " " + point.Y);
        }
    }
}
