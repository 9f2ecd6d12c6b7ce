// Stand-in for the simulator nks.exe that the launcher (netKar_PRO_NT) starts. It drives
// nothing: it prints what it was asked to run (the launch file Documents/netKar PRO/cfg/lg, or
// with -r the replay named) and waits a few seconds as a session would last. A session (no -r)
// then leaves what the simulator leaves: out/replay.nkr, whose header is the car, track and
// configuration of lg and the first and last name of the driver profile lg names, and out/lp,
// written afresh with the session's lap times in milliseconds, one a line, taken from the
// environment variable NKS_LAPS (times separated by spaces; unset: no lap completed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

static class Program
{
    static void Main(string[] args)
    {
        if (args.Length == 2 && args[0] == "-r")
        {
            Console.WriteLine("nks: replay " + args[1]);
            Thread.Sleep(3000);
            return;
        }
        string docs = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/netKar PRO";
        string lg = docs + "/cfg/lg";
        Console.WriteLine("nks: launch file " + lg);
        Console.WriteLine(File.Exists(lg) ? File.ReadAllText(lg) : "(missing)");
        Thread.Sleep(3000);

        Dictionary<string, string> launch = readIni(lg);
        string driver = value(launch, "DRIVER", "NAME");
        Dictionary<string, string> profile = readIni(docs + "/drivers/" + driver + "/" + driver + ".ini");
        File.WriteAllLines(docs + "/out/replay.nkr", new[] {
            value(launch, "CAR", "NAME"), value(launch, "TRACK", "NAME"), value(launch, "TRACK", "CONF"),
            value(profile, "DRIVER", "FIRST_NAME"), value(profile, "DRIVER", "LAST_NAME") });
        string laps = Environment.GetEnvironmentVariable("NKS_LAPS") ?? "";
        File.WriteAllLines(docs + "/out/lp", laps.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
    }

    // "SECTION.KEY" -> value; a missing file gives no keys
    static Dictionary<string, string> readIni(string file)
    {
        Dictionary<string, string> ini = new Dictionary<string, string>();
        string section = "";
        if (!File.Exists(file)) return ini;
        foreach (string raw in File.ReadAllLines(file))
        {
            string line = raw.Trim();
            int eq = line.IndexOf('=');
            if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2);
            else if (eq > 0) ini[section + "." + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        return ini;
    }

    static string value(Dictionary<string, string> ini, string section, string key)
    {
        string v;
        return ini.TryGetValue(section + "." + key, out v) ? v : "";
    }
}
