/*
 * Runs the start-up dialog where the user picks a language and a driver profile. On load it fills
 * the profile list from the folders under Documents\drivers and reselects the profile named in
 * activeDriver.ini. It then fills the language list and restores the saved index, and the combo
 * box's change handler localizes the form. Selecting a profile stores its folder name and enables
 * login. Login writes that name back to activeDriver.ini and saves the language index and name.
 * Other buttons open the controller wizard, create a profile and refresh the list, or write a
 * translation template built from fresh instances of the program's forms and panels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using netKar_PRO_NT.Properties;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Start-up dialog for choosing a language and a driver profile. Login closes it with
    /// DialogResult.OK after storing the active driver.
    /// </summary>
    public class DriverSelection : Form
    {

        public DriverSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the folder name of the chosen profile. It stays null until a profile is selected,
        /// and if the selection is later cleared it keeps its previous value.
        /// </summary>
        public string SelectedDriver
        {
            get;
            set;
        }

        /// <summary>
        /// Each .txt file in ntres\languages becomes an entry named by its file name without
        /// extension.
        /// </summary>
        public void initLanguageList()
        {
            // Only the index step below is guarded, so a missing languages folder makes GetFiles
            // throw out of this method and out of the Load handler.
            string[] languageFiles = Directory.GetFiles(Application.StartupPath + "\\ntres\\languages", "*.txt");

            foreach (string languageFile in languageFiles)
            {
                string language = Path.GetFileNameWithoutExtension(languageFile);

                // Excludes the template that butSaveLocalization writes, so it never appears as a
                // language.
                if ( language!="default_template")
                {
                    // The combo box is not sorted, so each entry's position, and with it the index
                    // restored below, follows the order that GetFiles returns.
                    cmbLanguage.Items.Add(language);
                }
            }

            // The setting stores a list index, not a name. Adding or removing language files can
            // shift it to another language. An out-of-range index throws and is ignored, which
            // leaves nothing selected.
            try
            {
                cmbLanguage.SelectedIndex = Settings.Default.LanguageFile;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Each subfolder of Documents\drivers is one profile. Folders whose name starts with "."
        /// are skipped.
        /// </summary>
        private void fillDriverList()
        {
            listBox1.Items.Clear();
            // A missing drivers folder makes GetDirectories throw. No handler here catches it, so
            // the Load handler stops before the language list is filled.
            string[] drivers = Directory.GetDirectories(Globals.myDocuments + "\\drivers");
            foreach (string driver in drivers)
            {
                // Keeps only the folder name, e.g. "...\drivers\Driver1" gives "Driver1".
                int pos = driver.LastIndexOf(Path.DirectorySeparatorChar);

                if (!driver.Substring(pos+1).StartsWith("."))
                    listBox1.Items.Add(new DriverPair(driver.Substring(pos +1)));
            }

            // The first line of activeDriver.ini names the last used profile. If the file is
            // missing or the name matches nothing, no profile is selected and the error is
            // swallowed.
            try
            {
                StreamReader sr = new StreamReader(Globals.myDocuments + "\\cfg\\activeDriver.ini");
                string line = sr.ReadLine();
                sr.Close();

                // listBox1 is sorted, so i counts positions in the sorted list, which is the same
                // index SelectedIndex expects.
                int i = 0;
                foreach (DriverPair dp in listBox1.Items)
                {
                    // The match is exact and case-sensitive. An empty file gives a null line,
                    // which matches no profile.
                    if (dp.Dir == line)
                    {
                        // Setting the index raises listBox1_SelectedIndexChanged, which fills
                        // SelectedDriver and enables login without a click.
                        listBox1.SelectedIndex = i;
                    }
                    i++;
                }
            }
            catch (Exception)
            {

            }

        }

        

        private void DriverSelection_Load(object sender, EventArgs e)
        {
            // If intro.png is missing, FromFile throws and neither list is filled.
            this.BackgroundImage = Image.FromFile(Application.StartupPath + "/ntres/intro.png");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            // Profiles are listed first, so a stored profile can already be selected when the
            // language step localizes the form.
            fillDriverList();
            // Selecting the stored language raises cmbLanguage_SelectedIndexChanged, which
            // localizes this form.
            initLanguageList();

            butSaveLocalization.Visible = false;

            // This ntconf.ini is read from the install folder, not Documents. The template button
            // shows only when SHOWSAVETEMPLATE is nonzero.
            if (File.Exists(Application.StartupPath + "\\cfg\\ntconf.ini"))
            {
                GalvoFen.Utils.INIReader ini = new GalvoFen.Utils.INIReader(Application.StartupPath + "\\cfg\\ntconf.ini");

                butSaveLocalization.Visible = ini.getInt("WINDOW", "SHOWSAVETEMPLATE") != 0;                
            }

        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection skips the update but still falls through to disable login below.
            if (listBox1.SelectedIndex != -1)
            {
                // Every item is added as a DriverPair, so this cast does not yield null.
                DriverPair dp = listBox1.Items[listBox1.SelectedIndex] as DriverPair;
                SelectedDriver = dp.Dir;
            }

            // Login stays disabled until a profile is selected, so SelectedDriver is set before it
            // is written.
            butOfflineTest.Enabled = listBox1.SelectedIndex != -1;


        }

        

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes once this handler returns.
        /// </summary>
        private void butOfflineTest_Click(object sender, EventArgs e)
        {
            // Saves the position, not the name, which is why initLanguageList can restore it only
            // as an index.
            Settings.Default.LanguageFile = cmbLanguage.SelectedIndex;
            Globals.LanguageFile = cmbLanguage.Text;
            // The writer replaces the previous file and throws if the cfg folder under Documents
            // is missing. In that case the settings below are not saved.
            StreamWriter sw = new StreamWriter(Globals.myDocuments + "\\cfg\\activeDriver.ini");
            sw.WriteLine(SelectedDriver);
            sw.Close();


            // Persists the index across runs. Without this call, the next start would not see the
            // language chosen here.
            Settings.Default.Save();
        }

        

        private void butControllerSetup_Click(object sender, EventArgs e)
        {
            // Stores the language name shown at this moment before the wizard is built. The wizard
            // then runs modally over this dialog.
            Globals.LanguageFile = cmbLanguage.Text;
            WizardForm frmWizard = new WizardForm();
            frmWizard.ShowDialog();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            DriverCreateNew frmNewDriver = new DriverCreateNew();


            Localizer localizer = new Localizer();
            // SelectedItem is null when no language is selected, and that null is what localize
            // receives.
            localizer.localize(frmNewDriver, cmbLanguage.SelectedItem as string);

            // Refilled after the dialog so that a newly created profile shows up.
            frmNewDriver.ShowDialog(this);
            frmNewDriver.Dispose();
            // Refilling reruns the activeDriver.ini lookup, so the stored profile is selected
            // again rather than the new one.
            fillDriverList();
        }

        private void butSaveLocalization_Click(object sender, EventArgs e)
        {
            // Must stay ahead of the constructors below so they run with this flag false.
            Globals.localize = false;
            Localizer localizer = new Localizer();
            // Each form and panel to be translated is instantiated here so its controls can go
            // into the template.
            localizer.templateControlList.Add(this);
            localizer.templateControlList.Add(new Form1());
            localizer.templateControlList.Add(new MainPanel(null));
            localizer.templateControlList.Add(new OfflineTestSelectCar(null));
            localizer.templateControlList.Add(new OnlineRace());
            localizer.templateControlList.Add(new VideoSettingsPanel());
            localizer.templateControlList.Add(new SettingsPanel());
            localizer.templateControlList.Add(new WizardChooseController());
            localizer.templateControlList.Add(new WizardForm());
            localizer.templateControlList.Add(new WizardKey());
            localizer.templateControlList.Add(new WizardWheel());
            localizer.templateControlList.Add(new DriverCreateNew());
            localizer.templateControlList.Add(new ControllerPanel());
            localizer.templateControlList.Add(new DriverPanel());
            localizer.templateControlList.Add(new FormLicence());
            localizer.templateControlList.Add(new HostPanel());
            localizer.templateControlList.Add(new ReplayPanel());
            localizer.templateControlList.Add(new OfflineTestRace(null));
            localizer.templateControlList.Add(new OptionsPanel());

            // Uses the name initLanguageList skips, so the template never shows up as a language.
            localizer.saveTemplate(Application.StartupPath + "/ntres/languages/default_template.txt");
            // The flag is reset only when every constructor and saveTemplate return normally. An
            // exception leaves it false.
            Globals.localize = true;
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            Localizer localizer = new Localizer();
            // Items are file names without extension, which is what localize receives.
            localizer.localize(this, cmbLanguage.Items[cmbLanguage.SelectedIndex].ToString());

            // Keeps the shared name in step with the list even when the user never presses login.
            Globals.LanguageFile = cmbLanguage.Items[cmbLanguage.SelectedIndex].ToString();
        }

        private void DriverSelection_Activated(object sender, EventArgs e)
        {
           
        }

        private void DriverSelection_VisibleChanged(object sender, EventArgs e)
        {
                        
        }

        private void DriverSelection_Shown(object sender, EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components;
        private ListBox listBox1;
        private Button butOfflineTest;
        private Label label1;
        private ComboBox cmbLanguage;
        private Button butControllerSetup;
        private Button button1;
        private Button butSaveLocalization;
        private Label label2;

        /// <summary>
        /// Disposes the designer container along with the form when it is disposed explicitly.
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
        /// Sets login to DialogResult.OK and starts it disabled, which the selection and click
        /// handlers depend on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriverSelection));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.butOfflineTest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.butControllerSetup = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.butSaveLocalization = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.Black;
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.listBox1.ForeColor = System.Drawing.Color.Silver;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new System.Drawing.Point(12, 256);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(202, 100);
            this.listBox1.Sorted = true;
            this.listBox1.TabIndex = 2;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // butOfflineTest
            // 
            this.butOfflineTest.BackColor = System.Drawing.Color.Red;
            this.butOfflineTest.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOfflineTest.Enabled = false;
            this.butOfflineTest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butOfflineTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butOfflineTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.butOfflineTest.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butOfflineTest.Location = new System.Drawing.Point(119, 374);
            this.butOfflineTest.Name = "butOfflineTest";
            this.butOfflineTest.Size = new System.Drawing.Size(95, 24);
            this.butOfflineTest.TabIndex = 3;
            this.butOfflineTest.Text = "login";
            this.butOfflineTest.UseVisualStyleBackColor = false;
            this.butOfflineTest.Click += new System.EventHandler(this.butOfflineTest_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 239);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "select driver";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLanguage.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cmbLanguage.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(15, 175);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(199, 22);
            this.cmbLanguage.TabIndex = 13;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // butControllerSetup
            // 
            this.butControllerSetup.BackColor = System.Drawing.Color.Red;
            this.butControllerSetup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.butControllerSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butControllerSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.butControllerSetup.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.butControllerSetup.Location = new System.Drawing.Point(12, 404);
            this.butControllerSetup.Name = "butControllerSetup";
            this.butControllerSetup.Size = new System.Drawing.Size(202, 24);
            this.butControllerSetup.TabIndex = 14;
            this.butControllerSetup.Text = "controller setup";
            this.butControllerSetup.UseVisualStyleBackColor = false;
            this.butControllerSetup.Click += new System.EventHandler(this.butControllerSetup_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.OrangeRed;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button1.Location = new System.Drawing.Point(12, 374);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 24);
            this.button1.TabIndex = 15;
            this.button1.Text = "create driver";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // butSaveLocalization
            // 
            this.butSaveLocalization.Location = new System.Drawing.Point(630, 222);
            this.butSaveLocalization.Name = "butSaveLocalization";
            this.butSaveLocalization.Size = new System.Drawing.Size(128, 23);
            this.butSaveLocalization.TabIndex = 16;
            this.butSaveLocalization.Text = "save template";
            this.butSaveLocalization.UseVisualStyleBackColor = true;
            this.butSaveLocalization.Click += new System.EventHandler(this.butSaveLocalization_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(15, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 14);
            this.label2.TabIndex = 17;
            this.label2.Text = "language";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DriverSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(794, 474);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.butSaveLocalization);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.butControllerSetup);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butOfflineTest);
            this.Controls.Add(this.listBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriverSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "netKar PRO - Select Driver";
            this.Load += new System.EventHandler(this.DriverSelection_Load);
            this.Shown += new System.EventHandler(this.DriverSelection_Shown);
            this.Activated += new System.EventHandler(this.DriverSelection_Activated);
            this.VisibleChanged += new System.EventHandler(this.DriverSelection_VisibleChanged);
            this.ResumeLayout(false);

        }

    }
}
