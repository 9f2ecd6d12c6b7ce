namespace netKar_PRO_NT
{
    partial class FormLicence
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.label9 = new System.Windows.Forms.Label();
            this.txtGUID = new System.Windows.Forms.TextBox();
            this.butBuy = new System.Windows.Forms.Button();
            this.butDemo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPaycode = new System.Windows.Forms.TextBox();
            this.butUnlock = new System.Windows.Forms.Button();
            this.labUserUnknown = new System.Windows.Forms.Label();
            this.labContacting = new System.Windows.Forms.Label();
            this.labNoActivations = new System.Windows.Forms.Label();
            this.labSuccess = new System.Windows.Forms.Label();
            this.butHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(65, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(235, 23);
            this.label9.TabIndex = 43;
            this.label9.Text = "driver GUID";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGUID
            // 
            this.txtGUID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtGUID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGUID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtGUID.Location = new System.Drawing.Point(68, 138);
            this.txtGUID.MaxLength = 32;
            this.txtGUID.Name = "txtGUID";
            this.txtGUID.ReadOnly = true;
            this.txtGUID.Size = new System.Drawing.Size(226, 21);
            this.txtGUID.TabIndex = 42;
            // 
            // butBuy
            // 
            this.butBuy.BackColor = System.Drawing.Color.Red;
            this.butBuy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butBuy.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butBuy.Location = new System.Drawing.Point(68, 30);
            this.butBuy.Name = "butBuy";
            this.butBuy.Size = new System.Drawing.Size(226, 28);
            this.butBuy.TabIndex = 44;
            this.butBuy.Text = "buy";
            this.butBuy.UseVisualStyleBackColor = false;
            this.butBuy.Click += new System.EventHandler(this.butBuy_Click);
            // 
            // butDemo
            // 
            this.butDemo.BackColor = System.Drawing.Color.Red;
            this.butDemo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butDemo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butDemo.Location = new System.Drawing.Point(68, 74);
            this.butDemo.Name = "butDemo";
            this.butDemo.Size = new System.Drawing.Size(226, 28);
            this.butDemo.TabIndex = 45;
            this.butDemo.Text = "start demo";
            this.butDemo.UseVisualStyleBackColor = false;
            this.butDemo.Click += new System.EventHandler(this.butDemo_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(108, 174);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 20);
            this.label1.TabIndex = 46;
            this.label1.Text = "unlock";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(65, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(235, 23);
            this.label4.TabIndex = 52;
            this.label4.Text = "paycode";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPaycode
            // 
            this.txtPaycode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtPaycode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPaycode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtPaycode.Location = new System.Drawing.Point(68, 226);
            this.txtPaycode.MaxLength = 32;
            this.txtPaycode.Name = "txtPaycode";
            this.txtPaycode.Size = new System.Drawing.Size(226, 21);
            this.txtPaycode.TabIndex = 51;
            // 
            // butUnlock
            // 
            this.butUnlock.BackColor = System.Drawing.Color.Red;
            this.butUnlock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butUnlock.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butUnlock.Location = new System.Drawing.Point(68, 362);
            this.butUnlock.Name = "butUnlock";
            this.butUnlock.Size = new System.Drawing.Size(226, 28);
            this.butUnlock.TabIndex = 53;
            this.butUnlock.Text = "unlock";
            this.butUnlock.UseVisualStyleBackColor = false;
            this.butUnlock.Click += new System.EventHandler(this.butUnlock_Click);
            // 
            // labUserUnknown
            // 
            this.labUserUnknown.AutoSize = true;
            this.labUserUnknown.Location = new System.Drawing.Point(12, 394);
            this.labUserUnknown.Name = "labUserUnknown";
            this.labUserUnknown.Size = new System.Drawing.Size(225, 15);
            this.labUserUnknown.TabIndex = 54;
            this.labUserUnknown.Text = "USER UNKNOWN, CHECK YOUR DATA";
            this.labUserUnknown.Visible = false;
            // 
            // labContacting
            // 
            this.labContacting.AutoSize = true;
            this.labContacting.Location = new System.Drawing.Point(174, 249);
            this.labContacting.Name = "labContacting";
            this.labContacting.Size = new System.Drawing.Size(144, 15);
            this.labContacting.TabIndex = 55;
            this.labContacting.Text = "CONTACTING SERVER...";
            this.labContacting.Visible = false;
            // 
            // labNoActivations
            // 
            this.labNoActivations.AutoSize = true;
            this.labNoActivations.Location = new System.Drawing.Point(29, 159);
            this.labNoActivations.Name = "labNoActivations";
            this.labNoActivations.Size = new System.Drawing.Size(375, 15);
            this.labNoActivations.TabIndex = 56;
            this.labNoActivations.Text = "NO MORE ACTIVATIONS AVAILABLE, CONTACT NKPRO SUPPORT";
            this.labNoActivations.Visible = false;
            // 
            // labSuccess
            // 
            this.labSuccess.AutoSize = true;
            this.labSuccess.Location = new System.Drawing.Point(12, 12);
            this.labSuccess.Name = "labSuccess";
            this.labSuccess.Size = new System.Drawing.Size(255, 15);
            this.labSuccess.TabIndex = 57;
            this.labSuccess.Text = "SUCCESS, DRIVER ACTIVATED. REMAINING";
            this.labSuccess.Visible = false;
            // 
            // butHelp
            // 
            this.butHelp.BackgroundImage = global::netKar_PRO_NT.Properties.Resources.unlock_guide;
            this.butHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.butHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butHelp.FlatAppearance.BorderSize = 0;
            this.butHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butHelp.Location = new System.Drawing.Point(254, 177);
            this.butHelp.Name = "butHelp";
            this.butHelp.Size = new System.Drawing.Size(20, 20);
            this.butHelp.TabIndex = 58;
            this.butHelp.UseVisualStyleBackColor = true;
            this.butHelp.Click += new System.EventHandler(this.butHelp_Click);
            // 
            // FormLicence
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(364, 418);
            this.Controls.Add(this.butHelp);
            this.Controls.Add(this.labSuccess);
            this.Controls.Add(this.labNoActivations);
            this.Controls.Add(this.labContacting);
            this.Controls.Add(this.labUserUnknown);
            this.Controls.Add(this.butUnlock);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPaycode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butDemo);
            this.Controls.Add(this.butBuy);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtGUID);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "netKar PRO v1.1 - License informations";
            this.Load += new System.EventHandler(this.FormLicence_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLicence_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtGUID;
        private System.Windows.Forms.Button butBuy;
        private System.Windows.Forms.Button butDemo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPaycode;
        private System.Windows.Forms.Button butUnlock;
        private System.Windows.Forms.Label labUserUnknown;
        private System.Windows.Forms.Label labContacting;
        private System.Windows.Forms.Label labNoActivations;
        private System.Windows.Forms.Label labSuccess;
        private System.Windows.Forms.Button butHelp;
    }
}
