namespace netKar_PRO_NT
{
    partial class WizardWheel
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
            this.components = new System.ComponentModel.Container();
            this.labMessage = new System.Windows.Forms.Label();
            this.butNext = new System.Windows.Forms.Button();
            this.labStage1 = new System.Windows.Forms.Label();
            this.labStage2 = new System.Windows.Forms.Label();
            this.labStage2min = new System.Windows.Forms.Label();
            this.labStage2max = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labStage5 = new System.Windows.Forms.Label();
            this.labStage5min = new System.Windows.Forms.Label();
            this.labStage5max = new System.Windows.Forms.Label();
            this.labClutch1 = new System.Windows.Forms.Label();
            this.labDoYouClutch = new System.Windows.Forms.Label();
            this.labReleaseBrake = new System.Windows.Forms.Label();
            this.labReleaseClutch = new System.Windows.Forms.Label();
            this.labClutchMax = new System.Windows.Forms.Label();
            this.labGearUp = new System.Windows.Forms.Label();
            this.labGearDn = new System.Windows.Forms.Label();
            this.labLookLeft = new System.Windows.Forms.Label();
            this.labLookRight = new System.Windows.Forms.Label();
            this.labStarter = new System.Windows.Forms.Label();
            this.labBBUp = new System.Windows.Forms.Label();
            this.labBBDN = new System.Windows.Forms.Label();
            this.butNoButton = new System.Windows.Forms.Button();
            this.labTurnSteer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Location = new System.Drawing.Point(33, 80);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(341, 23);
            this.labMessage.TabIndex = 1;
            this.labMessage.Text = "choose controller type";
            this.labMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // butNext
            // 
            this.butNext.Location = new System.Drawing.Point(315, 174);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(85, 23);
            this.butNext.TabIndex = 5;
            this.butNext.Text = "next";
            this.butNext.UseVisualStyleBackColor = true;
            this.butNext.Visible = false;
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // labStage1
            // 
            this.labStage1.AutoSize = true;
            this.labStage1.Location = new System.Drawing.Point(3, 0);
            this.labStage1.Name = "labStage1";
            this.labStage1.Size = new System.Drawing.Size(127, 13);
            this.labStage1.TabIndex = 6;
            this.labStage1.Text = "move your steering wheel";
            this.labStage1.Visible = false;
            // 
            // labStage2
            // 
            this.labStage2.AutoSize = true;
            this.labStage2.Location = new System.Drawing.Point(3, 35);
            this.labStage2.Name = "labStage2";
            this.labStage2.Size = new System.Drawing.Size(105, 13);
            this.labStage2.TabIndex = 7;
            this.labStage2.Text = "move your gas pedal";
            this.labStage2.Visible = false;
            // 
            // labStage2min
            // 
            this.labStage2min.AutoSize = true;
            this.labStage2min.Location = new System.Drawing.Point(149, 35);
            this.labStage2min.Name = "labStage2min";
            this.labStage2min.Size = new System.Drawing.Size(185, 13);
            this.labStage2min.TabIndex = 8;
            this.labStage2min.Text = "release your gas pedal and press next";
            this.labStage2min.Visible = false;
            // 
            // labStage2max
            // 
            this.labStage2max.AutoSize = true;
            this.labStage2max.Location = new System.Drawing.Point(3, 67);
            this.labStage2max.Name = "labStage2max";
            this.labStage2max.Size = new System.Drawing.Size(228, 13);
            this.labStage2max.TabIndex = 9;
            this.labStage2max.Text = "press your gas pedal to the max and press next";
            this.labStage2max.Visible = false;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(6, 177);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(85, 23);
            this.butCancel.TabIndex = 10;
            this.butCancel.Text = "cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labStage5
            // 
            this.labStage5.AutoSize = true;
            this.labStage5.Location = new System.Drawing.Point(25, 116);
            this.labStage5.Name = "labStage5";
            this.labStage5.Size = new System.Drawing.Size(115, 13);
            this.labStage5.TabIndex = 11;
            this.labStage5.Text = "move your brake pedal";
            this.labStage5.Visible = false;
            // 
            // labStage5min
            // 
            this.labStage5min.AutoSize = true;
            this.labStage5min.Location = new System.Drawing.Point(149, 0);
            this.labStage5min.Name = "labStage5min";
            this.labStage5min.Size = new System.Drawing.Size(195, 13);
            this.labStage5min.TabIndex = 12;
            this.labStage5min.Text = "release your brake pedal and press next";
            this.labStage5min.Visible = false;
            // 
            // labStage5max
            // 
            this.labStage5max.AutoSize = true;
            this.labStage5max.Location = new System.Drawing.Point(86, 94);
            this.labStage5max.Name = "labStage5max";
            this.labStage5max.Size = new System.Drawing.Size(238, 13);
            this.labStage5max.TabIndex = 13;
            this.labStage5max.Text = "press your brake pedal to the max and press next";
            this.labStage5max.Visible = false;
            // 
            // labClutch1
            // 
            this.labClutch1.AutoSize = true;
            this.labClutch1.Location = new System.Drawing.Point(237, 116);
            this.labClutch1.Name = "labClutch1";
            this.labClutch1.Size = new System.Drawing.Size(117, 13);
            this.labClutch1.TabIndex = 14;
            this.labClutch1.Text = "move your clutch pedal";
            this.labClutch1.Visible = false;
            // 
            // labDoYouClutch
            // 
            this.labDoYouClutch.AutoSize = true;
            this.labDoYouClutch.Location = new System.Drawing.Point(191, 54);
            this.labDoYouClutch.Name = "labDoYouClutch";
            this.labDoYouClutch.Size = new System.Drawing.Size(209, 13);
            this.labDoYouClutch.TabIndex = 15;
            this.labDoYouClutch.Text = "do you want to configure the clutch pedal?";
            this.labDoYouClutch.Visible = false;
            // 
            // labReleaseBrake
            // 
            this.labReleaseBrake.AutoSize = true;
            this.labReleaseBrake.Location = new System.Drawing.Point(191, 103);
            this.labReleaseBrake.Name = "labReleaseBrake";
            this.labReleaseBrake.Size = new System.Drawing.Size(195, 13);
            this.labReleaseBrake.TabIndex = 16;
            this.labReleaseBrake.Text = "release your brake pedal and press next";
            this.labReleaseBrake.Visible = false;
            // 
            // labReleaseClutch
            // 
            this.labReleaseClutch.AutoSize = true;
            this.labReleaseClutch.Location = new System.Drawing.Point(25, 145);
            this.labReleaseClutch.Name = "labReleaseClutch";
            this.labReleaseClutch.Size = new System.Drawing.Size(197, 13);
            this.labReleaseClutch.TabIndex = 17;
            this.labReleaseClutch.Text = "release your clutch pedal and press next";
            this.labReleaseClutch.Visible = false;
            // 
            // labClutchMax
            // 
            this.labClutchMax.AutoSize = true;
            this.labClutchMax.Location = new System.Drawing.Point(136, 132);
            this.labClutchMax.Name = "labClutchMax";
            this.labClutchMax.Size = new System.Drawing.Size(240, 13);
            this.labClutchMax.TabIndex = 18;
            this.labClutchMax.Text = "press your clutch pedal to the max and press next";
            this.labClutchMax.Visible = false;
            // 
            // labGearUp
            // 
            this.labGearUp.AutoSize = true;
            this.labGearUp.Location = new System.Drawing.Point(134, 158);
            this.labGearUp.Name = "labGearUp";
            this.labGearUp.Size = new System.Drawing.Size(119, 13);
            this.labGearUp.TabIndex = 19;
            this.labGearUp.Text = "press button for gear up";
            this.labGearUp.Visible = false;
            // 
            // labGearDn
            // 
            this.labGearDn.AutoSize = true;
            this.labGearDn.Location = new System.Drawing.Point(255, 158);
            this.labGearDn.Name = "labGearDn";
            this.labGearDn.Size = new System.Drawing.Size(119, 13);
            this.labGearDn.TabIndex = 20;
            this.labGearDn.Text = "press button for gear dn";
            this.labGearDn.Visible = false;
            // 
            // labLookLeft
            // 
            this.labLookLeft.AutoSize = true;
            this.labLookLeft.Location = new System.Drawing.Point(205, 22);
            this.labLookLeft.Name = "labLookLeft";
            this.labLookLeft.Size = new System.Drawing.Size(120, 13);
            this.labLookLeft.TabIndex = 21;
            this.labLookLeft.Text = "press button for look left";
            this.labLookLeft.Visible = false;
            // 
            // labLookRight
            // 
            this.labLookRight.AutoSize = true;
            this.labLookRight.Location = new System.Drawing.Point(280, 22);
            this.labLookRight.Name = "labLookRight";
            this.labLookRight.Size = new System.Drawing.Size(126, 13);
            this.labLookRight.TabIndex = 22;
            this.labLookRight.Text = "press button for look right";
            this.labLookRight.Visible = false;
            // 
            // labStarter
            // 
            this.labStarter.AutoSize = true;
            this.labStarter.Location = new System.Drawing.Point(43, 22);
            this.labStarter.Name = "labStarter";
            this.labStarter.Size = new System.Drawing.Size(147, 13);
            this.labStarter.TabIndex = 23;
            this.labStarter.Text = "press button for engine starter";
            this.labStarter.Visible = false;
            // 
            // labBBUp
            // 
            this.labBBUp.AutoSize = true;
            this.labBBUp.Location = new System.Drawing.Point(25, 54);
            this.labBBUp.Name = "labBBUp";
            this.labBBUp.Size = new System.Drawing.Size(160, 13);
            this.labBBUp.TabIndex = 24;
            this.labBBUp.Text = "press button for brake balance +";
            this.labBBUp.Visible = false;
            // 
            // labBBDN
            // 
            this.labBBDN.AutoSize = true;
            this.labBBDN.Location = new System.Drawing.Point(120, 94);
            this.labBBDN.Name = "labBBDN";
            this.labBBDN.Size = new System.Drawing.Size(157, 13);
            this.labBBDN.TabIndex = 25;
            this.labBBDN.Text = "press button for brake balance -";
            this.labBBDN.Visible = false;
            // 
            // butNoButton
            // 
            this.butNoButton.Location = new System.Drawing.Point(137, 111);
            this.butNoButton.Name = "butNoButton";
            this.butNoButton.Size = new System.Drawing.Size(130, 23);
            this.butNoButton.TabIndex = 26;
            this.butNoButton.Text = "abort";
            this.butNoButton.UseVisualStyleBackColor = true;
            this.butNoButton.Visible = false;
            this.butNoButton.Click += new System.EventHandler(this.butNoButton_Click);
            // 
            // labTurnSteer
            // 
            this.labTurnSteer.AutoSize = true;
            this.labTurnSteer.Location = new System.Drawing.Point(134, 174);
            this.labTurnSteer.Name = "labTurnSteer";
            this.labTurnSteer.Size = new System.Drawing.Size(243, 13);
            this.labTurnSteer.TabIndex = 27;
            this.labTurnSteer.Text = "turn your steer left by 90 degrees and press \"next\"";
            this.labTurnSteer.Visible = false;
            // 
            // WizardWheel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labTurnSteer);
            this.Controls.Add(this.butNoButton);
            this.Controls.Add(this.labBBDN);
            this.Controls.Add(this.labBBUp);
            this.Controls.Add(this.labStarter);
            this.Controls.Add(this.labLookRight);
            this.Controls.Add(this.labLookLeft);
            this.Controls.Add(this.labGearDn);
            this.Controls.Add(this.labGearUp);
            this.Controls.Add(this.labClutchMax);
            this.Controls.Add(this.labReleaseClutch);
            this.Controls.Add(this.labReleaseBrake);
            this.Controls.Add(this.labDoYouClutch);
            this.Controls.Add(this.labClutch1);
            this.Controls.Add(this.labStage5max);
            this.Controls.Add(this.labStage5min);
            this.Controls.Add(this.labStage5);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.labStage2max);
            this.Controls.Add(this.labStage2min);
            this.Controls.Add(this.labStage2);
            this.Controls.Add(this.labStage1);
            this.Controls.Add(this.butNext);
            this.Controls.Add(this.labMessage);
            this.Name = "WizardWheel";
            this.Size = new System.Drawing.Size(400, 200);
            this.Load += new System.EventHandler(this.WizardWheel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.Button butNext;
        private System.Windows.Forms.Label labStage1;
        private System.Windows.Forms.Label labStage2;
        private System.Windows.Forms.Label labStage2min;
        private System.Windows.Forms.Label labStage2max;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labStage5;
        private System.Windows.Forms.Label labStage5min;
        private System.Windows.Forms.Label labStage5max;
        private System.Windows.Forms.Label labClutch1;
        private System.Windows.Forms.Label labDoYouClutch;
        private System.Windows.Forms.Label labReleaseBrake;
        private System.Windows.Forms.Label labReleaseClutch;
        private System.Windows.Forms.Label labClutchMax;
        private System.Windows.Forms.Label labGearUp;
        private System.Windows.Forms.Label labGearDn;
        private System.Windows.Forms.Label labLookLeft;
        private System.Windows.Forms.Label labLookRight;
        private System.Windows.Forms.Label labStarter;
        private System.Windows.Forms.Label labBBUp;
        private System.Windows.Forms.Label labBBDN;
        private System.Windows.Forms.Button butNoButton;
        private System.Windows.Forms.Label labTurnSteer;
    }
}
