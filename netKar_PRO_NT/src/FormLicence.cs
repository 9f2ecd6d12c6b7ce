/*
 * Licence dialog that shows the driver's GUID and cannot be closed by the user until demo or a
 * successful unlock allows it. Unlock sends the paycode and GUID to the licence server named in
 * settings and reads the whole reply as text. Any reply other than the two known error codes
 * counts as success. Its first space-separated word goes into the success message and its second
 * becomes LICENCE in a .nklic file, named after the GUID, under Documents\licences. The driver is
 * then marked licensed and the dialog closes.
 */
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    public partial class FormLicence : Form
    {
        public FormLicence()
        {
            InitializeComponent();
        }

        private void FormLicence_Load(object sender, EventArgs e)
        {
            if (Globals.localize)
            {
                Localizer l = new Localizer();
                l.localize(this, Globals.LanguageFile);
            }

            txtGUID.Text = Globals.Driver.Guid;

        }

        private void butBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.sim-vendor.example/main/index.php?option=com_content&view=article&id=112&Itemid=54&lang=en");
        }

        /// <summary>
        /// Read in FormClosing, which cancels only closes the user starts, so closes from code or
        /// the system still go through.
        /// </summary>
        bool canClose = false;

        private void butDemo_Click(object sender, EventArgs e)
        {
            canClose = true;
            Close();
        }

        private void butUnlock_Click(object sender, EventArgs e)
        {
            // The caption doubles as a busy flag: while it shows the contacting text, a second
            // click does nothing.
            if (butUnlock.Text == labContacting.Text)
                return;

            String buttext = butUnlock.Text;

            butUnlock.Text = labContacting.Text;
            // Refresh paints the new caption now, because the request below blocks the UI thread
            // until the server answers.
            butUnlock.Refresh();

            // invia al server
            String url = Properties.Settings.Default.LicenceServer + "?PAYCODE=" + HttpUtility.UrlEncode(txtPaycode.Text) + "&RC=" + HttpUtility.UrlEncode(txtGUID.Text) + "&FIRST=S&LAST=C";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            StreamReader sr = new StreamReader(httpWebRequest.GetResponse().GetResponseStream());
            String risultato = sr.ReadToEnd();
            sr.Close();

            bool error = false;

            if (risultato == "-6")
            {
                error = true;
                MessageBox.Show(labUserUnknown.Text);
            }
            if (risultato == "-1")
            {
                error = true;

                MessageBox.Show(labNoActivations.Text);
            }
            
            if (!error)
            {
                // For a reply "a b", the message shows a and the file stores b as LICENCE.
                String[] split = risultato.Split(new Char[] { ' ' });
                MessageBox.Show(labSuccess.Text + ": " + split[0]);

                // salva il file
                String licenceFile = Globals.myDocuments + "\\licences\\" + Globals.Driver.Guid + ".nklic";
                StreamWriter lic = new StreamWriter(licenceFile);
                lic.WriteLine("[LICENCE]");
                lic.WriteLine("FIRST=S");
                lic.WriteLine("LAST=C");
                lic.WriteLine("PAYCODE=" + txtPaycode.Text);
                lic.WriteLine("LICENCE=" + split[1]);
                lic.Flush();
                lic.Close();

                // chiudi
                canClose = true;
                Globals.Driver.IsLicensed = true;
                Close();
                
            }

            // Reached after an error reply and after success alike.
            butUnlock.Text = buttext;
        }


        private void FormLicence_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (canClose == false)
                {
                    e.Cancel = true;
                }
            }
        }

        private void butHelp_Click(object sender, EventArgs e)
        {
            // Only the language file name "italiano" picks the other help page; every other
            // language gets the default one.
            if (Globals.LanguageFile == "italiano")
                System.Diagnostics.Process.Start("http://www.sim-vendor.example/unlock_ita.htm");
            else
                System.Diagnostics.Process.Start("http://www.sim-vendor.example/unlock.htm");

        }

    }
}
