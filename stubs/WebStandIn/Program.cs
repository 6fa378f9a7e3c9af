// Stand-in: the console program that plays the spot window's logbook services and the callbook on
// 127.0.0.1 (see Services.cs).
using System;

namespace WebStandIn
{
    internal static class Program
    {
        /// <summary>
        /// WebStandIn.exe [--port PORT] [--user NAME] [--email ADDRESS] [--password TEXT] [--data FOLDER]
        /// --user, --email and --password are the account that the services accept; --data is the
        /// folder of the data files (data/ beside the program until set).
        /// </summary>
        private static int Main(string[] args)
        {
            var services = new Services();
            int port = Services.DefaultPort;
            for (int index = 0; index + 1 < args.Length; index += 2)
            {
                string value = args[index + 1];
                switch (args[index])
                {
                    case "--port": port = int.Parse(value); break;
                    case "--user": services.User = value; break;
                    case "--email": services.Email = value; break;
                    case "--password": services.Password = value; break;
                    case "--data": services.DataFolder = value; break;
                    default: Console.Error.WriteLine("unknown option " + args[index]); return 2;
                }
            }
            services.Start(port);
            Console.WriteLine("Web stand-in on 127.0.0.1: the settings take these addresses.");
            Console.WriteLine("  clAccountCheckAddress  " + services.Address(Services.AccountCheckPath));
            Console.WriteLine("  clPrefixListAddress    " + services.Address(Services.PrefixListPath));
            Console.WriteLine("  clEntityListAddress    " + services.Address(Services.EntityListPath));
            Console.WriteLine("  QRZServiceAddress      " + services.Address(Services.CallbookPath));
            Console.WriteLine("Enter ends it.");
            // Without a console to read (started in the background) it runs until it is killed.
            if (Console.IsInputRedirected) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            Console.ReadLine();
            services.Stop();
            return 0;
        }
    }
}
