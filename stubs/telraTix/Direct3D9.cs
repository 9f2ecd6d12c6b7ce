// Stand-in for the display adapter (Direct3D 9's adapter mode list) that telraTix's
// VideoInterface asks: it reports the current mode of each screen of this machine, at 32 bpp
// and 60 Hz, as one adapter mode each.
using System.Collections.Generic;
using System.Windows.Forms;

namespace telraTix
{
    public struct D3DDISPLAYMODE
    {
        public int Width, Height, RefreshRate, BitsPerPixel;
    }

    public static class Direct3D9
    {
        public static List<D3DDISPLAYMODE> EnumAdapterModes()
        {
            List<D3DDISPLAYMODE> modes = new List<D3DDISPLAYMODE>();
            foreach (Screen screen in Screen.AllScreens)
                modes.Add(new D3DDISPLAYMODE { Width = screen.Bounds.Width, Height = screen.Bounds.Height, RefreshRate = 60, BitsPerPixel = 32 });
            return modes;
        }
    }
}
