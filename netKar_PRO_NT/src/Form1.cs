using System;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// The main window. It holds one menu panel at a time and opens on the main menu.
    /// </summary>
    public class Form1 : Form
    {
        private UserControl activePanel;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Deselects the panel shown so far, then shows the new one, localizes it, skins its red
        /// buttons and runs its init(). The old panel is disposed once the click that replaced it
        /// has been handled.
        /// </summary>
        public void setActivePanel(UserControl panel)
        {
            UserControl old = activePanel;
            if (old != null)
            {
                ((NKPPanel)old).deselect();
                Controls.Remove(old);
                BeginInvoke(new MethodInvoker(old.Dispose));
            }
            activePanel = panel;
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
            if (Globals.localize)
            {
                Localizer l = new Localizer();
                l.localize(panel, Globals.LanguageFile);
            }
            Localizer.skinButtons(panel);
            ((NKPPanel)panel).init();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            setActivePanel(new MainPanel(this));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "netKar PRO";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
