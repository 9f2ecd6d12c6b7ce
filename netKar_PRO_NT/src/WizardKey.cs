/*
 * Offers four fixed keyboard and mouse layouts in a combo box and shows the selected layout's key
 * list beneath it. The constructor fills the list and selects the first entry, so a description is
 * visible as soon as the page appears. OK writes a KEYS section with the chosen list position to
 * keycfg.ini and closes the form hosting the page. Cancel swaps the page back to the controller
 * choice through WizardGlobal.form and writes nothing.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Wizard page offering fixed keyboard and mouse layouts. OK writes the chosen layout to
    /// keycfg.ini and closes the host form.
    /// </summary>
    public class WizardKey : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private ComboBox cmbConfigurations;
        private Label labDescription;
        private Button butOk;
        private Button butCancel;

        public WizardKey()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it fills controls that the designer code
            // creates.
            initConfigurations();
        }


        /// <summary>
        /// Items must keep this order. The saved CONF value is the list position, so inserting or
        /// reordering entries changes what an existing keycfg.ini refers to.
        /// </summary>
        private void initConfigurations()
        {

            // The same variable is reused, but each entry gets its own new instance, so the items
            // do not share state.
            KeyConfiguration kc = new KeyConfiguration();

            kc.description = "STEER=LEFT/RIGHT CURSOR" + Environment.NewLine + "GAS=A" + Environment.NewLine + "BRAKE=Z" + Environment.NewLine + "GEAR UP=SPACE" + Environment.NewLine + "GEAR DOWN=CTRL"; ;
            kc.name = "KEY 1";
            kc.id = 1;
            cmbConfigurations.Items.Add(kc);

            kc = new KeyConfiguration();
            kc.description = "STEER=, / ." + Environment.NewLine + "GAS=A" + Environment.NewLine + "BRAKE=Z" + Environment.NewLine + "GEAR UP=SPACE" + Environment.NewLine + "GEAR DOWN=CTRL"; ;
            kc.name = "KEY 2";
            kc.id = 2;
            cmbConfigurations.Items.Add(kc);

            kc = new KeyConfiguration();
            kc.description = "STEER= MOUSE" + Environment.NewLine + "GAS=A" + Environment.NewLine + "BRAKE=Z" + Environment.NewLine + "GEAR UP=SPACE" + Environment.NewLine + "GEAR DOWN=CTRL"; ;
            kc.name = "MOUSE 1";
            kc.id = 3;
            cmbConfigurations.Items.Add(kc);

            kc = new KeyConfiguration();
            kc.description = "STEER= MOUSE" + Environment.NewLine + "GAS=A" + Environment.NewLine + "BRAKE=Z" + Environment.NewLine + "GEAR UP= MOUSE RIGHT" + Environment.NewLine + "GEAR DOWN= MOUSE LEFT"; ;
            kc.name = "MOUSE 2";
            // The saved value is the list position, so this entry's id does not change what OK
            // writes.
            kc.id = 3;
            cmbConfigurations.Items.Add(kc);
            
            // Setting the index raises SelectedIndexChanged, which fills the description label
            // before the page is shown.
            cmbConfigurations.SelectedIndex = 0;
        }

        private void cmbConfigurations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every item is a KeyConfiguration, so this cast does not yield null while an item is
            // selected.
            KeyConfiguration kc = cmbConfigurations.SelectedItem as KeyConfiguration;
            labDescription.Text=kc.description;

        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // A new controller-choice page replaces this one, and any selection made here is
            // discarded.
            WizardGlobal.form.setControl(new WizardChooseController());
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // The writer replaces any existing file. The cfg folder under Documents has to exist
            // already, or the constructor throws.
            StreamWriter sw = new StreamWriter(Globals.myDocuments + "\\cfg\\keycfg.ini");
            sw.WriteLine("[KEYS]");
            // ACTIVE and X360 are always written as 1 and 0, whichever layout is chosen.
            sw.WriteLine("ACTIVE=1");
            // CONF is the zero-based list position, not the item's id. For example, "MOUSE 1"
            // writes CONF=2.
            sw.WriteLine("CONF=" + cmbConfigurations.SelectedIndex);
            sw.WriteLine("X360=0");
            sw.Close();
            // Closing the parent form ends the whole wizard, not just this page.
            this.ParentForm.Close();
        }

        /// <summary>
        /// Disposes the designer container together with the page.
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbConfigurations = new System.Windows.Forms.ComboBox();
            this.labDescription = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(33, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(341, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "choose keyboard configuration";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbConfigurations
            // 
            this.cmbConfigurations.FormattingEnabled = true;
            this.cmbConfigurations.Location = new System.Drawing.Point(125, 26);
            this.cmbConfigurations.Name = "cmbConfigurations";
            this.cmbConfigurations.Size = new System.Drawing.Size(150, 21);
            this.cmbConfigurations.TabIndex = 2;
            this.cmbConfigurations.SelectedIndexChanged += new System.EventHandler(this.cmbConfigurations_SelectedIndexChanged);
            // 
            // labDescription
            // 
            this.labDescription.Location = new System.Drawing.Point(3, 70);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new System.Drawing.Size(394, 92);
            this.labDescription.TabIndex = 3;
            this.labDescription.Tag = "666";
            this.labDescription.Text = "label2";
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(302, 165);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(85, 23);
            this.butOk.TabIndex = 5;
            this.butOk.Text = "ok";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(6, 165);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(85, 23);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // WizardKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.labDescription);
            this.Controls.Add(this.cmbConfigurations);
            this.Controls.Add(this.label1);
            this.Name = "WizardKey";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);

        }
    }
}
