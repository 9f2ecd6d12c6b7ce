// Stand-in for the game server nkserver.exe that the launcher's HostPanel starts: it reads
// Documents/netKar PRO/cfg/server.ini and answers each ping (byte 110, then the sender's tick
// count) on 127.0.0.1 at its PORT with the status record (byte 89) that the server list
// reads. Nobody can drive on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Program
{
    static void Main()
    {
        string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/netKar PRO/cfg/server.ini";
        Dictionary<string, string> ini = new Dictionary<string, string>();
        foreach (string line in File.ReadAllLines(file))
        {
            int eq = line.IndexOf('=');
            if (eq > 0) ini[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, int.Parse(ini["PORT"])));
        Console.WriteLine("nkserver: " + ini["NAME"] + " on " + udp.Client.LocalEndPoint);
        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            byte[] request = udp.Receive(ref from);
            if (request.Length < 5 || request[0] != 110) continue;
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((byte)89);
            foreach (string s in new[] { ini["NAME"], ini["TRACK"], ini["CONFIG"], ini["CAR"] + ";" })
                bw.Write(fixedString(s));
            bw.Write((byte)0);                                       // session: practice
            bw.Write(fixedString("waiting"));
            bw.Write(BitConverter.ToInt32(request, 1));              // the ping's ticks, echoed
            bw.Write(byte.Parse(ini["MAX_USERS"]));
            bw.Write((byte)0);                                       // users connected
            bw.Write(ushort.Parse(ini["PORT"]));
            bw.Write((byte)(ini["PASSWORD"].Length > 0 ? 2 : 0));    // access: 2 asks a password
            bw.Write((short)0);                                      // session time
            bw.Write(byte.Parse(ini["RAIN"]));
            bw.Write(byte.Parse(ini["DAMAGE"]));
            byte[] answer = ms.ToArray();
            udp.Send(answer, answer.Length, from);
        }
    }

    // 20 bytes, zero-padded, at least one zero at the end
    static byte[] fixedString(string s)
    {
        byte[] b = new byte[20];
        byte[] text = Encoding.ASCII.GetBytes(s);
        Array.Copy(text, b, Math.Min(text.Length, 19));
        return b;
    }
}
