/*
 * Drives the launcher's offline flow on a main window opened for a logged-in driver: car choice,
 * then track choice, then race. Each panel hands its choice on through static fields of
 * OfflineTestRace before the next panel is shown. Dialogs raised while a handler runs are closed
 * by Gui.AutoClose and listed in Gui.Closed. The lap tests read lap files into a LapList, and the
 * replay tests save and list .nkr files under Launcher.Docs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using netKar_PRO_NT;
using Xunit;

namespace Tests.netKarPRONT
{
    public class OfflineTests
    {
        Form1 form;

        public OfflineTests()
        {
            // The first and last names give the driver name Off_Line used in the launch file.
            Launcher.LogIn("Off", "Line");
            form = Launcher.MainWindow();
        }

        [Fact]
        public void DemoDriverGetsOnlyTheFormula1600()
        {
            var cars = new OfflineTestSelectCar(form);
            form.setActivePanel(cars);
            var combo = Gui.Field<ComboBox>(cars, "cmbCars");
            Assert.Equal("Formula 1600", combo.Text);

            // The locked-car message would block the handler, so AutoClose dismisses it until
            // Stop.
            var closer = Gui.AutoClose(form);
            cars.moveCarSelection(1);
            Gui.Call(cars, "butOk_Click", null, EventArgs.Empty);
            closer.Stop();
            Assert.Equal(new[] { "Content locked" }, Gui.Closed);
            // A refused choice leaves the car panel active.
            Assert.Same(cars, form.Controls[0]);

            cars.moveCarSelection(-1);
            Gui.Call(cars, "butOk_Click", null, EventArgs.Empty);
            // The combo shows Formula 1600, but the stored car name has no space.
            Assert.Equal("Formula1600", OfflineTestRace.car);
            Assert.IsType<OfflineTestSelectTrack>(form.Controls[0]);
            form.Close();
        }

        [Fact]
        public void TracksAreListedWithTheirConfigurationsAndTheChoiceIsKept()
        {
            Assert.Equal(new[] { "Lakeside", "Monza-junior" }, OfflineTestSelectTrack.listTracks().Select(t => t.ToString()).OrderBy(s => s));

            var tracks = new OfflineTestSelectTrack(form);
            form.setActivePanel(tracks);
            // The entry at index 1 here is the monza track with configuration junior, stored in
            // two fields.
            Gui.Field<ComboBox>(tracks, "cmbTracks").SelectedIndex = 1;
            Gui.Call(tracks, "butOk_Click", null, EventArgs.Empty);
            Assert.Equal("monza", OfflineTestRace.track);
            Assert.Equal("junior", OfflineTestRace.config);
            Assert.IsType<OfflineTestRace>(form.Controls[0]);

            // A new track panel preselects the previous choice from the static fields.
            var again = new OfflineTestSelectTrack(form);
            form.setActivePanel(again);
            Assert.Equal("Monza-junior", Gui.Field<ComboBox>(again, "cmbTracks").Text);
            form.Close();
        }

        [Fact]
        public void DriveWritesTheLaunchFileRunsTheSimulatorAndListsItsLaps()
        {
            // These static fields stand for what the earlier panels set; a null config writes an
            // empty CONF=.
            OfflineTestRace.track = "lakeside";
            OfflineTestRace.config = null;
            OfflineTestRace.car = "Formula1600";
            OfflineTestRace.driver = "Off_Line";
            // NKS_LAPS holds three lap times in milliseconds, which become the three grid rows
            // checked below.
            Environment.SetEnvironmentVariable("NKS_LAPS", "95320 93110 94005");
            var race = new OfflineTestRace(form);
            form.setActivePanel(race);
            Assert.False(Gui.Field<TrackBar>(race, "trkRain").Enabled);

            Gui.Call(race, "butOk_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "[SKIN]", "[TRACK]", "NAME=lakeside", "CONF=", "[CAR]", "NAME=Formula1600", "[DRIVER]", "NAME=Off_Line" },
                File.ReadAllLines(Launcher.Docs + "/cfg/lg").Take(8));
            var saveReplay = Gui.Field<Button>(race, "butSaveReplay");
            // The laps grid is checked only after the replay button becomes visible.
            Gui.PumpUntil(() => saveReplay.Visible);

            var grid = Gui.Field<DataGridView>(race, "dataGridView1");
            Assert.Equal(3, grid.Rows.Count);
            // The fastest lap, 93110 in row 1, is drawn in yellow.
            Assert.Equal(System.Drawing.Color.Yellow, grid.Rows[1].DefaultCellStyle.ForeColor);
            // White is compared by ARGB because Color equality also compares whether a colour is a
            // named one.
            Assert.Equal(System.Drawing.Color.White.ToArgb(), grid.Rows[0].DefaultCellStyle.ForeColor.ToArgb());
            Environment.SetEnvironmentVariable("NKS_LAPS", null);
            form.Close();
        }
    }

    public class LapAndReplayTests
    {
        public LapAndReplayTests()
        {
            Launcher.LogIn("Lap", "Timer");
        }

        [Fact]
        public void LapsAreNumberedOnAndComparedWithTheBest()
        {
            string file = Path.GetTempFileName();
            var list = new LapList();
            File.WriteAllText(file, "95320\n93110\n");
            // Each file's laps are appended, and a file that cannot be found adds nothing.
            list.addLapsFromFile(file, "Lap Timer", "kart100");
            File.WriteAllText(file, "92999\n");
            list.addLapsFromFile(file, "Lap Timer", "kart100");
            list.addLapsFromFile(file + ".missing", "Lap Timer", "kart100");

            Assert.Equal(92999, list.BestLapMillis);
            Assert.Equal(new[] { 1, 2, 3 }, list.laps.Select(l => l.LapNumber));
            // Times read minutes:seconds:milliseconds, so 95320 ms is 1:35:320.
            Assert.Equal(new[] { "1:35:320", "1:33:110", "1:32:999" }, list.laps.Select(l => l.Time));
            // Every difference is taken against the final best of 92999, including laps read
            // before it: 95320 - 92999 = 2321 gives +0:02:321.
            Assert.Equal(new[] { "+0:02:321", "+0:00:111", "+0:00:000" }, list.laps.Select(l => l.Diff));
            Assert.Equal(0, new LapList().BestLapMillis);
        }

        [Fact]
        public void SavedReplayIsListedByItsHeader()
        {
            // The header lines give car, track, a blank line, then the driver's first and last
            // name.
            File.WriteAllText(Launcher.Docs + "/out/replay.nkr", "kart100\nlakeside\n\nLap\nTimer\n...");
            // A blank name must not save a file called just .nkr.
            foreach (string name in new[] { "evening run", "  " })
            {
                var dlg = new SaveReplayDialog();
                Gui.Field<TextBox>(dlg, "txtName").Text = name;
                Gui.Call(dlg, "butOk_Click", null, EventArgs.Empty);
            }
            Assert.False(File.Exists(Launcher.Docs + "/replays/.nkr"));

            var panel = new ReplayPanel();
            panel.init();
            var items = Gui.Field<ListBox>(panel, "lstFiles").Items.Cast<object>().Select(i => i.ToString());
            // The entry reads name [last name - car - track] from the header.
            Assert.Contains("evening run [Timer - kart100 - lakeside]", items);

            // with the replays folder gone, the list is empty and a replay can be saved again
            Directory.Delete(Launcher.Docs + "/replays", true);
            panel.init();
            Assert.Empty(Gui.Field<ListBox>(panel, "lstFiles").Items);
            var again = new SaveReplayDialog();
            Gui.Field<TextBox>(again, "txtName").Text = "evening run";
            Gui.Call(again, "butOk_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(Launcher.Docs + "/replays/evening run.nkr"));
        }
    }
}
