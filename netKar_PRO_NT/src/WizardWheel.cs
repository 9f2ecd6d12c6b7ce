/*
 * Walks the player through binding a wheel and pedals. A background thread polls each device in
 * di.devices every 50 ms and, stage by stage, records the moved axis for steering, gas, brake and
 * an optional clutch, then the buttons for gear up and down, look left and right, starter and
 * brake balance up and down. The integer detectionStage is shared by that thread and the UI: the
 * thread advances it on a detected move or press, butNext_Click advances the stages that read
 * released and pressed pedal positions or the steering lock, and butNoButton_Click skips optional
 * buttons. timer1 reveals those two buttons when the stage calls for them, and the thread sends
 * prompts to labMessage through the captured SynchronizationContext. After the last button,
 * saveControlsCFG writes controls.ini and keycfg.ini and the parent form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Globalization;

namespace netKar_PRO_NT
{
    public partial class WizardWheel : UserControl
    {

        /// <summary>
        /// When false, the steering stage asks for a 90 degree turn to measure the lock and
        /// FACTOR=1 is written; when true, the lock is fixed at 400 and FACTOR=0 is written.
        /// </summary>
        public bool isJoy = false;
        /// <summary>
        /// Set by butCancel_Click and the final skip so the polling loop stops at its next check.
        /// </summary>
        private bool isDone = false;

        /// <summary>
        /// Current wizard step, read by the polling thread, butNext_Click, butNoButton_Click and
        /// timer1_Tick. run acts on 1, 2, 5, 9 and 13 to 19; butNext_Click acts on 3, 3001, 4,
        /// 1005, 6, 7, 8, 10, 11 and 12; butNoButton_Click acts on 15 to 19.
        /// </summary>
        int detectionStage;
        /// <summary>
        /// One detector per device, in di.devices order, so a detector's position in this list is
        /// the JOY index written for it.
        /// </summary>
        private List<JoyMovementDetector> detectors = new List<JoyMovementDetector>();
        /// <summary>
        /// Raw axis readings taken when the player presses next with the pedal released (Min) and
        /// fully pressed (Max); they stay 0 for a stage that never runs.
        /// </summary>
        float gasMin;
        float gasMax;
        float brakeMin;
        float brakeMax;
        float clutchMin;
        float clutchMax;
        /// <summary>
        /// Each Axis field holds detectAxis's nonzero result, which is one above the index
        /// getAxisValue takes; -1 means no axis was found, so an unset axis is written as AXLE=-2.
        /// </summary>
        int steerJoy = 1;
        int steerAxis = -1;
        int gasJoy = 1;
        int gasAxis = -1;
        int brakeJoy = 1;
        int brakeAxis = -1;
        int clutchJoy = 1;
        int clutchAxis = -1;
        int gearUpJoy = 1;
        /// <summary>
        /// Button fields hold detectButton's result, or -1 after a skip, in which case the matching
        /// Joy field is set to 0.
        /// </summary>
        int gearUpButton;
        int gearDnJoy=1;
        int gearDnButton;
        int lookLeftJoy = 1;
        int lookLeftButton;
        int lookRightJoy = 1;
        int lookRightButton;
        int starterJoy = 1;
        int starterButton;
        int bbUpJoy = 1;
        int bbUpButton;
        int bbDnJoy=1;
        int bbDnButton;

        telraTix.DirectInput di;
        // The polling thread changes the labels and closes the form through the UI thread.
        SynchronizationContext ui;

        public WizardWheel()
        {
            InitializeComponent();
            if (Globals.localize)
            {
                // The device list is built here once; detectors and the CON lines in controls.ini
                // both follow its order.
                di = new  telraTix.DirectInput(WizardGlobal.form);
                // Captured on the UI thread so the polling thread can post label changes and the
                // form close back to it.
                ui = SynchronizationContext.Current;
                // Stage 1 waits for a steering axis; the prompt below matches it.
                detectionStage = 1;
                this.labMessage.Text = this.labStage1.Text;
                foreach (telraTix.InputDevice d in di.devices)
                {
                    JoyMovementDetector det = new JoyMovementDetector(d);
                    detectors.Add(det);
                }
                // The thread is started only after the detectors exist, because run iterates over
                // them right away.
                Thread t = new Thread(run);
                t.Start();
            }
        }
        /// <summary>
        /// Full steering lock in degrees: 400 when isJoy is true, otherwise computed at stage 3001.
        /// </summary>
        private float steerLock;

        /// <summary>
        /// Puts a stage's prompt in labMessage from the polling thread, through the UI thread.
        /// </summary>
        private void showPrompt(Label prompt)
        {
            // Send runs the delegate synchronously, so the polling loop waits until the label has
            // changed before it goes on.
            ui.Send(delegate { this.labMessage.Text = prompt.Text; }, null);
        }

        public void run()
        {
            
            // The loop also ends once the wizard's host form is disposed or hidden, so closing the
            // window stops polling.
            while (!(isDone || WizardGlobal.form.IsDisposed || !WizardGlobal.form.Visible))
            {
                  // One poll per pass refreshes every device before each detector is checked.
                  di.poll();
                // joy counts detectors in list order, so it equals the device's index in
                // di.devices and its CON number.
                int joy=0;
                foreach (JoyMovementDetector jmd in detectors)
                {
                    // The stage is read again for each detector, so a stage change made for one
                    // device already applies to the remaining devices in the same pass.
                    switch (detectionStage)
                    {
                        case 1:
                            // Any nonzero result counts as a moved axis; 0 means nothing moved on
                            // this device.
                            int check = jmd.detectAxis();
                            if (check != 0)
                            {
                                steerJoy = joy;
                                steerAxis = check;
                                // MessageBox.Show on this thread blocks the loop until the player
                                // dismisses it, so no polling happens meanwhile.
                                MessageBox.Show("detected");
                                if (!isJoy)
                                {
                                    // 3001 waits for the player to turn the wheel and press next;
                                    // timer1_Tick reveals the next button for this stage.
                                    detectionStage = 3001;
                                    showPrompt(this.labTurnSteer);
                                }
                                else
                                {
                                    steerLock = 400;
                                    detectionStage = 2;
                                    showPrompt(this.labStage2);
                                }
                                // Only the detector that fired is reset, ready for the next stage.
                                jmd.reset();
                            }
                            break;
                        case 2:
                            check = jmd.detectAxis();
                            if (check != 0)
                            {
                                // A move of the steering axis on the steering device is ignored
                                // here, so turning the wheel cannot be taken for the gas pedal;
                                // the same axis number on another device is accepted.
                                if (check != steerAxis || joy!=steerJoy)
                                {
                                    gasJoy = joy;
                                    gasAxis = check;

                                    MessageBox.Show("detected");
                                    // Stage 3 hands control to butNext_Click, which reads the
                                    // released gas position.
                                    detectionStage = 3;
                                    showPrompt(this.labStage2min);
                                    jmd.reset();
                                }
                            }
                            break;
                        
                        // Reached from stage 1005 in butNext_Click, after both gas positions have
                        // been read.
                        case 5:
                            check = jmd.detectAxis();
                            if (check != 0)
                            {
                                if (check != steerAxis || joy != steerJoy)
                                {
                                    brakeJoy = joy;
                                    brakeAxis = check;
                                 
                                    MessageBox.Show("detected");
                                    detectionStage = 6;
                                    showPrompt(this.labStage5min);
                                    jmd.reset();
                                }
                            }
                            break;
                        // Reached only when the player answers yes to the clutch question at stage
                        // 8.
                        case 9:
                            check = jmd.detectAxis();
                            if (check != 0)
                            {
                                clutchJoy = joy;
                                clutchAxis = check;
                                MessageBox.Show("detected");
                                detectionStage = 10;
                                showPrompt(this.labReleaseClutch);
                                jmd.reset();
                            }
                            break;
                        case 13:
                            // -1 means no button is pressed on this device.
                            int b = jmd.detectButton();
                            // Gear up and gear down cannot be skipped: the skip button is shown
                            // only from stage 15 on.
                            if (b != -1)
                            {
                                gearUpJoy = joy;
                                gearUpButton = b;
                                MessageBox.Show("detected");
                                detectionStage = 14;
                                showPrompt(this.labGearDn);
                                jmd.reset();
                            }
                            break;
                        case 14:
                            b = jmd.detectButton();
                            if (b != -1)
                            {
                                gearDnJoy = joy;
                                gearDnButton = b;
                                MessageBox.Show("detected");
                                detectionStage = 15;
                                showPrompt(this.labLookLeft);
                                jmd.reset();
                            }
                            break;
                        case 15:
                            b = jmd.detectButton();
                            if (b != -1)
                            {
                                lookLeftJoy = joy;
                                lookLeftButton = b;
                                MessageBox.Show("detected");
                                detectionStage = 16;
                                showPrompt(this.labLookRight);
                                jmd.reset();
                            }
                            break;
                        case 16:
                            b = jmd.detectButton();
                            if (b != -1)
                            {
                                lookRightJoy = joy;
                                lookRightButton = b;
                                MessageBox.Show("detected");
                                detectionStage = 17;
                                showPrompt(this.labStarter);
                                jmd.reset();
                            }
                            break;
                        case 17:
                            b = jmd.detectButton();
                            if (b != -1)
                            {
                                starterJoy = joy;
                                starterButton = b;
                                MessageBox.Show("detected");
                                detectionStage = 18;
                                showPrompt(this.labBBUp);
                                jmd.reset();
                            }
                            break;
                        case 18:
                            b = jmd.detectButton();
                            if (b != -1)
                            {
                                bbUpJoy = joy;
                                bbUpButton = b;
                                MessageBox.Show("detected");
                                detectionStage = 19;
                                showPrompt(this.labBBDN);
                                jmd.reset();
                            }
                            break;
                        case 19:
                            b = jmd.detectButton();
                            if (b != -1)
                            {
                                bbDnJoy = joy;
                                bbDnButton = b;
                                // The final stage saves on this thread, then closes the form on
                                // the UI thread.
                                System.Windows.Forms.MessageBox.Show("Wheel setup complete");
                                saveControlsCFG();
                                ui.Send(delegate { this.ParentForm.Close(); }, null);
                                // Returning ends the thread directly, without the loop condition
                                // being checked again.
                                return;
                            }
                            break;
                    }
                    joy++;
                }
                // 50 ms between passes gives about 20 polls a second.
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Skips the optional bindings from stage 15 to 19, writing JOY 0 and BUTTON -1 for each;
        /// the button is first shown by timer1_Tick at stage 15 and is never hidden again.
        /// </summary>
        private void butNoButton_Click(object sender, EventArgs e)
        {
            switch (detectionStage)
            {
                case 15:
                    //look left
                    lookLeftJoy = 0;
                    lookLeftButton = -1;
                    detectionStage = 16;
                    // Runs on the UI thread, so labMessage is set directly rather than through
                    // showPrompt.
                    this.labMessage.Text = this.labLookRight.Text;
                    break;
                case 16:
                    //look right
                    lookRightJoy = 0;
                    lookRightButton = -1;
                    detectionStage = 17;
                    this.labMessage.Text = this.labStarter.Text;
                    break;
                case 17:
                    //starter
                    starterJoy = 0;
                    starterButton = -1;
                    detectionStage = 18;
                    this.labMessage.Text = this.labBBUp.Text;
                    break;
                case 18:
                    //bb+
                    bbUpJoy = 0;
                    bbUpButton = -1;
                    
                    detectionStage = 19;
                    this.labMessage.Text = this.labBBDN.Text;
                    break;
                case 19:
                    //bb-
                    bbDnJoy = 0;
                    bbDnButton = -1;
                    System.Windows.Forms.MessageBox.Show("Wheel setup complete");
                    saveControlsCFG();
                    this.ParentForm.Close();
                    // Stops the polling thread, which would otherwise keep waiting for the brake
                    // balance minus button.
                    isDone = true;
                    break;
            }
        }

        /// <summary>
        /// Writes each section from the fields gathered by the stages; if the clutch was skipped,
        /// the defaults give JOY=1, AXLE=-2, MIN=0 and MAX=0.
        /// </summary>
        private void saveControlsCFG()
        {
            // A fixed culture keeps the decimal point in MIN and MAX, so 0.5 is written as 0.5 and
            // not 0,5 on machines whose culture uses a comma.
            CultureInfo ci = new CultureInfo("en-us");
            // The StreamWriter(string) constructor overwrites any existing file instead of
            // appending to it.
            System.IO.StreamWriter w = new System.IO.StreamWriter(Globals.myDocuments+ @"\cfg\controls.ini");
            w.WriteLine("[CONTROLLERS]");
            int i = 0;
            foreach (telraTix.InputDevice x in di.devices)
            {
                // CON numbers follow di.devices order, the same order that gave every JOY value.
                w.WriteLine("CON" + i.ToString() + "=" + x.name);
                i++;
            }
            w.WriteLine("");
            w.WriteLine("[STEER]");
            w.WriteLine("JOY="+steerJoy.ToString());
            // The stored axis is one above the DirectInput index, so a detected 3 is written as
            // AXLE=2.
            w.WriteLine("AXLE="+(steerAxis-1).ToString());
            w.WriteLine("FF=1");
            w.WriteLine("SCALE=1");
            if (!isJoy)
            {
                w.WriteLine("FACTOR=1");
            }
            else
            {
                w.WriteLine("FACTOR=0");
            }
            // The lock is truncated, so 360.9 is written as 360.
            w.WriteLine("LOCK="+((int)steerLock).ToString());
            w.WriteLine("");
            w.WriteLine("[THROTTLE]");
            w.WriteLine("JOY=" + gasJoy);
            w.WriteLine("AXLE=" + (gasAxis-1).ToString());
            w.WriteLine("MIN=" + gasMin.ToString(ci));
            w.WriteLine("MAX=" + gasMax.ToString(ci));
            w.WriteLine("");
            w.WriteLine("[BRAKES]");
            w.WriteLine("JOY=" + brakeJoy);
            w.WriteLine("AXLE=" + (brakeAxis-1).ToString());
            w.WriteLine("MIN=" + brakeMin.ToString(ci));
            w.WriteLine("MAX=" + brakeMax.ToString(ci));
            w.WriteLine("");
            w.WriteLine("[CLUTCH]");
            w.WriteLine("JOY=" + clutchJoy);
            w.WriteLine("AXLE=" + (clutchAxis-1).ToString());
            w.WriteLine("MIN=" + clutchMin.ToString(ci));
            w.WriteLine("MAX=" + clutchMax.ToString(ci));
            w.WriteLine("");
            w.WriteLine("[BALANCEUP]");
            w.WriteLine("JOY="+bbUpJoy.ToString());
            w.WriteLine("BUTTON="+bbUpButton.ToString());
            w.WriteLine("");
            w.WriteLine("[BALANCEDN]");
            w.WriteLine("JOY="+bbDnJoy.ToString());
            w.WriteLine("BUTTON="+bbDnButton.ToString());
            w.WriteLine("");
            w.WriteLine("[GEARUP]");
            w.WriteLine("JOY=" + gearUpJoy.ToString());
            w.WriteLine("BUTTON=" + gearUpButton.ToString());
            w.WriteLine("");
            w.WriteLine("[GEARDN]");
            w.WriteLine("JOY=" + gearDnJoy.ToString());
            w.WriteLine("BUTTON=" + gearDnButton.ToString());
            w.WriteLine("");
            // The paddle sections get the same bindings as the gear sections.
            w.WriteLine("[PADDLEUP]");
            w.WriteLine("JOY=" + gearUpJoy.ToString());
            w.WriteLine("BUTTON=" + gearUpButton.ToString());
            w.WriteLine("");
            w.WriteLine("[PADDLEDN]");
            w.WriteLine("JOY=" + gearDnJoy.ToString());
            w.WriteLine("BUTTON=" + gearDnButton.ToString());
            w.WriteLine("");
            w.WriteLine("[GLANCE]");
            w.WriteLine("JOYLEFT=" + lookLeftJoy.ToString());
            w.WriteLine("JOYRIGHT=" + lookRightJoy.ToString());
            // A skipped glance direction is written as button -1 with JOY 0.
            w.WriteLine("BUTTONLEFT=" + lookLeftButton.ToString());
            w.WriteLine("BUTTONRIGHT=" + lookRightButton.ToString());
            w.WriteLine("");
            w.WriteLine("[STARTER]");
            w.WriteLine("JOY=" + starterJoy.ToString());
            w.WriteLine("BUTTON=" + starterButton.ToString()); 
            w.Close();
            {
                // A second file, keycfg.ini, is written with ACTIVE, CONF and X360 all set to 0.
                System.IO.StreamWriter wax = new System.IO.StreamWriter(Globals.myDocuments +@"\cfg\keycfg.ini");
                wax.WriteLine("[KEYS]");
                wax.WriteLine("ACTIVE=0");
                wax.WriteLine("CONF=0");
                wax.WriteLine("X360=0");
                wax.Close();
            }
            
        }
        /// <summary>
        /// Handles the stages that need the player to hold a position and confirm it; the stages
        /// that wait for a move or press are left to the polling thread.
        /// </summary>
        private void butNext_Click(object sender, EventArgs e)
        {
            switch (detectionStage)
            {
                case 3:
                    // Polling right before the read makes the value reflect the pedal as it is
                    // now.
                    di.poll();
                    this.gasMin = di.getAxisValue(gasJoy, gasAxis-1);
                    detectionStage = 4;
                    this.labMessage.Text = this.labStage2max.Text;
                    break;
                case 3001:
                    di.poll();
                    float quarterTurn = di.getAxisValue(steerJoy, steerAxis-1);
                    // The player has turned the wheel 90 degrees left, so quarterTurn is the axis reading
                    // for that quarter turn. The full lock is twice the lock per side. Example: a
                    // reading of -0.5 gives 90 / 0.5 * 2 = 360.
                    steerLock = ((90.0f / Math.Abs(quarterTurn)) * 2.0f);
                    // Shows the measured lock so the player can check it before going on to the
                    // gas pedal.
                    MessageBox.Show("Steer lock="+((int)steerLock).ToString());
                    detectionStage = 2;
                    this.labMessage.Text = this.labStage2.Text;
                    break;
                // 1005 hides next and returns control to the polling thread, which looks for the
                // brake axis at stage 5.
                case 1005:
                    this.butNext.Visible = false;
                    this.labMessage.Text = this.labStage5.Text;
                    detectionStage = 5;
                    break;
                case 4:
                    di.poll();
                    this.gasMax = di.getAxisValue(gasJoy, gasAxis-1);
                    // 1005 shows the release-gas text once more; the next press moves on to the
                    // brake.
                    detectionStage = 1005;
                    this.labMessage.Text = this.labStage2min.Text;
                    break;
                case 6:
                    di.poll();
                    this.brakeMin = di.getAxisValue(brakeJoy, brakeAxis-1);
                    detectionStage = 7;
                    this.labMessage.Text = this.labStage5max.Text;
                    break;
                case 7:
                    di.poll();
                    this.brakeMax = di.getAxisValue(brakeJoy, brakeAxis-1);
                    detectionStage = 8;
                    this.labMessage.Text = this.labReleaseBrake.Text;
                    break;
                case 8:
                    // next is hidden because both answers lead to stages that wait for a move or
                    // press.
                    this.butNext.Visible = false;
                    if (MessageBox.Show(this.labDoYouClutch.Text, "netKar PRO", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        //User choosed to setup clutch
                        this.labMessage.Text = this.labClutch1.Text;
                        detectionStage = 9;
                    }
                    else
                    {
                        // Without a clutch, clutchJoy, clutchAxis, clutchMin and clutchMax keep
                        // their defaults.
                        detectionStage = 13;
                        this.labMessage.Text = this.labGearUp.Text;
                    }
                    break;
                case 10:
                    di.poll();
                    this.clutchMin = di.getAxisValue(clutchJoy, clutchAxis-1);
                    detectionStage = 11;
                    this.labMessage.Text = this.labClutchMax.Text;
                    break;
                case 11:
                    di.poll();
                    this.clutchMax = di.getAxisValue(clutchJoy, clutchAxis - 1);
                    detectionStage = 12;
                    this.labMessage.Text = this.labReleaseClutch.Text;
                    break;
                case 12:
                    //lets continue with other buttons
                    di.poll();
                    detectionStage = 13;
                    this.labMessage.Text = this.labGearUp.Text;
                    this.butNext.Visible = false;
                    break;
            }
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            isDone = true;
            WizardGlobal.form.setControl(new WizardChooseController());
        }

        /// <summary>
        /// Maps the current reading onto the calibrated range; with min 0.2 and max 1.0, a reading
        /// of 0.6 gives 0.5. Any exception from the read gives 0, but float division does not
        /// throw, so equal min and max give infinity or NaN instead.
        /// </summary>
        private float getControlValue(int joy, int axis, float min, float max)
        {
            try
            {
                float current = di.getAxisValue(joy, axis-1);
                return (current - min) / (max - min);
            }
            catch (Exception)
            {

            }
            return 0;
        }
        /// <summary>
        /// The polling thread never changes button visibility, so this tick reveals next for the
        /// stages that need a press; next stays visible through 4, 7 and 11 until butNext_Click
        /// hides it at 1005, 8 or 12.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (detectionStage == 3 || detectionStage==6 || detectionStage==10 || detectionStage==3001)
            {
                if (!butNext.Visible)
                {
                    this.butNext.Visible = true;
                }
            }
            // The skip button appears at 15 and stays visible for the later button stages 16 to
            // 19.
            if (detectionStage == 15)
            {
                if (!butNoButton.Visible)
                {
                    this.butNoButton.Visible = true;
                }
            }
        }

        /// <summary>
        /// Labels are translated when the control loads, which also changes the prompt texts that
        /// labMessage copies.
        /// </summary>
        private void WizardWheel_Load(object sender, EventArgs e)
        {
            if (Globals.localize== true)
            {
                Localizer l = new Localizer();
                l.localize(this, Globals.LanguageFile);
            }
        }

        
    }
}
