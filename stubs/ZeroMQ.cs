// STAND-IN for ZeroMQ (the clrzmq binding's API: ZmqContext, ZmqSocket, SocketType).
// This is not the real library: only the members that src/RadioControl/SpotForm.FeedWorker.cs calls are here.
// It is a thin layer that hands the work to NetMQ (a managed ZeroMQ, a real NuGet package).
using System;
using System.Text;
using NetMQ;
using NetMQ.Sockets;

namespace ZeroMQ
{
    public enum SocketType { PUB, SUB, REQ, REP, PUSH, PULL, DEALER, ROUTER, PAIR }

    public class ZmqContext : IDisposable
    {
        private ZmqContext() { }
        public static ZmqContext Create() => new ZmqContext();

        public ZmqSocket CreateSocket(SocketType type)
        {
            NetMQSocket s;
            switch (type)
            {
                case SocketType.SUB: s = new SubscriberSocket(); break;
                case SocketType.PUB: s = new PublisherSocket(); break;
                case SocketType.REQ: s = new RequestSocket(); break;
                case SocketType.REP: s = new ResponseSocket(); break;
                case SocketType.PUSH: s = new PushSocket(); break;
                case SocketType.PULL: s = new PullSocket(); break;
                case SocketType.DEALER: s = new DealerSocket(); break;
                case SocketType.ROUTER: s = new RouterSocket(); break;
                default: s = new PairSocket(); break;
            }
            return new ZmqSocket(s);
        }

        /// <summary>NetMQ keeps one shared context for the process; its sockets are closed one by one,
        /// so ending a context here has nothing to do (cleaning up NetMQ's shared context would break
        /// every other NetMQ socket in the process).</summary>
        public void Terminate() { }
        public void Dispose() { }
    }

    public class ZmqSocket : IDisposable
    {
        private readonly NetMQSocket socket;
        private bool closed;
        internal ZmqSocket(NetMQSocket socket) { this.socket = socket; }

        public void Connect(string endpoint) => socket.Connect(endpoint);
        public void SubscribeAll() => (socket as SubscriberSocket)?.SubscribeToAnyTopic();
        public void UnsubscribeAll() => (socket as SubscriberSocket)?.Unsubscribe("");

        /// <summary>Blocks until a frame arrives and decodes it.</summary>
        public string Receive(Encoding encoding) => socket.ReceiveFrameString(encoding);

        public void Close() { if (!closed) { closed = true; socket.Close(); } }
        public void Dispose() { Close(); socket.Dispose(); }
    }
}
