/*
 * Holds one display mode as four public integers and formats it as width x height, colour depth
 * and refresh rate.
 */
namespace telraTix
{
	public class VideoSettingInfo
	{
		public int width;

		public int height;

		public int refresh;

		public int bpp;

		public override string ToString()
		{
			// For example, 1920, 1080, 60 and 32 give "1920x1080 32bpp @60 Hz".
			return string.Concat(new string[]
			{
				this.width.ToString(), "x",
				this.height.ToString(),
				" ",
				this.bpp.ToString(), "bpp @",
				this.refresh.ToString(), " Hz"
			});
		}
	}
}
