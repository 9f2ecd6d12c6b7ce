/*
 * A settings panel for choosing a display mode. init fills the list from VideoInterface's modes
 * and, when the ini file exists, restores the full-screen flag and selects the mode whose width,
 * height, refresh and bpp all match. The save button writes the selection back under the same
 * section and keys, and back swaps in a new SettingsPanel. The constructor runs
 * InitializeComponent, which builds the controls in code through Ui, so they exist before init
 * touches lstModes or chkFullScreen.
 */
using GalvoFen.Utils;
using System;
using System.IO;
using System.Windows.Forms;
using telraTix;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Lists the adapter's display modes; "save" writes the chosen one and full screen to
    /// Documents\cfg\video.ini, which preselects them next time.
    /// </summary>
    public class VideoSettingsPanel : UserControl, NKPPanel
    {
        public VideoSettingsPanel()
        {
            InitializeComponent();
        }

        private string fileName
        {
            // The path is joined with forward slashes, which the .NET file APIs accept on Windows
            // alongside backslashes.
            get { return Globals.myDocuments + "/cfg/video.ini"; }
        }

        public void init()
        {
            foreach (VideoSettingInfo vs in VideoInterface.getVideoModes())
                lstModes.Items.Add(vs);
            // Without a saved file the list stays unselected and the check box unchecked.
            if (!File.Exists(fileName))
                return;
            INIReader ini = new INIReader(fileName);
            chkFullScreen.Checked = ini.getInt("VIDEO", "FULLSCREEN") != 0;
            // The loop goes on after a match, so if several entries agree on all four values, the
            // last of them ends up selected.
            foreach (VideoSettingInfo vs in lstModes.Items)
            {
                if (vs.width == ini.getInt("VIDEO", "WIDTH") && vs.height == ini.getInt("VIDEO", "HEIGHT")
                    && vs.refresh == ini.getInt("VIDEO", "REFRESH") && vs.bpp == ini.getInt("VIDEO", "BPP"))
                    lstModes.SelectedItem = vs;
            }
        }

        public void deselect()
        {
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            VideoSettingInfo vs = lstModes.SelectedItem as VideoSettingInfo;
            // With no mode selected nothing is written, and an existing file keeps its old
            // contents.
            if (vs == null)
                return;
            // This replaces the whole file. The cfg folder must already exist, or the StreamWriter
            // constructor throws DirectoryNotFoundException.
            StreamWriter sw = new StreamWriter(fileName);
            sw.WriteLine("[VIDEO]");
            sw.WriteLine("WIDTH=" + vs.width);
            sw.WriteLine("HEIGHT=" + vs.height);
            sw.WriteLine("REFRESH=" + vs.refresh);
            sw.WriteLine("BPP=" + vs.bpp);
            sw.WriteLine("FULLSCREEN=" + (chkFullScreen.Checked ? 1 : 0));
            sw.Close();
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            // A new SettingsPanel is built each time rather than returning to an earlier instance.
            Globals.Form1.setActivePanel(new SettingsPanel());
        }

        private Label label1;
        private ListBox lstModes;
        private CheckBox chkFullScreen;
        private Button butSave;
        private Button butBack;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = Ui.label(this, "label1", "video mode", 296, 100, 208);
            this.lstModes = new System.Windows.Forms.ListBox();
            this.lstModes.BackColor = System.Drawing.Color.DimGray;
            this.lstModes.ForeColor = System.Drawing.Color.White;
            this.lstModes.Location = new System.Drawing.Point(296, 125);
            this.lstModes.Name = "lstModes";
            this.lstModes.Size = new System.Drawing.Size(208, 200);
            this.Controls.Add(this.lstModes);
            this.chkFullScreen = new System.Windows.Forms.CheckBox();
            this.chkFullScreen.ForeColor = System.Drawing.Color.White;
            this.chkFullScreen.Location = new System.Drawing.Point(296, 335);
            this.chkFullScreen.Name = "chkFullScreen";
            this.chkFullScreen.Size = new System.Drawing.Size(208, 20);
            this.chkFullScreen.Text = "full screen";
            this.Controls.Add(this.chkFullScreen);
            this.butSave = Ui.button(this, "butSave", "save", 296, 365, this.butSave_Click);
            this.butBack = Ui.button(this, "butBack", "back", 3, 565, this.butBack_Click);
            // 
            // VideoSettingsPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "VideoSettingsPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
