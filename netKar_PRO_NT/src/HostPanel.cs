/*
 * Sets up and starts a local game server. init fills the track list from OfflineTestSelectTrack
 * and the car list from the folder names under the install's cars folder, selecting the first of
 * each when there is one. Start writes the settings file, launches the server executable beside
 * the application and returns to the online screen. Back returns there without starting anything.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Hosts a local game: "start" writes Documents\cfg\server.ini and starts the game server of
    /// the install folder, which answers on port 9500, the local address the server list always
    /// asks.
    /// </summary>
    public class HostPanel : UserControl, NKPPanel
    {
        public HostPanel()
        {
            InitializeComponent();
        }

        public void init()
        {
            foreach (TrackInfo t in OfflineTestSelectTrack.listTracks())
                cmbTrack.Items.Add(t);
            foreach (string dir in Directory.GetDirectories(Application.StartupPath + "/cars/"))
                cmbCar.Items.Add(Path.GetFileName(dir));
            // Setting index 0 on an empty list throws, so an empty list is left unselected.
            if (cmbTrack.Items.Count > 0) cmbTrack.SelectedIndex = 0;
            if (cmbCar.Items.Count > 0) cmbCar.SelectedIndex = 0;
        }

        public void deselect()
        {
        }

        /// <summary>
        /// Writes the game server's settings file.
        /// </summary>
        internal void saveServerFile()
        {
            TrackInfo t = (TrackInfo)cmbTrack.SelectedItem;
            // Overwrites the file each time; PORT is fixed at 9500 and cannot be edited on this
            // panel.
            StreamWriter sw = new StreamWriter(Globals.myDocuments + "/cfg/server.ini");
            sw.WriteLine("[SERVER]");
            sw.WriteLine("NAME=" + txtName.Text);
            sw.WriteLine("TRACK=" + t.unixName);
            sw.WriteLine("CONFIG=" + t.configuration);
            // The car is written as the folder name itself, exactly as init added it.
            sw.WriteLine("CAR=" + cmbCar.SelectedItem);
            sw.WriteLine("MAX_USERS=" + typed(numMaxUsers));
            sw.WriteLine("PASSWORD=" + txtPassword.Text);
            sw.WriteLine("RAIN=" + typed(numRain));
            sw.WriteLine("DAMAGE=" + typed(numDamage));
            sw.WriteLine("PORT=9500");
            sw.Close();
        }

        /// <summary>
        /// The whole number shown in a box, within its bounds: under Mono, Value can miss the number
        /// typed last (a box's first edit is not taken as the user's). Other text keeps Value.
        /// </summary>
        private static decimal typed(NumericUpDown n)
        {
            int v;
            // For max users (1 to 32), text "40" gives 32, "0" gives 1 and "8" gives 8; "8.5" or
            // empty text fails the integer parse and falls back to Value.
            return int.TryParse(n.Text, out v) ? Math.Min(Math.Max(v, n.Minimum), n.Maximum) : n.Value;
        }

        private void butStart_Click(object sender, EventArgs e)
        {
            saveServerFile();
            // The server is started and left running; the panel keeps no handle to the process.
            Process.Start(Application.StartupPath + "\\nkserver.exe");
            Globals.Form1.setActivePanel(new OnlineRace());
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            Globals.Form1.setActivePanel(new OnlineRace());
        }

        private Label labName, labTrack, labCar, labMaxUsers, labPassword, labRain, labDamage;
        private TextBox txtName, txtPassword;
        private ComboBox cmbTrack, cmbCar;
        private NumericUpDown numMaxUsers, numRain, numDamage;
        private Button butStart, butBack;

        /// <summary>
        /// Each box keeps the NumericUpDown defaults of minimum 0 and value 0 unless the caller
        /// changes them, as InitializeComponent does for max users.
        /// </summary>
        private NumericUpDown numeric(string name, int y, int maximum)
        {
            NumericUpDown n = new NumericUpDown();
            n.Location = new System.Drawing.Point(410, y);
            n.Maximum = maximum;
            n.Name = name;
            n.Size = new System.Drawing.Size(200, 20);
            this.Controls.Add(n);
            return n;
        }

        private ComboBox comboBox(string name, int y)
        {
            ComboBox c = new ComboBox();
            c.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            c.Location = new System.Drawing.Point(410, y);
            c.Name = name;
            c.Size = new System.Drawing.Size(200, 21);
            this.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Rain and damage run from 0 to 100 percent; max users runs from 1 to 32 and starts at 8.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labName = Ui.label(this, "labName", "server name", 200, 100, 200);
            this.txtName = Ui.textBox(this, "txtName", 410, 100, 200);
            this.txtName.Text = "netKar PRO server";
            this.labTrack = Ui.label(this, "labTrack", "track", 200, 130, 200);
            this.cmbTrack = comboBox("cmbTrack", 130);
            this.labCar = Ui.label(this, "labCar", "car", 200, 160, 200);
            this.cmbCar = comboBox("cmbCar", 160);
            this.labMaxUsers = Ui.label(this, "labMaxUsers", "max users", 200, 190, 200);
            this.numMaxUsers = numeric("numMaxUsers", 190, 32);
            this.numMaxUsers.Minimum = 1;
            this.numMaxUsers.Value = 8;
            this.labPassword = Ui.label(this, "labPassword", "password", 200, 220, 200);
            this.txtPassword = Ui.textBox(this, "txtPassword", 410, 220, 200);
            this.labRain = Ui.label(this, "labRain", "rain (%)", 200, 250, 200);
            this.numRain = numeric("numRain", 250, 100);           // levels in percent
            this.labDamage = Ui.label(this, "labDamage", "damage (%)", 200, 280, 200);
            this.numDamage = numeric("numDamage", 280, 100);
            this.butStart = Ui.button(this, "butStart", "start", 410, 320, this.butStart_Click);
            this.butBack = Ui.button(this, "butBack", "back", 3, 565, this.butBack_Click);
            // 
            // HostPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "HostPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
