/*
 * Main menu panel. Every button except exit replaces the active panel on the main form with a
 * newly built screen, and exit closes that form. The form passed to the constructor is kept and
 * used for all navigation, so nothing else has to be set before the buttons work; init and
 * deselect have nothing to do.
 */
using System;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// The main menu: each button opens a screen whose "back" returns here.
    /// </summary>
    public class MainPanel : UserControl, NKPPanel
    {
        private Form1 form1;

        public MainPanel(Form1 f)
        {
            InitializeComponent();
            form1 = f;
        }

        public void init()
        {
        }

        public void deselect()
        {
        }

        private void butOfflineTest_Click(object sender, EventArgs e)
        {
            // Only the offline test screen is handed the form; the other screens are built without
            // it.
            form1.setActivePanel(new OfflineTestSelectCar(form1));
        }

        private void butOnline_Click(object sender, EventArgs e)
        {
            form1.setActivePanel(new OnlineRace());
        }

        private void butReplays_Click(object sender, EventArgs e)
        {
            form1.setActivePanel(new ReplayPanel());
        }

        private void butDriver_Click(object sender, EventArgs e)
        {
            form1.setActivePanel(new DriverPanel());
        }

        private void butSettings_Click(object sender, EventArgs e)
        {
            form1.setActivePanel(new SettingsPanel());
        }

        private void butExit_Click(object sender, EventArgs e)
        {
            form1.Close();
        }

        private Button butOfflineTest;
        private Button butOnline;
        private Button butReplays;
        private Button butDriver;
        private Button butSettings;
        private Button butExit;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.butOfflineTest = Ui.button(this, "butOfflineTest", "offline test", 296, 157, this.butOfflineTest_Click);
            this.butOnline = Ui.button(this, "butOnline", "online", 296, 221, this.butOnline_Click);
            this.butReplays = Ui.button(this, "butReplays", "replays", 296, 285, this.butReplays_Click);
            this.butDriver = Ui.button(this, "butDriver", "driver", 296, 349, this.butDriver_Click);
            this.butSettings = Ui.button(this, "butSettings", "settings", 296, 413, this.butSettings_Click);
            this.butExit = Ui.button(this, "butExit", "exit", 296, 541, this.butExit_Click);
            // 
            // MainPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
