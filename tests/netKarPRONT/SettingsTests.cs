/*
 * Exercises the controller and video settings screens through their real code paths.
 * ControllerTests points TELRATIX_DEVICES at a temp file that DirectInput reads, so each test
 * moves the wheel by rewriting that file with Move. It then polls and checks what
 * ControllerSetting, JoyMovementDetector or the wizard screens compute, or write to controls.ini
 * and keycfg.ini under Launcher.Docs. Private controls and handlers are reached through Gui.Field
 * and Gui.Call. VideoTests saves a chosen mode and opens a second panel to check that the mode is
 * preselected.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using netKar_PRO_NT;
using telraTix;
using Xunit;

namespace Tests.netKarPRONT
{
    // Devices come from the DirectInput stand-in's file, rewritten as a player moves them.
    public class ControllerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh temp file.
        /// </summary>
        string devices = Path.GetTempFileName();

        /// <summary>
        /// The order matters: the variable must name the file, and the file must hold a resting
        /// "Wheel" line, before any test builds a DirectInput that reads the device list.
        /// </summary>
        public ControllerTests()
        {
            Launcher.LogIn("Con", "Troller");
            Environment.SetEnvironmentVariable("TELRATIX_DEVICES", devices);
            // Each line is a name, then eight semicolon-separated axis values, then an optional
            // ninth field of space-separated pressed button numbers.
            Move("0;0;0;0;0;0;0;0");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TELRATIX_DEVICES", null);
        }

        // The whole file is replaced at once, so a poll never reads it half written.
        void Move(string axesAndButtons)
        {
            File.WriteAllText(devices + ".new", "Wheel;" + axesAndButtons + "\n");
            File.Replace(devices + ".new", devices, null);
            // The 150 ms pause gives the new contents time to be picked up before the test goes
            // on.
            Thread.Sleep(150);
        }

        [Fact]
        public void ControlsFileRoundTrip()
        {
            // Every field gets a distinct value, so a field that is saved under the wrong key or
            // read into the wrong field fails the round trip.
            var setting = new ControllerSetting(new DirectInput(null)) { steerAxis = 0, gasAxis = 2, gasMin = -1, gasMax = 0.5f, linearity = 1.5f, steerLock = 540, useLinearBrake = true, clutchAxis = -1, gearUpButton = 9 };
            setting.save();
            var loaded = new ControllerSetting(new DirectInput(null));
            loaded.loadFromFile(Launcher.Docs + "/cfg/controls.ini");
            // The boxed values are compared with Equals, so the float fields need float literals
            // such as -1f: a boxed int -1 never equals a boxed float -1.
            Assert.Equal(new object[] { 0, 2, -1f, 0.5f, 1.5f, 540, true, -1, 9 },
                new object[] { loaded.steerAxis, loaded.gasAxis, loaded.gasMin, loaded.gasMax, loaded.linearity, loaded.steerLock, loaded.useLinearBrake, loaded.clutchAxis, loaded.gearUpButton });
            // Joystick 0 is recorded by its device name, here the "Wheel" from the device file.
            Assert.Contains("CON0=Wheel", File.ReadAllLines(Launcher.Docs + "/cfg/controls.ini"));

            // the controller screen saves its boxes; one that is not a number keeps the saved value
            var panel = new ControllerPanel();
            panel.init();
            Gui.Field<TextBox>(panel, "txtSteerLock").Text = "abc";
            Gui.Field<TextBox>(panel, "txtLinearity").Text = "2.5";
            // The handler is invoked by reflection with a null sender, as if the save button had
            // been clicked.
            Gui.Call(panel, "butSave_Click", null, EventArgs.Empty);
            panel.deselect();
            // The same object is reloaded, so the asserted values can only come from the file the
            // panel wrote.
            loaded.loadFromFile(Launcher.Docs + "/cfg/controls.ini");
            Assert.Equal(new object[] { 540, 2.5f }, new object[] { loaded.steerLock, loaded.linearity });
        }

        [Fact]
        public void PedalsMapToTheirCalibratedTravel()
        {
            var di = new DirectInput(null);
            // Axis values are steer 0.5, gas 0, brake -0.6 and clutch 0.5, at axes 0, 2, 5 and 6.
            // The expected results match (raw - min) / (max - min). Brake gives (-0.6 + 1) / (-0.5
            // + 1) = 0.8, and gas with the default min 1 and max -1 gives (0 - 1) / (-1 - 1) =
            // 0.5.
            Move("0.5;0;0;0;0;-0.6;0.5;0");
            di.poll();
            var s = new ControllerSetting(di) { steerAxis = 0, gasAxis = 2, brakeAxis = 5, brakeMin = -1, brakeMax = -0.5f, clutchAxis = 6, clutchMin = 0.5f, clutchMax = 0.5f };
            Assert.Equal(0.5f, s.getSteer());
            Assert.Equal(0.5f, s.getGas());          // inverted defaults 1..-1: raw 0 is half way
            // The float division does not land exactly on 0.8, so only 3 decimal places are
            // compared.
            Assert.Equal(0.8f, s.getBrake(), 3);
            Assert.Equal(0f, s.getClutch());         // equal min and max
            // An axis of -1 means no clutch axis is assigned, and the clutch still reads 0.
            s.clutchAxis = -1;
            Assert.Equal(0f, s.getClutch());
        }

        [Fact]
        public void MovementDetectorFindsTheWidestMovedAxisAndTheLowestButton()
        {
            var di = new DirectInput(null);
            // The detector reads device 0's state, which only changes when di.poll runs, so every
            // Move here is followed by a poll.
            var detector = new JoyMovementDetector(di.devices[0]);
            Move("0;0.2;0;0;0;0;0;0");
            di.poll();
            // The small moves that come first must not be reported.
            Assert.Equal(0, detector.detectAxis());
            Move("0;0.4;0;0;0;0;0.3;0");
            di.poll();
            Assert.Equal(0, detector.detectAxis());
            Move("0;0.8;0;0;0;0;0.9;0;7 3");
            di.poll();
            Assert.Equal(7, detector.detectAxis());
            Assert.Equal(3, detector.detectButton());
            // After reset, a poll of the unchanged file reports nothing, so reset clears what the
            // detector had recorded.
            detector.reset();
            di.poll();
            Assert.Equal(0, detector.detectAxis());
        }

        [Fact]
        public void ScriptedWheelSetupWritesTheDetectedControls()
        {
            // Clicking the wheel choice replaces the wizard's first control with a WizardWheel,
            // which the script then drives stage by stage.
            var wizard = new WizardForm();
            wizard.Show();
            Gui.Call(wizard.Controls[0], "butWheel_Click", null, EventArgs.Empty);
            var wheel = (WizardWheel)wizard.Controls[0];
            var closer = Gui.AutoClose(wizard);
            // detectionStage is private and read by reflection. moveTo rewrites the device file,
            // then pumps messages until the wheel reaches the given stage, because detection
            // happens on the form's own events.
            Func<int> stage = () => Gui.Field<int>(wheel, "detectionStage");
            Action<string, int> moveTo = (axes, next) => { Move(axes); Gui.PumpUntil(() => stage() == next); };
            Action next = () => Gui.Call(wheel, "butNext_Click", null, EventArgs.Empty);
            // The threads that raise label changes and form closing are collected. The assert at
            // the end requires all of them to be the test's UI thread.
            var threads = new System.Collections.Generic.HashSet<int>();
            Gui.Field<Label>(wheel, "labMessage").TextChanged += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
            wizard.FormClosed += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };

            // The steering axis is turned to 0.8 and back to 0.1 before it is held at -0.5 and
            // confirmed with Next.
            moveTo("0.8;0;0;0;0;0;0;0", 1);
            moveTo("0.1;0;0;0;0;0;0;0", 3001);
            Move("-0.5;0;0;0;0;0;0;0"); next();
            // The throttle on axis 2 is moved both ways. Its -1 and 1 ends are then confirmed with
            // Next, which gives MIN=-1 and MAX=1 in the ini.
            moveTo("-0.5;0;0.9;0;0;0;0;0", 2);
            moveTo("-0.5;0;-0.9;0;0;0;0;0", 3);
            Move("-0.5;0;-1;0;0;0;0;0"); next();
            Move("-0.5;0;1;0;0;0;0;0"); next(); next();
            // The brake on axis 5 follows the same steps as the throttle.
            moveTo("-0.5;0;-1;0;0;0.9;0;0", 5);
            moveTo("-0.5;0;-1;0;0;-0.9;0;0", 6);
            Move("-0.5;0;-1;0;0;-1;0;0"); next();
            Move("-0.5;0;-1;0;0;1;0;0"); next();
            next();                                              // no clutch: the question is closed
            // Pressing button 4, releasing it and then pressing 5 assigns gear up and gear down.
            // The release must come in between, so the second press is seen as a new button.
            moveTo("-0.5;0;-1;0;0;-1;0;0;4", 14);
            moveTo("-0.5;0;-1;0;0;-1;0;0", 14);
            moveTo("-0.5;0;-1;0;0;-1;0;0;5", 15);
            Move("-0.5;0;-1;0;0;-1;0;0");
            // Four clicks of butNoButton skip the next four button questions, which leaves those
            // entries at -1, as BUTTONLEFT=-1 shows.
            for (int i = 0; i < 4; i++)
                Gui.Call(wheel, "butNoButton_Click", null, EventArgs.Empty);
            // Button 6 is taken for the last question (BALANCEDN), and the wizard then closes
            // itself.
            Move("-0.5;0;-1;0;0;-1;0;0;6");
            Gui.PumpUntil(() => !wizard.Visible);
            closer.Stop();

            // The texts of the dialogs shown during setup are expected here in the order they
            // appeared.
            Assert.Equal(new[] { "detected", "Steer lock=360", "detected", "detected", "do you want to configure the clutch pedal?", "detected", "detected", "Wheel setup complete" }, Gui.Closed);
            Assert.False(wizard.Visible);
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);   // the controls' own thread
            string ini = File.ReadAllText(Launcher.Docs + "/cfg/controls.ini").Replace("\r", "");
            foreach (string part in new[] { "[STEER]\nJOY=0\nAXLE=0\nFF=1\nSCALE=1\nFACTOR=1\nLOCK=360", "[THROTTLE]\nJOY=0\nAXLE=2\nMIN=-1\nMAX=1", "[BRAKES]\nJOY=0\nAXLE=5\nMIN=-1\nMAX=1", "[CLUTCH]\nJOY=1\nAXLE=-2", "[GEARUP]\nJOY=0\nBUTTON=4", "[GEARDN]\nJOY=0\nBUTTON=5", "BUTTONLEFT=-1", "[BALANCEDN]\nJOY=0\nBUTTON=6" })
                Assert.Contains(part, ini);
            // Finishing the wheel setup switches the keyboard configuration off.
            Assert.Contains("ACTIVE=0", File.ReadAllLines(Launcher.Docs + "/cfg/keycfg.ini"));
        }

        [Fact]
        public void KeyboardLayoutIsSavedByItsPlaceInTheList()
        {
            var wizard = new WizardForm();
            wizard.Show();
            Gui.Call(wizard.Controls[0], "butKeyboard_Click", null, EventArgs.Empty);
            var keys = (WizardKey)wizard.Controls[0];
            // The stored value is the index in the combo, so reordering the list would change what
            // CONF=2 means.
            Gui.Field<ComboBox>(keys, "cmbConfigurations").SelectedIndex = 2;
            Gui.Call(keys, "butOk_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "[KEYS]", "ACTIVE=1", "CONF=2", "X360=0" }, File.ReadAllLines(Launcher.Docs + "/cfg/keycfg.ini"));
            Assert.Equal(2, WizardGlobal.controllerType);
        }
    }

    public class VideoTests
    {
        [Fact]
        public void ChosenModeIsSavedAndChosenNextTime()
        {
            Launcher.LogIn("Vid", "Eo");
            // The mode list must not show the same text twice. The last mode is chosen so that a
            // panel falling back to the first entry would fail.
            var panel = new VideoSettingsPanel();
            panel.init();
            var modes = Gui.Field<ListBox>(panel, "lstModes");
            Assert.Equal(modes.Items.Count, modes.Items.Cast<object>().Select(m => m.ToString()).Distinct().Count());
            modes.SelectedIndex = modes.Items.Count - 1;
            Gui.Field<CheckBox>(panel, "chkFullScreen").Checked = true;
            Gui.Call(panel, "butSave_Click", null, EventArgs.Empty);

            var again = new VideoSettingsPanel();
            again.init();
            // Modes are compared by their text because the second panel builds its own item
            // objects.
            Assert.Equal(modes.SelectedItem.ToString(), Gui.Field<ListBox>(again, "lstModes").SelectedItem.ToString());
            Assert.True(Gui.Field<CheckBox>(again, "chkFullScreen").Checked);
        }
    }
}
