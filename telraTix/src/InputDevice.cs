/*
 * Represents one attached device chosen by index: the constructor fetches its name, creates a
 * native handle and acquires it, and poll copies each reading into state. The owning DirectInput
 * polls each device and unacquires it in release, and Dispose also unacquires.
 */
namespace telraTix
{
    public partial class InputDevice : System.IDisposable
    {
        public DirectInput directInput;
        public InputDeviceState state;
        public string name;
        public bool hasMoved;

        unsafe private IDirectInputDevice8W* lpDirectInputDevice;

        public unsafe InputDevice(DirectInput di, int index)
        {
            directInput = di;
            state = new InputDeviceState();
            name = DInput8.GetDeviceName(di.nativeInterface, index);
            lpDirectInputDevice = DInput8.CreateDevice(di.nativeInterface, index);
            DInput8.Acquire(lpDirectInputDevice);
        }

        /// <summary>
        /// Reads the device into state; hasMoved tells whether any axis changed since the last
        /// poll. A device that cannot be read keeps its last state and has not moved.
        /// </summary>
        public unsafe void poll()
        {
            DIJOYSTATE js;
            hasMoved = false;
            // A nonzero result counts as a failed read and leaves state untouched.
            if (DInput8.GetDeviceState(lpDirectInputDevice, &js) != 0)
                return;
            // Compared before the assignments below so each axis is checked against the previous
            // poll; buttons are not included, so a button press alone leaves hasMoved false.
            hasMoved = js.lX != state.px || js.lY != state.py || js.lZ != state.pz || js.lRx != state.rx
                || js.lRy != state.ry || js.lRz != state.rz || js.slider0 != state.sl0 || js.slider1 != state.sl1;
            state.px = js.lX;
            state.py = js.lY;
            state.pz = js.lZ;
            state.rx = js.lRx;
            state.ry = js.lRy;
            state.rz = js.lRz;
            state.sl0 = js.slider0;
            state.sl1 = js.slider1;
            // Only the high bit of each button byte marks it pressed, so 0x80 gives true and 0x7F
            // gives false; the count comes from state.buttons.Length.
            for (int i = 0; i < state.buttons.Length; i++)
                state.buttons[i] = (js.rgbButtons[i] & 0x80) != 0;
        }

        public unsafe void Unacquire()
        {
            DInput8.Unacquire(lpDirectInputDevice);
        }

        #region IDisposable Members
        public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

        void close()
		{
			Unacquire();
		}

		protected virtual void Dispose(bool disposing)
		{
			// Both paths end in Unacquire, either directly or through close.
			if (disposing)
			{
			    close();
			}
			else
			{
                Unacquire();
            }
        }
        #endregion
    }
}
