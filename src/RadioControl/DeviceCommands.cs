/*
 * Holds the shared static state for talking to a radio device over a serial port or UDP:
 * connection flags, fixed-size byte buffers, thread-safe inbound and outbound queues, counters and
 * timing values. ProcessCommand maps a command name to its reply text by comparing it against
 * StringTable entries. It also stamps ExpiryTime and records the name as lastCommand.
 */
#nullable disable
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Net.Sockets;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        // Serial communication
        static SerialPort serialPort = new SerialPort();
        public static bool IsConnected = false;
        // Message buffers
        static readonly object syncLock = new object();
        /// <summary>
        /// Its six bytes match the default frameLength below.
        /// </summary>
        static byte[] commandBuffer = new byte[6];
        static byte[] scratchBytes = new byte[100];
        static byte[] lastResponse = new byte[1000];
        static byte[] ackTemplate = new byte[1000];
        static byte[] receiveSlot = new byte[100];
        /// <summary>
        /// BlockingCollection lets producer and consumer threads share these queues without extra
        /// locking. Its default backing store is a ConcurrentQueue, so byte arrays come out in the
        /// order they were added.
        /// </summary>
        public static BlockingCollection<byte[]> OutboundQueue = new BlockingCollection<byte[]>();
        public static BlockingCollection<byte[]> InboundQueue = new BlockingCollection<byte[]>();

        /// <summary>
        /// A new Stopwatch is stopped and reads zero until Start is called.
        /// </summary>
        public static Stopwatch ElapsedTimer = new Stopwatch();
        static UdpClient udpClient = new UdpClient();
        static bool isConnected = false;
        public static bool IsUdp = false;
        public static bool IsActive = false;

        public static byte[] EmptyResponse = new byte[1000];
        public static byte[] InputBuffer = new byte[1000];
        /// <summary>
        /// Starts as the same table entry that the first case in ProcessCommand matches.
        /// </summary>
        static string lastCommand = StringTable.Get(38009);
        static bool isListening = false;

        public static byte[] LastSent = new byte[1024];
        public static byte[] ErrorResponse = new byte[1024];
        public static byte[] DataBuffer = new byte[65536];

        static int packetCount = 0;
        static int errorCount = 0;
        static bool isFrameReady = false;

        static int retryCount = 0;
        public static int ErrorCount = 0;

        static bool isDebugMode = false;

        static int retryLimit = 9;
        static int frameLength = 6;
        static int idleCount = 0;

        // Queue processing
        static Queue<byte> pendingBytes = new Queue<byte>();
        static readonly object queueLock = new object();
        static readonly List<byte[]> frameHistory = new List<byte[]>();

        /// <summary>
        /// Milliseconds, so 800 is under one second.
        /// </summary>
        public static int ReadTimeoutMs = 800;

        /// <summary>
        /// Sets isDebugMode to the value of enabled.
        /// </summary>
        public static void SetDebugMode(bool enabled)
        {
            if (enabled)
            {
                isDebugMode = true;
            }
            else
            {
                isDebugMode = false;
            }
        }

        /// <summary>
        /// Returns the reply text for a known command name and an empty string for any other name,
        /// including null.
        /// </summary>
        public static string ProcessCommand(string commandName)
        {
            // Set before the match, so unknown commands also refresh it.
            ExpiryTime = DateTime.Now;

            string e = "";
            lastCommand = commandName;

            switch (commandName)
            {
                // The guards are checked top to bottom with fresh StringTable lookups on each
                // call. The first match wins.
                case var command when command == StringTable.Get(38009):
                    e = StringTable.Get(75549);
                    break;
                case var command when command == StringTable.Get(38378):
                    e = StringTable.Get(75554);
                    break;
                // Two command names share one reply.
                case var command when command == StringTable.Get(38039)
                                   || command == StringTable.Get(38054):
                    e = StringTable.Get(75559);
                    break;
                case var command when command == StringTable.Get(44223):
                    e = StringTable.Get(75564);
                    break;
                case var command when command == StringTable.Get(42260):
                    e = StringTable.Get(75569);
                    break;
                case var command when command == StringTable.Get(38024):
                    e = StringTable.Get(75574);
                    break;
                case var command when command == StringTable.Get(20791):
                    e = StringTable.Get(75579);
                    break;
                case var command when command == StringTable.Get(38069):
                    e = StringTable.Get(75584);
                    break;
                case var command when command == StringTable.Get(38262):
                    e = StringTable.Get(75589);
                    break;
                case var command when command == StringTable.Get(44164):
                    e = StringTable.Get(75594);
                    break;
                case var command when command == StringTable.Get(38393):
                    e = StringTable.Get(75599);
                    break;
            }
            // Still "" when no case matched.
            return e;
        }
    }
}
