using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Microsoft.Win32;

namespace telraTix
{
	public class VideoInterface
	{
		/// <summary>
		/// A mode is added only if no listed entry matches all four of width, height, refresh and
		/// bpp; duplicates are silently dropped.
		/// </summary>
		private static void addVideoSettingInfo(VideoSettingInfo vs, List<VideoSettingInfo> list)
		{
			foreach (VideoSettingInfo current in list)
			{
				if (current.bpp == vs.bpp && current.height == vs.height && current.refresh == vs.refresh && current.width == vs.width)
				{
					return;
				}
			}
			list.Add(vs);
		}
	}
}
