/*
 * Lets the player pick a car for an offline test session and then hands off to track selection.
 * init scans the cars folder, fills the sorted combo box from each car's ui.ini and picks a
 * starting car. Every selection change, from the combo box or the arrow buttons, runs onChangeCar,
 * which shows the car's gui.png as the panel background and sets isContentLockedCar. butOk reads
 * that flag, saves the chosen index, stores car and driver in OfflineTestRace's static fields and
 * switches to OfflineTestSelectTrack.
 */
using GalvoFen.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    public partial class OfflineTestSelectCar : UserControl,NKPPanel
    {
        private List<CarInfo> cars = new List<CarInfo>();
        private List<String> cats = new List<String>();
        private List<TrackInfo> tracks = new List<TrackInfo>();
        private Form1 form1;
        private Bitmap locker;
        /// <summary>
        /// Set on each selection change by onChangeCar and read by butOk_Click; a car without
        /// gui.png also counts as locked.
        /// </summary>
        private bool isContentLockedCar;

        public OfflineTestSelectCar(Form1 f){
            InitializeComponent();
            // Only a non-null form loads the lock image and stores the form; the lock overlay and
            // the navigation handlers use both.
            if (f != null) {
                locker = Image.FromFile(Application.StartupPath + "/ntres/lock.png") as Bitmap;
                form1 = f;
                
            }
        }

        private void butBack_Click(object sender, EventArgs e){
            form1.setActivePanel(new MainPanel(form1));
        }

        /// <summary>
        /// Adds a category once, found by a linear scan for an equal string.
        /// </summary>
        private void addToCats(String cat) {
            foreach (var i in cats) {
                if (i == cat) return;
            }
            cats.Add(cat);
        }

        private void initCarList() {

            String[] d = Directory.GetDirectories(Application.StartupPath + "/cars/");
            String unixName;
            String f;
            INIReader i;
            CarInfo c;

            foreach (var str in d) {
               
                // The folder name is the path with the cars directory prefix cut off; only folders
                // holding a ui.ini become entries, named from NAME in its UI section.
                unixName = str.Substring((Application.StartupPath + "/cars/").Length);
                f = Application.StartupPath + "/cars/" + unixName + "/ui.ini";
                if (File.Exists(f)) {
                    i = new INIReader(f);
                    c = new CarInfo();
                    c.name = i.getString("UI", "NAME");
                    c.unixName = unixName;
                    c.cat = i.getString("UI", "CAT");
                    c.cat = "";
                    cars.Add(c);
                    addToCats(c.cat);
                    cmbCars.Items.Add(c);
                }
            }
            // Items sit in sorted order, so a saved SelectedIndex names a position in this order,
            // not a particular car.
            cmbCars.Sorted = true;
        }

        private void onChangeCar() {
            Globals.log.WriteLine("onChangeCar");
            CarInfo carInfo =(CarInfo) cmbCars.SelectedItem;
            String guiFile = Application.StartupPath + "/cars/" + carInfo.unixName +"/ui/gui.png";
            Globals.log.WriteLine(guiFile);
            if(File.Exists(guiFile)){
                Bitmap b = Image.FromFile(guiFile) as Bitmap;
                Graphics graph = Graphics.FromImage(b);
                int lockSize = b.Width / 4;
                // For an unlicensed (demo) driver every car except Formula1600 is marked locked.
                if(!Globals.Driver.IsLicensed && carInfo.unixName != "Formula1600"){
                    // The lock is a square a quarter of the image width, centred horizontally and
                    // resting on the bottom edge: an 800-wide image gets a 200-pixel lock at x
                    // 300.
                    graph.DrawImage(locker,(b.Width-lockSize)/2,b.Height-lockSize,lockSize,lockSize);
                    isContentLockedCar = true;
                }else{
                    isContentLockedCar = false;
                }
                graph.Dispose();
                this.BackgroundImageLayout =ImageLayout.Stretch;
                // The previous background is disposed before it is replaced, so the old bitmap's
                // resources are released on each selection change.
                if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
                this.BackgroundImage = b;
            }else { Globals.log.WriteLine("GUI file not found"); isContentLockedCar = true;}
        
           
        }

        private void OfflineTestSelectCar_Load(object sender, EventArgs e) {
        }

        private void cmbCats_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void butOk_Click(object sender, EventArgs e) {

            // Licensed drivers pass whatever the lock flag says.
            if(!Globals.Driver.IsLicensed && isContentLockedCar){
                MessageBox.Show("Content locked");
                return;
            }
            
            // The saved value is a position in the sorted list; init restores it for licensed
            // drivers.
            Properties.Settings.Default.OfflineCar = cmbCars.SelectedIndex;
            Properties.Settings.Default.Save();
            CarInfo carInfo = cmbCars.SelectedItem as CarInfo;
            OfflineTestRace.car = carInfo.unixName;
            OfflineTestRace.driver = Globals.SelectedDriver;
            OfflineTestSelectTrack os = new OfflineTestSelectTrack(form1);
            form1.setActivePanel(os);
        }

        private void cmbCars_SelectedIndexChanged(object sender, EventArgs e) {
            onChangeCar();
        }

        private void button3_Click(object sender, EventArgs e) {
            int i = cmbCars.SelectedIndex + 1;
            // The forward arrow wraps from the last car to the first: with five cars, index 4
            // becomes 0.
            if (i >= cmbCars.Items.Count) { i = 0; }
            cmbCars.SelectedIndex = i;
        }

        private void button2_Click(object sender, EventArgs e) {

            int i = cmbCars.SelectedIndex - 1;
            // The back arrow wraps from the first car to the last: with five cars, index 0 becomes
            // 4.
            if (i <= -1) { i = cmbCars.Items.Count - 1; }
            cmbCars.SelectedIndex = i;
        }

        private void picCarL_Click(object sender, EventArgs e) {
            moveCarSelection(-1);
        }

        public void moveCarSelection(int step) {
            int newIndex = cmbCars.SelectedIndex + step;
            // Wraps by adding or subtracting the count once, so the result stays in range for
            // steps no larger than the item count: with five cars, 0 - 2 gives 3 and 4 + 2 gives
            // 1.
            if (newIndex < 0) newIndex = cmbCars.Items.Count + newIndex;
            if (newIndex >= cmbCars.Items.Count) newIndex -= cmbCars.Items.Count;
            cmbCars.SelectedIndex = newIndex;
        }

        private void picCarL2_Click(object sender, EventArgs e) {
            moveCarSelection(-2);
        }

        private void picCarR_Click(object sender, EventArgs e) {
            moveCarSelection(1);
        }

        private void picCarR2_Click(object sender, EventArgs e) {
            moveCarSelection(2);
        }
        public void init() {
            initCarList();
            cmbCars.DropDownHeight = 200;
            // An unlicensed driver starts on the entry found by name, a licensed one on the saved
            // index; if the saved index is out of range the exception is swallowed and the first
            // car stays selected.
            cmbCars.SelectedIndex = 0;
            try{
                if(!Globals.Driver.IsLicensed){
                    int index = cmbCars.FindString("Formula 1600");
                    cmbCars.SelectedIndex = index;
                }
                else{
                    cmbCars.SelectedIndex = Properties.Settings.Default.OfflineCar;
                }
            }catch(Exception){
            }
        }

        public void deselect() {
          
        }
    }
}
