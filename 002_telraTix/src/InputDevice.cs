using System;
using System.Windows.Forms;

namespace telraTix
{
    public partial class InputDevice : System.IDisposable
    {
        public DirectInput directInput;
        public InputDeviceState state;
        public string name;
        public bool hasMoved;

        unsafe private IDirectInputDevice8W* lpDirectInputDevice;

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

		/// <summary>
		/// Either path ends in Unacquire(); managed disposal reaches it through close(), and the
		/// other path calls it directly.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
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
