/*
 * Holds one snapshot of an input device: eight float axes and 128 button flags.
 */
namespace telraTix
{
	public class InputDeviceState
	{
		public InputDeviceState()
		{
			buttons = new bool[128];
		}

		public float px;

		public float py;

		public float pz;

		public float rx;

		public float ry;

		public float rz;

		public float sl0;

		public float sl1;

		public bool[] buttons;
	}
}
