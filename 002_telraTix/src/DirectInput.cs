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

        /// <summary>
        /// Both paths end in release(); managed disposal reaches it through close().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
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
        /// Polls every device in list order. devices starts out null, so it must be assigned before
        /// this is called or the foreach throws NullReferenceException.
        /// </summary>
        public void poll()
        {
            InputDevice device = null;

            foreach (InputDevice tDevice in devices)
            {
                device = (InputDevice)tDevice;

                device.poll();
            }
        }

        /// <summary>
        /// An out-of-range joy returns 0 instead of throwing, but an axis outside 0 to 7 throws.
        /// Nothing is read from the device here; the stored state is returned.
        /// </summary>
        public float getAxisValue(int joy, int axis)
        {
            if (joy < 0 || joy >= devices.Count)
                return (0);

            switch (axis)
            {
                case 0:
                    return (devices[joy].state.PositionX);
                case 1:
                    return (devices[joy].state.PositionY);
                case 2:
                    return (devices[joy].state.PositionZ);
                case 3:
                    return (devices[joy].state.RotationX);
                case 4:
                    return (devices[joy].state.RotationY);
                case 5:
                    return (devices[joy].state.RotationZ);
                case 6:
                    return (devices[joy].state.Slider0);
                case 7:
                    return (devices[joy].state.Slider1);
                default:
                    throw new System.Exception("AXIS NOT VALID: " + axis);
            }
        }
    }
}
