/*
 * Turns the modes from Direct3D9.EnumAdapterModes into VideoSettingInfo entries, keeping them in
 * first-seen order and dropping repeats.
 */
using System.Collections.Generic;

namespace telraTix
{
	public class VideoInterface
	{
		/// <summary>
		/// The display modes of the adapter, each once.
		/// </summary>
		public static List<VideoSettingInfo> getVideoModes()
		{
			List<VideoSettingInfo> list = new List<VideoSettingInfo>();
			foreach (D3DDISPLAYMODE mode in Direct3D9.EnumAdapterModes())
			{
				VideoSettingInfo vs = new VideoSettingInfo();
				vs.width = mode.Width;
				vs.height = mode.Height;
				vs.refresh = mode.RefreshRate;
				vs.bpp = mode.BitsPerPixel;
				addVideoSettingInfo(vs, list);
			}
			return list;
		}

		private static void addVideoSettingInfo(VideoSettingInfo vs, List<VideoSettingInfo> list)
		{
			foreach (VideoSettingInfo current in list)
			{
				// An entry counts as a duplicate only when width, height, refresh and bpp all
				// match. The same size at 60 Hz and at 75 Hz stays as two entries.
				if (current.bpp == vs.bpp && current.height == vs.height && current.refresh == vs.refresh && current.width == vs.width)
				{
					return;
				}
			}
			list.Add(vs);
		}
	}
}
