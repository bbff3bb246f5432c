// Loopback stand-in servers as a program: `Servers [folder]` serves the folder (default: the working directory) and runs the shop, pay and Fishing3D game stand-ins, on 127.0.0.1.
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
            using (var shop = new ShopServer(Settings.ShopPort, "<SHOP_SIGN_KEY>"))
            using (var pay = new PayServer(Settings.PayPort))
            using (var fish = new FishServer(Settings.FishPort).Start())
            {
                Console.WriteLine("Web stand-in: {0} serves {1}", web.Url, Path.GetFullPath(folder));
                Console.WriteLine("Shop server stand-in: {0}; pay validation stand-in: {1} (unpaid)", shop.Url, pay.Url);
                Console.WriteLine("Fishing3D server stand-in: 127.0.0.1:{0}", fish.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
