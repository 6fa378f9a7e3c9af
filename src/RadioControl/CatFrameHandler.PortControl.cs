/*
 * Splits a frequency into decimal digits packed as five-byte BCD, opens a serial port, and runs a
 * background receive thread until Shutdown is called. OpenPort sets isBusy, which Shutdown reads
 * to decide whether the port needs closing. StartSending creates the readerThread that Shutdown
 * joins, so Shutdown expects StartSending to have run first.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace RadioControl
{
    public partial class CatFrameHandler
    {
        private static byte[] ToPackedBcd(int frequency)
        {
            // The upper bound keeps the leading nibble at 0, 1 or 2 and stays below int.MaxValue,
            // while negative input would yield negative digits.
            if (frequency > 2000000000 || frequency < 0) throw new ArgumentOutOfRangeException("Frequency must be between 0 and 2000000000");

            var billions = frequency / 1000000000;
            // Each line first subtracts the digit just taken, then divides by the next power of
            // ten; for 145500000 the digits come out 0,1,4,5,5,0,0,0,0,0.
            var hundredMillions = (frequency -= billions * 1000000000) / 100000000;
            var tenMillions = (frequency -= hundredMillions * 100000000) / 10000000;
            var millions = (frequency -= tenMillions * 10000000) / 1000000;
            var hundredThousands = (frequency -= millions * 1000000) / 100000;
            var tenThousands = (frequency -= hundredThousands * 100000) / 10000;
            var thousands = (frequency -= tenThousands * 10000) / 1000;
            var hundreds = (frequency -= thousands * 1000) / 100;
            var tens = (frequency -= hundreds * 100) / 10;
            var ones = frequency -= tens * 10;

            // Two digits go in each byte, the higher digit in the high nibble, most significant
            // byte first, so 145500000 becomes 01 45 50 00 00.
            var packed = new byte[5];
            packed[0] = (byte)(billions << 4 | hundredMillions);
            packed[1] = (byte)(tenMillions << 4 | millions);
            packed[2] = (byte)(hundredThousands << 4 | tenThousands);
            packed[3] = (byte)(thousands << 4 | hundreds);
            packed[4] = (byte)(tens << 4 | ones);
            return packed;
        }

        public string StartSending(string name, string value)
        {
            address = new BlobStore();
            address.Load(name, value);

            readerThread = new System.Threading.Thread(ReceiveLoop);
            readerThread.Start();
            return "True";
        }

        public string OpenPort(string portName, int baudRate)
        {
            try
            {
                port = new SerialPort(portName, baudRate);
                port.ReadTimeout = 2000;
                port.Open();
                port.NewLine = "\r\n";
                Encoding encoding = Encoding.GetEncoding("Windows-1252");
                port.Encoding = encoding;
                isBusy = true;
                return "True";
            }
            catch (Exception)
            {
                isBusy = false;
                return "False";
            }
        }

        public void Shutdown()
        {
            try
            {
                isRunning = false;
                // Clearing isRunning comes first, then this waits up to two seconds for the thread
                // to end before forcing it.
                bool joined = readerThread.Join(2000);
                if (!joined)
                {
                    readerThread.Abort();
                    System.Threading.Thread.Sleep(100);
                }
                if (isBusy)
                {
                    port.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
