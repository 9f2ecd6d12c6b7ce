using System.Diagnostics;
using System.Windows.Forms;

namespace telraTix
{
	public class Win32
	{
		/// <summary>
		/// Every member is static, so an instance carries no state.
		/// </summary>
		public Win32()
		{
		}

		private static Process sim;

		public static bool isXAudioOK()
		{
			return XAudio2.XAudio2Create() == 0;
		}

		/// <summary>
		/// Starts the simulator of the install folder; it reads what to run from Documents\cfg\lg.
		/// </summary>
		public static void startSim()
		{
			sim = Process.Start(Application.StartupPath + "\\nks.exe");
		}

		/// <summary>
		/// Whether the simulator last started has not exited. The process is kept, since under
		/// Mono its name is the runtime's, not nks.
		/// </summary>
		public static bool isNKSRunning()
		{
			return sim != null && !sim.HasExited;
		}
	}
}
