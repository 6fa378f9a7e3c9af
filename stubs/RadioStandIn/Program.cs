// Stand-in: the console program that plays an Icom radio on 127.0.0.1 (see Radio.cs).
using System;

namespace RadioStandIn
{
    internal static class Program
    {
        /// <summary>
        /// RadioStandIn.exe [--udp PORT] [--lan PORT] [--user NAME] [--password TEXT] [--address HEX]
        /// --udp is the remote-server port (setting ServerIPPort), --lan the LAN control port
        /// (its CI-V port is the next one up, as IcomStreamClient expects).
        /// </summary>
        private static int Main(string[] args)
        {
            var radio = new Radio();
            int udpPort = Radio.DefaultUdpPort, lanPort = Radio.DefaultLanPort;
            for (int index = 0; index + 1 < args.Length; index += 2)
            {
                string value = args[index + 1];
                switch (args[index])
                {
                    case "--udp": udpPort = int.Parse(value); break;
                    case "--lan": lanPort = int.Parse(value); break;
                    case "--user": radio.User = value; break;
                    case "--password": radio.Password = value; break;
                    case "--address": radio.Address = Convert.ToByte(value, 16); break;
                    default: Console.Error.WriteLine("unknown option " + args[index]); return 2;
                }
            }
            radio.Start(udpPort, lanPort);
            Console.WriteLine("Radio stand-in on 127.0.0.1: remote server UDP " + radio.UdpPort + ", LAN control " + radio.LanPort + ". Enter ends it.");
            // Without a console to read (started in the background) it runs until it is killed.
            if (Console.IsInputRedirected) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            Console.ReadLine();
            radio.Stop();
            return 0;
        }
    }
}
