// Loopback stand-in servers as a program: `Servers [folder]` serves the folder (default: the working directory) and runs the Fishing3D game server, on 127.0.0.1.
using System;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Servers
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
            using (var web = new WebServer(folder, Settings.WebPort))
            using (var fish = new FishServer(Settings.FishPort).Start())
            {
                Console.WriteLine("Web stand-in: {0} serves {1}", web.Url, Path.GetFullPath(folder));
                Console.WriteLine("Fishing3D server stand-in: 127.0.0.1:{0}", fish.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
