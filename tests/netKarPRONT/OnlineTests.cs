using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using netKar_PRO_NT;
using Xunit;

namespace Tests.netKarPRONT
{
    // Against the central-server stand-in (listing one silent server) and the game server that
    // "host" starts, on loopback only.
    public class OnlineTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor, so the central process is started before
        /// the window opens.
        /// </summary>
        Process central = Launcher.StartStandIn("centralserver", "python3", "central_server.py 127.0.0.1:9601");
        Form1 form;

        public OnlineTests()
        {
            Launcher.LogIn("On", "Line");
            form = Launcher.MainWindow();
        }

        public void Dispose()
        {
            form.Close();
            central.Kill();
            central.WaitForExit();
            // No field holds the game server process, so it is ended by name.
            Process.Start("pkill", "-f nkserver.exe").WaitForExit();
        }

        void Host(string track, string password)
        {
            var host = new HostPanel();
            form.setActivePanel(host);
            Gui.Field<TextBox>(host, "txtName").Text = "Test Server";
            var tracks = Gui.Field<ComboBox>(host, "cmbTrack");
            // The track is chosen by its unixName among the TrackInfo items.
            tracks.SelectedItem = tracks.Items.Cast<TrackInfo>().First(t => t.unixName == track);
            Gui.Field<TextBox>(host, "txtPassword").Text = password;
            Gui.Field<NumericUpDown>(host, "numRain").Text = "30";   // as typed: one edit, no focus change
            Gui.Call(host, "butStart_Click", null, EventArgs.Empty);
            // Gives the started game server time to come up before the tests query it.
            System.Threading.Thread.Sleep(1500);
        }

        static List<Server> Refreshed(OnlineRace online)
        {
            // timer3 stays enabled while a refresh runs; pumping messages lets its ticks run until
            // it stops.
            Gui.PumpUntil(() => !Gui.Field<Timer>(online, "timer3").Enabled);
            return Gui.Field<List<Server>>(online, "liveServers");
        }

