// STAND-IN for ZeroMQ (the clrzmq binding's API: ZmqContext, ZmqSocket, SocketType).
// This is not the real library: only the members that src/RadioControl/SpotForm.4.cs calls are here.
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

        /// <summary>NetMQ needs no context; this ends NetMQ's background work.</summary>
        public void Terminate() { try { NetMQConfig.Cleanup(false); } catch (Exception) { } }
        public void Dispose() { }
    }

    public class ZmqSocket : IDisposable
    {
        private readonly NetMQSocket socket;
        private bool closed;
        internal ZmqSocket(NetMQSocket socket) { this.socket = socket; }

        public void Connect(string endpoint) => socket.Connect(endpoint);
        public void Bind(string endpoint) => socket.Bind(endpoint);
        public void SubscribeAll() => (socket as SubscriberSocket)?.SubscribeToAnyTopic();
        public void UnsubscribeAll() => (socket as SubscriberSocket)?.Unsubscribe("");
        public void Subscribe(byte[] prefix) => (socket as SubscriberSocket)?.Subscribe(prefix);

        /// <summary>Blocks until a frame arrives and decodes it.</summary>
        public string Receive(Encoding encoding) => socket.ReceiveFrameString(encoding);

        /// <summary>Waits at most timeout; null if nothing arrived.</summary>
        public string Receive(Encoding encoding, TimeSpan timeout) =>
            socket.TryReceiveFrameString(timeout, encoding, out var s) ? s : null;

        public void Send(string message, Encoding encoding) => socket.SendFrame(encoding.GetBytes(message));

        public void Close() { if (!closed) { closed = true; socket.Close(); } }
        public void Dispose() { Close(); socket.Dispose(); }
    }
}
