/*
 * Maintains a UDP link to a networked transceiver over three sessions: a control session that logs
 * in and negotiates, a session that carries CI-V command frames, and an audio session for PCM in
 * both directions. ConnectAsync runs the handshake in a fixed order, and OnControlPacket completes
 * capabilitiesTcs once the radio has sent its connect info and capabilities and has answered the
 * client's own ConnectInfo. Incoming CI-V bytes are buffered under civLock, split into frames and
 * raised through RawFrameReceived, while audio packets are decoded, gain-scaled and raised through
 * AudioFrameReceived. A background thread sends one audio frame every 20 ms, and two tasks renew
 * the token and watch for silence, which leads to RecoverAsync and, if that fails, a full
 * reconnect. All of this shares static state, which DisconnectAsync and TeardownAsync release in
 * the reverse of the order it was created.
 */
namespace RadioControl
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// All state is static, so a process holds at most one radio connection; ConnectAsync resets
    /// the counters, flags and buffers before it opens a new one.
    /// </summary>
    public static class IcomStreamClient
    {
        private const int PingIntervalMs = 100;
        private const int RetransmitIntervalMs = 100;

        /// <summary>
        /// KeepAliveLoopAsync sends a type-5 token request after each delay of this length.
        /// </summary>
        private const int TokenRenewIntervalMs = 60000;

        private const int SequenceLowOffset = 20;
        /// <summary>
        /// Passed to each session's Connect call while opening the three ports.
        /// </summary>
        private const int SessionOpenTimeoutMs = 3000;
        private const int LoginTimeoutMs = 5000;

        /// <summary>
        /// ConnectAsync throws a TimeoutException if capabilitiesTcs is not completed within this
        /// many milliseconds.
        /// </summary>
        private const int CapabilitiesTimeoutMs = 10000;
        private const int IdleReconnectMs = 5000;

        /// <summary>
        /// Set after the first received audio packet's format is logged; ConnectAsync clears it, so
        /// each connection logs its format once.
        /// </summary>
        private static bool rxFormatLogged;

        /// <summary>
        /// Same once-per-connection rule as rxFormatLogged, for the size-mismatch message in
        /// OnAudioPacket.
        /// </summary>
        private static bool rxMismatchLogged;

        public static event EventHandler<RadioFrame> RawFrameReceived;
        public static event EventHandler<AudioBuffer> AudioFrameReceived;
        public static event EventHandler<StatusEventArgs> StateChanged;
        public static event EventHandler<string> LogMessage;

        /// <summary>
        /// Carries login, token and ConnectInfo packets; its ClientId and ServerId are replaced
        /// from the radio's 144-byte reply.
        /// </summary>
        private static ReliableUdpSession controlSession;

        /// <summary>
        /// Carries 0xC1 CI-V data packets and 0xC0 output requests in both directions; incoming
        /// packets go to OnCivPacket.
        /// </summary>
        private static ReliableUdpSession civSession;

        /// <summary>
        /// Sends 0x80 audio frames from AudioSendLoop and delivers received audio to OnAudioPacket.
        /// </summary>
        private static ReliableUdpSession audioSession;

        private static IPAddress radioAddress;

        private static CancellationTokenSource cancelSource;

        /// <summary>
        /// Written little-endian at bytes 23-24 of every control packet and wrapped to 0..255 after
        /// each send.
        /// </summary>
        private static ushort controlSequence;

        /// <summary>
        /// Set once the login reply is accepted; DisconnectAsync sends the token release only when
        /// this is true.
        /// </summary>
        private static bool loggedIn;

        private static bool connectInfoReceived;

        private static bool capabilitiesReceived;

        /// <summary>
        /// Makes sure ConnectInfo is sent at most once per connection, even though both the
        /// 168-byte and 64-byte packets call TrySendConnectInfo.
        /// </summary>
        private static bool connectInfoQueued;

        /// <summary>
        /// Completed by the 144-byte reply, faulted by FailConnection and set to null by
        /// TeardownAsync; ConnectAsync awaits it.
        /// </summary>
        private static TaskCompletionSource<bool> capabilitiesTcs;

        /// <summary>
        /// Shared by SendCivPacket and SendAudioOutputRequest and written big-endian at bytes
        /// 19-20; as a ushort it wraps from 65535 to 0.
        /// </summary>
        private static ushort civSequence;

        /// <summary>
        /// Starts at 1 on each connect; SendAudioFrame writes the value minus one, so the first
        /// frame carries sequence 0.
        /// </summary>
        private static ushort audioSequence;

        /// <summary>
        /// Remote ports 50001-50003 and local ports 50004-50006; SendConnectInfo tells the radio
        /// CivLocalPort and AudioLocalPort.
        /// </summary>
        public static int ControlPort = 50001;
        public static int CivPort = 50002;
        public static int AudioPort = 50003;
        public static int ControlLocalPort = 50004;
        public static int CivLocalPort = 50005;
        public static int AudioLocalPort = 50006;

        /// <summary>
        /// SampleRate sizes the expected RX buffer and is sent in ConnectInfo; LowSampleRate sizes
        /// each transmitted frame through AudioFrameSize.
        /// </summary>
        public static int SampleRate = 16000;
        public static int LowSampleRate = 8000;
        public static int RxVolume = 100;

        /// <summary>
        /// Copied into bytes 112-115 of ConnectInfo; SampleBits also selects the RX format in
        /// OnAudioPacket and ChannelCount selects the TX format in AudioFrameSize.
        /// </summary>
        public static byte ProtocolMajor = 1;
        public static byte ProtocolMinor = 1;
        public static byte SampleBits = 8;
        public static byte ChannelCount = 4;
        /// <summary>
        /// Written into bytes 2 and 3 of outgoing CI-V frames; CivRadioAddress can be replaced by
        /// the model table, by the 144-byte reply or by the source byte of an incoming frame.
        /// </summary>
        public static byte CivControllerAddress = 0xE0;
        public static byte CivRadioAddress = 152;

        /// <summary>
        /// UTC ticks of the last valid CI-V packet, read through Interlocked by
        /// MillisSinceLastPacket; it is also reset on connect and at the end of every RecoverAsync.
        /// </summary>
        private static long lastRxTicks;

        /// <summary>
        /// Counts RecoverAsync runs since the last connect or quick recovery; the first run tries a
        /// power cycle and later runs do a full reconnect.
        /// </summary>
        private static int reconnectAttempts;

        /// <summary>
        /// Keeps the watchdog from starting a second RecoverAsync while one is running.
        /// </summary>
        private static bool recovering;

        private static string loginUser = "";
        private static string loginPassword = "";

        /// <summary>
        /// Six bytes taken from offset 26 of the login reply and refreshed from the 144-byte reply;
        /// copied into every token request and into ConnectInfo.
        /// </summary>
        private static readonly byte[] sessionToken = new byte[6];
        /// <summary>
        /// Taken from bytes 66-81 of the 168-byte packet and sent back at offset 32 of ConnectInfo.
        /// </summary>
        private static readonly byte[] radioGuid = new byte[16];

        /// <summary>
        /// Holds CI-V bytes across packets until a whole frame has arrived; the packet path and the
        /// public accessors reach it under civLock.
        /// </summary>
        private static readonly List<byte> civBuffer = new List<byte>(256);
        private static readonly object civLock = new object();

        /// <summary>
        /// Filled by EnqueueAudioBuffer and drained by AudioSendLoop, each on its own thread.
        /// </summary>
        private static readonly ConcurrentQueue<byte[]> txAudioQueue = new ConcurrentQueue<byte[]>();

        /// <summary>
        /// Set by DisconnectAsync and cleared by ConnectAsync and ConnectWithRetryAsync; the
        /// reconnect loop checks it after each delay and stops when it is set.
        /// </summary>
        private static volatile bool disconnectRequested;

        /// <summary>
        /// A 144-byte reply is ignored until the client has sent its own ConnectInfo.
        /// </summary>
        private static bool connectInfoSent;

        /// <summary>
        /// PacketCount counts every packet on the CI-V session, ValidPacketCount the 0xC1 ones,
        /// PayloadByteCount the bytes appended to civBuffer, FrameCount the complete frames and
        /// DiscardedByteCount the bytes dropped while resyncing.
        /// </summary>
        public static long PacketCount;
        public static long ValidPacketCount;
        public static long PayloadByteCount;
        public static long FrameCount;
        public static long DiscardedByteCount;

        private static long lastSeenTicks;

        /// <summary>
        /// Kept so ConnectWithRetryAsync can reconnect with the same arguments.
        /// </summary>
        private static string lastHost = "";
        private static string lastUser = "";
        private static string lastPassword = "";

        /// <summary>
        /// Updated from each received audio packet, after any format correction in OnAudioPacket.
        /// </summary>
        public static int RxChannels { get; private set; }
        public static int RxFrameBytes { get; private set; }
        public static int CurrentSequence => controlSequence;
        public static Importance CurrentState { get; private set; }
        public static int RxBufferedCount
        {
            get { lock (civLock) { return civBuffer.Count; } }
        }
        /// <summary>
        /// ConnectAsync calls this after the codec probe so that bytes received during the
        /// handshake are dropped before the audio session opens.
        /// </summary>
        public static void ClearRxBuffer() { lock (civLock) civBuffer.Clear(); }
        public static string RadioName { get; private set; }
        internal static long LastSeenTicks
        {
            get { return lastSeenTicks; }
        }

        /// <summary>
        /// 128 is unity gain because OnAudioPacket divides by 128; 255 gives about 1.99x and 64
        /// gives 0.5x.
        /// </summary>
        private static int leftGain = 128;
        private static int rightGain = 128;
        public static int LeftGain
        {
            get { return leftGain; }
            // Clamps to 0..255, so 300 is stored as 255 and -5 as 0.
            set { leftGain = value < 0 ? 0 : (value > 255 ? 255 : value); }
        }
        public static int RightGain
        {
            get { return rightGain; }
            set { rightGain = value < 0 ? 0 : (value > 255 ? 255 : value); }
        }
        /// <summary>
        /// Bytes in one 20 ms transmit frame at LowSampleRate, in the format ChannelCount selects;
        /// with the defaults, 4 falls to 16-bit mono, so 8000/50*1*2 = 320 bytes.
        /// </summary>
        public static int AudioFrameSize
        {
            get
            {
                int bits, channels; bool ulaw;
                GetCodecFormat(ChannelCount, out bits, out channels, out ulaw);
                return LowSampleRate / 50 * channels * (bits / 8);
            }
        }

        /// <summary>
        /// Returns 0 when the tick value was never set; otherwise it divides elapsed ticks by
        /// 10,000 per millisecond, dropping the fraction.
        /// </summary>
        public static double MillisSinceLastPacket
        {
            get
            {
                long ticks = Interlocked.Read(ref lastRxTicks);
                if (ticks == 0) return 0;
                return (DateTime.UtcNow.Ticks - ticks) / 10000L;
            }
        }

        /// <summary>
        /// When false, AudioSendLoop sends silence on every tick and does not read txAudioQueue;
        /// queued frames go out only while this is true.
        /// </summary>
        public static volatile bool PreferFreshAudio = false;
        public static string ErrorText = null;
        /// <summary>
        /// With AudioSendEnabled false the pacing thread keeps its schedule but sends nothing;
        /// LoggingEnabled gates all of Log.
        /// </summary>
        public static bool AudioSendEnabled = true;
        public static bool LoggingEnabled = false;

        /// <summary>
        /// Serializes DisconnectAsync, so calls that overlap (from the user and from
        /// ConnectWithRetryAsync) run one at a time, and the second one sees Minor and returns.
        /// </summary>
        private static readonly SemaphoreSlim disconnectLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Runs the whole handshake; on any failure it sets Critical, stops the sessions and
        /// rethrows, so the caller sees the exception.
        /// </summary>
        public static async Task ConnectAsync(string host, string user, string password)
        {
            // Minor is the state DisconnectAsync leaves behind, so any other state means an old
            // connection that must be torn down first.
            if (CurrentState != Importance.Minor)
                await DisconnectAsync();
            disconnectRequested = false;

            lastHost = host;
            lastUser = user;
            lastPassword = password;
            connectInfoSent = false;
            cancelSource = new CancellationTokenSource();
            radioAddress = ResolveAddress(host);
            loginUser = user ?? "";
            loginPassword = password ?? "";
            controlSequence = 0;
            // Clears the handshake flags so TrySendConnectInfo waits for new 168-byte and 64-byte
            // packets.
            loggedIn = connectInfoReceived = capabilitiesReceived = connectInfoQueued = false;
            civSequence = 0;
            audioSequence = 1;
            RadioName = "";
            RxChannels = 0;
            RxFrameBytes = 0;
            rxFormatLogged = false;
            rxMismatchLogged = false;
            civBuffer.Clear();
            PacketCount = 0;
            ValidPacketCount = 0;
            PayloadByteCount = 0;
            FrameCount = 0;
            DiscardedByteCount = 0;
            // Starts the watchdog's 3000 ms packet-age test from connect time instead of from an
            // old value.
            lastRxTicks = DateTime.UtcNow.Ticks;
            reconnectAttempts = 0;
            recovering = false;
            // Drops transmit audio still queued from a previous connection.
            while (txAudioQueue.Count > 0)
            {
                byte[] frame;
                txAudioQueue.TryDequeue(out frame);
            }

            // Created before any handler is registered, so an early reply completes this
            // connection's task.
            capabilitiesTcs = new TaskCompletionSource<bool>();
            try
            {
                SetState(Importance.Moderate, "Connecting to " + host);
                Log("[USBAudio] Receiver started");

                controlSession = new ReliableUdpSession(
                    "CONTROL", radioAddress,
                    ControlPort, ControlLocalPort, Log);
                controlSession.Start();

                if (!controlSession.Connect(SessionOpenTimeoutMs))
                    throw new TimeoutException("Radio did not respond on the CONTROL port within 3 seconds.");
                Log($"[USBAudio] CONTROL port open, local port {controlSession.ClientId}, remote port {controlSession.ServerId}");

                controlSession.SendDelayed(2, 100, cancelSource.Token);
                byte[] response = null;
                // Up to three attempts with a 1.5 s pause before each retry; each attempt builds a
                // new login with new random bytes and the next control sequence, and a null
                // response means no reply.
                for (int attempt = 1; attempt <= 3; attempt++)
                {
                    if (attempt > 1)
                    {
                        Log($"[USBAudio] Login retry {attempt} of 3...");
                        await Task.Delay(1500);
                    }
                    Log($"[USBAudio] Sending magic packet ({loginUser})");
                    SendLogin();
                    response = controlSession.WaitForResponse(0x60, new byte[] { 0x60, 0, 0, 0, 0, 0 }, 5000);
                    if (response != null)
                        break;
                }
                if (response == null)
                    throw new TimeoutException("Radio did not respond to login after 3 attempts.");
                // Bytes 48-51 of FF FF FF FE mark rejected credentials; this is checked before the
                // token is copied.
                if (response[48] == 0xFF && response[49] == 0xFF
                    && response[50] == 0xFF && response[51] == 0xFE)
                    throw new UnauthorizedAccessException("Username and/or password are incorrect.");

                Array.Copy(response, 26, sessionToken, 0, 6);
                loggedIn = true;
                Log("[USBAudio] Got Guid: " + BitConverter.ToString(sessionToken).Replace("-", ""));

                // OnControlPacket is registered only after login; the two token requests then
                // start the exchange that ends when OnControlPacket completes capabilitiesTcs.
                controlSession.RegisterHandler(OnControlPacket);
                controlSession.StartKeepAlive(100, cancelSource.Token);
                SendTokenRequest(2);
                SendTokenRequest(5);
                Log("[USBAudio] Requesting capabilities...");

                // A timeout throws here; the second await rethrows the exception if FailConnection
                // faulted the task, for example after an 80-byte authentication failure.
                var completed = await Task.WhenAny(capabilitiesTcs.Task, Task.Delay(CapabilitiesTimeoutMs));
                if (completed != capabilitiesTcs.Task)
                {
                    throw new TimeoutException("Did not receive capabilities within 10s.");
                }
                await capabilitiesTcs.Task;
                Log("[USBAudio] Got capabilities.");

                // This session opens only after ConnectInfo, which carried CivLocalPort, has been
                // answered.
                civSession = new ReliableUdpSession(
                    "AUDIO", radioAddress,
                    CivPort, CivLocalPort, Log);
                civSession.Start();
                if (!civSession.Connect(SessionOpenTimeoutMs))
                    throw new TimeoutException("Radio did not respond on the AUDIO port within 3 seconds.");

                civSession.RegisterHandler(OnCivPacket);
                civSession.SendDelayed(1, 100, cancelSource.Token);
                // Output close, a 50 ms pause, a close request, a 2.5 s pause and audio disable
                // follow in fixed order; they call SendCivPacket directly, because SendIfConnected
                // would drop them while the state is still Moderate.
                SendAudioOutputRequest(false);

                await Task.Delay(50).ConfigureAwait(true);
                SendCloseRequest();

                await Task.Delay(2500).ConfigureAwait(false);
                SendAudioEnable(false);

                Log("[USBAudio] Now waiting for Change RX Output Codec...");
                // The probe returns the payload bytes that arrived while it waited, and
                // ClearRxBuffer then discards those bytes.
                long waitedMs = await ProbeRxRateAsync().ConfigureAwait(true);
                ClearRxBuffer();
                Log($"[USBAudio] Waited {waitedMs} ms for codec response.");

                Log("[USBAudio] All handshakes complete.");
                audioSession = new ReliableUdpSession(
                    "CIVE", radioAddress,
                    AudioPort, AudioLocalPort, Log);
                audioSession.Start();
                if (!audioSession.Connect(SessionOpenTimeoutMs))
                    throw new TimeoutException("Radio did not respond on the CIV port within 3 seconds.");

                audioSession.RegisterHandler(OnAudioPacket);
                audioSession.SendDelayed(1, 100, cancelSource.Token);

                // The pacing thread and both tasks share cancelSource's token, which
                // DisconnectAsync cancels.
                StartThread("USBAudio TX", () => AudioSendLoop(cancelSource.Token));
                _ = Task.Run(() => KeepAliveLoopAsync(cancelSource.Token));
                _ = Task.Run(() => WatchdogLoopAsync(cancelSource.Token));

                // Major is set only after all three sessions are open; SendIfConnected, the
                // watchdog and RecoverAsync act only in this state.
                SetState(Importance.Major, "Connected to " + RadioName);

                Log($"[USBAudio] CONNECTED to {RadioName}");
            }
            catch (Exception ex)
            {
                SetState(Importance.Critical, "Connection lost: " + ex.Message);
                Log($"[USBAudio] ERROR: {ex.Message}");
                await TeardownAsync();
                throw;
            }
        }

        /// <summary>
        /// Wraps the payload as FE FE, radio address, controller address, payload, FD; for example
        /// payload {0x03} becomes a 6-byte frame. Because SendCivPacket allows 80 bytes, the
        /// payload can be at most 75.
        /// </summary>
        public static void SendCivFrame(params byte[] payload)
        {
            if (payload == null)
                throw new ArgumentNullException("payload");
            var frame = new byte[payload.Length + 5];
            frame[0] = 0xFE;
            frame[1] = 0xFE;
            frame[2] = CivRadioAddress;
            frame[3] = CivControllerAddress;
            Array.Copy(payload, 0, frame, 4, payload.Length);
            frame[frame.Length - 1] = 0xFD;
            SendIfConnected(frame);
        }

        /// <summary>
        /// Drops the data silently unless the state is Major.
        /// </summary>
        public static void SendIfConnected(byte[] data)
        {
            if (CurrentState != Importance.Major) return;
            SendCivPacket(data);
        }
        /// <summary>
        /// Prefixes a 21-byte header; data of 1 to 80 bytes is accepted and anything else throws. A
        /// 6-byte frame gives a 27-byte packet with the length 6 at byte 17 and byte 18 zero, which
        /// matches the little-endian read in ProcessCivPacket.
        /// </summary>
        private static void SendCivPacket(byte[] data)
        {
            if (data == null || data.Length == 0 || data.Length > 80)
                throw new ArgumentException("Civ payload must be between 1 and 80 bytes.", "data");

            var packet = new byte[21 + data.Length];

            WriteHeader(packet, civSession, 0);
            packet[0] = (byte)packet.Length;
            packet[16] = 0xC1;
            packet[17] = (byte)data.Length;
            packet[18] = 0x00;
            packet[19] = (byte)(civSequence >> 8);
            packet[20] = (byte)(civSequence++);
            Array.Copy(data, 0, packet, 21, data.Length);
            civSession.SendReliable(packet);
        }

        /// <summary>
        /// Sends synchronously and returns a task that has already completed.
        /// </summary>
        public static Task SendCivFrameAsync(params byte[] payload)
        {
            SendCivFrame(payload); return Task.FromResult(0);
        }
        /// <summary>
        /// Ignores null or empty buffers; when more than 25 are queued the oldest is dropped first,
        /// so with one producer the queue peaks at 26.
        /// </summary>
        public static void EnqueueAudioBuffer(byte[] buffer)
        {
            if (buffer == null || buffer.Length == 0) return;
            if (txAudioQueue.Count > 25) { byte[] dropped; txAudioQueue.TryDequeue(out dropped); }
            txAudioQueue.Enqueue(buffer);
        }

        public static async Task DisconnectAsync()
        {
            await disconnectLock.WaitAsync().ConfigureAwait(false);
            // The early return must release the semaphore itself, because the release at the end
            // is not reached.
            if (CurrentState == Importance.Minor)
            {
                disconnectLock.Release();
                return;
            }

            try
            {
                disconnectRequested = true;
                // Closing messages go out only on sessions that are still connected, and their
                // errors are swallowed so the teardown always continues.
                if (civSession != null && civSession.IsConnected)
                {
                    SendAudioEnable(false);
                    SendAudioOutputRequest(true);
                }
                if (controlSession != null && loggedIn && controlSession.IsConnected)
                {
                    // Request type 1 releases the token; the 500 ms pause gives it time to be sent
                    // before cancellation.
                    SendTokenRequest(1);
                    Log("[USBAudio] Token released.");
                    await Task.Delay(500).ConfigureAwait(false);
                }
            }
            catch { }

            // Cancelling stops the pacing thread, token renewal and watchdog; the 150 ms pause
            // lets them see it before the sessions are disconnected.
            if (cancelSource != null && !cancelSource.IsCancellationRequested)
                cancelSource.Cancel();
            await Task.Delay(150).ConfigureAwait(false);

            try { if (audioSession != null) audioSession.Disconnect(); } catch { }
            try { if (civSession != null) civSession.Disconnect(); } catch { }
            try { if (controlSession != null) controlSession.Disconnect(); } catch { }

            await TeardownAsync().ConfigureAwait(false);

            try
            {
                if (cancelSource != null)
                {
                    cancelSource.Dispose();
                    cancelSource = null;
                }
            }
            catch { }

            SetState(Importance.Minor, "Disconnected");
            Log("Disconnected");
            disconnectLock.Release();
        }

        /// <summary>
        /// Builds a 128-byte login: type 0x70 at byte 19, sequence little-endian at 23-24, two
        /// random bytes at 26-27, the encoded user at 0x40 and password at 0x50 (16 bytes each),
        /// and an ASCII name at 96.
        /// </summary>
        private static void SendLogin()
        {
            var encodedUser = HexCodec.Encode(loginUser);
            var encodedPassword = HexCodec.Encode(loginPassword);

            var randomId = new byte[2];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(randomId);
            }

            var packet = new byte[128];
            WriteHeader(packet, controlSession, 0);
            packet[19] = 0x70;
            packet[20] = 0x01;
            packet[23] = (byte)(controlSequence);
            packet[24] = (byte)(controlSequence >> 8);
            packet[26] = randomId[0];
            packet[27] = randomId[1];
            Array.Copy(encodedUser, 0, packet, 0x40, 16);
            Array.Copy(encodedPassword, 0, packet, 0x50, 16);
            Encoding.ASCII.GetBytes("pc1.example").CopyTo(packet, 96);

            // Wraps at 256, so after 255 the next sequence is 0.
            controlSequence = (ushort)((controlSequence + 1) & 0xFF);
            controlSession.SendReliable(packet);
        }

        /// <summary>
        /// 64-byte token packet with the request type at byte 21; this class sends 2 and 5 after
        /// login, 5 every 60 s and 1 on disconnect.
        /// </summary>
        private static void SendTokenRequest(byte requestType)
        {
            var packet = new byte[64];
            WriteHeader(packet, controlSession, 0);
            packet[19] = 0x30;
            packet[20] = 0x01;
            packet[21] = requestType;
            packet[23] = (byte)(controlSequence);
            packet[24] = (byte)(controlSequence >> 8);
            Array.Copy(sessionToken, 0, packet, 26, 6);
            controlSequence = (ushort)((controlSequence + 1) & 0xFF);

            controlSession.SendReliable(packet);
        }

        /// <summary>
        /// 144-byte packet with token, GUID, radio name (at most 31 bytes, at 64), encoded user,
        /// format bytes and big-endian rates, ports and volume; it sets connectInfoSent so the
        /// radio's 144-byte reply is accepted.
        /// </summary>
        private static void SendConnectInfo()
        {
            var encodedUser = HexCodec.Encode(loginUser);
            var packet = new byte[144];
            WriteHeader(packet, controlSession, 0);
            packet[19] = 0x80;
            packet[20] = 0x01;
            packet[21] = 0x03;
            packet[23] = (byte)(controlSequence);
            packet[24] = (byte)(controlSequence >> 8);
            Array.Copy(sessionToken, 0, packet, 26, 6);
            Array.Copy(radioGuid, 0, packet, 32, 16);
            var nameBytes = Encoding.ASCII.GetBytes(RadioName ?? "");
            Array.Copy(nameBytes, 0, packet, 64, Math.Min(nameBytes.Length, 31));
            Array.Copy(encodedUser, 0, packet, 96, 16);
            packet[112] = ProtocolMajor;
            packet[113] = ProtocolMinor;
            packet[114] = SampleBits;
            packet[115] = ChannelCount;
            // For example 16000 is 0x3E80 and is written as 3E 80 at bytes 118-119.
            WriteUInt16(packet, 118, (ushort)SampleRate);
            WriteUInt16(packet, 122, (ushort)LowSampleRate);
            WriteUInt16(packet, 126, (ushort)CivLocalPort);
            WriteUInt16(packet, 130, (ushort)AudioLocalPort);
            WriteUInt16(packet, 134, (ushort)RxVolume);
            packet[136] = 0x01;
            controlSequence = (ushort)((controlSequence + 1) & 0xFF);
            controlSession.SendReliable(packet);
            connectInfoSent = true;
            Log($"[USBAudio] Sent ConnectInfo to STARGATE port {SampleRate} (streamType=RX-{ProtocolMajor}, audioCodec={SampleBits:X2})");
        }

        /// <summary>
        /// Called from the 168-byte and 64-byte branches; only the call that arrives when both
        /// flags are set sends, and connectInfoQueued blocks repeats.
        /// </summary>
        private static void TrySendConnectInfo()
        {
            if (connectInfoQueued || !capabilitiesReceived || !connectInfoReceived)
                return;

            connectInfoQueued = true;
            SendConnectInfo();
        }

        /// <summary>
        /// Picks the branch by packet length, and each branch also checks that byte 0 equals that
        /// length and type byte 4 is zero; exceptions are logged and not passed back to the
        /// session.
        /// </summary>
        private static void OnControlPacket(byte[] packet)
        {
            try
            {
                switch (packet.Length)
                {
                    case 168:
                        if (packet[0] == 168 && packet[4] == 0)
                        {
                            // The GUID sits at bytes 66-81 and the name in up to 32 bytes from 82;
                            // a non-empty name also sets the CI-V address from the model table.
                            Array.Copy(packet, 66, radioGuid, 0, 16);
                            connectInfoReceived = true;
                            var name = ReadAsciiString(packet, 82, 32);

                            if (!string.IsNullOrEmpty(name))
                            {
                                RadioName = name;
                                ApplyModelAddress(name);
                                Log($"[USBAudio] Received ConnectInfo (0x6A). Radio: {name}");
                            }
                            TrySendConnectInfo();
                        }
                        break;
                    case 64:
                        // A 64-byte packet with byte 21 equal to 5 is the capabilities reply; it
                        // is logged only the first time, and later ones reach TrySendConnectInfo,
                        // which does nothing once ConnectInfo is queued.
                        if (packet[0] == 64 && packet[4] == 0 && packet[21] == 5)
                        {
                            if (!capabilitiesReceived)
                                Log("[USBAudio] Received CapabilitiesInfo.");
                            capabilitiesReceived = true;
                            TrySendConnectInfo();
                        }
                        break;
                    case 80:
                        if (packet[0] == 80 && packet[4] == 0)
                        {
                            // FF FF FF at bytes 48-50 means authentication failed; zeros there
                            // with byte 64 equal to 1 means the radio disconnected. Both go
                            // through FailConnection.
                            if (packet[48] == 0xFF && packet[49] == 0xFF && packet[50] == 0xFF)
                                FailConnection(new InvalidOperationException("Authentication failed"));
                            else if (packet[48] == 0 && packet[49] == 0 && packet[50] == 0 && packet[64] == 1)
                                FailConnection(new InvalidOperationException("Radio disconnected"));
                        }
                        break;
                    case 144:
                        if (packet[0] == 144 && packet[4] == 0 && packet[96] == 1)
                        {
                            if (!connectInfoSent)
                            {
                                Log($"[USBAudio] Received ConnectInfo (0x90) before sending ConnectInfo (0x70). Ignoring.");
                            }
                            else
                            {
                                var name = ReadAsciiString(packet, 64, 32);
                                if (!string.IsNullOrEmpty(name))
                                    RadioName = name;

                                // A non-empty result from DeviceCommands is parsed as hex into the
                                // address; otherwise ApplyModelAddress is tried with the model
                                // setting.
                                var model = WelveTor.Properties.Settings.Default.IcomModel;
                                var civAddress = DeviceCommands.ProcessCommand(model);

                                if (!string.IsNullOrEmpty(civAddress))
                                {
                                    CivRadioAddress = Convert.ToByte(civAddress, 16);
                                    DeviceCommands.SelectRadio(model, civAddress);
                                    Log($"[USBAudio] Civ addr from radio 0x90: 0x{civAddress}, Model: {model}");
                                }
                                else
                                {
                                    Log($"[USBAudio] Civ addr from ({model}) is invalid. Using name if exist.");
                                }

                                if (!string.IsNullOrEmpty(civAddress))
                                    CivRadioAddress = Convert.ToByte(civAddress, 16);
                                else if (!string.IsNullOrEmpty(model))
                                    ApplyModelAddress(model);

                                // Bytes 8 and 12 are the positions WriteHeader fills, so later
                                // control packets carry the IDs from this reply; the token is
                                // refreshed from offset 26.
                                controlSession.ServerId = ReadUInt32(packet, 8);
                                controlSession.ClientId = ReadUInt32(packet, 12);
                                Array.Copy(packet, 26, sessionToken, 0, 6);
                                Log("[USBAudio] Radio name: " + RadioName);
                                // Resumes ConnectAsync; the null check covers a teardown that
                                // already cleared the task.
                                capabilitiesTcs?.TrySetResult(true);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log("[USBAudio] Exception in control packet handler: " + ex.Message);
            }
        }

        /// <summary>
        /// Cancelling makes Task.Delay throw OperationCanceledException, which ends the loop; send
        /// errors are ignored so one failure does not stop renewal.
        /// </summary>
        private static async Task KeepAliveLoopAsync(CancellationToken cancelToken)
        {
            Log("[USBAudio] Token renewal task started.");
            try
            {
                while (!cancelToken.IsCancellationRequested)
                {
                    await Task.Delay(TokenRenewIntervalMs, cancelToken);
                    try { SendTokenRequest(5); } catch { }
                }
            }
            catch (OperationCanceledException) { }
            Log("[USBAudio] Token renewal task stopped.");
        }

        /// <summary>
        /// Checks once per second, and only in Major. Recovery starts when the control session has
        /// been idle over 5000 ms or no valid CI-V packet arrived for 3000 ms; the idle message is
        /// logged once per idle stretch.
        /// </summary>
        private static async Task WatchdogLoopAsync(CancellationToken cancelToken)
        {
            bool idleLogged = false;
            try
            {
                while (!cancelToken.IsCancellationRequested)
                {
                    await Task.Delay(1000, cancelToken);
                    if (CurrentState != Importance.Major)
                        continue;

                    bool controlIdle = controlSession != null && controlSession.IdleMilliseconds > 5000;
                    if (controlIdle && !idleLogged)
                    {
                        idleLogged = true;
                        Log("[USBAudio] CONTROL session idle > 5000 ms.");
                    }
                    else if (!controlIdle)
                    {
                        idleLogged = false;
                    }

                    if (!recovering && (controlIdle || MillisSinceLastPacket > 3000))
                    {
                        // Runs without being awaited; the recovering flag stops overlapping runs,
                        // and RecoverAsync resetting lastRxTicks restarts the packet-age test.
                        _ = RecoverAsync();
                    }
                }
            }
            catch (OperationCanceledException) { }
            Log("[USBAudio] Watchdog stopped.");
        }

        /// <summary>
        /// 22-byte 0xC0 packet that shares civSequence with CI-V data; its last byte is 0x00 to
        /// open and 0x05 to close.
        /// </summary>
        private static void SendAudioOutputRequest(bool open)
        {
            var packet = new byte[22];
            WriteHeader(packet, civSession, 0);
            packet[0] = 22; packet[16] = 0xC0;
            packet[17] = 0x01; packet[18] = 0x00; packet[19] = (byte)(civSequence >> 8); packet[20] = (byte)(civSequence++);
            packet[21] = open ? (byte)0x00 : (byte)0x05;
            civSession.SendReliable(packet);
            Log(open ? "[USBAudio] Requested OutputOpen (ce)" : "[USBAudio] Requested OutputClose (05)");
        }

        /// <summary>
        /// Polls PayloadByteCount every 100 ms and stops after two polls in a row without growth,
        /// or after 30 polls; readings of 120, 240, 240, 240 stop after the fourth poll and return
        /// 240 bytes gained.
        /// </summary>
        private static async Task<long> ProbeRxRateAsync()
        {
            long startBytes = PayloadByteCount;
            long lastBytes = startBytes;
            int stableCount = 0;

            for (int i = 0; i < 30 && stableCount < 2; i++)
            {
                await Task.Delay(100).ConfigureAwait(true);
                long currentBytes = PayloadByteCount;
                stableCount = currentBytes == lastBytes ? stableCount + 1 : 0;
                lastBytes = currentBytes;
            }
            return lastBytes - startBytes;
        }

        /// <summary>
        /// Sends an inline CI-V frame with command 27 11 and 01 or 00, skipping the state check;
        /// any exception is swallowed.
        /// </summary>
        public static void SendAudioEnable(bool enable)
        {
            try { SendCivPacket(new byte[] { 0xFE, 0xFE, CivRadioAddress, CivControllerAddress, 0x27, 0x11, (byte)(enable ? 0x01 : 0x00), 0xFD }); } catch { }
        }

        /// <summary>
        /// Sends the inline frame 18 01, with the same swallowed exceptions as SendAudioEnable.
        /// </summary>
        public static void SendCloseRequest()
        {
            try { SendCivPacket(new byte[] { 0xFE, 0xFE, CivRadioAddress, CivControllerAddress, 0x18, 0x01, 0xFD }); } catch { }
        }

        /// <summary>
        /// Opens output, waits 250 ms and closes it again; it does nothing unless the CI-V session
        /// is connected.
        /// </summary>
        public static async Task PowerCycleAsync()
        {
            if (civSession != null && civSession.IsConnected)
            {
                SendAudioOutputRequest(true);
                await Task.Delay(250).ConfigureAwait(true);
                SendAudioOutputRequest(false);
            }
        }

        /// <summary>
        /// The first run power-cycles and counts as recovered if a packet arrived within 2500 ms
        /// after a 2 s wait, which resets the counter; otherwise it only logs, and the watchdog's
        /// next trigger, with the counter at 2, does a full reconnect.
        /// </summary>
        private static async Task RecoverAsync()
        {
            if (CurrentState != Importance.Major) return;
            if (recovering) return;
            recovering = true;
            try
            {
                DeviceCommands.ErrorCount = 0;
                reconnectAttempts++;
                Log($"[USBAudio] RX idle > 5000 ms — reconnect attempt #{reconnectAttempts}");
                if (reconnectAttempts > 1)
                {
                    Log("[USBAudio] Using direct reconnect params.");
                    await ConnectWithRetryAsync().ConfigureAwait(false);
                }
                else
                {
                    await PowerCycleAsync().ConfigureAwait(false);
                    await Task.Delay(2000).ConfigureAwait(false);
                    // Checked again because a disconnect or failure may have changed the state
                    // during the wait.
                    if (CurrentState != Importance.Major) return;
                    if (MillisSinceLastPacket < 2500)
                    {
                        Log("[USBAudio] Reconnect (attempt 1) succeeded.");
                        reconnectAttempts = 0;
                        return;
                    }
                    Log("[USBAudio] Reconnect(attempt 1) login starts...");
                }
            }
            catch (Exception ex)
            {
                Log("[USBAudio] Reconnect attempt failed: " + ex.Message);
            }
            finally
            {
                // Resetting lastRxTicks gives the next run a fresh 3000 ms before the packet-age
                // test can trigger again.
                recovering = false;
                Interlocked.Exchange(ref lastRxTicks, DateTime.UtcNow.Ticks);
            }
        }

        /// <summary>
        /// Disconnects, then tries up to four connects after delays of 2, 5, 10 and 10 s, 27 s in
        /// all; after the last failure it sets Critical.
        /// </summary>
        private static async Task ConnectWithRetryAsync()
        {
            Log("[USBAudio] Full reconnect, rx bytes " + PayloadByteCount + ", packets " + PacketCount);
            try { await DisconnectAsync().ConfigureAwait(false); } catch { }
            // DisconnectAsync has just set the flag, so it is cleared here; a DisconnectAsync made
            // during a delay sets it again and cancels the loop.
            disconnectRequested = false;

            int[] delays = { 2000, 5000, 10000, 10000 };
            for (int attempt = 0; attempt < delays.Length; attempt++)
            {
                SetState(Importance.Moderate, "Reconnecting (" + (attempt + 1) + " of " + delays.Length + ")");
                await Task.Delay(delays[attempt]).ConfigureAwait(false);
                if (disconnectRequested)
                {
                    Log("[USBAudio] Reconnect cancelled.");
                    return;
                }
                try
                {
                    Log("[USBAudio] Reconnect attempt " + (attempt + 1) + "...");
                    await ConnectAsync(lastHost, lastUser, lastPassword).ConfigureAwait(false);
                    Log("[USBAudio] Reconnected.");
                    return;
                }
                catch (Exception ex)
                {
                    Log("[USBAudio] Reconnect attempt " + (attempt + 1) + " failed: " + ex.Message);
                }
            }
            Log("[USBAudio] All reconnect attempts failed.");
            SetState(Importance.Critical, "Reconnect failed");
        }

        /// <summary>
        /// Counts every packet; RawFrameReceived handlers run with civLock held, so other threads
        /// calling RxBufferedCount or ClearRxBuffer wait until they return.
        /// </summary>
        private static void OnCivPacket(byte[] packet) { PacketCount++; lock (civLock) { ProcessCivPacket(packet); } }

        /// <summary>
        /// Needs at least 22 bytes and type 0xC1; a length of zero, or one larger than what follows
        /// byte 21, is replaced by the whole tail, so a 30-byte packet claiming 50 appends 9 bytes.
        /// </summary>
        private static void ProcessCivPacket(byte[] packet)
        {
            if (packet.Length < 22 || packet[16] != 0xC1)
                return;

            ValidPacketCount++;
            Interlocked.Exchange(ref lastRxTicks, DateTime.UtcNow.Ticks);

            int length = packet[17] | (packet[18] << 8);
            int available = packet.Length - 21;

            if (length <= 0 || length > available)
                length = available;
            if (length <= 0)
                return;

            PayloadByteCount += length;

            for (int i = 0; i < length; i++)
                civBuffer.Add(packet[21 + i]);

            ExtractCivFrames();
        }
        /// <summary>
        /// Repeats until no complete frame is left; each pass drops junk before the FE FE preamble
        /// and cuts one frame through the FD terminator.
        /// </summary>
        private static void ExtractCivFrames()
        {
            while (true)
            {
                int start = -1;
                for (int i = 0; i + 1 < civBuffer.Count; i++)
                {
                    if (civBuffer[i] == 0xFE && civBuffer[i + 1] == 0xFE)
                    {
                        start = i;
                        break;
                    }
                }

                // Without a preamble, all but the last byte go, because that byte may be the first
                // FE of a preamble split across packets; [01 02 FE] discards two bytes.
                if (start < 0)
                {
                    if (civBuffer.Count > 1)
                    {
                        DiscardedByteCount += civBuffer.Count - 1;
                        civBuffer.RemoveRange(0, civBuffer.Count - 1);
                    }
                    return;
                }

                if (start > 0)
                {
                    DiscardedByteCount += start;
                    civBuffer.RemoveRange(0, start);
                }

                int end = -1;
                for (int j = 2; j < civBuffer.Count; j++)
                {
                    if (civBuffer[j] == 0xFD)
                    {
                        end = j;
                        break;
                    }
                }

                // An incomplete frame waits for more data, but past 8192 buffered bytes its
                // preamble is dropped and the scan restarts, so the buffer cannot grow past that
                // bound.
                if (end < 0)
                {
                    if (civBuffer.Count > 8192)
                    {
                        DiscardedByteCount += 2;
                        civBuffer.RemoveRange(0, 2);
                        continue;
                    }
                    return;
                }

                FrameCount++;
                var frame = new byte[end + 1];
                civBuffer.CopyTo(0, frame, 0, frame.Length);
                civBuffer.RemoveRange(0, end + 1);

                // Byte 3 holds the controller address in frames SendCivFrame builds, so frames
                // with it there raise no event. Others set CivRadioAddress from that byte and
                // raise the event, and handler exceptions are logged. A bare FE FE FD is dropped.
                if (frame.Length > 3 && frame[3] != CivControllerAddress)
                {
                    if (frame[3] != CivRadioAddress)
                    {
                        CivRadioAddress = frame[3];
                        Log($"[USBAudio] Learned Radio CIV Address: 0x{CivRadioAddress:X2}");
                    }

                    var handler = RawFrameReceived;
                    if (handler != null)
                    {
                        try { handler.Invoke(null, new RadioFrame(frame)); }
                        catch (Exception ex) { Log("[USBAudio] Error in RawCivReceived event: " + ex.Message); }
                    }
                }
            }
        }

        /// <summary>
        /// Codecs 16 and 32 are 8-bit mu-law; any value not listed, such as the default
        /// ChannelCount of 4, gives 16-bit mono.
        /// </summary>
        private static void GetCodecFormat(byte codec, out int bits, out int channels, out bool ulaw)
        {
            switch (codec)
            {
                case 1:
                    bits = 8; channels = 1; ulaw = false;
                    break;
                case 2:
                    bits = 8; channels = 2; ulaw = false;
                    break;
                case 8:
                    bits = 16; channels = 2; ulaw = false;
                    break;
                case 16:
                    bits = 8; channels = 1; ulaw = true;
                    break;
                case 32:
                    bits = 8; channels = 2; ulaw = true;
                    break;
                default:
                    bits = 16; channels = 1; ulaw = false;
                    break;
            }
        }

        /// <summary>
        /// Inverts the byte, then splits sign, 3-bit exponent and 4-bit mantissa; + binds tighter
        /// than &lt;&lt;. 0xFF decodes to 0, and 0x00 gives ((30+33)&lt;&lt;7)-33 = 8031, negated
        /// to -8031.
        /// </summary>
        private static short DecodeULaw(byte value)
        {
            value = (byte)~value;
            int sign = value & 0x80;
            int exponent = (value >> 4) & 0x07;
            int mantissa = value & 0x0F;
            int magnitude = ((mantissa << 1) + 33 << exponent) - 33;
            return (short)(sign != 0 ? -magnitude : magnitude);
        }

        /// <summary>
        /// Needs at least 25 bytes, type 0x80 or 0x81, and a big-endian length at 22-23 that fits
        /// after the 24-byte header. With SampleBits 8 the codec is 16-bit stereo, so the expected
        /// size is 16000/50*2*2 = 1280 bytes.
        /// </summary>
        private static void OnAudioPacket(byte[] packet)
        {
            if (packet.Length < 25) return;
            if (packet[16] != 0x81 && packet[16] != 0x80) return;
            var length = packet[22] << 8 | packet[23];
            if (length <= 0 || 24 + length > packet.Length) return;

            int bits, channels;
            bool ulaw;

            GetCodecFormat(SampleBits, out bits, out channels, out ulaw);
            int bytesPerSample = bits / 8;
            int expected = SampleRate / 50 * channels * bytesPerSample;
            // Half the expected size at 16 bits is read as 8-bit, and double at 8 bits as 16-bit;
            // otherwise the channel count is guessed, so 960 bytes against an expected 1280 at 16
            // bits gives 960/640 = 1 channel.
            if (expected > 0 && length != expected)
            {
                int originalBits = bits, originalChannels = channels;
                if (length == expected / 2 && bits == 16)
                {
                    bits = 8;
                }
                else if (length == expected * 2 && bits == 8)
                {
                    bits = 16;
                }
                else
                {
                    int perChannel = SampleRate / 50 * (bits / 8);
                    int guessedChannels = perChannel > 0 ? length / perChannel : channels;
                    if (guessedChannels == 1 || guessedChannels == 2) channels = guessedChannels;
                }
                bytesPerSample = bits / 8;
                if (!rxMismatchLogged)
                {
                    rxMismatchLogged = true;
                    Log($"[USBAudio] Negotiated RX buffer {length} bytes != expected {expected} bytes for codec {SampleBits:X2}. Treating payload {originalBits}-bit/{originalChannels}ch as {bits}-bit/{channels}ch.");
                }
            }

            int samples = length / bytesPerSample;
            RxChannels = channels;
            RxFrameBytes = length;
            if (!rxFormatLogged)
            {
                rxFormatLogged = true;
                Log($"[USBAudio] RX audio negotiated: buffer {length} bytes, sampleRate {SampleRate}, format {(ulaw ? "PCM16" : "PCM8")} {bits}-bit/{channels}ch, codec {SampleBits:X2} (raw constant {packet[17]:X2})");
            }

            var pcm = new short[samples];
            double leftScale = leftGain / 128.0;
            double rightScale = rightGain / 128.0;

            for (int i = 0; i < samples; i++)
            {
                short sample;
                // 8-bit samples are unsigned around 128 and shifted up, so 0x80 becomes 0 and 0xFF
                // becomes 32512; 16-bit samples are little-endian.
                if (ulaw)
                    sample = DecodeULaw(packet[24 + i]);
                else if (bits == 8)
                    sample = (short)((packet[24 + i] - 128) << 8);
                else
                    sample = (short)(packet[24 + i * 2] | (packet[25 + i * 2] << 8));

                // In stereo, samples at even indexes take the left gain and those at odd indexes
                // the right; mono uses only the left gain.
                double scale =
                    channels >= 2 ?
                    ((i & 1) == 0 ? leftScale : rightScale) : leftScale;
                // Unity gain skips the multiply; other gains clamp the result to the short range.
                if (scale != 1.0)
                {
                    var scaled = (int)(sample * scale);
                    if (scaled > 32767) scaled = 32767;
                    else if (scaled < -32768) scaled = -32768;
                    sample = (short)scaled;
                }
                pcm[i] = sample;
            }

            // Handlers run on the thread that delivered the packet.
            EventHandler<AudioBuffer> handler = AudioFrameReceived;
            if (handler != null)
                handler.Invoke(null, new AudioBuffer(pcm, SampleRate, channels));
        }

        /// <summary>
        /// Keeps a 20 ms schedule on a Stopwatch and sleeps at most 20 ms per tick; when it runs
        /// more than 200 ms late it restarts the clock rather than sending a burst. The silence
        /// frame is sized once at start.
        /// </summary>
        private static void AudioSendLoop(CancellationToken cancelToken)
        {
            Log("[USBAudio] 20ms pacing thread started.");
            var clock = Stopwatch.StartNew();
            long tick = 0;
            var silence = new byte[AudioFrameSize];

            try
            {
                while (!cancelToken.IsCancellationRequested)
                {
                    var due = ++tick * 20L; // (Milliseconds)
                    var wait = due - clock.ElapsedMilliseconds;

                    if (wait > 0) Thread.Sleep((int)Math.Min(wait, 20L));
                    else if (wait < -200) { clock.Restart(); tick = 0; }

                    if (!AudioSendEnabled)
                        continue;

                    byte[] frame = null;
                    if (!PreferFreshAudio || (PreferFreshAudio && !txAudioQueue.TryDequeue(out frame)))
                    {
                        frame = silence;
                    }

                    // Frames of another size are fitted to the silence length, so a 100-byte
                    // buffer against 320 bytes of silence is sent as those 100 bytes followed by
                    // 220 zeros, and longer frames are truncated.
                    if (frame == null || frame.Length != silence.Length)
                    {
                        var sized = silence;
                        if (frame != null)
                        {
                            sized = new byte[silence.Length];
                            Array.Copy(frame, sized,
                                       Math.Min(frame.Length, sized.Length));
                        }
                        frame = sized;
                    }

                    SendAudioFrame(frame);
                }
            }
            catch (OperationCanceledException) { /* normal shutdown */ }
            catch (Exception ex)
            {
                Log("[USBAudio] Error in pacing thread: " + ex.Message);
            }

            Log("[USBAudio] 20ms pacing thread stopped.");
        }
        /// <summary>
        /// Builds a 24-byte header with type 0x80, big-endian sequence at 18-19 and big-endian
        /// length at 22-23, the layout OnAudioPacket parses; the local copy of audioSession stays
        /// the same throughout one call.
        /// </summary>
        public static void SendAudioFrame(byte[] frame)
        {
            var session = audioSession;
            if (session == null || frame == null) return;

            var packet = new byte[24 + frame.Length];
            WriteHeader(packet, session, 0);
            packet[16] = 0x80;
            packet[17] = 0x00;
            WriteUInt16(packet, 18, (ushort)(audioSequence - 1));
            WriteUInt16(packet, 22, (ushort)frame.Length);
            Array.Copy(frame, 0, packet, 24, frame.Length);
            audioSequence++;
            try { session.SendReliable(packet); } catch { }
        }

        /// <summary>
        /// Packet length little-endian at bytes 0-1, type at 4-5, then ClientId and ServerId
        /// big-endian at 8 and 12; every caller in this class passes type 0.
        /// </summary>
        private static void WriteHeader(byte[] packet, ReliableUdpSession session, ushort type)
        {
            packet[0] = (byte)(packet.Length & 0xFF); packet[1] = (byte)((packet.Length >> 8) & 0xFF);
            packet[4] = (byte)(type & 0xFF); packet[5] = (byte)(type >> 8);
            WriteUInt32(packet, 8, session.ClientId);
            WriteUInt32(packet, 12, session.ServerId);
        }
        /// <summary>
        /// Big-endian: 0x1234 is written as 12 34.
        /// </summary>
        internal static void WriteUInt16(byte[] buffer, int offset, ushort value)
        {
            buffer[offset] = (byte)(value >> 8); buffer[offset + 1] = (byte)value;
        }
        internal static void WriteUInt32(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24); buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8); buffer[offset + 3] = (byte)value;
        }
        /// <summary>
        /// Big-endian reverse of WriteUInt32, used for the session IDs in the 144-byte reply.
        /// </summary>
        internal static uint ReadUInt32(byte[] buffer, int offset)
        {
            return (uint)buffer[offset] << 24 | (uint)buffer[offset + 1] << 16 | (uint)buffer[offset + 2] << 8 | buffer[offset + 3];
        }
        /// <summary>
        /// Stops at a NUL, at maxLength or at the end of the buffer, then trims whitespace.
        /// </summary>
        private static string ReadAsciiString(byte[] buffer, int offset, int maxLength)
        {
            int i = offset; while (i < buffer.Length && i < offset + maxLength && buffer[i] != 0) i++;
            return Encoding.ASCII.GetString(buffer, offset, i - offset).Trim();
        }

        /// <summary>
        /// Matches the model name without regard to case; a name not in the table leaves
        /// CivRadioAddress unchanged.
        /// </summary>
        private static void ApplyModelAddress(string model)
        {
            var upper = model.ToUpperInvariant();
            switch (upper)
            {
                case "746R": CivRadioAddress = 136; break;
                case "718": CivRadioAddress = 148; break;
                case "IC-7300": CivRadioAddress = 152; break;
                case "IC-7100": CivRadioAddress = 142; break;
                case "IC-7410": CivRadioAddress = 164; break;
                case "EX-12": CivRadioAddress = 162; break;
                case "EX-25": CivRadioAddress = 172; break;
            }
        }

        /// <summary>
        /// A literal address is used as it is; otherwise the first IPv4 result from DNS, and a name
        /// with none throws.
        /// </summary>
        private static IPAddress ResolveAddress(string host)
        {
            IPAddress address;
            if (IPAddress.TryParse(host, out address)) return address;
            var addresses = Dns.GetHostAddresses(host);
            foreach (var candidate in addresses)
                if (candidate.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) return candidate;
            throw new ArgumentException("Could not resolve hostname: " + host + ".");
        }

        /// <summary>
        /// While the handshake is pending, faulting the task makes ConnectAsync throw. Once the
        /// task is complete or null, the state becomes Critical, and the watchdog acts only in
        /// Major, so no automatic recovery follows.
        /// </summary>
        private static void FailConnection(Exception error)
        {
            var tcs = capabilitiesTcs;
            if (tcs != null && tcs.TrySetException(error)) return;
            Log($"[USBAudio] Connection lost: {error.Message}");
            SetState(Importance.Critical, "Connection lost: " + error.Message);
        }

        /// <summary>
        /// Background threads do not keep the process alive; the pacing thread runs at AboveNormal
        /// priority.
        /// </summary>
        private static void StartThread(string name, Action callback)
        {
            var thread = new Thread(() => { callback(); }) { IsBackground = true, Name = name };
            thread.Priority = ThreadPriority.AboveNormal;
            thread.Start();
        }

        /// <summary>
        /// Each stop sits in its own try so one failure does not skip the rest; once
        /// capabilitiesTcs is null, a later FailConnection goes straight to Critical. It completes
        /// synchronously.
        /// </summary>
        private static async Task TeardownAsync()
        {
            try { if (audioSession != null) { audioSession.Stop(); audioSession = null; } } catch { }
            try { if (civSession != null) { civSession.Stop(); civSession = null; } } catch { }
            try { if (controlSession != null) { controlSession.Stop(); controlSession = null; } } catch { }
            capabilitiesTcs = null; civBuffer.Clear();
            await Task.FromResult(0);
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread, which may be a packet handler, the
        /// watchdog or a reconnect task.
        /// </summary>
        private static void SetState(Importance state, string message)
        {
            CurrentState = state;
            var handler = StateChanged;
            if (handler != null)
                handler.Invoke(null, new StatusEventArgs(state, message));
        }

        /// <summary>
        /// Writes to the file logger and raises LogMessage, both with the same prefix, only when
        /// LoggingEnabled is true.
        /// </summary>
        internal static void Log(string message)
        {
            if (LoggingEnabled)
            {
                FileLogger.Log("[IcomStream] " + message);
                var handler = LogMessage;
                if (handler != null)
                    handler.Invoke(null, "[IcomStream] " + message);
            }
        }
    }
}
