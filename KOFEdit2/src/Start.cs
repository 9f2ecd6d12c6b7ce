using System;
using System.Runtime.InteropServices;

internal sealed partial class Module1
{
    /// <summary>
    /// Hands the command line to main as C gives it, with the program's name in argv[0].
    /// </summary>
    [STAThread]
    static unsafe int Main(string[] args)
    {
        sbyte** argv = stackalloc sbyte*[args.Length + 1];
        argv[0] = (sbyte*)Marshal.StringToHGlobalAnsi(AppDomain.CurrentDomain.FriendlyName);
        for (int i = 0; i < args.Length; i++)
            argv[i + 1] = (sbyte*)Marshal.StringToHGlobalAnsi(args[i]);
        return main(args.Length + 1, argv);
    }
}
