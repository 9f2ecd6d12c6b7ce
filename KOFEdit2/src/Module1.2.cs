using System;
using System.Threading;
using System.Windows.Forms;
using KOFEdit2;

internal sealed partial class Module1
{
    [System.STAThread]
    internal static unsafe int WinMain(IntPtr hInstance, IntPtr hPrevInstance, sbyte* lpCmdLine, int nCmdShow)
    {
        Thread.CurrentThread.ApartmentState = ApartmentState.STA;
        Application.Run(new Form1(lpCmdLine));
        return 0;
    }

    [System.STAThread]
    internal static unsafe int main(int argc, sbyte** argv)
    {
        int result = 0;

        // argv[0] is the program itself, so a file argument exists only when argc exceeds one;
        // extra arguments are ignored.
        if (argc > 1)
        {
            Application.Run(new Form1(argv[1]));
        }
        else
        {
            // The cast keeps null on the same sbyte* constructor used for argv[1].
            Application.Run(new Form1((sbyte*)null));
        }
        result = 0;
        return result;
    }
}
