// Stand-in: the outside web services that the program reaches by the settings clAccountCheckAddress,
// clPrefixListAddress, clEntityListAddress (the spot window's logbook: account check with each
// call's band status, prefix list, entity list as gzip of cty.xml) and QRZServiceAddress (the
// callbook's XML interface: login, then one call's record), on 127.0.0.1. Every answer is made from
// the request, the account it was started with and the data files in DataFolder; no outside
// server is reached.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace WebStandIn
{
    public class Services
    {
        public const int DefaultPort = 50080;
        public const string AccountCheckPath = "importSpotdata.php";
        public const string PrefixListPath = "prefixes.php";
        public const string EntityListPath = "cty.php";
        public const string CallbookPath = "xml/current/";

        /// <summary>The account that the account check and the callbook login accept.</summary>
        public string User = "", Email = "", Password = "";
        /// <summary>bands.txt, prefixes.txt, cty.xml and callbook.xml.</summary>
        public string DataFolder = Path.Combine(Path.GetDirectoryName(typeof(Services).Assembly.Location), "data");

        public int Port { get; private set; }

        readonly HashSet<string> sessions = new HashSet<string>();
        HttpListener listener;

        /// <summary>Port 0 takes a free one.</summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Close(); }

        /// <summary>A service's address as its setting takes it.</summary>
        public string Address(string path) { return "http://127.0.0.1:" + Port + "/" + path; }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(state => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            string raw = context.Request.RawUrl;
            int mark = raw.IndexOf('?');
            string path = (mark < 0 ? raw : raw.Substring(0, mark)).TrimStart('/');
            string query = mark < 0 ? "" : raw.Substring(mark + 1);
            byte[] body;
            try
            {
                switch (path)
                {
                    case AccountCheckPath:
                        body = Encoding.UTF8.GetBytes(AccountCheck(Values(query, '&')));
                        break;
                    case PrefixListPath:
                        body = Encoding.UTF8.GetBytes(string.Join("\r\n", DataLines("prefixes.txt")) + "\r\n");
                        break;
                    case EntityListPath:
                        body = Gzip(File.ReadAllBytes(Path.Combine(DataFolder, "cty.xml")));
                        response.ContentType = "application/x-gzip";
                        break;
                    case CallbookPath:
                        body = Encoding.UTF8.GetBytes(Callbook(Values(query, ';')));
                        response.ContentType = "text/xml";
                        break;
                    default:
                        response.StatusCode = 404;
                        body = Encoding.UTF8.GetBytes("No service at /" + path);
                        break;
                }
            }
            catch (Exception error)
            {
                response.StatusCode = 500;
                body = Encoding.UTF8.GetBytes(error.Message);
            }
            try
            {
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
            catch (Exception) { }
        }

        /// <summary>The query's name=value pairs, split at the separator that the caller uses and
        /// unescaped.</summary>
        static Dictionary<string, string> Values(string query, char separator)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in query.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    values[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1));
            }
            return values;
        }

        static string Value(Dictionary<string, string> values, string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>The data file's lines, without blank ones and "#" comments.</summary>
        IEnumerable<string> DataLines(string file)
        {
            return File.ReadAllLines(Path.Combine(DataFolder, file)).Select(line => line.Trim()).Where(line => line.Length > 0 && !line.StartsWith("#"));
        }

        /// <summary>
        /// logid is the user id, logpasscode the e-mail address, callsgin the password, clubid the
        /// program's own id. The account gets each call's band status from bands.txt as JSON
        /// ({"CALL":{"BAND":"STATUS"}}); any other gets the service's refusal.
        /// </summary>
        string AccountCheck(Dictionary<string, string> query)
        {
            if (Value(query, "clubid") == "" || Value(query, "logid") != User || Value(query, "logpasscode") != Email || Value(query, "callsgin") != Password)
                return "Invalid clubid or clublogin information";
            Dictionary<string, Dictionary<string, string>> status = new Dictionary<string, Dictionary<string, string>>();
            foreach (string line in DataLines("bands.txt"))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (!status.ContainsKey(parts[0]))
                    status[parts[0]] = new Dictionary<string, string>();
                status[parts[0]][parts[1]] = parts[2];
            }
            return new JavaScriptSerializer().Serialize(status);
        }

        static byte[] Gzip(byte[] data)
        {
            using (MemoryStream packed = new MemoryStream())
            {
                using (GZipStream gzip = new GZipStream(packed, CompressionMode.Compress))
                    gzip.Write(data, 0, data.Length);
                return packed.ToArray();
            }
        }

        /// <summary>
        /// username and password log in and get a session key; s (a key) and callsign get the
        /// call's record from callbook.xml, or "Not found". Each answer is a QRZDatabase document
        /// whose Session holds the key or the Error.
        /// </summary>
        string Callbook(Dictionary<string, string> query)
        {
            XElement session = new XElement("Session");
            XElement answer = new XElement("QRZDatabase", new XAttribute("version", "1.34"));
            string key = Value(query, "s");
            if (query.ContainsKey("username"))
            {
                // The callbook reads its user names, which are calls, in any case (the terminal's
                // login box upper-cases what is typed).
                if (string.Equals(Value(query, "username"), User, StringComparison.OrdinalIgnoreCase) && Value(query, "password") == Password)
                {
                    key = Guid.NewGuid().ToString("N");
                    lock (sessions) sessions.Add(key);
                    session.Add(new XElement("Key", key));
                }
                else
                    session.Add(new XElement("Error", "Username/password incorrect"));
            }
            else
            {
                bool known;
                lock (sessions) known = sessions.Contains(key);
                if (!known)
                    session.Add(new XElement("Error", "Invalid session key"));
                else
                {
                    string call = Value(query, "callsign");
                    XElement record = XDocument.Load(Path.Combine(DataFolder, "callbook.xml")).Root.Elements("Callsign")
                        .FirstOrDefault(entry => string.Equals((string)entry.Element("call"), call, StringComparison.OrdinalIgnoreCase));
                    if (record != null)
                        answer.Add(record);
                    else
                        session.Add(new XElement("Error", "Not found: " + call));
                    session.Add(new XElement("Key", key));
                }
            }
            answer.Add(session);
            return new XDeclaration("1.0", "utf-8", null) + Environment.NewLine + answer;
        }
    }
}
