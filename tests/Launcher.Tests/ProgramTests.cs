/*
 * Runs the installed ProtocolHandler.exe and Updater.exe under mono through the fixture and checks
 * the installer command lines they add to the fixture's StubCalls record, or which game they start
 * in the running launcher. NewStubCalls brackets each action and returns only the lines added
 * after it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// ProtocolHandler.exe and Updater.exe, run from the install folder as the shell and the
    /// launcher run them.
    /// </summary>
    [Collection("install")]
    public class ProgramTests
    {
        private readonly InstallFixture fixture;

        public ProgramTests(InstallFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The stand-in lines that the action leads to; the programs start the installer and
        /// don't wait for it, so this waits until the expected count of lines is written.
        /// </summary>
        private string[] NewStubCalls(Action action, int expected = 0)
        {
            int before = fixture.StubCalls().Length;
            action();
            // With 5 lines before and expected 1, this waits for at least 6 and returns the lines
            // from the sixth on. With the default of 0 it returns at once, so only lines already
            // written are seen.
            InstallFixture.WaitFor(() => fixture.StubCalls().Length >= before + expected);
            return fixture.StubCalls().Skip(before).ToArray();
        }

        [Fact]
        public void DownloadAndInstallHandsTheLinkToTheInstaller()
        {
            string link = fixture.Url + "/public/games/logic/Sudoku.zip";

            var calls = NewStubCalls(() => fixture.Run("mono", "ProtocolHandler.exe \"brainteaser:downloadandinstall/" + link + "\""), 1);

            // The link after "downloadandinstall/" is passed on unchanged as the installer's last
            // argument.
            Assert.Equal(new[] { "Installer.exe game " + link }, calls);
        }

        [Fact]
        public void InstallHandsThePackageOnDiskToTheInstaller()
        {
            var calls = NewStubCalls(() => fixture.Run("mono", "ProtocolHandler.exe \"brainteaser:install/packages/Sudoku.zip\""), 1);

            // The relative package path is passed on as given.
            Assert.Equal(new[] { "Installer.exe game packages/Sudoku.zip" }, calls);
        }

        [Fact]
        public void OtherLinksOrNoArgumentDoNothing()
        {
            // A foreign scheme, an unknown action and no argument at all each must add no line.
            var calls = NewStubCalls(() =>
            {
                fixture.Run("mono", "ProtocolHandler.exe \"other:downloadandinstall/x.zip\"");
                fixture.Run("mono", "ProtocolHandler.exe \"brainteaser:unknown/x.zip\"");
                fixture.Run("mono", "ProtocolHandler.exe");
            });

            Assert.Empty(calls);
        }

        [Fact]
        public void RunGameStartsThatInstalledGameInTheRunningLauncher()
        {
            // The game list is reloaded from the Games folder so the handler's game name can be
            // found.
            GameManager.Games = InstalledGames.Search(Config.Directories.Games);
            // Cleared so the null check shows that the unknown name started nothing.
            GameManager.CurrentGame = null;

            fixture.Run("mono", "ProtocolHandler.exe \"brainteaser:rungame/NoSuchGame\"");
            // A fixed pause, since an unknown game gives no event to wait for.
            System.Threading.Thread.Sleep(1000);
            Assert.Null(GameManager.CurrentGame);

            AppDomain before = DomainManager.CurrentDomain;
            fixture.Run("mono", "ProtocolHandler.exe \"brainteaser:rungame/SamplePluginGame\"");
            // A started plugin game brings a new domain and an assembly loader.
            InstallFixture.WaitFor(() => DomainManager.CurrentDomain != before && DomainManager.CurrentAssemblyLoader != null);
            Assert.Equal("SamplePluginGame", GameManager.CurrentGame.Information.Name);
            Assert.Equal("SamplePluginGame|1", LauncherTests.GameWindow(DomainManager.CurrentDomain));
            // Closed so a later test does not take this window as the first open form.
            DomainManager.CurrentDomain.DoCallBack(LauncherTests.CloseGameWindow);
        }

        [Fact]
        public void UpdaterEndsTheLauncherAndStartsTheInstallerOnlyForAnOlderClient()
        {
            // A copy of sleep named Launcher is a running process of that name.
            string launcherPath = Path.Combine(fixture.Install, "Launcher");
            File.Copy("/bin/sleep", launcherPath, true);
            // UseShellExecute false runs the copy directly as a process named Launcher that lives
            // for 60 seconds.
            Process launcher = Process.Start(new ProcessStartInfo(launcherPath, "60") { UseShellExecute = false });
            string update = "installer.exe client " + fixture.Url + "/public/client/setup.zip";

            // With 2 as the last argument no installer line is written and the Launcher process
            // keeps running.
            var calls = NewStubCalls(() => fixture.Run("mono", "Updater.exe " + fixture.Url + " /public/client/setup.zip 2"));
            Assert.Empty(calls);
            Assert.False(launcher.HasExited);

            calls = NewStubCalls(() => fixture.Run("mono", "Updater.exe " + fixture.Url + " /public/client/setup.zip 1"), 1);
            Assert.Equal(new[] { update }, calls);
            // With 1 the installer line appears and the Launcher process ends within ten seconds.
            Assert.True(launcher.WaitForExit(10000));
        }
    }
}
