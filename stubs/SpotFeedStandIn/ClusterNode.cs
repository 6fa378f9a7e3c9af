// Stand-in: a DX cluster node on 127.0.0.1, for the spot window's cluster link (SpotForm.FeedWorker.cs,
// reached through the custom cluster settings clUseCustomCluster, clCustomClusterAddress and
// clCustumClusterPort). It asks each client for its login; every "DX <freq> <call> <comment>" line
// that a client sends goes to each client that has sent set/dx, as a spot line in the columns that
// SpotForm.ParseSpotLine reads: "DX de <login>: <freq> <call> <comment> <HHMM>Z", the time from
// the clock. It keeps no spots and knows no other command.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SpotFeedStandIn
{
    public class ClusterNode : IDisposable
    {
        public const int DefaultPort = 7300;

        private readonly TcpListener listener;
        private readonly List<Client> clients = new List<Client>();
        private volatile bool running = true;

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>The logins of the clients that have sent set/dx and so get the spots.</summary>
        public string[] Listeners { get { lock (clients) return clients.Where(c => c.Dx).Select(c => c.Login).ToArray(); } }

        public ClusterNode(int port = DefaultPort)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "SpotFeedStandIn node" }.Start();
        }

        private class Client
        {
            public TcpClient Tcp;
            public string Login;
            public bool Dx;

            public void Write(string text)
            {
                byte[] data = Encoding.ASCII.GetBytes(text);
                Tcp.GetStream().Write(data, 0, data.Length);
            }
        }

        private void Accept()
        {
            while (running)
            {
                TcpClient tcp;
                try { tcp = listener.AcceptTcpClient(); }
                catch (Exception) when (!running) { return; }
                new Thread(() => Serve(new Client { Tcp = tcp })) { IsBackground = true }.Start();
            }
        }

        private void Serve(Client client)
        {
            try
            {
                var reader = new StreamReader(client.Tcp.GetStream(), Encoding.ASCII);
                string line = "";
                while (line != null && line.Trim() == "")
                {
                    client.Write("login: ");
                    line = reader.ReadLine();
                }
                if (line == null) return;
                client.Login = line.Trim().ToUpperInvariant();
                client.Write("Hello " + client.Login + "\r\n");
                lock (clients) clients.Add(client);
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Equals("set/dx", StringComparison.OrdinalIgnoreCase)) client.Dx = true;
                    else if (line.StartsWith("DX ", StringComparison.OrdinalIgnoreCase)) Announce(client.Login, line.Substring(3));
                }
            }
            catch (Exception) { }
            finally
            {
                lock (clients) clients.Remove(client);
                client.Tcp.Close();
            }
        }

        /// <summary>Sends "freq call comment" from the login to each listener, as a spot line.</summary>
        private void Announce(string login, string spot)
        {
            string[] parts = spot.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2) return;
            string comment = parts.Length > 2 ? parts[2].Trim() : "";
            string line = string.Format("DX de {0,-10}{1,8}  {2,-13}{3,-30} {4:HHmm}Z\r\n",
                Fit(login, 9) + ":", parts[0], Fit(parts[1], 12), Fit(comment, 30), DateTime.UtcNow);
            lock (clients)
                foreach (Client each in clients.Where(c => c.Dx))
                {
                    // A client gone away is dropped by its own reader.
                    try { each.Write(line); }
                    catch (Exception) { }
                }
        }

        private static string Fit(string text, int width) => text.Length > width ? text.Substring(0, width) : text;

        public void Dispose()
        {
            running = false;
            listener.Stop();
            lock (clients)
                foreach (Client client in clients) client.Tcp.Close();
        }
    }
}
