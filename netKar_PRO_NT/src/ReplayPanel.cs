/*
 * Lists the replay files found in Documents\replays and hands the chosen one to the simulator
 * executable. init fills the list, and the constructor does not. View replay starts nks.exe with
 * -r and the file name, then shows a fresh main panel. Back shows the main panel without starting
 * anything. Open folder shows the replays folder in the shell.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using telraTix;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Lists the replay files in Documents\replays and starts the simulator on the selected one.
    /// </summary>
    public class ReplayPanel : UserControl, NKPPanel
    {
        public ReplayPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until this runs, the list stays empty, because the constructor only builds the controls.
        /// </summary>
        public void init()
        {
            initList();
        }

        protected void initList()
        {
            // Clearing first lets repeated init calls rebuild the list without duplicates.
            lstFiles.Items.Clear();
            // Searches only the top-level folder. A missing folder is made again, as at start.
            Directory.CreateDirectory(Globals.myDocuments + "\\replays");
            string[] files = Directory.GetFiles(Globals.myDocuments + "\\replays", "*.nkr");
            foreach (string file in files)
            {
                // The list shows each reader through its ToString.
                ReplayInfoReader rir = new ReplayInfoReader(file);

                lstFiles.Items.Add(rir);

            }
        }

        public void deselect()
        {
            
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            Globals.Form1.setActivePanel(new MainPanel(Globals.Form1));
        }

        private void butViewReplay_Click(object sender, EventArgs e)
        {

            // With nothing selected, the click does nothing and the panel stays in place.
            if (lstFiles.SelectedIndex != -1)
            {
                ReplayInfoReader rir = lstFiles.SelectedItem as ReplayInfoReader;


                // Passes only the bare file name, quoted so names with spaces stay one argument.
                Process.Start(Application.StartupPath + "\\nks.exe", "-r \"" + Path.GetFileName(rir.fileName) + "\"");
                // Process.Start returns without waiting for nks.exe, so the main panel appears
                // while the replay runs.
                Globals.Form1.setActivePanel(new MainPanel(Globals.Form1));

            }
        }

        private void butOpenFolder_Click(object sender, EventArgs e)
        {
            // Starting a folder path opens it in the shell's file browser.
            Process.Start(Globals.myDocuments + "\\replays");
        }


        /// <summary>
        /// Disposes the designer container together with the panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.butBack = new System.Windows.Forms.Button();
            this.butViewReplay = new System.Windows.Forms.Button();
            this.butOpenFolder = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstFiles
            // 
            this.lstFiles.BackColor = System.Drawing.Color.DimGray;
            this.lstFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstFiles.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lstFiles.ForeColor = System.Drawing.Color.White;
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.ItemHeight = 18;
            this.lstFiles.Location = new System.Drawing.Point(3, 28);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(566, 522);
            this.lstFiles.TabIndex = 0;
            // 
            // butBack
            // 
            this.butBack.BackColor = System.Drawing.Color.Red;
            this.butBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.butBack.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butBack.Location = new System.Drawing.Point(3, 565);
            this.butBack.Name = "butBack";
            this.butBack.Size = new System.Drawing.Size(208, 23);
            this.butBack.TabIndex = 6;
            this.butBack.Text = "back";
            this.butBack.UseVisualStyleBackColor = false;
            this.butBack.Click += new System.EventHandler(this.butBack_Click);
            // 
            // butViewReplay
            // 
            this.butViewReplay.BackColor = System.Drawing.Color.Red;
            this.butViewReplay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butViewReplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butViewReplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.butViewReplay.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butViewReplay.Location = new System.Drawing.Point(589, 28);
            this.butViewReplay.Name = "butViewReplay";
            this.butViewReplay.Size = new System.Drawing.Size(208, 23);
            this.butViewReplay.TabIndex = 7;
            this.butViewReplay.Text = "view replay";
            this.butViewReplay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.butViewReplay.UseVisualStyleBackColor = false;
            this.butViewReplay.Click += new System.EventHandler(this.butViewReplay_Click);
            // 
            // butOpenFolder
            // 
            this.butOpenFolder.BackColor = System.Drawing.Color.Red;
            this.butOpenFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butOpenFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butOpenFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.butOpenFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butOpenFolder.Location = new System.Drawing.Point(589, 69);
            this.butOpenFolder.Name = "butOpenFolder";
            this.butOpenFolder.Size = new System.Drawing.Size(208, 23);
            this.butOpenFolder.TabIndex = 8;
            this.butOpenFolder.Text = "open replay folder";
            this.butOpenFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.butOpenFolder.UseVisualStyleBackColor = false;
            this.butOpenFolder.Click += new System.EventHandler(this.butOpenFolder_Click);
            // 
            // ReplayPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.butOpenFolder);
            this.Controls.Add(this.butViewReplay);
            this.Controls.Add(this.butBack);
            this.Controls.Add(this.lstFiles);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "ReplayPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private ListBox lstFiles;
        private Button butBack;
        private Button butViewReplay;
        private Button butOpenFolder;



    }
}
