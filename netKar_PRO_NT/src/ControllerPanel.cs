/*
 * Lets the user watch and adjust how the controller drives the car. init opens DirectInput on the
 * main form, lists its devices and loads a ControllerSetting over it. From then on, a 50 ms timer
 * polls the input and shows the four mapped values. Save writes back the three editable values,
 * and the wizard reloads the setting after it closes. deselect stops the timer before releasing
 * the input, so no tick runs on a released DirectInput.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using telraTix;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Shows the attached devices and the live steer, gas, brake and clutch of the controller
    /// setting (Documents\cfg\controls.ini when there is one); edits steer lock, linearity and
    /// linear brake, saves them, and opens the setup wizard.
    /// </summary>
    public class ControllerPanel : UserControl, NKPPanel
    {
        /// <summary>
        /// Created in init and released in deselect; the setting is built over it, so it must exist
        /// before loadSetting runs.
        /// </summary>
        private DirectInput directInput;
        private ControllerSetting setting;

        public ControllerPanel()
        {
            InitializeComponent();
        }

        private string fileName
        {
            get { return Globals.myDocuments + "/cfg/controls.ini"; }
        }

        /// <summary>
        /// Builds a fresh ControllerSetting on every call, so edits that were not saved are
        /// dropped; with no file, the fields show whatever the constructor set.
        /// </summary>
        private void loadSetting()
        {
            setting = new ControllerSetting(directInput);
            if (File.Exists(fileName))
                setting.loadFromFile(fileName);
            txtSteerLock.Text = setting.steerLock.ToString();
            // Invariant culture matches the parse in butSave_Click, so a value such as 0.75
            // round-trips even where the comma is the decimal separator.
            txtLinearity.Text = setting.linearity.ToString(CultureInfo.InvariantCulture);
            chkLinearBrake.Checked = setting.useLinearBrake;
        }

        public void init()
        {
            directInput = new DirectInput(Globals.Form1);
            foreach (InputDevice d in directInput.devices)
                lstDevices.Items.Add(d.name);
            loadSetting();
            timer1.Enabled = true;
        }

        public void deselect()
        {
            timer1.Enabled = false;
            directInput.release();
        }

        /// <summary>
        /// Runs every 50 ms while enabled, 20 times a second; poll refreshes the devices before the
        /// four values are read.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            directInput.poll();
            // The 0.00 format rounds to two decimals, so 0.456 shows as 0.46.
            labSteerValue.Text = setting.getSteer().ToString("0.00");
            labGasValue.Text = setting.getGas().ToString("0.00");
            labBrakeValue.Text = setting.getBrake().ToString("0.00");
            labClutchValue.Text = setting.getClutch().ToString("0.00");
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // A value that does not parse is not taken: the one loaded stays.
            int steerLock;
            float linearity;
            if (int.TryParse(txtSteerLock.Text, out steerLock))
                setting.steerLock = steerLock;
            // NumberStyles.Float allows no group separator, so "1.5" is read as 1.5 and "1,5"
            // fails, keeping the loaded linearity.
            if (float.TryParse(txtLinearity.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out linearity))
                setting.linearity = linearity;
            setting.useLinearBrake = chkLinearBrake.Checked;
            setting.save();
        }

        private void butWizard_Click(object sender, EventArgs e)
        {
            // The timer stays off during the modal dialog and comes back only after the reload, so
            // no tick reads a setting that is about to be replaced.
            timer1.Enabled = false;
            WizardForm frmWizard = new WizardForm();
            frmWizard.ShowDialog();
            // The wizard may have written a new controls.ini.
            loadSetting();
            timer1.Enabled = true;
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            // Back builds a new SettingsPanel rather than returning to an earlier instance.
            Globals.Form1.setActivePanel(new SettingsPanel());
        }

        private System.ComponentModel.IContainer components;
        private Timer timer1;
        private ListBox lstDevices;
        private Label labDevices, labSteer, labGas, labBrake, labClutch, labSteerLock, labLinearity;
        private Label labSteerValue, labGasValue, labBrakeValue, labClutchValue;
        private TextBox txtSteerLock, txtLinearity;
        private CheckBox chkLinearBrake;
        private Button butSave, butWizard, butBack;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the panel out at 800x600. The timer gets its 50 ms interval and Tick handler here
        /// but stays off until init. The four value labels carry Tag "666", as DriverPanel's value
        /// labels do.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.labDevices = Ui.label(this, "labDevices", "devices", 100, 60, 250);
            this.lstDevices = new System.Windows.Forms.ListBox();
            this.lstDevices.BackColor = System.Drawing.Color.DimGray;
            this.lstDevices.ForeColor = System.Drawing.Color.White;
            this.lstDevices.Location = new System.Drawing.Point(100, 85);
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.Size = new System.Drawing.Size(250, 100);
            this.Controls.Add(this.lstDevices);
            this.labSteer = Ui.label(this, "labSteer", "steer", 100, 200, 120);
            this.labSteerValue = Ui.label(this, "labSteerValue", "", 230, 200, 120);
            this.labGas = Ui.label(this, "labGas", "gas", 100, 225, 120);
            this.labGasValue = Ui.label(this, "labGasValue", "", 230, 225, 120);
            this.labBrake = Ui.label(this, "labBrake", "brake", 100, 250, 120);
            this.labBrakeValue = Ui.label(this, "labBrakeValue", "", 230, 250, 120);
            this.labClutch = Ui.label(this, "labClutch", "clutch", 100, 275, 120);
            this.labClutchValue = Ui.label(this, "labClutchValue", "", 230, 275, 120);
            this.labSteerValue.Tag = this.labGasValue.Tag = this.labBrakeValue.Tag = this.labClutchValue.Tag = "666";
            this.labSteerLock = Ui.label(this, "labSteerLock", "steer lock", 450, 85, 120);
            this.txtSteerLock = Ui.textBox(this, "txtSteerLock", 580, 85, 80);
            this.labLinearity = Ui.label(this, "labLinearity", "linearity", 450, 115, 120);
            this.txtLinearity = Ui.textBox(this, "txtLinearity", 580, 115, 80);
            this.chkLinearBrake = new System.Windows.Forms.CheckBox();
            this.chkLinearBrake.ForeColor = System.Drawing.Color.White;
            this.chkLinearBrake.Location = new System.Drawing.Point(450, 145);
            this.chkLinearBrake.Name = "chkLinearBrake";
            this.chkLinearBrake.Size = new System.Drawing.Size(210, 20);
            this.chkLinearBrake.Text = "linear brake";
            this.Controls.Add(this.chkLinearBrake);
            this.butSave = Ui.button(this, "butSave", "save", 450, 180, this.butSave_Click);
            this.butWizard = Ui.button(this, "butWizard", "controller setup", 450, 250, this.butWizard_Click);
            this.butBack = Ui.button(this, "butBack", "back", 3, 565, this.butBack_Click);
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ControllerPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "ControllerPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
