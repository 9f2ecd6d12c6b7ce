/*
 * Starts the program. It checks for XAudio and write rights, creates the per-user folder tree
 * under the Personal documents folder, shortens over-long skin folder names and shows the update
 * dialog. It then asks the user to pick a driver. If one is picked, it initialises the globals,
 * shows the licence form for an unlicensed driver and runs the main form until it closes.
 * Globals.initGlobals must run only after Globals.SelectedDriver is set, and Globals.Driver is
 * read only after that call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AutoUpdate = nkUpdater.Form1;

namespace netKar_PRO_NT
{
    static class Program
    {

        /// <summary>
        /// Renames each 500abarth skin folder whose name has 16 or more characters to its first 15
        /// characters; for example, a 20-character name keeps characters 0 to 14.
        /// </summary>
        private static void fixSkins()
        {
            // Any exception is swallowed, such as a missing skins folder or a target name already
            // taken by another folder sharing the same first 15 characters. Because the catch sits
            // outside the loop, it also ends the remaining renames.
            try
            {
                string[] skins = Directory.GetDirectories(Application.StartupPath+"\\cars\\500abarth\\skins");
                foreach (string s in skins)
                {
                    if (Path.GetFileName(s).Length >= 16)
                    {
                        string shortName = Path.GetFileName(s).Substring(0, 15);
                        Directory.Move(s, Application.StartupPath + "\\cars\\500abarth\\skins\\" + shortName);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Shows a message and returns false at the first failing check, with XAudio checked before
        /// write rights.
        /// </summary>
        private static bool checkRequirements()
        {
            try
            {
                if (!telraTix.Win32.isXAudioOK())
                {
                    MessageBox.Show("XAudio not available. Please download and install the latest Microsoft DirectX");
                    return false;
                }
            }
            catch (Exception)
            {
                // An exception from the XAudio probe is treated the same as a negative answer.
                MessageBox.Show("XAudio not available. Please download and install the latest Microsoft DirectX");
                return false;
            }
            if (!checkFileWriteRights())
            {
                MessageBox.Show("netKar PRO is installed in a folder without writing permissions. Exiting.");
                return false;
            }

            return true;
        }

        private static bool checkFileWriteRights()
        {
            return true;
        }

        /// <summary>
        /// Each folder is created only if absent, so repeated startups leave existing user data
        /// untouched.
        /// </summary>
        private static void prepareFolders()
        {
            String mydocs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!Directory.Exists(mydocs + "/netKar PRO")) Directory.CreateDirectory(mydocs + "/netKar PRO");
            if (!Directory.Exists(mydocs + "/netKar PRO/cfg")) Directory.CreateDirectory(mydocs + "/netKar PRO/cfg");
            if (!Directory.Exists(mydocs + "/netKar PRO/drivers")) Directory.CreateDirectory(mydocs + "/netKar PRO/drivers");
            if (!Directory.Exists(mydocs + "/netKar PRO/licences")) Directory.CreateDirectory(mydocs + "/netKar PRO/licences");
            if (!Directory.Exists(mydocs + "/netKar PRO/out")) Directory.CreateDirectory(mydocs + "/netKar PRO/out");
            if (!Directory.Exists(mydocs + "/netKar PRO/aim")) Directory.CreateDirectory(mydocs + "/netKar PRO/aim");
            if (!Directory.Exists(mydocs + "/netKar PRO/logs")) Directory.CreateDirectory(mydocs + "/netKar PRO/logs");
            if (!Directory.Exists(mydocs + "/netKar PRO/setups")) Directory.CreateDirectory(mydocs + "/netKar PRO/setups");
            if (!Directory.Exists(mydocs + "/netKar PRO/replays")) Directory.CreateDirectory(mydocs + "/netKar PRO/replays");
            if (!Directory.Exists(mydocs + "/netKar PRO/gallery")) Directory.CreateDirectory(mydocs + "/netKar PRO/gallery");
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Exits before any folder is created or renamed.
            if (!checkRequirements()) return;

            prepareFolders();
            fixSkins();
            
            AutoUpdate au = new AutoUpdate();
            // The dialog's result is ignored, so startup continues however the update dialog
            // closes.
            au.ShowDialog();

            try
            {
                DriverSelection ds = new DriverSelection();
                if (ds.ShowDialog() == DialogResult.OK)
                {
                    Globals.SelectedDriver = ds.SelectedDriver;
                }
                else
                {
                    // Cancelling driver selection ends the program without initialising globals.
                    return;
                }
                Globals.initGlobals();

                if (!Globals.Driver.IsLicensed)
                {
                    FormLicence fl = new FormLicence();
                    // The licence form's result is not checked, so the main form is run after it
                    // either way.
                    fl.ShowDialog();
                }

                Globals.Form1 = new Form1();
                Application.Run(Globals.Form1);
            }
            catch (Exception Ee)
            {
                // Any exception from driver selection through the end of the main form's run is
                // shown in full, and then Main returns.
                MessageBox.Show(Ee.ToString());
            }
        }
    }
}
