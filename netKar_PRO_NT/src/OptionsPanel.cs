/*
 * Shows a title label and a back button that replaces this screen with a new SettingsPanel;
 * subclasses such as the audio screen reuse it by changing the protected label's text.
 */
using System;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// The simulation settings screen. Nothing in the program says what it holds, so it is its
    /// title and "back".
    /// </summary>
    public class OptionsPanel : UserControl, NKPPanel
    {
        public OptionsPanel()
        {
            InitializeComponent();
        }

        public void init()
        {
        }

        public void deselect()
        {
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            // This uses the shared Globals.Form1, which Program sets before the main window runs,
            // instead of a form passed to the constructor.
            Globals.Form1.setActivePanel(new SettingsPanel());
        }

        protected Label labTitle;
        private Button butBack;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labTitle = Ui.label(this, "labTitle", "simulation", 296, 100, 208);
            this.butBack = Ui.button(this, "butBack", "back", 3, 565, this.butBack_Click);
            // 
            // OptionsPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "OptionsPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
