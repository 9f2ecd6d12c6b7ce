using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;

namespace telraTix
{
	public class InputDeviceState
	{
		public InputDeviceState()
		{
			// The array always holds 128 entries, so button indexes run from 0 to 127 and all
			// start as not pressed.
			buttons = new bool[128];
		}

		public float PositionX;



		public float PositionY;



		public float PositionZ;



		public float RotationX;



		public float RotationY;



		public float RotationZ;



		public float Slider0;



		public float Slider1;



		public bool[] buttons;
	}
}
