// Stand-in: the local decoder's spot feed that the spot window subscribes to (ZeroMQ SUB on
// tcp://127.0.0.1:2237, SpotForm.FeedWorker.cs). It binds a ZeroMQ PUB socket there (NetMQ) and publishes
// each decode given to it as "<call> <band> <comment...>" as the JSON object that the window reads:
// call, band and comment. It decodes nothing: the decodes are what its user types.
using System;
using NetMQ;
using NetMQ.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SpotFeedStandIn
{
    public class DecoderFeed : IDisposable
    {
        /// <summary>The address the spot window connects to.</summary>
        public const string Address = "tcp://127.0.0.1:2237";

        private readonly PublisherSocket socket = new PublisherSocket();

        public DecoderFeed() { socket.Bind(Address); }

        /// <summary>Publishes "call band comment"; false for a line without a call and a band.</summary>
        public bool Publish(string decode)
        {
            string[] parts = decode.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2) return false;
            var spot = new JObject { ["call"] = parts[0], ["band"] = parts[1], ["comment"] = parts.Length > 2 ? parts[2].Trim() : "" };
            socket.SendFrame(spot.ToString(Formatting.None));
            return true;
        }

        public void Dispose() { socket.Dispose(); }
    }
}
