// Stand-in for the simulator nks.exe that the launcher (004_netKarPRONT) starts. It drives
// nothing and computes no laps: it prints what it was asked to run (the launch file
// Documents/netKar PRO/cfg/lg, or with -r the replay named), waits a few seconds as a session
// would last, and exits. A run that wants laps puts its own Documents/netKar PRO/out/lp.
using System;
using System.IO;
using System.Threading;

static class Program
{
    static void Main(string[] args)
    {
        if (args.Length == 2 && args[0] == "-r")
        {
            Console.WriteLine("nks: replay " + args[1]);
        }
        else
        {
            string lg = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/netKar PRO/cfg/lg";
            Console.WriteLine("nks: launch file " + lg);
            Console.WriteLine(File.Exists(lg) ? File.ReadAllText(lg) : "(missing)");
        }
        Thread.Sleep(3000);
    }
}
