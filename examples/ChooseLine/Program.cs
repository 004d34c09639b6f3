using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PreventAttack;

namespace ChooseLineExample
{
    /// <summary>
    /// Example: writes a main and a standby server list on 127.0.0.x in the list file format that
    /// LoadFile reads, listens on one of those lines, and lets ChooseLine pick the reachable one.
    /// Usage: ChooseLineExample.exe [port]
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9123;
            WriteList("ServerList.dat", "127.0.0.2;127.0.0.3;");
            WriteList("StandbyServerList.dat", "127.0.0.4;127.0.0.1;");

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:{0}", port);

            ChooseLine chooseLine = new ChooseLine();
            chooseLine.Initialization("ServerList.dat", "StandbyServerList.dat", port);
            Console.WriteLine("line chosen: {0}", chooseLine.GainLine());
            listener.Stop();
        }

        /// <summary>
        /// The list file holds one BinaryWriter string whose chars are shifted as LoadFile expects.
        /// </summary>
        static void WriteList(string file, string servers)
        {
            char[] chars = new char[servers.Length];
            for (int i = 0; i < servers.Length; i++)
                chars[i] = (char)(servers[i] + 12 - i * 2);
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
                writer.Write(new string(chars));
        }
    }
}
