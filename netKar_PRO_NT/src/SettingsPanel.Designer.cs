namespace netKar_PRO_NT
{
    partial class SettingsPanel
    {
        private System.ComponentModel.IContainer components = null;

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
            this.butVideo = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.butOptions = new System.Windows.Forms.Button();
            this.butBack = new System.Windows.Forms.Button();
            this.butAudioSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butVideo
            // 
            this.butVideo.BackColor = System.Drawing.Color.Red;
            this.butVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butVideo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butVideo.Location = new System.Drawing.Point(296, 157);
            this.butVideo.Name = "butVideo";
            this.butVideo.Size = new System.Drawing.Size(208, 23);
            this.butVideo.TabIndex = 3;
            this.butVideo.Text = "video settings";
            this.butVideo.UseVisualStyleBackColor = false;
            this.butVideo.Click += new System.EventHandler(this.butVideo_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Red;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button2.Location = new System.Drawing.Point(296, 285);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(208, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "controller";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // butOptions
            // 
            this.butOptions.BackColor = System.Drawing.Color.Red;
            this.butOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butOptions.Location = new System.Drawing.Point(296, 349);
            this.butOptions.Name = "butOptions";
            this.butOptions.Size = new System.Drawing.Size(208, 23);
            this.butOptions.TabIndex = 6;
            this.butOptions.Text = "simulation";
            this.butOptions.UseVisualStyleBackColor = false;
            this.butOptions.Click += new System.EventHandler(this.butOptions_Click);
            // 
            // butBack
            // 
            this.butBack.BackColor = System.Drawing.Color.Red;
            this.butBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butBack.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butBack.Location = new System.Drawing.Point(3, 559);
            this.butBack.Name = "butBack";
            this.butBack.Size = new System.Drawing.Size(208, 23);
            this.butBack.TabIndex = 7;
            this.butBack.Text = "back";
            this.butBack.UseVisualStyleBackColor = false;
            this.butBack.Click += new System.EventHandler(this.butBack_Click);
            // 
            // butAudioSettings
            // 
            this.butAudioSettings.BackColor = System.Drawing.Color.Red;
            this.butAudioSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butAudioSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butAudioSettings.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butAudioSettings.Location = new System.Drawing.Point(296, 221);
            this.butAudioSettings.Name = "butAudioSettings";
            this.butAudioSettings.Size = new System.Drawing.Size(208, 23);
            this.butAudioSettings.TabIndex = 8;
            this.butAudioSettings.Text = "audio settings";
            this.butAudioSettings.UseVisualStyleBackColor = false;
            this.butAudioSettings.Click += new System.EventHandler(this.butAudioSettings_Click);
            // 
            // SettingsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.butAudioSettings);
            this.Controls.Add(this.butBack);
            this.Controls.Add(this.butOptions);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.butVideo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "SettingsPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button butVideo;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button butOptions;
        private System.Windows.Forms.Button butBack;
        private System.Windows.Forms.Button butAudioSettings;
    }
}
