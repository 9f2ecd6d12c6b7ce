/*
 * A menu panel whose buttons each replace the active panel in Globals.Form1 with a newly built
 * panel for video, audio, controller or simulation settings, or go back to MainPanel. It keeps no
 * state, and init and deselect do nothing.
 */
using System;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    public partial class SettingsPanel : UserControl,NKPPanel
    {
        public SettingsPanel()
        {
            InitializeComponent();
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            // Unlike the other targets, MainPanel takes the form as a constructor argument.
            Globals.Form1.setActivePanel(new MainPanel(Globals.Form1));
        }

        private void butVideo_Click(object sender, EventArgs e)
        {
            Globals.Form1.setActivePanel(new VideoSettingsPanel());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ControllerPanel p = new ControllerPanel();
            Globals.Form1.setActivePanel(p);
        }


        public void init()
        {
            
        }

        public void deselect()
        {
            
        }

        private void butOptions_Click(object sender, EventArgs e)
        {
            OptionsPanel p = new OptionsPanel();
            Globals.Form1.setActivePanel(p);
        }

        private void butAudioSettings_Click(object sender, EventArgs e)
        {
            AudioSettingsPanel p = new AudioSettingsPanel();
            Globals.Form1.setActivePanel(p);
        }
    }
}
