/*
 * Opens up to six serial ports and keeps them as shared static state, one port property and one
 * flag per numbered slot. Each connect method builds a port in its own slot from a port name and
 * baud rate, opens it, sets ';' as the line terminator and Latin-1 as the text encoding, and
 * records success in the matching flag. The flag, not the port object, tells whether a slot is
 * usable, because a failed connect still leaves a new unopened port in the property. Results come
 * back as the strings "OK" or "FAILED" instead of exceptions.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace WelveTor
{
    static class AuxCatSerialPorts
    {
        //===================================================
        //2020-09-30, Serialport für CAT-Steuerung von aux-Geräten
        //===================================================
        public static SerialPort auxPort1 { get; set; }
        /// <summary>
        /// Ports for slots 2 to 6. Each call to a slot's connect method replaces its port with a
        /// fresh instance, even when Open then fails.
        /// </summary>
        public static SerialPort auxPort2 { get; set; }
        public static SerialPort auxPort3 { get; set; }
        public static SerialPort auxPort4 { get; set; }
        public static SerialPort auxPort5 { get; set; }
        public static SerialPort auxPort6 { get; set; }
        /// <summary>
        /// Set true only after Open and the port setup both succeed, and false whenever that
        /// sequence throws. It stays false until the first connect call for its slot.
        /// </summary>
        public static bool auxPort1Connected { get; set; }
        public static bool auxPort2Connected { get; set; }
        public static bool auxPort3Connected { get; set; }
        public static bool auxPort4Connected { get; set; }
        public static bool auxPort5Connected { get; set; }
        public static bool auxPort6Connected { get; set; }
        /// <summary>
        /// Connects slot 1. Example: ("COM5", 9600) opens COM5 at 9600 baud, sets auxPort1Connected
        /// and returns "OK". If COM5 is missing or held by another program, Open throws, the flag
        /// goes false and "FAILED" is returned.
        /// </summary>
        public static string ConnectToAuxPort(string comport, int baud)
        {
            try
            {
                auxPort1 = new SerialPort(comport, baud);
                // Read and ReadLine on this port throw TimeoutException after 500 ms without the
                // awaited data.
                auxPort1.ReadTimeout = 500;
                auxPort1.Open();
                // ReadLine and WriteLine use ';' as the terminator, so each ';'-ended command or
                // reply counts as one line. Setting it after Open is allowed.
                auxPort1.NewLine = ";";
                // ISO-8859-1 maps each byte 0–255 to exactly one char, so raw bytes pass through
                // string reads and writes unchanged.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("iso-8859-1");
                auxPort1.Encoding = enc;
                auxPort1Connected = true;
                return "OK";
            }
            catch (Exception)
            {
                // Any exception ends up here, whether from the constructor (baud rate not above
                // zero), from Open (no such port, port in use) or from setup. The cause is not
                // passed on.
                auxPort1Connected = false;
                return "FAILED";
            }
        }
        /// <summary>
        /// Same steps as ConnectToAuxPort, applied to slot 2 and its flag.
        /// </summary>
        public static string ConnectToAuxPort2(string comport, int baud)
        {
            try
            {
                auxPort2 = new SerialPort(comport, baud);
                auxPort2.ReadTimeout = 500;
                auxPort2.Open();
                auxPort2.NewLine = ";";
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("iso-8859-1");
                auxPort2.Encoding = enc;
                auxPort2Connected = true;
                return "OK";
            }
            catch (Exception)
            {
                auxPort2Connected = false;
                return "FAILED";
            }
        }
        /// <summary>
        /// Slot 3 variant. Example: ("COM7", 19200) leaves auxPort3 open at 19200 baud on success.
        /// </summary>
        public static string ConnectToAuxPort3(string comport, int baud)
        {
            try
            {
                auxPort3 = new SerialPort(comport, baud);
                auxPort3.ReadTimeout = 500;
                auxPort3.Open();
                auxPort3.NewLine = ";";
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("iso-8859-1");
                auxPort3.Encoding = enc;
                auxPort3Connected = true;
                return "OK";
            }
            catch (Exception)
            {
                auxPort3Connected = false;
                return "FAILED";
            }
        }
        /// <summary>
        /// Slot 4 variant with the same timeout, terminator and encoding.
        /// </summary>
        public static string ConnectToAuxPort4(string comport, int baud)
        {
            try
            {
                auxPort4 = new SerialPort(comport, baud);
                auxPort4.ReadTimeout = 500;
                auxPort4.Open();
                auxPort4.NewLine = ";";
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("iso-8859-1");
                auxPort4.Encoding = enc;
                auxPort4Connected = true;
                return "OK";
            }
            catch (Exception)
            {
                auxPort4Connected = false;
                return "FAILED";
            }
        }
        /// <summary>
        /// Slot 5 variant. A failure resets only auxPort5Connected, and the other slots keep their
        /// state.
        /// </summary>
        public static string ConnectToAuxPort5(string comport, int baud)
        {
            try
            {
                auxPort5 = new SerialPort(comport, baud);
                auxPort5.ReadTimeout = 500;
                auxPort5.Open();
                auxPort5.NewLine = ";";
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("iso-8859-1");
                auxPort5.Encoding = enc;
                auxPort5Connected = true;
                return "OK";
            }
            catch (Exception)
            {
                auxPort5Connected = false;
                return "FAILED";
            }
        }
        /// <summary>
        /// Slot 6 variant, the last of the six slots.
        /// </summary>
        public static string ConnectToAuxPort6(string comport, int baud)
        {
            try
            {
                auxPort6 = new SerialPort(comport, baud);
                auxPort6.ReadTimeout = 500;
                auxPort6.Open();
                auxPort6.NewLine = ";";
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("iso-8859-1");
                auxPort6.Encoding = enc;
                auxPort6Connected = true;
                return "OK";
            }
            catch (Exception)
            {
                auxPort6Connected = false;
                // Every slot returns the same "FAILED" string, so the caller has to know which
                // slot it asked for.
                return "FAILED";
            }
        }
        
    }
}
