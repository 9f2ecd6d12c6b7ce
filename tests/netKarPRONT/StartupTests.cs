/*
 * Covers the start-up screens. These are the driver selection dialog (language switching, creating
 * drivers, remembering the last login, saving the localization template), driver profiles read
 * from ini and from the binary kdr format, the licence dialog run against a local licence server
 * process, and panel switching in the main window. Each class logs in its own driver first, so
 * files land under that driver's Launcher.Docs. Private members are reached by reflection through
 * Gui.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using netKar_PRO_NT;
using Xunit;

namespace Tests.netKarPRONT
{
    public class DriverSelectionTests
    {
        public DriverSelectionTests()
        {
            Launcher.LogIn("Start", "Driver");
        }

        /// <summary>
        /// The list is filled by calling the dialog's private fillDriverList directly, without
        /// showing the dialog.
        /// </summary>
        static ListBox DriverList(DriverSelection ds)
        {
            Gui.Call(ds, "fillDriverList");
            return Gui.Field<ListBox>(ds, "listBox1");
        }

        [Fact]
        public void ChoosingALanguageRelabelsTheDialog()
        {
            var ds = new DriverSelection();
            ds.initLanguageList();
            var combo = Gui.Field<ComboBox>(ds, "cmbLanguage");
            // The items are sorted before comparing, so the order the languages are found in does
            // not matter.
            Assert.Equal(new[] { "english", "italiano" }, combo.Items.Cast<string>().OrderBy(s => s));

            // Changing the selection alone relabels the dialog and sets Globals.LanguageFile.
            // Switching back to english checks that the relabelling works in both directions.
            combo.SelectedIndex = combo.Items.IndexOf("italiano");
            Assert.Equal("nuovo pilota", Gui.Field<Button>(ds, "button1").Text);
            Assert.Equal("italiano", Globals.LanguageFile);
            combo.SelectedIndex = combo.Items.IndexOf("english");
            Assert.Equal("create driver", Gui.Field<Button>(ds, "button1").Text);
        }

        [Fact]
        public void CreatedDriverIsListedAndHiddenFoldersAreNot()
        {
            // A dot-named folder is created so the list can be checked to leave such folders out.
            Directory.CreateDirectory(Launcher.Docs + "/drivers/.trash");
            var dlg = new DriverCreateNew();
            Gui.Field<TextBox>(dlg, "txtFirstName").Text = "Luca";
            Gui.Field<TextBox>(dlg, "txtLastName").Text = "Verdi";
            Gui.Call(dlg, "butOk_Click", null, EventArgs.Empty);
            var unnamed = new DriverCreateNew();
            Gui.Field<TextBox>(unnamed, "txtFirstName").Text = "Luca";
            // A driver with no last name is refused, and no "Luca_" folder is made.
            Gui.Call(unnamed, "butOk_Click", null, EventArgs.Empty);
            Assert.False(Directory.Exists(Launcher.Docs + "/drivers/Luca_"));

            // The list shows "First Last", taken from a folder named First_Last.
            var names = DriverList(new DriverSelection()).Items.Cast<object>().Select(i => i.ToString()).ToList();
            Assert.Contains("Luca Verdi", names);
            Assert.DoesNotContain(names, n => n.StartsWith("."));
            Assert.Equal("Luca", new Driver("Luca_Verdi").FirstName);
        }

        [Fact]
        public void LoginIsRememberedAndPreselectedNextTime()
        {
            // Building a Driver from two names creates the profile on disk as Anna_Bianchi.
            new Driver("Anna", "Bianchi");
            var ds = new DriverSelection();
            var list = DriverList(ds);
            list.SelectedIndex = list.Items.Cast<DriverPair>().ToList().FindIndex(p => p.Dir == "Anna_Bianchi");
            // Selecting a driver enables the login button.
            Assert.True(Gui.Field<Button>(ds, "butOfflineTest").Enabled);
            Gui.Call(ds, "butOfflineTest_Click", null, EventArgs.Empty);
            // The first line of activeDriver.ini holds the folder name of the last driver who
            // logged in.
            Assert.Equal("Anna_Bianchi", File.ReadAllLines(Launcher.Docs + "/cfg/activeDriver.ini")[0]);

            var next = new DriverSelection();
            Assert.Equal("Anna_Bianchi", ((DriverPair)DriverList(next).SelectedItem).Dir);
            Assert.Equal("Anna_Bianchi", next.SelectedDriver);
        }

        [Fact]
        public void SaveTemplateListsTheControlsOfEveryScreen()
        {
            Directory.CreateDirectory(Application.StartupPath + "/cfg");
            // SHOWSAVETEMPLATE=1 is what makes the save-localization button visible. The finally
            // block restores Globals.localize and removes this file even when an assert fails, so
            // later tests start from the default settings.
            File.WriteAllText(Application.StartupPath + "/cfg/ntconf.ini", "[WINDOW]\nSHOWSAVETEMPLATE=1\n");
            var ds = new DriverSelection();
            ds.Show();
            try
            {
                Assert.True(Gui.Field<Button>(ds, "butSaveLocalization").Visible);
                Gui.Call(ds, "butSaveLocalization_Click", null, EventArgs.Empty);
            }
            finally
            {
                Globals.localize = true;
                File.Delete(Application.StartupPath + "/cfg/ntconf.ini");
                ds.Close();
            }
            // Each template line is Form_Control=text for every screen. The value labels of
            // DriverPanel are left out of the template.
            string[] template = File.ReadAllLines(Application.StartupPath + "/ntres/languages/default_template.txt");
            File.Delete(Application.StartupPath + "/ntres/languages/default_template.txt");
            foreach (string line in new[] { "DriverSelection_butOfflineTest=login", "MainPanel_butOfflineTest=offline test", "FormLicence_butDemo=start demo", "HostPanel_butStart=start", "OfflineTestRace_butBack=back", "WizardChooseController_butWheel=wheel" })
                Assert.Contains(line, template);
            Assert.DoesNotContain(template, l => l.StartsWith("DriverPanel_valName"));
        }
    }

    public class ProfileTests
    {
        public ProfileTests()
        {
            Launcher.LogIn("Profile", "Owner");
        }

        [Fact]
        public void IniProfileLoadsWithItsAccidentsRatio()
        {
            Directory.CreateDirectory(Launcher.Docs + "/drivers/Ini_Driver");
            File.WriteAllText(Launcher.Docs + "/drivers/Ini_Driver/Ini_Driver.ini",
                "[driver]\nFIRST_NAME=Ini\nlast_name = Driver\nTEAM=Blue\nNUMBER=12\nRACES=12\nACCIDENTS=3\nGUID=Ini_Driver_1\n");
            var d = new Driver("Ini_Driver");
            Assert.Equal("Ini Driver", d.Name);
            Assert.Equal("Blue", d.Team);
            Assert.Equal(12, d.Number);
            Assert.Equal("25 %", d.AccidentsRatioString);
            // No licence file exists for this driver.
            Assert.False(d.IsLicensed);
        }

        [Fact]
        public void OldKdrProfileIsReadAndRewrittenAsIni()
        {
            string dir = Launcher.Docs + "/drivers/Old_Timer";
            Directory.CreateDirectory(dir);
            using (var w = new BinaryWriter(File.Create(dir + "/Old_Timer.kdr")))
            {
                // Strings are ASCII padded with NULs to a fixed width. The fields are written in
                // the order the reader expects: names, five ints, a float ratio, the 256-byte
                // guid, a 32-byte field the test does not check, team, a ushort number,
                // nationality, then two ints.
                Action<string, int> text = (s, n) => w.Write(Encoding.ASCII.GetBytes(s.PadRight(n, '\0')));
                w.Write(1);
                text("Old", 50);
                text("Timer", 50);
                foreach (int v in new[] { 40, 5, 9, 1234, 10 }) w.Write(v);
                w.Write(0.25f);
                text("Old_Timer_77", 256);
                text("secret", 32);
                text("Red", 32);
                w.Write((ushort)7);
                text("italy", 50);
                w.Write(300);
                w.Write(2);
            }
            var d = new Driver("Old_Timer");
            Assert.Equal(new object[] { "Old", "Timer", 40, 5, 9, 1234, 10, 0.25f, "Old_Timer_77", "Red", (ushort)7, "italy", 300, 2 },
                new object[] { d.FirstName, d.LastName, d.Races, d.Wins, d.Podiums, d.Km, d.Accidents, d.AccidentsRatio, d.Guid, d.Team, d.Number, d.Nationality, d.OnlineKm, d.Dnf });

            // Saving rewrites the profile as ini, and reading it again still gives the same Km and
            // Guid.
            d.save();
            var again = new Driver("Old_Timer");
            Assert.Equal(1234, again.Km);
            Assert.Equal("Old_Timer_77", again.Guid);
        }
    }

    public class LicenceTests : IDisposable
    {
        /// <summary>
        /// Every test instance starts its own server process, and Dispose kills it and waits for it
        /// to exit.
        /// </summary>
        System.Diagnostics.Process server = Launcher.StartStandIn("licenceserver", "python3", "licence_server.py");

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }

        [Fact]
        public void RefusedUnlockKeepsTheDriverUnlicensedAndOnlyTheDemoClosesTheDialog()
        {
            var driver = Launcher.LogIn("No", "Licence");
            var fl = new FormLicence();
            fl.Show();
            Gui.Field<TextBox>(fl, "txtPaycode").Text = "PAY-1";
            var closer = Gui.AutoClose(fl);
            // The server refuses PAY-1, and the dialog's message text is recorded for the assert
            // below.
            Gui.Call(fl, "butUnlock_Click", null, EventArgs.Empty);
            closer.Stop();

            Assert.Equal(new[] { "USER UNKNOWN, CHECK YOUR DATA" }, Gui.Closed);
            Assert.False(driver.IsLicensed);
            Assert.False(File.Exists(Launcher.Docs + "/licences/" + driver.Guid + ".nklic"));
            // Reloading the profile from disk confirms that the refusal was not saved anywhere.
            Assert.False(new Driver("No_Licence").IsLicensed);

            // Close does not hide the dialog while the driver is unlicensed. Only the demo button
            // does.
            fl.Close();
            Assert.True(fl.Visible);
            Gui.Call(fl, "butDemo_Click", null, EventArgs.Empty);
            Assert.False(fl.Visible);
        }
    }

    public class MainWindowTests
    {
        /// <summary>
        /// The panel logs every init and deselect call. Its red button shows whether setActivePanel
        /// applied the skin colour.
        /// </summary>
        class RecordingPanel : UserControl, NKPPanel
        {
            public string calls = "";
            public RecordingPanel()
            {
                Name = "RecordingPanel";
                Controls.Add(new Button { Name = "butGo", BackColor = System.Drawing.Color.Red });
            }
            public void init() { calls += "init "; }
            public void deselect() { calls += "deselect "; }
        }

        [Fact]
        public void SetActivePanelDeselectsTheOldOneAndSkinsAndInitsTheNew()
        {
            Launcher.LogIn("Main", "Window");
            var form = Launcher.MainWindow();
            Assert.IsType<MainPanel>(form.Controls[0]);

            var first = new RecordingPanel();
            form.setActivePanel(first);
            Assert.Equal("init ", first.calls);
            Assert.Equal(System.Drawing.Color.DimGray, first.Controls[0].BackColor);
            // The new panel replaces the old one, so it is the window's only control.
            Assert.Same(first, form.Controls.Cast<Control>().Single());

            form.setActivePanel(new DriverPanel());
            Assert.Equal("init deselect ", first.calls);
            // The driver panel's first value shows the logged-in name, which proves its init ran.
            Assert.Equal("Main Window", Gui.Field<Label[]>(form.Controls[0], "values")[0].Text);
            form.Close();
        }
    }
}
