using System;
using System.Net;
using System.Xml;

namespace RadioControl
{
    /// <summary>
    /// Client of the online callsign database (XML interface). LookupCallsign logs in when it has
    /// no session key, then reads one callsign. The result holds, by index: 0 call, 1 first name,
    /// 2 name, 3 address, 4 city, 5 state, 6 zip, 7 country, 8 grid, 9 latitude, 10 longitude,
    /// 11 CQ zone, 12 ITU zone, 13 status or error text, 14 e-mail, 15 session key.
    /// </summary>
    public class QrzClient
    {
        public string ServiceAddress = WelveTor.Properties.Settings.Default.QRZServiceAddress;

        static readonly string[] FieldNames = { "call", "fname", "name", "addr1", "addr2", "state", "zip", "country", "grid", "lat", "lon", "cqzone", "ituzone", "Error", "email", "Key" };

        public string[] LookupCallsign(string userId, string password, string key, string callsign)
        {
            string[] fields = new string[FieldNames.Length];
            try
            {
                using (WebClient client = new WebClient())
                {
                    if (string.IsNullOrEmpty(key))
                    {
                        XmlDocument login = Load(client, ServiceAddress + "?username=" + Uri.EscapeDataString(userId ?? "") + ";password=" + Uri.EscapeDataString(password ?? ""));
                        key = Read(login, "Key");
                        if (string.IsNullOrEmpty(key))
                        {
                            fields[13] = Read(login, "Error");
                            return fields;
                        }
                    }
                    XmlDocument answer = Load(client, ServiceAddress + "?s=" + Uri.EscapeDataString(key) + ";callsign=" + Uri.EscapeDataString(callsign));
                    for (int i = 0; i < FieldNames.Length; i++)
                        fields[i] = Read(answer, FieldNames[i]);
                    if (fields[15] == null)
                        fields[15] = key;
                }
            }
            catch (Exception ex)
            {
                fields[13] = ex.Message;
            }
            return fields;
        }

        static XmlDocument Load(WebClient client, string address)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(client.DownloadString(address));
            return document;
        }

        static string Read(XmlDocument document, string name)
        {
            XmlNodeList nodes = document.GetElementsByTagName(name);
            return nodes.Count > 0 ? nodes[0].InnerText : null;
        }
    }
}
