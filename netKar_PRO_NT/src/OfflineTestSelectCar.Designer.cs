namespace netKar_PRO_NT
{
    partial class OfflineTestSelectCar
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
            this.butBack = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.butNextCar = new System.Windows.Forms.Button();
            this.cmbCars = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // butBack
            // 
            this.butBack.BackColor = System.Drawing.Color.Red;
            this.butBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butBack.ForeColor = System.Drawing.Color.White;
            this.butBack.Location = new System.Drawing.Point(3, 559);
            this.butBack.Name = "butBack";
            this.butBack.Size = new System.Drawing.Size(208, 23);
            this.butBack.TabIndex = 1;
            this.butBack.Text = "back";
            this.butBack.UseVisualStyleBackColor = false;
            this.butBack.Click += new System.EventHandler(this.butBack_Click);
            // 
            // butOk
            // 
            this.butOk.BackColor = System.Drawing.Color.Red;
            this.butOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butOk.FlatAppearance.BorderSize = 0;
            this.butOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.butOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.butOk.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butOk.Location = new System.Drawing.Point(589, 559);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(208, 23);
            this.butOk.TabIndex = 2;
            this.butOk.Text = "select track";
            this.butOk.UseVisualStyleBackColor = false;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = global::netKar_PRO_NT.Properties.Resources.FRECCIA_SX;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button2.Location = new System.Drawing.Point(139, 122);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(51, 70);
            this.button2.TabIndex = 8;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // butNextCar
            // 
            this.butNextCar.BackColor = System.Drawing.Color.Transparent;
            this.butNextCar.BackgroundImage = global::netKar_PRO_NT.Properties.Resources.FRECCIA_DX;
            this.butNextCar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.butNextCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butNextCar.FlatAppearance.BorderSize = 0;
            this.butNextCar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.butNextCar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.butNextCar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.butNextCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butNextCar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butNextCar.Location = new System.Drawing.Point(610, 122);
            this.butNextCar.Name = "butNextCar";
            this.butNextCar.Size = new System.Drawing.Size(51, 70);
            this.butNextCar.TabIndex = 9;
            this.butNextCar.UseVisualStyleBackColor = false;
            this.butNextCar.Click += new System.EventHandler(this.button3_Click);
            // 
            // cmbCars
            // 
            this.cmbCars.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.cmbCars.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCars.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCars.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cmbCars.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmbCars.FormattingEnabled = true;
            this.cmbCars.Location = new System.Drawing.Point(203, 13);
            this.cmbCars.Name = "cmbCars";
            this.cmbCars.Size = new System.Drawing.Size(400, 22);
            this.cmbCars.Sorted = true;
            this.cmbCars.TabIndex = 12;
            this.cmbCars.SelectedIndexChanged += new System.EventHandler(this.cmbCars_SelectedIndexChanged);
            // 
            // OfflineTestSelectCar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.cmbCars);
            this.Controls.Add(this.butNextCar);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butBack);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "OfflineTestSelectCar";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.OfflineTestSelectCar_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button butBack;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button butNextCar;
        private System.Windows.Forms.ComboBox cmbCars;
    }
}
