// Loopback stand-in servers as a program: `Servers` runs the Fishing3D game server on 127.0.0.1 until killed.
using System;
using System.Threading;
using UnityEngine;

namespace Servers
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var fish = new FishServer(Settings.FishPort).Start())
            {
                Console.WriteLine("Fishing3D server stand-in: 127.0.0.1:{0}", fish.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