        [Fact]
        public void HostedGameIsWrittenStartedAndListedByRefresh()
        {
            Host("monza", "pw");
            Assert.Equal(new[] { "[SERVER]", "NAME=Test Server", "TRACK=monza", "CONFIG=junior", "CAR=Formula1600", "MAX_USERS=8", "PASSWORD=pw", "RAIN=30", "DAMAGE=0", "PORT=9500" },
                File.ReadAllLines(Launcher.Docs + "/cfg/server.ini"));

            var online = (OnlineRace)form.Controls[0];
            var live = Refreshed(online);
            Server s = live.Single();
            // [PP] appears only with a password, as the add-server test without one shows; R30 D0
            // carries the rain of 30 and zero damage.
            Assert.Equal("Test Server [PP] [R30 D0]", s.Name);
            Assert.Equal(new object[] { "Formula1600;", "monza", "junior", "0/8", "P: waiting", 2 }, new object[] { s.Car, s.Track, s.Configuration, s.UsersString, s.StatusDesc, s.Access });
            Assert.InRange(s.Ping, 0, 1500);
            // Of the two servers listed, only the hosted game answered; the other stays silent.
            Assert.Equal("SERVERS 1/2", Gui.Field<Label>(online, "labServerInfos").Text);

            // refresh with a lower row selected, as after joining a game lower in the list
            live.Add(new Server(s.ep) { Name = "another" });
            Gui.Call(online, "dataGridView1_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            var grid = Gui.Field<DataGridView>(online, "dataGridView1");
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Gui.Call(online, "butRefresh_Click", null, EventArgs.Empty);
            Gui.Field<Timer>(online, "timer3").Stop();
            // The tick is run by hand with the timer stopped, so the refresh finishes at once. The
            // grid must rebuild to one row although row 1 was current.
            Gui.Call(online, "timer3_Tick", null, EventArgs.Empty);
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void JoinWritesTheLaunchAndServerFilesAndStartsTheSimulator()
        {
            Host("lakeside", "");
            var online = (OnlineRace)form.Controls[0];
            Refreshed(online);
            var grid = Gui.Field<DataGridView>(online, "dataGridView1");
            grid.Rows[0].Cells[0].Selected = true;
            Gui.Call(online, "butJoin_Click", null, EventArgs.Empty);

            string[] lg = File.ReadAllLines(Launcher.Docs + "/cfg/lg");
            // The first two lines are skipped; the rest matches the offline launch file apart from
            // the driver name.
            Assert.Equal(new[] { "NAME=lakeside", "CONF=", "[CAR]", "NAME=Formula1600", "[DRIVER]", "NAME=On_Line" }, lg.Skip(2).Take(6));
            Assert.Contains("ACTIVE=1", lg);
            Assert.Equal(new[] { "[REMOTE]", "ADDRESS=127.0.0.1", "PORT=9500", "PASSWORD=" }, File.ReadAllLines(Launcher.Docs + "/cfg/mps.dat"));
            Gui.PumpUntil(() => Gui.Field<Button>(online, "butSaveReplay").Visible);
            Assert.True(Gui.Field<Button>(online, "butSaveReplay").Visible);

            // a car field without its ';' (a full 20-character name) is the car's whole name
            Gui.Field<List<Server>>(online, "liveServers")[0].Car = "Formula1600";
            Gui.Call(online, "butJoin_Click", null, EventArgs.Empty);
            Assert.Contains("NAME=Formula1600", File.ReadAllLines(Launcher.Docs + "/cfg/lg"));
        }

        [Fact]
        public void JoinStopsOnAMissingTrackAndOnACancelledPassword()
        {
            Host("monza", "pw");
            var online = (OnlineRace)form.Controls[0];
            var live = Refreshed(online);
            // With mps.dat deleted first, its absence at the end shows that neither join wrote it.
            File.Delete(Launcher.Docs + "/cfg/mps.dat");
            var grid = Gui.Field<DataGridView>(online, "dataGridView1");
            grid.Rows[0].Cells[0].Selected = true;

            // AutoClose dismisses the password prompt, which cancels the join, and then the track
            // message.
            var closer = Gui.AutoClose(form);
            Gui.Call(online, "butJoin_Click", null, EventArgs.Empty);
            live[0].Track = "nowhere";
            Gui.Call(online, "butJoin_Click", null, EventArgs.Empty);
            closer.Stop();
            Assert.Equal(new[] { "password", "Track not available" }, Gui.Closed);
            Assert.False(File.Exists(Launcher.Docs + "/cfg/mps.dat"));
        }

        [Fact]
        public void AddedServerIsPingedAndListed()
        {
            Host("lakeside", "");
            // This panel is never shown: adding the server pings it and lists it without a central
            // refresh.
            var online = new OnlineRace();
            Gui.Field<TextBox>(online, "txtCustomServer").Text = "127.0.0.1";
            Gui.Field<TextBox>(online, "txtCustomPort").Text = "9500";
            Gui.Call(online, "butAdd_Click", null, EventArgs.Empty);
            Assert.Equal("Test Server [R30 D0]", Gui.Field<List<Server>>(online, "liveServers").Single().Name);
        }

        [Fact]
        public void ServersSortByFullestFirstAndByPing()
        {
            // Builds a server with no endpoint, holding only a users string and a ping.
            Func<string, int, Server> server = (users, ping) => new Server(null) { UsersString = users, Ping = ping };
            var list = new List<Server> { server("2/8", 30), server("7/12", 90), server("10/12", 10) };
            // By user count and by fill ratio the order is the same (10/12, 7/12, 2/8), so this
            // check does not tell the two apart.
            list.Sort(new ServerUsersComparer());
            Assert.Equal(new[] { "10/12", "7/12", "2/8" }, list.Select(s => s.UsersString));
            list.Sort(new ServerPingComparer());
            Assert.Equal(new[] { 10, 30, 90 }, list.Select(s => s.Ping));
            // Strings with no user count still compare: "b" sorts after "a", and null before any
            // string.
            Assert.True(new ServerUsersComparer().Compare(server("b", 0), server("a", 0)) > 0);
            Assert.True(new ServerUsersComparer().Compare(server(null, 0), server("a", 0)) < 0);
        }
    }
}
