using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.nkUpdater
{
    // Runs the updater's "begin update" against the update-server stand-in on 127.0.0.1:8088.
    public class UpdaterTests : IDisposable
    {
        static string Server = Path.Combine(Gui.Repo, "stubs", "updateserver");
        Process http;

        public UpdaterTests()
        {
            foreach (string f in new[] { "packages.txt", "readme.txt", "tracklist.txt" })
                File.Delete(Path.Combine(Application.StartupPath, f));
            http = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 8088") { WorkingDirectory = Server, UseShellExecute = false, RedirectStandardError = true });
            // The one-second wait gives the server time to start listening, because nothing else
            // checks that it is ready.
            Thread.Sleep(1000);
        }

        public void Dispose()
        {
            http.Kill();
            http.WaitForExit();
        }

        static void Publish(int version)
        {
            Process.Start(new ProcessStartInfo("python3", "make_packages.py " + version) { WorkingDirectory = Server, UseShellExecute = false }).WaitForExit();
        }

        static global::nkUpdater.Form1 RunUpdate()
        {
            var form = new global::nkUpdater.Form1();
            form.Show();
            var closer = Gui.AutoClose(form);
            Gui.Call(form, "button1_Click", null, EventArgs.Empty);
            Gui.PumpUntil(() => Gui.Closed.Count > 0);
            closer.Stop();
            return form;
        }

        [Fact]
        public void UpdateFetchesNewerFilesKeepsOldOnesAndThenFindsNothingNewer()
        {
            Publish(2);
            // The first run installs version 2, so the second run has older files to replace.
            RunUpdate().Close();
            Publish(3);
            var form = RunUpdate();

            Assert.Equal(new[] { "Update succesfull" }, Gui.Closed);
            Assert.True(Gui.Field<Button>(form, "butStart").Visible);
            string dir = Application.StartupPath;
            // packages.txt lists each installed package as name@version.
            Assert.Equal(new[] { "readme.txt@3", "tracklist.txt@3" }, File.ReadAllLines(Path.Combine(dir, "packages.txt")));
            string big = File.ReadAllText(Path.Combine(dir, "tracklist.txt"));
            // 6000 lines ending with the last numbered track show that the whole large file was
            // written.
            Assert.Equal(6000, big.Split('\n').Length - 1);
            Assert.EndsWith("track 05999 version 3\n", big);
            // The replaced file is kept under a .bk name that carries the new version, and it
            // still holds version 2.
            Assert.Contains("version 2", File.ReadAllText(Path.Combine(dir, "tracklist.txt.3.bk")));
            form.Close();

            // all up to date: nothing is downloaded, and the update completes
            form = RunUpdate();
            Assert.Empty(Gui.Field<ListBox>(form, "listBox1").Items);
            Assert.Equal(new[] { "Update succesfull" }, Gui.Closed);
            Assert.True(Gui.Field<Button>(form, "butStart").Visible);
            form.Close();
        }

        [Fact]
        public void MissingPackageIsListedAndUpdateFails()
        {
            Publish(4);
            // The missing package makes the server answer 404. The failed run lists that error and
            // writes no packages.txt.
            File.Delete(Path.Combine(Server, "nkupdate12", "packages", "tracklist.txt.4.nkpak"));
            var form = RunUpdate();

            Assert.Equal(new[] { "Update failed" }, Gui.Closed);
            Assert.Contains(Gui.Field<ListBox>(form, "listBox1").Items.Cast<object>(), i => i.ToString().Contains("404"));
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "packages.txt")));
            form.Close();
        }
    }
}
