using System;
using System.Threading;
using authManager;
using robotManager.Helpful;
using robotManager.Products;
using wManager.Wow.Memory;
using wManager.Wow.ObjectManager;

namespace Bot
{
    /// <summary>
    /// The program's start: logs in with the licence key as the login panel does, attaches to the
    /// game, then runs the product until Enter.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: Bot.exe <product> <licence key> <game process id>");
                return 1;
            }
            string product = args[0];
            int processId = Others.ParseInt(args[2]);
            int exitCode = 1;
            try
            {
                Logging.Write("Login to the licence server for " + product + ", waiting for its answer...");
                LoginServer.BeginLogin(args[1], product);
                while (!LoginServer.IsConnected)
                    Thread.Sleep(100);
                Logging.Write("Logged in.");

                if (WowMemory.Attach(processId))
                    Pulsator.Initialize();
                if (WowMemory.ThreadHooked && Products.LoadProducts(product) && Products.ProductStart())
                {
                    Logging.Write(product + " started; press Enter to stop it.");
                    Console.ReadLine();
                    Products.ProductStop();
                    exitCode = 0;
                }
                Products.DisposeProduct();
            }
            catch (Exception e)
            {
                Logging.WriteError("Program > Main(string[] args): " + e, true);
            }
            // LoginServer's connection check runs on until the process ends.
            Environment.Exit(exitCode);
            return exitCode;
        }
    }
}
