using System.Threading;

namespace RadioControl
{
    /// <summary>
    /// What MainForm4's load handler and polling loop call to start a handler on its AUX port
    /// (twin: Mini_Icom_AUX_CAT_Control.InitializeAuxCat_1), and the BCD packing its replies use.
    /// </summary>
    public partial class RadioCommandHandler
    {
        /// <summary>
        /// Loads the reply frames for the model and address, then starts the receive loop on the
        /// port that AttachPort gave.
        /// </summary>
        public string OpenConnection(string model, string address)
        {
            protocolBytes = new BlobStore();
            protocolBytes.Load(model, address);
            pollThread = new Thread(RunReceiveLoop) { IsBackground = true };
            pollThread.Start();
            return StringTable.GetString(5820);
        }

        private static byte[] ToBcdBytes(int value) => DeviceCommands.EncodeBcd(value);
    }
}
