/*
 * The wizard's first page. Each button stores a controller type in WizardGlobal.controllerType (0
 * wheel, 1 joystick, 2 keyboard/mouse) and replaces the page shown in WizardGlobal.form with the
 * next one; cancel closes that form.
 */
using System;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// First page of the wizard: wheel, joystick or keyboard/mouse.
    /// </summary>
    public class WizardChooseController : UserControl
    {
        public WizardChooseController()
        {
            InitializeComponent();
        }

        private void butWheel_Click(object sender, EventArgs e)
        {
            // The type is recorded before the next page is created and shown.
            WizardGlobal.controllerType = 0;
            WizardGlobal.form.setControl(new WizardWheel());
        }

        private void butJoystick_Click(object sender, EventArgs e)
        {
            WizardGlobal.controllerType = 1;
            // Joystick has no page of its own: it reuses the wheel page with isJoy set before the
            // page is shown.
            WizardWheel w = new WizardWheel();
            w.isJoy = true;
            WizardGlobal.form.setControl(w);
        }

        private void butKeyboard_Click(object sender, EventArgs e)
        {
            WizardGlobal.controllerType = 2;
            WizardGlobal.form.setControl(new WizardKey());
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            WizardGlobal.form.Close();
        }

        private Label label1;
        private Button butWheel;
        private Button butJoystick;
        private Button butKeyboard;
        private Button butCancel;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = Ui.label(this, "label1", "choose your controller", 96, 10, 208);
            this.butWheel = Ui.button(this, "butWheel", "wheel", 96, 40, this.butWheel_Click);
            this.butJoystick = Ui.button(this, "butJoystick", "joystick", 96, 70, this.butJoystick_Click);
            this.butKeyboard = Ui.button(this, "butKeyboard", "keyboard / mouse", 96, 100, this.butKeyboard_Click);
            this.butCancel = Ui.button(this, "butCancel", "cancel", 96, 160, this.butCancel_Click);
            // 
            // WizardChooseController
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "WizardChooseController";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);
        }
    }
}
