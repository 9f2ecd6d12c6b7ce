using System.Diagnostics;
using System.IO;
using System.Threading;
using netKar_PRO_NT;

namespace Tests.netKarPRONT
{
    // The launcher's state as Program.Main leaves it: Documents folders (under the test run's
    // own HOME), the log, and a logged-in driver.
    static class Launcher
    {
        static Launcher()
        {
            Gui.CallStatic(typeof(Globals).Assembly.GetType("netKar_PRO_NT.Program"), "prepareFolders");
            Globals.log = new StreamWriter(Path.GetTempFileName());
        }

        public static string Docs
        {
            get { return Globals.myDocuments; }
        }

        // Creates a driver's profile and logs it in.
        public static Driver LogIn(string first, string last)
        {
            new Driver(first, last);
            Globals.SelectedDriver = first + "_" + last;
            Globals.log.Close();
            Globals.initGlobals();
            Globals.Driver.IsLicensed = false;
            Globals.localize = true;
            return Globals.Driver;
        }

        // The main window, shown, as Program.Main leaves it.
        public static Form1 MainWindow()
        {
            Globals.Form1 = new Form1();
            Globals.Form1.Show();
            return Globals.Form1;
        }

        // Starts a stand-in from stubs/ and waits a moment for it to listen.
        public static Process StartStandIn(string folder, string program, string args = "")
        {
            Process p = Process.Start(new ProcessStartInfo(program, args) { WorkingDirectory = Path.Combine(Gui.Repo, "stubs", folder), UseShellExecute = false, RedirectStandardOutput = true });
            Thread.Sleep(1000);
            return p;
        }
    }
}
