/*
 * Wraps a native input interface and the devices it reports, so callers can poll every device and
 * read an axis by device and axis index. The interface must exist before any device is built, and
 * release unacquires each device before freeing the interface.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace telraTix
{
    public partial class DirectInput : System.IDisposable
    {
        unsafe public IDirectInput8W* nativeInterface;
        public List<InputDevice> devices = null;

        public Form mainForm;

        /// <summary>
        /// Opens the device API and lists every attached device, acquired for reading.
        /// </summary>
        public unsafe DirectInput(Form mainForm)
        {
            this.mainForm = mainForm;
            // Created before the loop because each InputDevice constructor reads nativeInterface
            // to get its name and handle.
            nativeInterface = DInput8.DirectInput8Create();
            devices = new List<InputDevice>();
            // Builds one device per index from 0 to deviceCount minus one; a count of zero leaves
            // devices empty.
            for (int i = 0; i < nativeInterface->deviceCount; i++)
                devices.Add(new InputDevice(this, i));
        }

        public unsafe void release()
        {
            // Null means release already ran, so later calls, such as Dispose after release, do
            // nothing.
            if (nativeInterface == null)
                return;
            // Devices are unacquired while the interface they came from still exists.
            foreach (InputDevice device in devices)
                device.Unacquire();
            DInput8.Release(nativeInterface);
            nativeInterface = null;
        }

        /// <summary>
        /// Releases resources owned by this object
        /// </summary>
        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void close()
        {
            release();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in release, since close only calls it.
            if (disposing)
            {
                close();
            }
            else
            {
                release();
            }
        }
        #endregion

        /// <summary>
        /// Polls every device in list order.
        /// </summary>
        public void poll()
        {
            foreach (InputDevice device in devices)
            {
                device.poll();
            }
        }

        public float getAxisValue(int joy, int axis)
        {
            // Returns 0 for a device index outside the list, but throws for an axis outside 0 to
            // 7.
            if (joy < 0 || joy >= devices.Count)
                return (0);

            // For example, getAxisValue(1, 4) returns the second device's ry as stored by its last
            // poll.
            switch (axis)
            {
                case 0:
                    return (devices[joy].state.px);
                case 1:
                    return (devices[joy].state.py);
                case 2:
                    return (devices[joy].state.pz);
                case 3:
                    return (devices[joy].state.rx);
                case 4:
                    return (devices[joy].state.ry);
                case 5:
                    return (devices[joy].state.rz);
                case 6:
                    return (devices[joy].state.sl0);
                case 7:
                    return (devices[joy].state.sl1);
                default:
                    throw new System.Exception("AXIS NOT VALID: " + axis);
            }
        }
    }
}
