/*
 * Fills a column of twelve value labels from the active driver's profile each time the panel is
 * shown.
 */
using System;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Shows the active driver's profile as Driver holds it.
    /// </summary>
    public class DriverPanel : UserControl, NKPPanel
    {
        private Label[] values;

        public DriverPanel()
        {
            InitializeComponent();
        }

        public void init()
        {
            Driver d = Globals.Driver;
            // texts must follow the order of names in InitializeComponent, because values[i] gets
            // texts[i]; a shorter array throws, and a longer one drops its last entries.
            string[] texts = { d.Name, d.Team, d.Number.ToString(), d.Nationality, d.Races.ToString(), d.Wins.ToString(), d.Podiums.ToString(), d.Km.ToString(), d.OnlineKm.ToString(), d.Dnf.ToString(), d.Accidents.ToString(), d.AccidentsRatioString };
            for (int i = 0; i < values.Length; i++)
                values[i].Text = texts[i];
        }

        public void deselect()
        {
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            Globals.Form1.setActivePanel(new MainPanel(Globals.Form1));
        }

        private Button butBack;

        /// <summary>
        /// Row i sits 30 pixels below row i-1, starting from y=100, so the twelfth row is at 100 +
        /// 11 * 30 = 430.
        /// </summary>
        private void InitializeComponent()
        {
            string[] names = { "Name", "Team", "Number", "Nationality", "Races", "Wins", "Podiums", "Km", "OnlineKm", "Dnf", "Accidents", "AccidentsRatio" };
            string[] captions = { "driver", "team", "number", "nationality", "races", "wins", "podiums", "km", "online km", "dnf", "accidents", "accidents ratio" };
            this.SuspendLayout();
            values = new Label[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                Ui.label(this, "lab" + names[i], captions[i], 200, 100 + i * 30, 180);
                values[i] = Ui.label(this, "val" + names[i], "", 400, 100 + i * 30, 250);
                // values are not translated, so the template leaves them out
                values[i].Tag = "666";
            }
            this.butBack = Ui.button(this, "butBack", "back", 3, 565, this.butBack_Click);
            // 
            // DriverPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "DriverPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
