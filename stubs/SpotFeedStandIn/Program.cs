// Stand-in: the console program for the spot window's two feeds on 127.0.0.1 (see ClusterNode.cs
// and DecoderFeed.cs).
using System;
using NetMQ;

namespace SpotFeedStandIn
{
    internal static class Program
    {
        /// <summary>
        /// SpotFeedStandIn.exe node [--port PORT]   a DX cluster node (7300 unless given)
        /// SpotFeedStandIn.exe feed                 the decoder feed: each line typed is a decode
        /// </summary>
        private static int Main(string[] args)
        {
            string mode = args.Length > 0 ? args[0] : "";
            if (mode == "node")
            {
                int port = ClusterNode.DefaultPort;
                for (int index = 1; index + 1 < args.Length; index += 2)
                {
                    if (args[index] != "--port") { Console.Error.WriteLine("unknown option " + args[index]); return 2; }
                    port = int.Parse(args[index + 1]);
                }
                using (var node = new ClusterNode(port))
                {
                    Console.WriteLine("DX cluster node stand-in on 127.0.0.1:" + node.Port + ". Enter ends it.");
                    // Without a console to read (started in the background) it runs until it is killed.
                    if (Console.IsInputRedirected) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                    Console.ReadLine();
                }
                return 0;
            }
            if (mode == "feed")
            {
                using (var feed = new DecoderFeed())
                {
                    Console.WriteLine("Decoder feed stand-in on " + DecoderFeed.Address + ". Type a decode a line: <call> <band> <comment>; end of input ends it.");
                    string line;
                    while ((line = Console.ReadLine()) != null)
                        if (line.Trim() != "" && !feed.Publish(line)) Console.Error.WriteLine("not <call> <band> <comment>: " + line);
                }
                NetMQConfig.Cleanup(false);
                return 0;
            }
            Console.Error.WriteLine("SpotFeedStandIn.exe node [--port PORT] | feed");
            return 2;
        }
    }
}
