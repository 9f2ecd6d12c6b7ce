/*
 * Runs an offline practice session and then lists its laps. The four static fields, which this
 * class only reads, are written together with the rain slider value into a launch file under the
 * documents folder. The drive button then starts the simulator and enables a one-second timer.
 * When a tick finds the simulator no longer running, the timer stops itself, lap data is read from
 * the output file into a LapList, and the grid is rebound with the best time highlighted. The back
 * button swaps in the track selection panel through the owning form.
 */
using telraTix;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Panel for an offline practice session: writes the launch file, starts the simulator, then
    /// shows the recorded laps.
    /// </summary>
    public class OfflineTestRace : UserControl, NKPPanel
    {
        /// <summary>
        /// Read by saveLaunchFile, the Load handler and the timer tick. String concatenation turns
        /// a null track, car or driver into an empty value, so a null writes a bare NAME= line.
        /// </summary>
        public static string track;
        public static string config;
        public static string car;
        public static string driver;

        /// <summary>
        /// Owning form, kept so butBack can replace this panel through setActivePanel.
        /// </summary>
        private Form1 form1;

        private IContainer components;
        private Button butOk;
        private DataGridView dataGridView1;
        private BindingSource lapListBindingSource;
        private BindingSource lapDataBindingSource;
        private DataGridViewTextBoxColumn driverDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn carDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lapNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Diff;
        private Button butBack;
        private Label labDescription;
        private Label labDesc2;
        private System.Windows.Forms.Timer timer1;
        private Label labWorldRecord;
        private Button butSaveReplay;
        private PictureBox pictureBox1;
        private TrackBar trkRain;
        private PictureBox pictureBox2;
        private PictureBox picLucchetto;

        /// <summary>
        /// One LapList lives as long as the panel; both lap-loading handlers feed it and
        /// refreshList binds its laps collection.
        /// </summary>
        private LapList lapList = new LapList();

        public OfflineTestRace(Form1 f)
        {
            InitializeComponent();
            form1 = f;
        }

        private void saveLaunchFile()
        {
            string file = Globals.myDocuments + @"/cfg/lg";
            // File.CreateText overwrites any launch file left by a previous run.
            StreamWriter sw = File.CreateText(file);
            sw.WriteLine("[SKIN]");
            sw.WriteLine("[TRACK]");
            sw.WriteLine("NAME="+track);
            // A null config still writes an empty CONF= key.
            if (config != null)
            {
                sw.WriteLine("CONF=" + config);
            }
            else
            {
                sw.WriteLine("CONF=");
            }
           
            
            sw.WriteLine("[CAR]");
            sw.WriteLine("NAME="+car);
            sw.WriteLine("[DRIVER]");
            sw.WriteLine("NAME="+driver);
            sw.WriteLine("[TIMES]");
            sw.WriteLine("BEST=0");
            sw.WriteLine("INT=0");
            sw.WriteLine("[MULTIPLAYER]");
            sw.WriteLine("ACTIVE=0");
            sw.WriteLine("[RAIN]");
            // The TrackBar keeps its default 0 to 10 range, so AMOUNT runs 0 to 100 in steps of
            // 10; a slider value of 3 writes AMOUNT=30.
            sw.WriteLine("AMOUNT=" + (trkRain.Value * 10));
            sw.WriteLine("[TEMP]");
            sw.WriteLine("AIR=26");
            sw.WriteLine("ROAD=26");
            sw.WriteLine("[FULLMODE]");
            sw.WriteLine("ENABLED=0");
            sw.Close();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            saveLaunchFile();
            // The launch file is already closed when this runs, because saveLaunchFile closes its
            // writer before returning.
            telraTix.Win32.startSim();
            // Waits five seconds, blocking the UI thread, so the simulator is up before the first
            // tick checks for it; otherwise that tick could find it not running and load laps at
            // once.
            Thread.Sleep(5000);
            // The interval of 1000 ms is set in InitializeComponent, so the simulator is polled
            // once a second from here on.
            timer1.Enabled=true;        
        }
        private void refreshList()
        {
            // Clearing first makes the grid rebind even when the same list is assigned again.
            dataGridView1.DataSource = null;
            
            this.dataGridView1.DataSource = lapList.laps;

            foreach (DataGridViewRow dgvr in dataGridView1.Rows)
            {
                // Rows are bound to items of lapList.laps, so each row's LapData supplies the time
                // compared against the best lap.
                LapData ld=dgvr.DataBoundItem as LapData;
                // Each row's colors are reset because a refresh can change which lap is best.
                dgvr.DefaultCellStyle.BackColor = Color.FromArgb(64,64,64);
                dgvr.DefaultCellStyle.SelectionBackColor = Color.FromArgb(64, 64, 64);
                dgvr.DefaultCellStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
                dgvr.DefaultCellStyle.ForeColor = Color.FromArgb(255, 255, 255);
                // Every lap matching the best time turns yellow, so tied laps all highlight.
                if (ld.TimeMillis == lapList.BestLapMillis)
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Yellow;
                }
            }
         
           
        }

        private void button1_Click(object sender, EventArgs e)
        {
            lapList.addLapsFromFile(Globals.myDocuments+@"/out/lp", Globals.Driver.Name,car);
            refreshList();

        }

        /// <summary>
        /// A new selection panel is built on each click rather than reused.
        /// </summary>
        private void butBack_Click(object sender, EventArgs e)
        {
            OfflineTestSelectTrack panel = new OfflineTestSelectTrack(form1);
            form1.setActivePanel(panel);
        }

        /// <summary>
        /// The labels show Globals.Driver.Name, while the launch file and lap loading use the
        /// static driver field.
        /// </summary>
        private void OfflineTestRace_Load(object sender, EventArgs e)
        {
            labDescription.Text = Globals.Driver.Name;
            labDesc2.Text = car + " @ " + track;

            // Unlicensed (demo) drivers get the rain slider disabled; the lock icon stays visible
            // only for them.
            if (!Globals.Driver.IsLicensed)
            {
                trkRain.Enabled = false;
            }
            else
            {
                
                picLucchetto.Visible = false;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!Win32.isNKSRunning())
            {
                // Polling stops before the load, so the laps are read only once per run.
                timer1.Enabled = false;

                // Laps are read for the static driver and car written into the launch file.
                lapList.addLapsFromFile(Globals.myDocuments + @"/out/lp", driver, car);
                refreshList();
                // Saving a replay is offered only after a run has finished and its laps are shown.
                butSaveReplay.Visible = true;
            
            }
        }

        /// <summary>
        /// Replaces the DimGray background set in InitializeComponent with the panel's dark shade.
        /// </summary>
        public void init()
        {
            trkRain.BackColor = Color.FromArgb(21, 21, 23);
        }

        public void deselect()
        {           
        }

        private void butSaveReplay_Click(object sender, EventArgs e)
        {
            SaveReplayDialog c = new SaveReplayDialog();
            c.ShowDialog();
        }

        /// <summary>
        /// The components container owns the timer and both binding sources, so disposing it
        /// releases them with the panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. AutoGenerateColumns is off, so the grid shows only the five columns
        /// bound by DataPropertyName to the LapData properties Driver, Car, LapNumber, Time and
        /// Diff. Its starting source, lapDataBindingSource, is replaced by lapList.laps on the
        /// first refresh. The save replay button starts hidden and the rain slider keeps its
        /// default range.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.butOk = new Button();
            this.dataGridView1 = new DataGridView();
            this.Diff = new DataGridViewTextBoxColumn();
            this.butBack = new Button();
            this.labDescription = new Label();
            this.labDesc2 = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labWorldRecord = new Label();
            this.butSaveReplay = new Button();
            this.pictureBox1 = new PictureBox();
            this.trkRain = new TrackBar();
            this.pictureBox2 = new PictureBox();
            this.picLucchetto = new PictureBox();
            this.driverDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.carDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.lapNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.lapDataBindingSource = new BindingSource(this.components);
            this.lapListBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.trkRain)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.picLucchetto)).BeginInit();
            ((ISupportInitialize)(this.lapDataBindingSource)).BeginInit();
            ((ISupportInitialize)(this.lapListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // butOk
            // 
            this.butOk.BackColor = Color.Red;
            this.butOk.FlatAppearance.MouseOverBackColor = Color.OrangeRed;
            this.butOk.FlatStyle = FlatStyle.Flat;
            this.butOk.ForeColor = Color.WhiteSmoke;
            this.butOk.Location = new Point(589, 559);
            this.butOk.Name = "butOk";
            this.butOk.Size = new Size(208, 23);
            this.butOk.TabIndex = 3;
            this.butOk.Text = "drive";
            this.butOk.UseVisualStyleBackColor = false;
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.FromArgb(64, 64, 64);
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.driverDataGridViewTextBoxColumn,
            this.carDataGridViewTextBoxColumn,
            this.lapNumberDataGridViewTextBoxColumn,
            this.timeDataGridViewTextBoxColumn,
            this.Diff});
            this.dataGridView1.DataSource = this.lapDataBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new Point(3, 101);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.Black;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.White;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = Color.Black;
            dataGridViewCellStyle4.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.White;
            dataGridViewCellStyle4.SelectionBackColor = Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.Size = new Size(794, 425);
            this.dataGridView1.TabIndex = 4;
            // 
            // Diff
            // 
            this.Diff.DataPropertyName = "Diff";
            this.Diff.HeaderText = "Diff";
            this.Diff.Name = "Diff";
            this.Diff.ReadOnly = true;
            // 
            // butBack
            // 
            this.butBack.BackColor = Color.Red;
            this.butBack.FlatAppearance.MouseOverBackColor = Color.OrangeRed;
            this.butBack.FlatStyle = FlatStyle.Flat;
            this.butBack.ForeColor = Color.WhiteSmoke;
            this.butBack.Location = new Point(3, 559);
            this.butBack.Name = "butBack";
            this.butBack.Size = new Size(208, 23);
            this.butBack.TabIndex = 5;
            this.butBack.Text = "back";
            this.butBack.UseVisualStyleBackColor = false;
            this.butBack.Click += new EventHandler(this.butBack_Click);
            // 
            // labDescription
            // 
            this.labDescription.BackColor = Color.FromArgb(32, 32, 32);
            this.labDescription.BorderStyle = BorderStyle.FixedSingle;
            this.labDescription.FlatStyle = FlatStyle.Flat;
            this.labDescription.Font = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.labDescription.ForeColor = Color.WhiteSmoke;
            this.labDescription.Location = new Point(3, 22);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new Size(238, 23);
            this.labDescription.TabIndex = 11;
            this.labDescription.Text = "Formula 1600";
            this.labDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labDesc2
            // 
            this.labDesc2.BackColor = Color.FromArgb(32, 32, 32);
            this.labDesc2.BorderStyle = BorderStyle.FixedSingle;
            this.labDesc2.FlatStyle = FlatStyle.Flat;
            this.labDesc2.Font = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.labDesc2.ForeColor = Color.WhiteSmoke;
            this.labDesc2.Location = new Point(3, 57);
            this.labDesc2.Name = "labDesc2";
            this.labDesc2.Size = new Size(238, 23);
            this.labDesc2.TabIndex = 12;
            this.labDesc2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // labWorldRecord
            // 
            this.labWorldRecord.BackColor = Color.FromArgb(32, 32, 32);
            this.labWorldRecord.BorderStyle = BorderStyle.FixedSingle;
            this.labWorldRecord.FlatStyle = FlatStyle.Flat;
            this.labWorldRecord.Font = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.labWorldRecord.ForeColor = Color.WhiteSmoke;
            this.labWorldRecord.Location = new Point(3, 529);
            this.labWorldRecord.Name = "labWorldRecord";
            this.labWorldRecord.Size = new Size(311, 23);
            this.labWorldRecord.TabIndex = 13;
            this.labWorldRecord.TextAlign = ContentAlignment.MiddleLeft;
            this.labWorldRecord.Visible = false;
            // 
            // butSaveReplay
            // 
            this.butSaveReplay.BackColor = Color.Red;
            this.butSaveReplay.FlatAppearance.MouseOverBackColor = Color.OrangeRed;
            this.butSaveReplay.FlatStyle = FlatStyle.Flat;
            this.butSaveReplay.ForeColor = Color.WhiteSmoke;
            this.butSaveReplay.Location = new Point(296, 559);
            this.butSaveReplay.Name = "butSaveReplay";
            this.butSaveReplay.Size = new Size(208, 23);
            this.butSaveReplay.TabIndex = 14;
            this.butSaveReplay.Text = "save replay";
            this.butSaveReplay.UseVisualStyleBackColor = false;
            this.butSaveReplay.Visible = false;
            this.butSaveReplay.Click += new EventHandler(this.butSaveReplay_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::netKar_PRO_NT.Properties.Resources.sun_64;
            this.pictureBox1.Location = new Point(296, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(64, 64);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // trkRain
            // 
            this.trkRain.BackColor = Color.DimGray;
            this.trkRain.Location = new Point(359, 38);
            this.trkRain.Name = "trkRain";
            this.trkRain.Size = new Size(351, 45);
            this.trkRain.TabIndex = 16;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::netKar_PRO_NT.Properties.Resources.day_darkcloud_heavyrain_64;
            this.pictureBox2.Location = new Point(716, 22);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(64, 64);
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // picLucchetto
            // 
            this.picLucchetto.BackColor = Color.Transparent;
            this.picLucchetto.BackgroundImage = global::netKar_PRO_NT.Properties.Resources._lock;
            this.picLucchetto.BorderStyle = BorderStyle.FixedSingle;
            this.picLucchetto.Location = new Point(497, 17);
            this.picLucchetto.Name = "picLucchetto";
            this.picLucchetto.Size = new Size(84, 78);
            this.picLucchetto.TabIndex = 18;
            this.picLucchetto.TabStop = false;
            // 
            // driverDataGridViewTextBoxColumn
            // 
            this.driverDataGridViewTextBoxColumn.DataPropertyName = "Driver";
            this.driverDataGridViewTextBoxColumn.HeaderText = "Driver";
            this.driverDataGridViewTextBoxColumn.Name = "driverDataGridViewTextBoxColumn";
            this.driverDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // carDataGridViewTextBoxColumn
            // 
            this.carDataGridViewTextBoxColumn.DataPropertyName = "Car";
            this.carDataGridViewTextBoxColumn.HeaderText = "Car";
            this.carDataGridViewTextBoxColumn.Name = "carDataGridViewTextBoxColumn";
            this.carDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lapNumberDataGridViewTextBoxColumn
            // 
            this.lapNumberDataGridViewTextBoxColumn.DataPropertyName = "LapNumber";
            this.lapNumberDataGridViewTextBoxColumn.HeaderText = "LapNumber";
            this.lapNumberDataGridViewTextBoxColumn.Name = "lapNumberDataGridViewTextBoxColumn";
            this.lapNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // timeDataGridViewTextBoxColumn
            // 
            this.timeDataGridViewTextBoxColumn.DataPropertyName = "Time";
            this.timeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.timeDataGridViewTextBoxColumn.Name = "timeDataGridViewTextBoxColumn";
            this.timeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lapDataBindingSource
            // 
            this.lapDataBindingSource.DataSource = typeof(LapData);
            // 
            // lapListBindingSource
            // 
            this.lapListBindingSource.DataSource = typeof(LapData);
            // 
            // OfflineTestRace
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.picLucchetto);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.trkRain);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.butSaveReplay);
            this.Controls.Add(this.labWorldRecord);
            this.Controls.Add(this.labDesc2);
            this.Controls.Add(this.labDescription);
            this.Controls.Add(this.butBack);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.butOk);
            this.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "OfflineTestRace";
            this.Size = new Size(800, 600);
            this.Load += new EventHandler(this.OfflineTestRace_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.trkRain)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.picLucchetto)).EndInit();
            ((ISupportInitialize)(this.lapDataBindingSource)).EndInit();
            ((ISupportInitialize)(this.lapListBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
