/*
 * Modal password prompt. Its two buttons close it through DialogResult alone, Enter and Escape map
 * to them, and the masked text stays readable through Password after it closes.
 */
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Asks the password of a protected server.
    /// </summary>
    public class PasswordMessageBoxcs : Form
    {
        public PasswordMessageBoxcs()
        {
            InitializeComponent();
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        private Label labPassword;
        private TextBox txtPassword;
        private Button butOk;
        private Button butCancel;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labPassword = Ui.label(this, "labPassword", "password", 12, 15, 100);
            this.txtPassword = Ui.textBox(this, "txtPassword", 120, 12, 200);
            this.txtPassword.PasswordChar = '*';
            this.butOk = Ui.button(this, "butOk", "ok", 12, 50, null);
            this.butOk.Size = new System.Drawing.Size(150, 23);
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butCancel = Ui.button(this, "butCancel", "cancel", 170, 50, null);
            this.butCancel.Size = new System.Drawing.Size(150, 23);
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // PasswordMessageBoxcs
            // 
            this.AcceptButton = this.butOk;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(332, 90);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordMessageBoxcs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "password";
            this.ResumeLayout(false);
        }
    }
}
