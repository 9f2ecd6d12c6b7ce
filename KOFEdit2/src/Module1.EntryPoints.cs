/*
 * Starts the editor window, Form1, from a managed Main or a C-style entry point, giving it one
 * ANSI command-line string or null. Main turns the arguments into an argv array for main.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using KOFEdit2;

internal sealed partial class Module1
{
    /// <summary>
    /// Hands the command line to main as C gives it, with the program's name in argv[0].
    /// </summary>
    [STAThread]
    static unsafe int Main(string[] args)
    {
        // One slot per argument plus argv[0] for the program name; no terminating null entry is
        // added.
        sbyte** argv = stackalloc sbyte*[args.Length + 1];
        argv[0] = (sbyte*)Marshal.StringToHGlobalAnsi(AppDomain.CurrentDomain.FriendlyName);
        for (int i = 0; i < args.Length; i++)
            argv[i + 1] = (sbyte*)Marshal.StringToHGlobalAnsi(args[i]);
        // argc counts the name too, so one user argument gives argc 2.
        return main(args.Length + 1, argv);
    }

    [System.STAThread]
    internal static unsafe int WinMain(IntPtr hInstance, IntPtr hPrevInstance, sbyte* lpCmdLine, int nCmdShow)
    {
        // Windows Forms needs a single-threaded apartment on the thread that runs the form.
        Thread.CurrentThread.ApartmentState = ApartmentState.STA;
        Application.Run(new Form1(lpCmdLine));
        return 0;
    }

    [System.STAThread]
    internal static unsafe int main(int argc, sbyte** argv)
    {
        if (argc > 1)
        {
            // Only the first user argument reaches the form; any further ones are ignored.
            Application.Run(new Form1(argv[1]));
        }
        else
        {
            // With no arguments the form gets a null pointer.
            Application.Run(new Form1((sbyte*)null));
        }
        return 0;
    }
}
