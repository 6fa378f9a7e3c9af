/*
 * Serves the radio over TCP to clients that speak a framed, text-command protocol. hrdTCPControl
 * starts a 500 ms timer that copies VFO and mode values from the control classes, then starts
 * hrdCompatibleTCPServer, which listens on the address and port from settings. Each accepted
 * client gets its own background thread that reads length-prefixed UTF-16 requests and matches
 * them by substring. A request is either answered from hrdTCPControl's getters, which forward to
 * ControlRadio and turn its codes into display text, or turned into IcomBackEnd calls. Replies are
 * framed by sendMessage, and filter, data mode and filter code are kept per connection.
 * hrdTCPCntrolEntry must run first so the getters have a ControlRadio to forward to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Runtime;
using System.Security.Principal;
using System.ComponentModel.Design;

using System.Timers;
using Newtonsoft.Json;

namespace WelveTor
{
	// Server handler
	class hrdCompatibleTCPServer
{
    public delegate void MessageReceivedHandler(String message);

    // Private friendly members
    private TcpListener tcpListener;
    /// <summary>
    /// Runs ListenForClients; it is created in the constructor but runs only after Start is called.
    /// </summary>
    private Thread listenThread;
    /// <summary>
    /// Supplies all radio state read for query replies and receives SetHRD_FAFrequency; every
    /// client thread shares this one instance.
    /// </summary>
    private hrdTCPControl parent;
    /// <summary>
    /// Model name reported to clients and used to choose reply variants; it is fixed at
    /// construction from whichever setting the version-6 flag selects.
    /// </summary>
    private string modelOfIcom;

    public int secondtime = 0;

    // Constructor
    public hrdCompatibleTCPServer(hrdTCPControl parent)
    {
        this.parent = parent;
        if (Properties.Settings.Default.HRDVersion6)
        {
            modelOfIcom = WelveTor.Properties.Settings.Default.IcomModel; 
        }
        else
            modelOfIcom = WelveTor.Properties.Settings.Default.HRD5RadioModel;
        // Errors from parsing the address or building the listener are swallowed, leaving
        // tcpListener and listenThread null; Start and Close both use these fields.
        try
        {
            this.tcpListener = new TcpListener(IPAddress.Parse(WelveTor.Properties.Settings.Default.HRDServerIP), WelveTor.Properties.Settings.Default.HRDServerPort);

            this.listenThread = new Thread(new ThreadStart(ListenForClients));
        } catch 
        {
        }
    }

    // Start simple tcp server
    public void Start()
    {
        // Runs the accept loop on its own thread so the caller returns at once; a Thread can only
        // be started once, so a second call throws.
        this.listenThread.Start();
    }

    // Close server
    public void Close()
    {
        try
        {
            // Stopping the listener makes the blocking AcceptTcpClient throw, which ends
            // ListenForClients through its catch. Client threads that are already running are not
            // touched here, and any exception from either call is ignored.
            this.tcpListener.Stop();
            this.listenThread.Abort();
        }
        catch (Exception)
        {
        }
    }

    // Listen for clients
    private void ListenForClients()
    {
        try
        {
            // Binding happens here, on the listen thread, so a port already in use surfaces as an
            // exception caught below and the loop never runs.
            this.tcpListener.Start();

            // Loops until the listener is stopped or fails; each connection is handed to a new
            // thread at once, so a slow client never delays the next accept.
            while (true)
            {
                //blocks until a client has connected to the server
                TcpClient client = this.tcpListener.AcceptTcpClient();

                //create a thread to handle communication
                //with connected client
                Thread clientThread = new Thread(new ParameterizedThreadStart(HandleClientComm_991));
                // Background threads do not keep the process alive once the foreground threads
                // have ended.
                clientThread.IsBackground = true;
                clientThread.Start(client);
            }
        }
        catch (Exception)
        {
        }
    }

    // Handler
    public void HandleClientComm_991(object client)
    {
        // One call runs per connection and loops over request/reply pairs until a size check fails
        // or any read, decode or write throws, then returns.
        TcpClient tcpClient = (TcpClient)client;
        BinaryReader br = new BinaryReader(tcpClient.GetStream());
        BinaryWriter bw = new BinaryWriter(tcpClient.GetStream());
        // Refreshed from parent at the top of every request, with DV shown as DSTAR.
        string currentMode;
        // filter, filterCode and dataMode survive across requests on this connection: filter holds
        // FL1 to FL3 text, and filterCode and dataMode hold two-digit codes passed to
        // IcomBackEnd.Set_Mode_Filter. They start as FL2, 02 and 00.
        string filter = "FL2";
        string filterCode = "02";
        string dataMode = "00";

        while (true)
        {
            try
            {
                string agc, attenuation, preamp, split;

                // A request is a 16-byte header of four little-endian uints followed by a payload;
                // nSize counts the header too, so a 40-byte frame carries 24 payload bytes.
                HRDMessage msg = new HRDMessage();
                msg.nSize = br.ReadUInt32();
                msg.nSanity1 = br.ReadUInt32();
                msg.nSanity2 = br.ReadUInt32();
                msg.nChecksum = br.ReadUInt32();
                // A size below 16 cannot even hold the header, and one above int.MaxValue cannot
                // be cast to the payload length; either one ends this connection's loop.
                if (msg.nSize < 16 || msg.nSize > int.MaxValue)
                {
                    return;
                }
                // If the stream ends early, ReadPayload returns fewer than nSize - 16 bytes, and
                // the decode below then throws and ends the handler through the catch.
                msg.message = ReadPayload(br, (int)msg.nSize - 16);

                currentMode = parent.getMDMode();
                if (currentMode == "DV")
                    currentMode = "DSTAR";

                if (msg.nSize == 0) 
                {
                    return;
                }

                // Decoded as UTF-16 little-endian to match sendMessage, so any trailing NUL
                // characters the client sends stay in the string. Uppercasing makes every keyword
                // test below case-insensitive.
                string sender = System.Text.Encoding.Unicode.GetString(msg.message, 0, (Convert.ToInt32(msg.nSize) - 16));
                sender = sender.ToUpper();

                // Dispatch is by substring, and the first match wins. Anything containing GET goes
                // to the query branch and everything else to the command branch, so case order
                // matters wherever one keyword contains another.
                switch (sender)
                {
                    
                    case var v when v.Contains("GET"):
                        switch (sender)
                        {
                            case var s when s.Contains("GET ID"):
                                sendMessage("Ham Radio Deluxe", bw);
                                break;

                            case var s when s.Contains("GET VERSION"):
                                sendMessage("V6.2", bw);
                                break;

                            case var s when s.Contains("GET FREQUENCY"):
                                // Leading zeros are trimmed, so a stored 00014074000 is sent as
                                // 14074000, and an all-zero value becomes an empty string.
                                string frequency = parent.GetHRD_FAFrequency().TrimStart(new Char[] { '0' });
                                sendMessage(frequency, bw);
                                break;

                            // Tested before GET RADIO, because every GET RADIOS request also
                            // contains GET RADIO.
                            case var s when s.Contains("GET RADIOS"):
                                // The prefix is 5 when the version-6 flag is set and 4 otherwise,
                                // followed by the model name.
                                if (WelveTor.Properties.Settings.Default.HRDVersion6)
                                     sendMessage("5:" + modelOfIcom, bw);
                                    else 
                                    sendMessage("4:" + modelOfIcom, bw);
                                break;

                            case var s when s.Contains("GET CONTEXT"):
                                sendMessage("4", bw);
                                break;

                            case var s when s.Contains("GET RADIO"):
                                sendMessage(modelOfIcom, bw);
                                break;

                            case var s when s.Contains("GET FREQUENCIES"):
                                // Both VFO values are sent as stored, without trimming, joined by
                                // a hyphen.
                                sendMessage(parent.GetHRD_FAFrequency() + "-" + parent.GetHRD_FBFrequency(), bw);
                                break;

                            // Rebuilds a status string from live radio values; the request decides
                            // whether every field or a single field is returned.
                            case var s when s.Contains("GET DROPDOWN-TEXT"):
                                currentMode = parent.getMDMode();
                                if (currentMode == "DV")
                                    currentMode = "DSTAR";
                                // filter and dataMode are overwritten here with display text (FL1
                                // to FL3, OFF or D1 to D3), and dataMode is turned back into a
                                // code once the reply is built.
                                filter = parent.getFilter();
                                dataMode = parent.getDataMode();                                
                                agc = parent.getAGC();
                                // A null AGC falls back to FAST and a null attenuation to OFF; any
                                // attenuation other than OFF is then reported as ON.
                                if (agc == null)
                                    agc = "FAST";
                                preamp = parent.getPreamp();
                                attenuation = parent.getAttenuator();
                                if (attenuation == null)
                                    attenuation = "OFF";
                                split = parent.getSplit();
                                if (attenuation != "OFF")
                                {
                                    attenuation = "ON";
                                }
                                // A tab in the request asks for the full tab-separated line.
                                // Pre-Amp is the last field only when the version-6 flag is set
                                // and the request does not mention SPLIT; otherwise Split is.
                                // Without a tab, the first keyword found among MODE, DATA, FILTER,
                                // AGC, ATT and SPLIT picks one field; if none matches, the
                                // uppercased request itself is sent back.
                                if (sender.Contains("\t"))
                                {
                                    if(!sender.Contains("SPLIT")) {
                                        if (Properties.Settings.Default.HRDVersion6)
                                        {
                                            if (modelOfIcom == "IC-7610" ||modelOfIcom == "IC-7700" ||modelOfIcom == "IC-7850" ||modelOfIcom == "IC-7851" || modelOfIcom == "IC-7800")
                                            {
                                                // Starting from null works because string
                                                // concatenation treats null as an empty string.
                                                sender = null;
                                                sender += "Mode: " + currentMode + "\t";
                                                sender += "Data: " + dataMode + "\t";
                                                sender += "Filter: " + filter + "\t";
                                                sender += "AGC: " + agc + "\t";
                                                sender += "ATT: " + attenuation + "\t";
                                                sender += "Pre-Amp: " + preamp;
                                            }
                                            else
                                            {
                                                sender = null;
                                                sender += "Mode: " + currentMode + "\t";
                                                sender += "Data: " + dataMode + "\t";
                                                sender += "Filter: " + filter + "\t";
                                                sender += "AGC: " + agc + "\t";
                                                sender += "ATT: " + attenuation + "\t";
                                                sender += "Pre-Amp: " + preamp;
                                            }

                                    }
                                    else {
                                        sender = null;
                                        sender += "Mode: " + currentMode + "\t";
                                        sender += "Data: " + dataMode + "\t";
                                        sender += "Filter: " + filter + "\t";
                                        sender += "AGC: " + agc + "\t";
                                        sender += "ATT: " + attenuation + "\t";
                                        sender += "Split: " + split;
                                    }
                                } else
                                    {
                                        if (Properties.Settings.Default.HRDVersion6)
                                        {
                                            sender = null;
                                            sender += "Mode: " + currentMode + "\t";
                                            sender += "Data: " + dataMode + "\t";
                                            sender += "Filter: " + filter + "\t";
                                            sender += "AGC: " + agc + "\t";
                                            sender += "ATT: " + attenuation + "\t";
                                            sender += "Split: " + split;
                                        }
                                        else
                                        {
                                            sender = null;
                                            sender += "Mode: " + currentMode + "\t";
                                            sender += "Data: " + dataMode + "\t";
                                            sender += "Filter: " + filter + "\t";
                                            sender += "AGC: " + agc + "\t";
                                            sender += "ATT: " + attenuation + "\t";
                                            sender += "Split: " + split;
                                        }
                                    }
                                }
                                else if (sender.Contains("MODE"))
                                {
                                    sender = null;
                                    sender += "Mode: " + currentMode + "\t";                                  
                                }
                                else if (sender.Contains("DATA"))
                                {
                                    sender = null;
                                    sender += "Data: " + dataMode + "\t";
                                }
                                else if (sender.Contains("FILTER"))
                                {
                                    sender = null;
                                    sender += "Filter: " + filter + "\t";
                                }
                                else if (sender.Contains("AGC"))
                                {
                                    sender = null;
                                    sender += "AGC: " + agc + "\t";
                                }
                                else if (sender.Contains("ATT"))
                                {
                                    sender = null;
                                    sender += "ATT: " + attenuation + "\t";
                                }
                                else if (sender.Contains("SPLIT"))
                                {
                                    sender = null;
                                    sender += "Split: " + split + "\t";
                                }
                                // Turns the display text back into the code form that later SET
                                // commands pass on, so D2 becomes 02; values it does not recognise
                                // are kept as they are.
                                dataMode = dataMode == "OFF" ? "00" : dataMode == "D1" ? "01" : dataMode == "D2" ? "02" : dataMode == "D3" ? "03" : dataMode;
                                sendMessage(sender, bw);
                                break;

                            // Lists the dropdown names the client should show; the version-6 flag
                            // and the model choose between a list ending in Pre-Amp and one ending
                            // in Split.
                            case var s when s.Contains("GET DROPDOWNS"):
                                sender = null;
                                if (Properties.Settings.Default.HRDVersion6)
                                {
                                    if (modelOfIcom == "IC-7610" || modelOfIcom == "IC-7300" ||modelOfIcom == "IC-7850" ||modelOfIcom == "IC-7851" ||modelOfIcom == "IC-7800")
                                        sender += "Mode,Data,Filter,AGC,ATT,Pre-Amp";
                                    else
                                        sender += "Mode,Data,Filter,AGC,ATT,Split";
                                }
                                else
                                    sender += "Mode,Data,Filter,AGC,ATTPre-Amp";

                                sendMessage(sender, bw);
                                break;

                            // These lists are fixed strings and never depend on the radio's state.
                            case var s when s.Contains("GET DROPDOWN-LIST {MODE}"):
                                sendMessage("LSB,USB,CW,FM,AM,RTTY,CW-R,RTTY-R,PSK,PSK-R,DSTAR", bw);
                                break;

                            case var s when s.Contains("GET DROPDOWN-LIST {MAIN MODE}"):
                                sendMessage("LSB,USB,CW,CW-R,FM,AM,RTTY,RTTY-R,PSK,PSK-R,DSTAR", bw);
                                break;

                            case var s when s.Contains("GET DROPDOWN-LIST {FILTER}"):
                                sendMessage("FL1,FL2,FL3", bw);
                                break;

                            case var s when s.Contains("GET DROPDOWN-LIST {DATA}"):
                                sendMessage("OFF,D1,D2,D3", bw);
                                break;

                            case var s when s.Contains("GET DROPDOWN-LIST {PRE-AMP}"):
                                  sendMessage("OFF,PRE1,PRE2", bw);
                                break;



                            case var s when s.Contains("GET DROPDOWN-LIST {AGC}"):
                                sendMessage("SLOW,MID,FAST", bw);
                                break;

                            case var s when s.Contains("GET DROPDOWN-LIST {ATT}"):
                                sendMessage("OFF,ON", bw);
                                break;

                            case var s when s.Contains("GET DROPDOWN-LIST {SPLIT}"):
                                sendMessage("OFF,ON", bw);
                                break;

                            case var s when s.Contains("GET USER-ACTIVE"):
                                sendMessage("1", bw);
                                break;

                            case var s when s.Contains("GET LOGBOOKUPDATES"):
                                sendMessage("0", bw);
                                break;

                            // The meter is always reported as S,0 whatever the radio reads.
                            case var s when s.Contains("GET SMETER"):
                                sendMessage("S,0", bw);
                                break;

                            case var s when s.Contains("GET BUTTON-SELECT TX"):
                                // Only RX and TX produce a reply; for any other status nothing is
                                // sent for this request.
                                string status = parent.getTXStatus();
                                if (status == "RX")
                                    sendMessage("0", bw);
                                else if (status == "TX")
                                    sendMessage("1", bw);
                                break;
                        
                            // Unrecognised queries are answered with 0.
                            default:
                                sendMessage("0", bw);
                                break;

                        }

                        break;

                    default:
                        // Only requests without GET reach this branch; commands it does not
                        // recognise still receive OK.
                        switch (sender)
                        {
                            case var s when s.Contains("SET FREQUENCY"):
                                // Drops the first 21 characters and then the last 3 of what
                                // remains: a 35-character request leaves 14 characters, then 11. A
                                // request shorter than 24 characters throws and ends the handler.
                                string faFrequency = sender.Remove(0, 21);
                                int foo = faFrequency.Length - 3;
                                faFrequency = faFrequency.Substring(0, foo);
                                // For the model named here only the basic backend setter is called
                                // and parent is not updated; for every other model the parent's
                                // stored frequency is set first, then the radio's.
                                if (modelOfIcom == "IC-9700")
                                    IcomBackEnd.SetBasicVFOAFrequency(faFrequency);
                                    else
                                {       
                                parent.SetHRD_FAFrequency(faFrequency);
                                IcomBackEnd.SetVFOAFrequency(faFrequency);
                                    }

                                sendMessage("OK", bw);
                                break;
                            
                            case var s when s.Contains("SET FREQUENCIES"):
                                string rcvStr;
                                string faFrequencyOnly;

                                // Takes the text after the first Z plus one more character, up to
                                // the next space, so ...HZ 14074000 7074000 yields 14074000. Only
                                // VFO A is stored in parent and nothing is sent to the radio. If
                                // no space follows, Substring throws and the handler ends.
                                int posOfZ = sender.IndexOf('Z');
                                rcvStr = sender.Remove(0, posOfZ + 2);
                                int posOfSpace = rcvStr.IndexOf(' ');
                                faFrequencyOnly = rcvStr.Substring(0, posOfSpace);
                                parent.SetHRD_FAFrequency(faFrequencyOnly);
                                sendMessage("OK", bw);
                                break;


                            case var s when s.Contains("SET PASSWORD"):
                                sendMessage("OK", bw);
                                break;

                            // Turns the kept filter text into filterCode before sending; if filter
                            // holds anything other than FL1 to FL3, the previous filterCode is
                            // reused.
                            case var s when s.Contains("SET DROPDOWN MODE"):
                                if (filter == "FL1")
                                {
                                    filterCode = "01";
                                }
                                else if (filter == "FL2")
                                {
                                    filterCode = "02";
                                }
                                else if (filter == "FL3")
                                {
                                    filterCode = "03";
                                }

                                // Keywords are tested in this order and the first one found wins:
                                // AM before the rest, USB before LSB, and each reversed variant
                                // inside its base mode. CW, RTTY, PSK and DSTAR reset dataMode to
                                // 00, while AM, USB, LSB and FM keep the connection's data mode.
                                // DSTAR goes to the backend as DV, and a request naming no known
                                // mode still gets OK without a call.
                                if (sender.Contains("AM"))
                                {
                                    currentMode = "AM";
                                    IcomBackEnd.Set_Mode_Filter("A", "AM", dataMode, filterCode);
                                    sendMessage("OK", bw);
                                }
                                else if (sender.Contains("USB"))
                                {
                                    IcomBackEnd.Set_Mode_Filter("A", "USB", dataMode, filterCode);
                                    sendMessage("OK", bw);
                                }
                                else if (sender.Contains("LSB"))
                                {
                                    IcomBackEnd.Set_Mode_Filter("A", "LSB", dataMode, filterCode);
                                    sendMessage("OK", bw);
                                }
                                else if (sender.Contains("CW"))
                                {

                                    if (sender.Contains("CW-R"))
                                    {
                                        dataMode = "00";
                                        IcomBackEnd.Set_Mode_Filter("A", "CW-R", dataMode, filterCode);
                                        sendMessage("OK", bw);
                                    }
                                    else
                                    {
                                        dataMode = "00";
                                        IcomBackEnd.Set_Mode_Filter("A", "CW", dataMode, filterCode);
                                        sendMessage("OK", bw);
                                    }
                                }
                                else if (sender.Contains("FM"))
                                {
                                    IcomBackEnd.Set_Mode_Filter("A", "FM", dataMode, filterCode);
                                    sendMessage("OK", bw);
                                }
                                else if (sender.Contains("RTTY"))
                                {
                                    dataMode = "00";
                                    if (sender.Contains("RTTY-R"))
                                    {
                                        IcomBackEnd.Set_Mode_Filter("A", "RTTY-R", dataMode, filterCode);
                                        sendMessage("OK", bw);
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Mode_Filter("A", "RTTY", dataMode, filterCode);
                                        sendMessage("OK", bw);
                                    }
                                }
                                else if (sender.Contains("PSK"))
                                {
                                    dataMode = "00";
                                    if (sender.Contains("PSK-R"))
                                    {
                                        IcomBackEnd.Set_Mode_Filter("A", "PSK-R", dataMode, filterCode);
                                        sendMessage("OK", bw);
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Mode_Filter("A", "PSK", dataMode, filterCode);
                                        sendMessage("OK", bw);
                                    }
                                }
                                else if (sender.Contains("DSTAR"))
                                {
                                    dataMode = "00";
                                    if (sender.Contains("DSTAR"))
                                    {
                                        IcomBackEnd.Set_Mode_Filter("A", "DV", dataMode, filterCode);
                                        sendMessage("OK", bw);
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Mode_Filter("A", "DV", dataMode, filterCode);
                                        sendMessage("OK", bw);
                                    }
                                }
                                else
                                    sendMessage("OK", bw);
                                break;

                            // These are independent ifs, so a request naming more than one filter
                            // makes one call for each, in FL1, FL2, FL3 order, and the last one
                            // sets the kept state. currentMode is the value read at the top of
                            // this request, after DV has been mapped to DSTAR.
                            case var s when s.Contains("SET DROPDOWN FILTER"):
                                if (sender.Contains("FL1"))
                                {
                                    filter = "FL1";
                                    filterCode = "01";

                                    IcomBackEnd.Set_Mode_Filter("A", currentMode, dataMode, filterCode);
                                }
                                if (sender.Contains("FL2"))
                                {
                                    filter = "FL2";
                                    filterCode = "02";

                                    IcomBackEnd.Set_Mode_Filter("A", currentMode, dataMode, filterCode);
                                }
                                if (sender.Contains("FL3"))
                                {
                                    filter = "FL3";
                                    filterCode = "03";

                                    IcomBackEnd.Set_Mode_Filter("A", currentMode, dataMode, filterCode);
                                }

                                sendMessage("OK", bw);
                                break;

                            // OFF is checked first. The new code is kept for this connection and
                            // sent with the current mode and filter code; if nothing matches,
                            // dataMode is unchanged and no call is made.
                            case var s when s.Contains("SET DROPDOWN DATA"):
                                if (sender.Contains("OFF"))
                                {
                                    dataMode = "00";
                                    IcomBackEnd.Set_Mode_Filter("A", currentMode, dataMode, filterCode);
                                }
                                else if (sender.Contains("D1"))
                                {
                                    dataMode = "01";
                                    IcomBackEnd.Set_Mode_Filter("A", currentMode, dataMode, filterCode);
                                }
                                else if (sender.Contains("D2"))
                                {
                                    dataMode = "02";
                                    IcomBackEnd.Set_Mode_Filter("A", currentMode, dataMode, filterCode);
                                }
                                else if (sender.Contains("D3"))
                                {
                                    dataMode = "03";
                                    IcomBackEnd.Set_Mode_Filter("A", currentMode, dataMode, filterCode);
                                }
                                sendMessage("OK", bw);
                                break;

                            // PRE1 and PRE2 map to 1 and 2; any other value turns the preamp off.
                            case var s when s.Contains("SET DROPDOWN PRE-AMP"):
                                
                                    if (sender.Contains("PRE1"))
                                    {
                                        IcomBackEnd.Set_Preamp("1");
                                    }
                                    else if (sender.Contains("PRE2"))
                                    {
                                    IcomBackEnd.Set_Preamp("2");
                                        
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Preamp("OFF");
                                    }
                                
                                sendMessage("OK", bw);
                                break;

                            // AGC changes only for FAST, MID or SLOW; any other value sends
                            // nothing to the radio but still replies OK.
                            case var s when s.Contains("SET DROPDOWN AGC"):
                                if (sender.Contains("FAST"))
                                {
                                    IcomBackEnd.Set_AGC("FAST");
                                }
                                else if (sender.Contains("MID"))
                                {
                                    IcomBackEnd.Set_AGC("MID");
                                }
                                else if (sender.Contains("SLOW"))
                                {
                                    IcomBackEnd.Set_AGC("SLOW");
                                }
                                sendMessage("OK", bw);
                                break;

                            case var s when s.Contains("SET DROPDOWN ATT"):
                                if (sender.Contains("OFF"))
                                {
                                }
                                else
                                {
                                }
                                sendMessage("OK", bw);
                                break;

                            // OFF is tested before ON, so a request containing both words is
                            // treated as OFF.
                            case var s when s.Contains("SET DROPDOWN SPLIT"):
                                if (sender.Contains("OFF"))
                                {
                                    IcomBackEnd.Set_Split("OFF");
                                }
                                else if (sender.Contains("ON"))
                                {
                                    IcomBackEnd.Set_Split("ON");
                                }
                                sendMessage("OK", bw);
                                break;

                            case var s when s.Contains("SET DROPDOWN MODE~B"):
                                sendMessage("OK", bw);
                                break;

                            case var s when s.Contains("SET BLOCK"):
                                sendMessage("OK", bw);
                                break;

                            case var s when s.Contains("SET UNBLOCK"):
                                sendMessage("OK", bw);
                                break;

                            // Only requests without GET reach here, so GET BUTTON-SELECT TX
                            // queries are answered by the query branch above.
                            case var s when s.Contains("SELECT TX 1"):
                                IcomBackEnd.Set_Transceiver_Status("TX");
                                sendMessage("OK", bw);
                                break;

                            case var s when s.Contains("SELECT TX 0"):
                                IcomBackEnd.Set_Transceiver_Status("RX");
                                sendMessage("OK", bw);
                                break;

                            default:
                                sendMessage("OK", bw);
                                break;
                        }

                        break;


                }
            }
            catch
            {
                // Any exception, whether a closed stream, a parse failure or a failed write, ends
                // this connection's thread.
                return;
            }
        }
    }

    /// <summary>
    /// Reads up to count bytes in chunks of at most 4096, because one Read may return fewer bytes
    /// than asked for. It stops early at end of stream, so the result can be shorter than count,
    /// and a count of 0 returns an empty array.
    /// </summary>
    private static byte[] ReadPayload(BinaryReader reader, int count)
    {
        using (MemoryStream payload = new MemoryStream())
        {
            byte[] chunk = new byte[4096];
            while (count > 0)
            {
                // Never asks for more than is still owed, so no bytes of the next frame are
                // consumed.
                int read = reader.Read(chunk, 0, Math.Min(chunk.Length, count));
                if (read == 0)
                    break;
                payload.Write(chunk, 0, read);
                count -= read;
            }
            return payload.ToArray();
        }
    }

    /// <summary>
    /// Frames a reply as a 16-byte header followed by the UTF-16 text and three NUL characters.
    /// </summary>
    public void sendMessage(String message, BinaryWriter binWriter)
    {
        //This function converts a string message into an array of byte
        //and send the message
        uint arrayLength = 0;
        uint zero = 0;
        // Both values are fixed and written into the second and third header fields of every
        // reply.
        uint flexRadioVersion = 305441741;
        uint sanity = 2882343476;
        // The three NULs add 6 bytes; for OK the text takes 4 bytes, so 10 bytes in all.
        byte[] messageInByteArr = Encoding.Unicode.GetBytes(message + "\0\0\0");

        // Both strings are three characters longer than message (the second is NUL, the digit 0,
        // NUL), so this count equals messageInByteArr.Length. For OK the total is 10 + 16 = 26,
        // and that size, header included, goes in the first field.
        arrayLength = (uint)(Encoding.Unicode.GetByteCount(message + "\00\0") + 16);
        int messageArrayLenghtAfterHeaderInserted = Convert.ToInt32(arrayLength);

        byte[] buffer = new byte[messageArrayLenghtAfterHeaderInserted];

        // BitConverter uses the machine's byte order, so the header is little-endian on
        // little-endian hosts, the same order BinaryReader uses when reading requests.
        Array.Copy(BitConverter.GetBytes(arrayLength), 0, buffer, 0, 4);
        Array.Copy(BitConverter.GetBytes(flexRadioVersion), 0, buffer, 4, 4);
        Array.Copy(BitConverter.GetBytes(sanity), 0, buffer, 8, 4);
        // The checksum field is always written as zero.
        Array.Copy(BitConverter.GetBytes(zero), 0, buffer, 12, 4);
        Array.Copy(messageInByteArr, 0, buffer, 16, messageInByteArr.Length);

        // Header and body are written as one array in a single Write call.
        binWriter.Write(buffer);
    }

    /// <summary>
    /// Holds one request frame: the four header fields in the order they are read, and the raw
    /// payload bytes.
    /// </summary>
    public struct HRDMessage
        {
            public uint nSize;
            public uint nSanity1;
            public uint nSanity2;
            public uint nChecksum;
            public byte[] message;
        }

    }




	// HRD Interface
	class hrdTCPControl
	{
		public string faFrequency = "0";
		public string fbFrequency = "0";
		public string mdMode = "0";

		public string k3WriteCommand = "0";

		/// <summary>
		/// Copies refreshed every 500 ms by getK3TimerElapsed; nothing else in this class reads
		/// them.
		/// </summary>
		public string vfoA;
		public string vfoB;
		public string mode;

		/// <summary>
		/// True only while Stop is running; the finally block always resets it.
		/// </summary>
		public bool stopHRDTCPControl;

		private hrdCompatibleTCPServer _server;

		/// <summary>
		/// Drives getK3TimerElapsed; Stop sets it to null so a later Start builds a new one.
		/// </summary>
		private System.Timers.Timer getK3DataTimer;

		/// <summary>
		/// Chooses which static source the timer copies from. It is assigned after Start, so it
		/// holds its default false until hrdTCPCntrolEntry finishes.
		/// </summary>
		private bool miniInterface = false;

		/// <summary>
		/// Every getter and setter below forwards to this, so hrdTCPCntrolEntry must set it before
		/// the server's first request uses them.
		/// </summary>
		private ControlRadio _parent = null;

		/// <summary>
		/// Stores the owning form before starting the timer and the server, so client threads find
		/// _parent already set.
		/// </summary>
		public void hrdTCPCntrolEntry(ControlRadio frm)
		{
			_parent = frm;
			Start();

			miniInterface = Properties.Settings.Default.MiniInterface; 
		}


		/// <summary>
		/// Resets the copied values and starts the timer before the server; exceptions from either
		/// are swallowed.
		/// </summary>
		public void Start()
		{
			try
			{
				vfoA = "0";
				vfoB = "0";
				mode = "99";

				// Elapsed fires on thread-pool threads, so getK3TimerElapsed runs alongside the
				// client handler threads.
				getK3DataTimer = new System.Timers.Timer(500);
				getK3DataTimer.Elapsed += new ElapsedEventHandler(getK3TimerElapsed);
				getK3DataTimer.Start();

				_server = new hrdCompatibleTCPServer(this);
				_server.Start();
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Stops the timer before closing the server and drops both references, so Start can build
		/// fresh ones afterwards.
		/// </summary>
		public void Stop()
		{
			stopHRDTCPControl = true;
			try
			{
				if (getK3DataTimer != null)
					getK3DataTimer.Stop();
				if (_server != null)
					_server.Close();

				_server = null;
				getK3DataTimer = null;

			}
			catch (Exception) { }
			finally
			{
				stopHRDTCPControl = false;
			}
		}

		/// <summary>
		/// Copies VFO A, VFO B and mode from static fields of whichever control class miniInterface
		/// selects.
		/// </summary>
		public void getK3TimerElapsed(object sender, EventArgs e)
		{
			if (!miniInterface) {
				vfoA = WelveTor.Icom7610Control.faFrequency;
				vfoB = WelveTor.Icom7610Control.fbFrequency;
				mode = WelveTor.Icom7610Control.mdMode;
			} else {
				vfoA = MiniIcomControl.faFrequency;
				vfoB = MiniIcomControl.fbFrequency;
				mode = MiniIcomControl.mdMode;
			}
		}

		public string getFAFrequency()
		{
			string frequency = _parent.GetFAFrequency();
			return frequency;
		}

		/// <summary>
		/// The server trims leading zeros from this value for GET FREQUENCY but sends it untrimmed
		/// for GET FREQUENCIES.
		/// </summary>
		public string GetHRD_FAFrequency()
		{
			string frequency = _parent.GetHRD_FAFrequency();
			return frequency;
		}

		public string GetHRD_FBFrequency()
		{
			string frequency = _parent.GetHRD_FBFrequency();
			return frequency;
		}

		public void SetHRD_FAFrequency(string frequency)
		{
			_parent.SetHRD_FAFrequency(frequency);
		}

		public void SetHRD_FBFrequency(string frequency)
		{
			_parent.SetHRD_FBFrequency(frequency);
		}

		public string getFBFrequency()
		{
			string frequency = _parent.GetFBFrequency();
			return frequency;
		}

		/// <summary>
		/// The server shows a DV result as DSTAR.
		/// </summary>
		public string getMDMode()
		{
			string mode = _parent.GetNewMode();
			return mode;
		}

		/// <summary>
		/// Returns the two characters at positions 2 and 3, so 12345678 gives 34; a string shorter
		/// than four characters throws.
		/// </summary>
		public string getMDSubMode()
		{
			string filter = _parent.GetNewSubMode().Substring(2, 2);
			return filter;
		}

		/// <summary>
		/// Maps radio codes 01 to 03 to FL1 to FL3; any other value, null included, is returned
		/// unchanged.
		/// </summary>
		public string getFilter()
		{
			string filter = _parent.getFilter();
			switch (filter) {
				case "01":
					filter = "FL1";
					break;
				case "02":
					filter = "FL2";
					break;
				case "03":
					filter = "FL3";
					break;
			}
			return filter;
		}

		/// <summary>
		/// Maps 00 to 03 to OFF and D1 to D3, with other values unchanged; the server turns this
		/// text back into codes after building its reply.
		/// </summary>
		public string getDataMode()
		{
			string data = _parent.getDataMode();
			switch (data) {
				case "00":
					data = "OFF";
					break;
				case "01":
					data = "D1";
					break;
				case "02":
					data = "D2";
					break;
				case "03":
					data = "D3";
					break;
			}
			return data;
		}

		public string getAGC()
		{
			string agc = _parent.getAGC();
			return agc;
		}

		/// <summary>
		/// 01 and 02 become 1 and 2 and OFF stays OFF; any other value is returned unchanged.
		/// </summary>
		public string getPreamp()
		{
			string preAmp = _parent.getPreamp();
			switch (preAmp) {
				case "OFF":
					preAmp = "OFF";
					break;
				case "01":
					preAmp = "1";
					break;
				case "02":
					preAmp = "2";
					break;
			}
			return preAmp;
		}

		/// <summary>
		/// Only exactly 0 reads as OFF; every other value, null included, reads as ON.
		/// </summary>
		public string getAttenuator()
		{
			string attenuator = _parent.getAttenuator();
			if (attenuator == "0") {
				attenuator = "OFF";
			} else {
				attenuator = "ON";
			}
			return attenuator;
		}

		public string getSplit()
		{
			string split = _parent.getFTSplit();
			return split;
		}

		/// <summary>
		/// The server answers GET BUTTON-SELECT TX only when this returns RX or TX.
		/// </summary>
		public string getTXStatus()
		{
			string status = _parent.getTransceiverStatus();
			return status;
		}

		/// <summary>
		/// Passes the command string unchanged to ControlRadio.
		/// </summary>
		public void setRadioData(string command)
		{
			_parent.setRadioData( command);
		}
	}

}
