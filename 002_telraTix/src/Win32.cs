using System.Runtime.CompilerServices;

namespace telraTix
{
	public class Win32
	{
		/// <summary>
		/// The class declares no fields or methods, so an instance carries no state.
		/// </summary>
		public Win32()
		{
		}
	}
}
