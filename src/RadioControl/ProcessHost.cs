using System;
using System.Linq;
using System.Threading;
using HidSharp;

namespace RadioControl
{
    /// <summary>
    /// The USB HID link to the tuning knobs (Icom RC-28, Elecraft KPOD). Lists the attached HID
    /// devices and opens one by its path; the reports it reads arrive through DataReceived, and a
    /// null packet tells that the device went away. HidSharp does the HID work.
    /// </summary>
    public class ProcessHost
    {
        public delegate void PacketReceivedHandler(byte[] data);

        public class DeviceInfo
        {
            public string Path;
            public int VendorId;
            public int ProductId;
        }

        private readonly HidDevice hidDevice;
        private readonly HidStream stream;
        private Thread readThread;
        private volatile bool reading;

        public event PacketReceivedHandler DataReceived;

        public static DeviceInfo[] GetDevices()
        {
            return DeviceList.Local.GetHidDevices()
                .Select(d => new DeviceInfo { Path = d.DevicePath, VendorId = d.VendorID, ProductId = d.ProductID })
                .ToArray();
        }

        /// <summary>Opens the device at path; with startReading a thread hands each input report to DataReceived.</summary>
        public ProcessHost(string path, bool startReading)
        {
            hidDevice = DeviceList.Local.GetHidDevices().First(d => d.DevicePath == path);
            stream = hidDevice.Open();
            stream.ReadTimeout = Timeout.Infinite;
            if (startReading)
            {
                reading = true;
                readThread = new Thread(ReadLoop) { IsBackground = true };
                readThread.Start();
            }
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[hidDevice.GetMaxInputReportLength()];
            while (reading)
            {
                byte[] packet;
                try
                {
                    int count = stream.Read(buffer, 0, buffer.Length);
                    packet = buffer.Take(count).ToArray();
                }
                catch (Exception)
                {
                    if (!reading)
                        return;
                    reading = false;
                    packet = null;
                }
                DataReceived?.Invoke(packet);
            }
        }

        /// <summary>Sends one output report; report ID 0 goes in front of the given bytes.</summary>
        public void Write(byte[] data)
        {
            byte[] report = new byte[Math.Max(hidDevice.GetMaxOutputReportLength(), data.Length + 1)];
            Array.Copy(data, 0, report, 1, data.Length);
            stream.Write(report);
        }

        public void Close()
        {
            reading = false;
            stream.Close();
        }
    }
}
