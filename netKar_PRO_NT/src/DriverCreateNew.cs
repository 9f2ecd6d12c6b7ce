/*
 * Modal dialog that creates a driver profile from a first and a last name. OK always closes the
 * dialog, and a profile is made only when both names still have text after trimming.
 */
using System;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Asks a first and a last name; OK creates the driver's profile and closes.
    /// </summary>
    public class DriverCreateNew : Form
    {
        public DriverCreateNew()
        {
            InitializeComponent();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // The constructor writes the profile to Documents\drivers; an empty name writes nothing.
            if (txtFirstName.Text.Trim().Length > 0 && txtLastName.Text.Trim().Length > 0)
            {
                // The untrimmed text is passed on, so spaces typed around a name reach the
                // profile.
                new Driver(txtFirstName.Text, txtLastName.Text);
            }
            Close();
        }

        private Label labFirstName;
        private Label labLastName;
        private TextBox txtFirstName;
        private TextBox txtLastName;
        private Button butOk;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labFirstName = Ui.label(this, "labFirstName", "first name", 12, 15, 100);
            this.txtFirstName = Ui.textBox(this, "txtFirstName", 120, 12, 200);
            this.labLastName = Ui.label(this, "labLastName", "last name", 12, 45, 100);
            this.txtLastName = Ui.textBox(this, "txtLastName", 120, 42, 200);
            this.butOk = Ui.button(this, "butOk", "ok", 112, 80, this.butOk_Click);
            // 
            // DriverCreateNew
            // 
            this.AcceptButton = this.butOk;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(332, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriverCreateNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "create driver";
            this.ResumeLayout(false);
        }
    }
}
