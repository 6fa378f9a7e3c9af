/*
 * Holds the shared static state for exchanging bytes with a device over either a serial port or
 * UDP: the port and client, fixed-size byte buffers, blocking queues for spectrum frames,
 * transport flags, a lock object and error counters. Because every member is static, all callers
 * share one connection and one set of buffers.
 */
using System.IO.Ports;
using System.Net.Sockets;
using System.Diagnostics;
using System.Collections.Concurrent;

namespace WelveTor
{
    public static partial class IcomBackEnd
    {
        private static SerialPort port = new SerialPort();
        public static bool portOpened = false;
        private static readonly object _lock = new object();

        private static byte[] data = new byte[6];
        private static byte[] result = new byte[100];

        private static byte[] commandBuffer = new byte[1000];
        private static byte[] scopeBuffer = new byte[1000];
        private static byte[] resultBuffer = new byte[100];

        /// <summary>
        /// Blocking collections let a consumer wait until a producer adds a byte-array frame, with
        /// a separate queue kept for VFO B.
        /// </summary>
        public static BlockingCollection<byte[]> spectrumQueue2 = new BlockingCollection<byte[]>();
        public static BlockingCollection<byte[]> spectrumQueueVfoB = new BlockingCollection<byte[]>();
        
        public static Stopwatch sw = new Stopwatch();

        private static UdpClient udpClient = new UdpClient();
        private static bool serialIO = false;
        public static  bool networkIO = false;
        public static bool scopeOn = false;
        public static byte[] test = new byte[1000];
        public static byte[] testR = new byte[1000];

        private static string icomModel = "IC-7610";
        private static bool useRSBA2_VP = false;

        public static byte[] sentData = new byte[1024];
        public static byte[] receivedData = new byte[1024];

        /// <summary>
        /// Holds 65536 incoming serial bytes, and the index, pointer, flag and count below track
        /// positions within it.
        /// </summary>
        public static byte[] serialPortData = new byte[65536];
        private static int serialPortIndex = 0;
        private static int serialPortDataPointer = 0;
        private static bool serialPortDataAvailable = false;
        private static int serialPortBytesRead = 0;

        public static int networkError = 0;

        private static bool trackingOn = false;

        /// <summary>
        /// Expected reply lengths in bytes: 9 for get and 6 for set.
        /// </summary>
        private static int get_AFC_Response_Length = 9;        
        private static int set_AFC_Response_Length = 6;

        private static int virtualPortErrors = 0;

    }

}
