using GalvoFen.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Second step of the offline test: the track and its configuration.
    /// </summary>
    public class OfflineTestSelectTrack : UserControl, NKPPanel
    {
        private Form1 form1;

        public OfflineTestSelectTrack(Form1 f)
        {
            InitializeComponent();
            form1 = f;
        }

        /// <summary>
        /// Each folder under tracks with a ui.ini is a track, named by its [UI] NAME. Each of its
        /// subfolders with a ui.ini of its own is a configuration, listed as an entry of its own;
        /// a track without one is listed once, with a null configuration.
        /// </summary>
        internal static List<TrackInfo> listTracks()
        {
            List<TrackInfo> tracks = new List<TrackInfo>();
            foreach (string dir in Directory.GetDirectories(Application.StartupPath + "/tracks/"))
            {
                if (!File.Exists(dir + "/ui.ini"))
                    continue;
                string name = new INIReader(dir + "/ui.ini").getString("UI", "NAME");
                List<string> configurations = new List<string>();
                foreach (string sub in Directory.GetDirectories(dir))
                {
                    if (File.Exists(sub + "/ui.ini"))
                        configurations.Add(Path.GetFileName(sub));
                }
                if (configurations.Count == 0)
                    configurations.Add(null);
                foreach (string configuration in configurations)
                {
                    TrackInfo t = new TrackInfo();
                    t.name = name;
                    t.unixName = Path.GetFileName(dir);
                    t.configuration = configuration;
                    tracks.Add(t);
                }
            }
            return tracks;
        }

        public void init()
        {
            foreach (TrackInfo t in listTracks())
                cmbTracks.Items.Add(t);
            // Like the car list, the saved index refers to sorted order; one out of range leaves
            // the first track selected.
            cmbTracks.Sorted = true;
            if (cmbTracks.Items.Count > 0)
                cmbTracks.SelectedIndex = 0;
            try
            {
                cmbTracks.SelectedIndex = Properties.Settings.Default.OfflineTrack;
            }
            catch (Exception)
            {
            }
        }

        public void deselect()
        {
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            TrackInfo t = cmbTracks.SelectedItem as TrackInfo;
            if (t == null)
                return;
            Properties.Settings.Default.OfflineTrack = cmbTracks.SelectedIndex;
            Properties.Settings.Default.Save();
            OfflineTestRace.track = t.unixName;
            OfflineTestRace.config = t.configuration;
            form1.setActivePanel(new OfflineTestRace(form1));
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            form1.setActivePanel(new OfflineTestSelectCar(form1));
        }

        private Label label1;
        private ComboBox cmbTracks;
        private Button butOk;
        private Button butBack;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = Ui.label(this, "label1", "select track", 296, 230, 208);
            this.cmbTracks = new System.Windows.Forms.ComboBox();
            this.cmbTracks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTracks.Location = new System.Drawing.Point(296, 255);
            this.cmbTracks.Name = "cmbTracks";
            this.cmbTracks.Size = new System.Drawing.Size(208, 21);
            this.Controls.Add(this.cmbTracks);
            this.butOk = Ui.button(this, "butOk", "select", 296, 290, this.butOk_Click);
            this.butBack = Ui.button(this, "butBack", "back", 3, 565, this.butBack_Click);
            // 
            // OfflineTestSelectTrack
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "OfflineTestSelectTrack";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
