/*
 * Dialog that copies the last replay to a named file; save always closes it, copying only when the
 * trimmed name is not empty.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Keeps the simulator's last replay (Documents\out\replay.nkr) under a name in
    /// Documents\replays.
    /// </summary>
    public class SaveReplayDialog : Form
    {
        public SaveReplayDialog()
        {
            InitializeComponent();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // An empty name keeps nothing.
            if (txtName.Text.Trim().Length > 0)
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(Globals.myDocuments + "/replays");
                // The trimmed name becomes the file name and overwrites any replay saved under it,
                // so " lap 1 " becomes lap 1.nkr.
                File.Copy(Globals.myDocuments + "/out/replay.nkr", Globals.myDocuments + "/replays/" + txtName.Text.Trim() + ".nkr", true);
            }
            Close();
        }

        private Label labName;
        private TextBox txtName;
        private Button butOk;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labName = Ui.label(this, "labName", "replay name", 12, 15, 100);
            this.txtName = Ui.textBox(this, "txtName", 120, 12, 200);
            this.butOk = Ui.button(this, "butOk", "save", 112, 50, this.butOk_Click);
            // 
            // SaveReplayDialog
            // 
            this.AcceptButton = this.butOk;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(332, 90);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveReplayDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "save replay";
            this.ResumeLayout(false);
        }
    }
}
