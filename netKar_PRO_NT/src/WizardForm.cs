using System;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// The controller setup wizard: shows one page at a time, starting with the choice of
    /// controller.
    /// </summary>
    public class WizardForm : Form
    {
        private UserControl page;

        public WizardForm()
        {
            InitializeComponent();
            // The pages reach the wizard through WizardGlobal.form.
            WizardGlobal.form = this;
        }

        /// <summary>
        /// Replaces the page shown, localized when Globals.localize is set. The window takes the
        /// page's size, which scales with the fonts at hand.
        /// </summary>
        public void setControl(UserControl c)
        {
            if (page != null)
            {
                Controls.Remove(page);
            }
            page = c;
            Controls.Add(c);
            ClientSize = c.Size;
            if (Globals.localize)
            {
                Localizer l = new Localizer();
                l.localize(c, Globals.LanguageFile);
            }
        }

        private void WizardForm_Load(object sender, EventArgs e)
        {
            setControl(new WizardChooseController());
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WizardForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "controller setup";
            this.Load += new System.EventHandler(this.WizardForm_Load);
            this.ResumeLayout(false);
        }
    }
}
