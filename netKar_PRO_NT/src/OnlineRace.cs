/*
 * Lists online race servers, lets the user join one by launching the simulator, and offers a
 * replay save once the simulator exits. A refresh sends a request to the central server and waits
 * up to four seconds for a packet of IPv4 endpoints, which fills `servers` along with a fixed
 * loopback entry. Then `timer3` pings one server per tick. Each valid reply fills that `Server`'s
 * fields and appends it to `liveServers`, and `timer1_Tick` rebinds the grid to that list. All
 * traffic goes through one shared `UdpClient`, so every read loop matches a reply to its server by
 * sender endpoint. The `needUpdate` flag hands changes from the network code to the grid redraw.
 */
using telraTix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace netKar_PRO_NT
{
    /// <summary>
    /// Implements NKPPanel. `init` starts a full server refresh and `deselect` stops background
    /// receiving.
    /// </summary>
    public class OnlineRace : UserControl, NKPPanel
    {
		#region Fields

		private IContainer components;
		/// <summary>
		/// Index into `servers` of the next server `timer3` will ping. `sendServerRequestsNew`
		/// resets it to 0.
		/// </summary>
		private int currentCheckServerIndex;
		private Button butAdd;
		private Button butBack;
		private Button butConnect;
		private Button butHost;
		private Button butJoin;
		private Button butRefresh;
		private Button butSaveReplay;
		/// <summary>
		/// Servers that have answered a ping. This list is the grid's data source, and the code
		/// holds its lock while adding to it or sorting it.
		/// </summary>
		private List<Server> liveServers = new List<Server>();
		private Label label1;
		private Label labServerInfos;
		/// <summary>
		/// Set whenever `liveServers` changes. `timer1_Tick` clears it and rebuilds the grid only
		/// when it is true.
		/// </summary>
		private bool needUpdate;
		private DataGridView dataGridView1;
		private IAsyncResult asyncResult;
		/// <summary>
		/// The one socket for every send and receive. Replies from all servers land here, so each
		/// read checks the sender through `getServer`.
		/// </summary>
		private System.Net.Sockets.UdpClient client;
		private BindingSource serverBindingSource;
		/// <summary>
		/// Set only when joining a server with Access 2. For other servers, `saveLaunchFile` writes
		/// whatever value is already held here.
		/// </summary>
		private string password;
		/// <summary>
		/// Every known endpoint: the central list, the loopback entry, or one added by hand. `id`
		/// is the server's index at the time it was added.
		/// </summary>
		private List<Server> servers = new List<Server>();
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Timer timer3;
		private TextBox txtCustomPort;
		private TextBox txtCustomServer;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn carDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn trackDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn configurationDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn pingDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn usersStringDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn statusDescDataGridViewTextBoxColumn;
		private Thread recThread;
        /// <summary>
        /// Ends the `receiveThread` loop when true. Join sets it, and `timer2` clears it after the
        /// simulator exits.
        /// </summary>
        private bool recDone;
		#endregion Fields

		#region Constructors

		public OnlineRace()
        {
            this.InitializeComponent();

			// Binds to any local address on port 0, so the OS picks a free port for the socket.
			IPEndPoint endpoint = new IPEndPoint(IPAddress.Any, 0);
            this.client = new UdpClient(endpoint);
        }

		~OnlineRace()
        {
        }

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Aborts the receive thread if one exists. It also sets `recDone`, so a loop that checks
		/// the flag leaves on its next pass.
		/// </summary>
		public void deselect()
        {
            if (this.recThread != null)
            {
                this.recThread.Abort();
            }
            this.recDone = true;
        }

		/// <summary>
		/// Runs the same path as the refresh button, which blocks the UI thread for up to four
		/// seconds while waiting for the central reply.
		/// </summary>
		public void init()
        {
            this.butRefresh_Click(this, null);
        }

		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Closing the socket on dispose frees the port the constructor bound.
            if (disposing)
                client.Close();
            base.Dispose(disposing);
        }

		/// <summary>
		/// `IPAddress.Parse` and `int.Parse` throw on malformed text in the two boxes. The ping
		/// waits up to 1.5 s on the UI thread before the list is sorted and redrawn.
		/// </summary>
		private void butAdd_Click(object sender, EventArgs e)
        {
            // The typed server joins the list and is pinged like the listed ones.
            Server s = new Server(new IPEndPoint(IPAddress.Parse(txtCustomServer.Text), int.Parse(txtCustomPort.Text)));
            // `id` is taken before `Add`, so it equals the new item's index.
            s.id = servers.Count;
            servers.Add(s);
            pingServer(s, 1500);
            this.defaultOrdering();
            // Calls the tick handler directly so the grid updates at once instead of on the next
            // timer tick.
            this.timer1_Tick(this, null);
        }

		private void butBack_Click(object sender, EventArgs e)
        {
            // Stops grid refreshes before this panel is replaced.
            this.timer1.Enabled = false;
            Globals.Form1.setActivePanel(new MainPanel(Globals.Form1));
        }

		private void butHost_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Globals.Form1.setActivePanel(new HostPanel());
        }

		private void butJoin_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedCells.Count > 0)
            {
                // The grid is bound to `liveServers`, so each row's bound item is a `Server`.
                Server s = dataGridView1.SelectedCells[0].OwningRow.DataBoundItem as Server;

                // Joining requires a folder named after the server's track under `tracks` in the
                // startup directory.
                if (checkTrack(s.Track) == false)
                {
                    MessageBox.Show("Track not available");
                    return;
                }
                // Access 2 is the same flag that adds " [PP]" to the name. Cancelling the password
                // dialog aborts the join.
                if (s.Access == 2)
                {
                    // check password
                    using (PasswordMessageBoxcs dlg = new PasswordMessageBoxcs())
                    {
                        if (dlg.ShowDialog(this) == DialogResult.Cancel)
                            return;
                        this.password = dlg.Password;
                    }
                }
                // The launch files are written before `startSim` so the simulator can read them at
                // start. The five-second sleep blocks the UI thread, then `timer2` starts polling
                // for the simulator to exit.
                this.recDone = true;
                this.saveLaunchFile(s);
                Win32.startSim();
                this.timer1.Enabled = false;
                Thread.Sleep(5000);
                this.timer2.Enabled = true;
            }
            else
            {
                MessageBox.Show("NO SELECTED SERVER");
            }
        }

		/// <summary>
		/// Sends the same request to the central server as `sendServerRequestsNew` but does not
		/// wait for the answer. The reply stays on the shared socket for whichever read loop
		/// reaches it next.
		/// </summary>
		private void butNKPServers_Click(object sender, EventArgs e)
        {
            lock (liveServers)
            {
                servers.Clear();
                liveServers.Clear();
                // The CentralServer setting must be an IP literal, because `IPAddress.Parse` does
                // not resolve host names.
                IPEndPoint natServerEP = new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.CentralServer), 32000);
                MemoryStream ms = new MemoryStream();
                ASCIIEncoding enc = new ASCIIEncoding();
                BinaryWriter bw = new BinaryWriter(ms, enc);
                // The packet is the byte 210 followed by the paycode, in BinaryWriter's encoding
                // for its type. `GetBuffer` can return extra unused bytes, so the send length is
                // `ms.Length`.
                bw.Write((byte)210);

                bw.Write(Globals.Driver.getPaycode());
                // senden
                this.client.Send(ms.GetBuffer(), (int)ms.Length, natServerEP);

                // A loopback entry on port 9500 is always added, so a local server is probed too.
                servers.Add(new Server(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9500)));
            }
        }

		private void butRefresh_Click(object sender, EventArgs e)
        {
            this.labServerInfos.Text = "Connecting to central server...";
            // Unbinds the grid before the lists it shows are cleared.
            this.dataGridView1.DataSource = null;

            sendServerRequestsNew();
        }

		private void butSaveReplay_Click(object sender, EventArgs e)
        {
            SaveReplayDialog srd = new SaveReplayDialog();
            srd.ShowDialog();
        }

		private bool checkTrack(string tr)
        {
            string path = Application.StartupPath + "\\tracks\\" + tr;

            return Directory.Exists(path);
        }
            
		/// <summary>
		/// Sorts by `ServerUsersComparer`, the order used after every ping and refresh.
		/// </summary>
		private void defaultOrdering()
        {
            this.liveServers.Sort(new ServerUsersComparer());
        }

		/// <summary>
		/// Reads a fixed-width ASCII field of exactly `length` bytes and cuts it at the first NUL.
		/// With 20 bytes "Monza" followed by NULs it returns "Monza"; with no NUL it returns all
		/// the bytes; with a NUL first it returns "".
		/// </summary>
		private string readString(BinaryReader br, int length)
        {
            byte[] txt = br.ReadBytes(length);
            ASCIIEncoding enc = new ASCIIEncoding();
            string s = enc.GetString(txt);

            int zeroPos = s.IndexOf('\0');
            if (zeroPos < 0)
                return s;
            if (zeroPos > 0)
                return s.Substring(0, zeroPos);
            else
                return "";
        }

		/// <summary>
		/// Polls the socket for at most 15 seconds, or until `recDone` is set. Replies whose first
		/// byte is 89 update known servers, and packets whose first byte is 211 add endpoints and
		/// ping them all. Every exception is swallowed, so one bad packet never ends the loop.
		/// </summary>
		public void receiveThread()
        {
            DateTime start = DateTime.Now;

            // receive and add servers
            while (recDone == false &&  (DateTime.Now - start).TotalSeconds < 15)
            {
                // Stops reading once the control is disposed and its socket closed.
                if (this.IsDisposed) 
                    return;
                IPEndPoint remoteIPEndPoint = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    if (this.client.Available > 0)
                    {
                        byte[] buf = client.Receive(ref remoteIPEndPoint);
                        lock (servers)
                        {
                            Globals.log.WriteLine(remoteIPEndPoint.Address.ToString());
                            MemoryStream ms = new MemoryStream(buf);
                            BinaryReader br = new BinaryReader(ms);
                            // server answer
                            if (buf[0] == 89)
                            {
                                // Only replies from endpoints already in `servers` are parsed.
                                // Packets from other senders are dropped.
                                Server s = getServer(remoteIPEndPoint);
                                if (s != null)
                                {
                                    Globals.log.WriteLine(s.Name + " id " + s.id);
                                    // Skips the leading type byte. After it come four 20-byte
                                    // strings: name, track, configuration and car.
                                    br.ReadByte();
                                    s.Name = readString(br, 20);
                                    s.Track = readString(br, 20);
                                    s.Configuration = readString(br, 20);
                                    s.Car = readString(br, 20);
                                    Globals.log.WriteLine("Server " + s.Name + " " + s.Car + " " + s.Track);
                                    // Session type 0, 1 or 2 gives the prefix "P: ", "Q: " or "R:
                                    // ". Any other value gives no prefix.
                                    byte type = br.ReadByte();
                                    string txt = "";
                                    switch (type)
                                    {
                                        case 0:
                                            txt = "P: ";
                                            break;
                                        case 1:
                                            txt = "Q: ";
                                            break;
                                        case 2:
                                            txt = "R: ";
                                            break;
                                    }
                                    s.StatusDesc = txt + readString(br, 20);
                                    // The reply echoes the tick count the request carried, so the
                                    // difference is the round trip in ms. For example, sent at
                                    // 1000000 and read at 1000045 gives 45. Int subtraction stays
                                    // correct across a tick-count wrap.
                                    int ticks = br.ReadInt32();
                                    int ticksNow = Environment.TickCount;
                                    s.Ping = ticksNow - ticks;
                                    // Of these fields, only the user counts, rain, damage and
                                    // access are kept. Port and time are read just to advance the
                                    // stream to the later fields.
                                    byte maxUsers = br.ReadByte();
                                    byte currentUsersPlusHuman = br.ReadByte();

                                    UInt16 port = br.ReadUInt16();
                                    byte accessType = br.ReadByte();
                                    Int16 time = br.ReadInt16();
                                    s.Rain = br.ReadByte();
                                    s.Damage = br.ReadByte();
                                    s.Access = accessType;
                                    if (accessType == 2)
                                        s.Name += " [PP]";
                                    s.Name += " [R" + s.Rain + " D" + s.Damage + "]";

                                    // Shown as current/max, for example "3/12".
                                    s.UsersString = (currentUsersPlusHuman).ToString() + "/" + (maxUsers).ToString();
                                    lock (this.liveServers)
                                    {
                                        this.needUpdate = true;
                                        this.liveServers.Add(s);
                                        this.defaultOrdering();
                                    }
                                }
                            }
                            // got remote endpoints
                            if (buf[0] == 211)
                            {
                                // Layout after the type byte: a one-byte count, so at most 255
                                // entries, then per entry four IPv4 bytes and an Int32 port.
                                br.ReadByte();
                                int cnt = br.ReadByte();
                                Globals.log.WriteLine("Received " + cnt + " servers");
                                for (int i = 0; i < cnt; i++)
                                {
                                    byte[] ip = br.ReadBytes(4);
                                    int port = br.ReadInt32();
                                    Server s = new Server(new IPEndPoint(new IPAddress(ip), port));
                                    s.id = servers.Count;
                                    servers.Add(s);
                                }
                                // Pings every known server while still holding the `servers` lock.
                                // The lock is re-entrant on the same thread.
                                sendServerRequests();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                Thread.Sleep(1);
            }

            Globals.log.Flush();
        }

		/// <summary>
		/// Writes two INI-style files under `cfg` in the documents folder, each overwritten on
		/// every join. `lg` carries track, car, driver and fixed session values; `mps.dat` carries
		/// the server address, port and password.
		/// </summary>
		private void saveLaunchFile(Server s)
        {
            string fileName = Globals.myDocuments + "/cfg/lg";

            StreamWriter f = File.CreateText(fileName);
            f.WriteLine("[SKIN]");
            f.WriteLine("[TRACK]");
            f.WriteLine("NAME=" + s.Track);
            f.WriteLine("CONF=" + s.Configuration);
            // Keeps the car name up to the first ';'. For example "f1;red" gives "f1", and a name
            // without ';' is kept whole.
            int startPos = s.Car.IndexOf(';');
            if (startPos < 0) startPos = s.Car.Length;
            f.WriteLine("[CAR]");
            f.WriteLine("NAME=" + s.Car.Substring(0, startPos));
            f.WriteLine("[DRIVER]");
            f.WriteLine("NAME=" + Globals.SelectedDriver);
            f.WriteLine("[TIMES]");
            f.WriteLine("BEST=0");
            f.WriteLine("INT=0");
            f.WriteLine("[MULTIPLAYER]");
            f.WriteLine("ACTIVE=1");
            f.WriteLine("[RAIN]");
            f.WriteLine("AMOUNT=" + s.Rain);

            f.WriteLine("[TEMP]");
            // Air and road temperatures are always written as 26.
            f.WriteLine("AIR=26");
            f.WriteLine("ROAD=26");
            f.WriteLine("[FULLMODE]");
            f.WriteLine("ENABLED=0");
            f.Close();

            f = File.CreateText(Globals.myDocuments + "/cfg/mps.dat");
            f.WriteLine("[REMOTE]");
            f.WriteLine("ADDRESS=" + s.ep.Address.ToString());
            f.WriteLine("PORT=" + s.ep.Port);
            // Concatenating a null password gives "PASSWORD=" with nothing after it.
            f.WriteLine("PASSWORD=" + password);
            f.Close();
        }

		/// <summary>
		/// Sends a 5-byte request (the byte 110 and the current tick count) to each known server
		/// without waiting. Replies are parsed only by `receiveThread`, and the 1 ms sleep spaces
		/// the sends apart.
		/// </summary>
		private void sendServerRequests()
        {
            Globals.log.WriteLine("send server request");
            lock (this.servers)
            {
                foreach (Server server in this.servers)
                {
                    Globals.log.WriteLine("Calling " + server.ep.ToString());
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter bw = new BinaryWriter(ms);
                    // cmd
                    bw.Write((byte)110);
                    int ticks = Environment.TickCount;
                    bw.Write(ticks);

                    bw.Flush();
                    byte[] d = ms.ToArray();
                    client.Send(d, d.Length, server.ep);
                    Thread.Sleep(1);
                }
            }
        }

		private void sendServerRequestsNew()
        {
            // Clears both lists without locking them, before the central request goes out.
            servers.Clear();
            liveServers.Clear();
            {
                IPEndPoint natServerEP = new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.CentralServer), 32000);
                MemoryStream ms = new MemoryStream();
                ASCIIEncoding enc = new ASCIIEncoding();
                BinaryWriter bw = new BinaryWriter(ms, enc);
                bw.Write((byte)210);

                bw.Write(Globals.Driver.getPaycode());
                // senden
                this.client.Send(ms.GetBuffer(), (int)ms.Length, natServerEP);

                servers.Add(new Server(new IPEndPoint(IPAddress.Parse("127.0.0.1"), 9500)));

                IPEndPoint remoteIPEndPoint = new IPEndPoint(IPAddress.Any, 0);

                int ticks = Environment.TickCount;
                // Busy-polls for up to four seconds on the calling thread. Packets other than the
                // endpoint list are read and thrown away.
                while (Environment.TickCount - ticks < 4000)
                {
                    if (client.Available > 0)
                    {
                        byte[] buf = client.Receive(ref remoteIPEndPoint);
                        MemoryStream ms2 = new MemoryStream(buf);
                        BinaryReader br = new BinaryReader(ms2);

                        if (buf[0] == 211)
                        {
                            br.ReadByte();
                            int cnt = br.ReadByte();
                            Globals.log.WriteLine("Received " + cnt + " servers");
                            for (int i = 0; i < cnt; i++)
                            {
                                byte[] ip = br.ReadBytes(4);
                                int port = br.ReadInt32();
                                Server s = new Server(new IPEndPoint(new IPAddress(ip), port));
                                s.id = servers.Count;
                                servers.Add(s);

                            }
                            // Stops at the first endpoint list. If none arrives, `servers` holds
                            // only the loopback entry.
                            break;
                        }
                    }
                }
                // Pinging moves to `timer3`, one server per tick, so the UI can process messages
                // between pings.
                this.currentCheckServerIndex = 0;
                this.timer3.Enabled = true;
                
            }
        }

		/// <summary>
		/// Paints every cell of the row, which overrides the grid's default back color.
		/// </summary>
		private void setRowColor(DataGridViewRow row, Color c)
        {
            foreach (DataGridViewCell cell in row.Cells)
                cell.Style.BackColor = c;
        }

		/// <summary>
		/// Rebuilds the grid only when `needUpdate` is set, but refreshes the "SERVERS live/total"
		/// counter on every call.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
        {
            if (needUpdate == true)
            {
                needUpdate = false;
                // `List<T>` raises no change events, so the data source is set to null and back to
                // force the rows to rebuild.
                dataGridView1.DataSource = null;
                ((CurrencyManager)BindingContext[liveServers]).Refresh(); // the cleared list keeps no current row
				dataGridView1.DataSource = liveServers;
				// Row color depends only on whether the index is odd or even. Odd rows get
				// WhiteSmoke and even rows LightCoral, whatever the rain value.
				int index = 0;
                foreach (Server s in liveServers)
                {
                    if (index % 2 != 0)
                    {
						if (s.Rain > 0)
							setRowColor(dataGridView1.Rows[index], Color.WhiteSmoke);
						else
							setRowColor(dataGridView1.Rows[index], Color.WhiteSmoke);
                    }
                    else
                    {
						if (s.Rain > 0)
							setRowColor(dataGridView1.Rows[index], Color.LightCoral);
						else
							setRowColor(dataGridView1.Rows[index], Color.LightCoral);
                    }
                    // Password-protected servers also get their name cell tinted.
                    if (s.Access == 2)
                    {
                        dataGridView1.Rows[index].Cells[0].Style.BackColor = Color.PaleVioletRed;
                    }
                    index++;
                }
                
                // Leaves no row selected, so Join needs an explicit click on a row.
                dataGridView1.ClearSelection();
            }
            this.labServerInfos.Text = "SERVERS " + liveServers.Count + "/" + servers.Count; 
        }

		/// <summary>
		/// Checks every second after a join. Once the simulator is gone, it shows the replay button
		/// and allows receiving again.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
        {
            if (Win32.isNKSRunning() == false)
            {
                this.timer2.Enabled = false;
                this.butSaveReplay.Visible = true;
                this.recDone = false;
            }
        }
        
		/// <summary>
		/// Each tick pings one server and can block for up to 1.5 s. A pass over N servers
		/// therefore takes up to N×1.5 s plus the tick gaps, then the timer disables itself.
		/// </summary>
		private void timer3_Tick(object sender, EventArgs e)
        {
            if (this.currentCheckServerIndex < servers.Count)
            {
                pingServer(servers[currentCheckServerIndex], 1500);
                this.defaultOrdering();
                this.timer1_Tick(this, null);
                this.currentCheckServerIndex++;
            }
            else
            {
                this.timer3.Enabled = false;
            }
        }

		/// <summary>
		/// Sends the 5-byte request to `s` and busy-waits up to `timeout` ms for its reply. Replies
		/// from other servers are read and dropped, and any exception ends the wait. Sorting and
		/// redraw are left to the caller.
		/// </summary>
		private void pingServer(Server s, int timeout)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            // cmd
            bw.Write((byte)110);
            int ticks = Environment.TickCount;
            bw.Write(ticks);

            bw.Flush();
            byte[] d = ms.ToArray();
            client.Send(d, d.Length, s.ep);

            IPEndPoint remoteIPEndPoint = new IPEndPoint(IPAddress.Any, 0);
            while (Environment.TickCount - ticks < timeout)
            {
                try
                {
                    if (this.client.Available > 0)
                    {
                        byte[] buf = client.Receive(ref remoteIPEndPoint);
                        MemoryStream ms2 = new MemoryStream(buf);
                        BinaryReader br = new BinaryReader(ms2);

                        // server answer
                        if (buf[0] == 89)
                        {
                            Server x = getServer(remoteIPEndPoint);
                            // `getServer` returns the instance stored in `servers`, so this
                            // reference test matches only a reply from `s`'s endpoint.
                            if (x == s)
                            {
                                Globals.log.WriteLine(x.Name + " id " + x.id);
                                br.ReadByte();
                                x.Name = readString(br, 20);
                                x.Track = readString(br, 20);
                                x.Configuration = readString(br, 20);
                                x.Car = readString(br, 20);
                                byte type = br.ReadByte();
                                string txt = "";
                                switch (type)
                                {
                                    case 0:
                                        txt = "P: ";
                                        break;
                                    case 1:
                                        txt = "Q: ";
                                        break;
                                    case 2:
                                        txt = "R: ";
                                        break;
                                }
                                x.StatusDesc = txt + readString(br, 20);
                                int t = br.ReadInt32();
                                int ticksNow = Environment.TickCount;
                                x.Ping = ticksNow - t;
                                byte maxUsers = br.ReadByte();
                                byte currentUsersPlusHuman = br.ReadByte();
                                UInt16 port = br.ReadUInt16();
                                byte accessType = br.ReadByte();
                                Int16 time = br.ReadInt16();
                                x.Rain = br.ReadByte();
                                x.Damage = br.ReadByte();
                                x.Access = accessType;
                                if (accessType == 2)
                                    x.Name += " [PP]";
                                x.Name += " [R" + x.Rain + " D" + x.Damage + "]";

                                x.UsersString = (currentUsersPlusHuman).ToString() + "/" + (maxUsers).ToString();
                                lock (this.liveServers)
                                {
                                    this.needUpdate = true;
                                    this.liveServers.Add(x);
                                }
                                // Leaves after the first matching reply, so each ping adds `s` to
                                // `liveServers` at most once.
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    break;
                }
            }
        }
		
		/// <summary>
		/// Linear search on address and port. It returns the first match, or null if the endpoint
		/// is not in `servers`.
		/// </summary>
		private Server getServer(IPEndPoint ep)
        {
            foreach (var s in servers)
            {
                if (s.ep.Address.Equals(ep.Address) && s.ep.Port == ep.Port)
                    return s;
            }

            return null;
        }

		/// <summary>
		/// Builds the controls. AutoGenerateColumns is false, so the grid shows only the seven
		/// columns bound by property name to `Server`. `timer1` and `timer2` tick every 1000 ms,
		/// and `timer3` keeps the default interval. The custom-server inputs, the connect button
		/// and the replay button start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.carDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.trackDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.configurationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.usersStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.statusDescDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.serverBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.txtCustomServer = new System.Windows.Forms.TextBox();
			this.txtCustomPort = new System.Windows.Forms.TextBox();
			this.butAdd = new System.Windows.Forms.Button();
			this.butJoin = new System.Windows.Forms.Button();
			this.butConnect = new System.Windows.Forms.Button();
			this.butRefresh = new System.Windows.Forms.Button();
			this.butBack = new System.Windows.Forms.Button();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.labServerInfos = new System.Windows.Forms.Label();
			this.butHost = new System.Windows.Forms.Button();
			this.butSaveReplay = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.timer3 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView1.CausesValidation = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.carDataGridViewTextBoxColumn,
            this.trackDataGridViewTextBoxColumn,
            this.configurationDataGridViewTextBoxColumn,
            this.pingDataGridViewTextBoxColumn,
            this.usersStringDataGridViewTextBoxColumn,
            this.statusDescDataGridViewTextBoxColumn});
			this.dataGridView1.DataSource = this.serverBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Yellow;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkRed;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.Location = new System.Drawing.Point(27, 32);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(751, 440);
			this.dataGridView1.TabIndex = 2;
			this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.FillWeight = 150F;
			this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
			this.nameDataGridViewTextBoxColumn.MinimumWidth = 150;
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn.Width = 150;
			// 
			// carDataGridViewTextBoxColumn
			// 
			this.carDataGridViewTextBoxColumn.DataPropertyName = "Car";
			this.carDataGridViewTextBoxColumn.FillWeight = 110F;
			this.carDataGridViewTextBoxColumn.HeaderText = "Car";
			this.carDataGridViewTextBoxColumn.MinimumWidth = 100;
			this.carDataGridViewTextBoxColumn.Name = "carDataGridViewTextBoxColumn";
			this.carDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// trackDataGridViewTextBoxColumn
			// 
			this.trackDataGridViewTextBoxColumn.DataPropertyName = "Track";
			this.trackDataGridViewTextBoxColumn.HeaderText = "Track";
			this.trackDataGridViewTextBoxColumn.MinimumWidth = 150;
			this.trackDataGridViewTextBoxColumn.Name = "trackDataGridViewTextBoxColumn";
			this.trackDataGridViewTextBoxColumn.ReadOnly = true;
			this.trackDataGridViewTextBoxColumn.Width = 150;
			// 
			// configurationDataGridViewTextBoxColumn
			// 
			this.configurationDataGridViewTextBoxColumn.DataPropertyName = "Configuration";
			this.configurationDataGridViewTextBoxColumn.HeaderText = "Configuration";
			this.configurationDataGridViewTextBoxColumn.Name = "configurationDataGridViewTextBoxColumn";
			this.configurationDataGridViewTextBoxColumn.ReadOnly = true;
			this.configurationDataGridViewTextBoxColumn.Width = 94;
			// 
			// pingDataGridViewTextBoxColumn
			// 
			this.pingDataGridViewTextBoxColumn.DataPropertyName = "Ping";
			this.pingDataGridViewTextBoxColumn.HeaderText = "Ping";
			this.pingDataGridViewTextBoxColumn.Name = "pingDataGridViewTextBoxColumn";
			this.pingDataGridViewTextBoxColumn.ReadOnly = true;
			this.pingDataGridViewTextBoxColumn.Width = 53;
			// 
			// usersStringDataGridViewTextBoxColumn
			// 
			this.usersStringDataGridViewTextBoxColumn.DataPropertyName = "UsersString";
			this.usersStringDataGridViewTextBoxColumn.HeaderText = "UsersString";
			this.usersStringDataGridViewTextBoxColumn.Name = "usersStringDataGridViewTextBoxColumn";
			this.usersStringDataGridViewTextBoxColumn.ReadOnly = true;
			this.usersStringDataGridViewTextBoxColumn.Width = 86;
			// 
			// statusDescDataGridViewTextBoxColumn
			// 
			this.statusDescDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.statusDescDataGridViewTextBoxColumn.DataPropertyName = "StatusDesc";
			this.statusDescDataGridViewTextBoxColumn.HeaderText = "StatusDesc";
			this.statusDescDataGridViewTextBoxColumn.MinimumWidth = 100;
			this.statusDescDataGridViewTextBoxColumn.Name = "statusDescDataGridViewTextBoxColumn";
			this.statusDescDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// serverBindingSource
			// 
			this.serverBindingSource.DataSource = typeof(Server);
			// 
			// txtCustomServer
			// 
			this.txtCustomServer.BackColor = System.Drawing.Color.Gray;
			this.txtCustomServer.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCustomServer.ForeColor = System.Drawing.Color.White;
			this.txtCustomServer.Location = new System.Drawing.Point(27, 516);
			this.txtCustomServer.Name = "txtCustomServer";
			this.txtCustomServer.Size = new System.Drawing.Size(182, 26);
			this.txtCustomServer.TabIndex = 3;
			this.txtCustomServer.Text = "127.0.0.1";
			this.txtCustomServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCustomServer.Visible = false;
			// 
			// txtCustomPort
			// 
			this.txtCustomPort.BackColor = System.Drawing.Color.Gray;
			this.txtCustomPort.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCustomPort.ForeColor = System.Drawing.Color.White;
			this.txtCustomPort.Location = new System.Drawing.Point(215, 516);
			this.txtCustomPort.Name = "txtCustomPort";
			this.txtCustomPort.Size = new System.Drawing.Size(55, 26);
			this.txtCustomPort.TabIndex = 4;
			this.txtCustomPort.Text = "9500";
			this.txtCustomPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCustomPort.Visible = false;
			// 
			// butAdd
			// 
			this.butAdd.BackColor = System.Drawing.Color.Red;
			this.butAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butAdd.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.butAdd.Location = new System.Drawing.Point(276, 516);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(58, 23);
			this.butAdd.TabIndex = 5;
			this.butAdd.Text = "add";
			this.butAdd.UseVisualStyleBackColor = false;
			this.butAdd.Visible = false;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// butJoin
			// 
			this.butJoin.BackColor = System.Drawing.Color.Red;
			this.butJoin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
			this.butJoin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butJoin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butJoin.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.butJoin.Location = new System.Drawing.Point(665, 564);
			this.butJoin.Name = "butJoin";
			this.butJoin.Size = new System.Drawing.Size(113, 23);
			this.butJoin.TabIndex = 6;
			this.butJoin.Text = "join";
			this.butJoin.UseVisualStyleBackColor = false;
			this.butJoin.Click += new System.EventHandler(this.butJoin_Click);
			// 
			// butConnect
			// 
			this.butConnect.BackColor = System.Drawing.Color.Red;
			this.butConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
			this.butConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butConnect.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.butConnect.Location = new System.Drawing.Point(342, 564);
			this.butConnect.Name = "butConnect";
			this.butConnect.Size = new System.Drawing.Size(175, 23);
			this.butConnect.TabIndex = 7;
			this.butConnect.Text = "connect to netKar PRO Network";
			this.butConnect.UseVisualStyleBackColor = false;
			this.butConnect.Visible = false;
			this.butConnect.Click += new System.EventHandler(this.butNKPServers_Click);
			// 
			// butRefresh
			// 
			this.butRefresh.BackColor = System.Drawing.Color.Red;
			this.butRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
			this.butRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butRefresh.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.butRefresh.Location = new System.Drawing.Point(27, 473);
			this.butRefresh.Name = "butRefresh";
			this.butRefresh.Size = new System.Drawing.Size(113, 23);
			this.butRefresh.TabIndex = 8;
			this.butRefresh.Text = "refresh";
			this.butRefresh.UseVisualStyleBackColor = false;
			this.butRefresh.Click += new System.EventHandler(this.butRefresh_Click);
			// 
			// butBack
			// 
			this.butBack.BackColor = System.Drawing.Color.Red;
			this.butBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
			this.butBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butBack.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.butBack.Location = new System.Drawing.Point(13, 564);
			this.butBack.Name = "butBack";
			this.butBack.Size = new System.Drawing.Size(208, 23);
			this.butBack.TabIndex = 10;
			this.butBack.Text = "back";
			this.butBack.UseVisualStyleBackColor = false;
			this.butBack.Click += new System.EventHandler(this.butBack_Click);
			// 
			// timer2
			// 
			this.timer2.Interval = 1000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// labServerInfos
			// 
			this.labServerInfos.AutoSize = true;
			this.labServerInfos.ForeColor = System.Drawing.Color.White;
			this.labServerInfos.Location = new System.Drawing.Point(208, 478);
			this.labServerInfos.Name = "labServerInfos";
			this.labServerInfos.Size = new System.Drawing.Size(0, 13);
			this.labServerInfos.TabIndex = 11;
			// 
			// butHost
			// 
			this.butHost.BackColor = System.Drawing.Color.Red;
			this.butHost.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
			this.butHost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butHost.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.butHost.Location = new System.Drawing.Point(546, 564);
			this.butHost.Name = "butHost";
			this.butHost.Size = new System.Drawing.Size(113, 23);
			this.butHost.TabIndex = 12;
			this.butHost.Text = "host";
			this.butHost.UseVisualStyleBackColor = false;
			this.butHost.Click += new System.EventHandler(this.butHost_Click);
			// 
			// butSaveReplay
			// 
			this.butSaveReplay.BackColor = System.Drawing.Color.Red;
			this.butSaveReplay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
			this.butSaveReplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butSaveReplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butSaveReplay.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.butSaveReplay.Location = new System.Drawing.Point(546, 535);
			this.butSaveReplay.Name = "butSaveReplay";
			this.butSaveReplay.Size = new System.Drawing.Size(232, 23);
			this.butSaveReplay.TabIndex = 15;
			this.butSaveReplay.Text = "save replay";
			this.butSaveReplay.UseVisualStyleBackColor = false;
			this.butSaveReplay.Visible = false;
			this.butSaveReplay.Click += new System.EventHandler(this.butSaveReplay_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(468, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(310, 13);
			this.label1.TabIndex = 16;
			this.label1.Text = "PP=Password Protected R=Rain Level (%) D=Damage Level (%)";
			// 
			// timer3
			// 
			this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
			// 
			// OnlineRace
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.butSaveReplay);
			this.Controls.Add(this.butHost);
			this.Controls.Add(this.labServerInfos);
			this.Controls.Add(this.butBack);
			this.Controls.Add(this.butRefresh);
			this.Controls.Add(this.butConnect);
			this.Controls.Add(this.butJoin);
			this.Controls.Add(this.butAdd);
			this.Controls.Add(this.txtCustomPort);
			this.Controls.Add(this.txtCustomServer);
			this.Controls.Add(this.dataGridView1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "OnlineRace";
			this.Size = new System.Drawing.Size(800, 600);
			this.Load += new System.EventHandler(this.OnlineRace_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void OnlineRace_Load(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Sorts the live list by the clicked column and redraws at once. Column 3 has no comparer,
		/// so clicking it only redraws in the current order.
		/// </summary>
		private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            lock (liveServers)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        liveServers.Sort(new ServerNameComparer());
                        break;
                    case 1:
                        liveServers.Sort(new ServerCarComparer());
                        break;
                    case 2:                        
                        liveServers.Sort(new ServerTrackComparer());
                        break;
                    case 4:
                        liveServers.Sort(new ServerPingComparer());
                        break;
                    case 5:
                        liveServers.Sort(new ServerUsersComparer());
                        break;
                        case 6:
                        liveServers.Sort(new ServerStatusComparer());
                        break;
                }
                this.needUpdate = true;
                timer1_Tick(this, null);
            }
        }

        #endregion Methods
    }
}
