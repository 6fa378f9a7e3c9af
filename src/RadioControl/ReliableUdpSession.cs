/*
 * Runs a UDP session with one rig. Start binds the local port, draws a random client id and
 * launches a background receive loop; Connect then runs the control handshake that learns the
 * rig's id. The receive loop answers idle pings and retransmit requests itself. It passes every
 * other packet of 16 bytes or more to the registered handler, or, while none is registered, queues
 * up to 256 of them for WaitForResponse and RegisterHandler. SendReliable stamps each outgoing
 * packet with a sequence and keeps the last 512 so requested sequences can be resent. SendDelayed
 * and StartKeepAlive start background loops that run until their token is cancelled.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace RadioControl
{
    /// <summary>Icom wrapper-UDP transport for one rig.</summary>
    internal sealed class ReliableUdpSession
    {
        public readonly string LogPrefix;

        // Session identifiers: PC picks a random 32-bit id at Start, the rig hands back its own in the type 0x04 reply.
        public uint ClientId;
        public uint ServerId;
        /// <summary>
        /// Set true as soon as the 0x04 reply arrives, before the 0x06 exchange finishes;
        /// Disconnect sends nothing unless it is set.
        /// </summary>
        public bool IsConnected;

        private readonly IPEndPoint remoteEp;
        private readonly int localPort;
        private readonly Action<string> log;
        private UdpClient udp;
        private volatile Action<byte[]> dataHandler;
        /// <summary>
        /// Once more than this many packets are stored, the oldest sequences are evicted in send
        /// order.
        /// </summary>
        private const int SplitTxHistorySize = 512;
        private ushort delayedSeqCounter;
        /// <summary>
        /// UTC ticks of the last ping reply, or of the SendDelayed call. The receive loop and
        /// callers use it from different threads, hence Interlocked; zero means never stamped.
        /// </summary>
        private long lastRxTicks;
        private CancellationTokenSource recvCts;
        /// <summary>
        /// Holds packets that arrive while no handler is registered. WaitForResponse consumes from
        /// it and RegisterHandler drains whatever is left.
        /// </summary>
        private readonly BlockingCollection<byte[]> junkBuffer = new BlockingCollection<byte[]>(new ConcurrentQueue<byte[]>());
        private readonly object splitTxHistoryLock = new object();
        /// <summary>
        /// Guarded by splitTxHistoryLock together with the dictionary and queue below; as a ushort
        /// it wraps from 65535 to 0.
        /// </summary>
        private ushort splitPacketCounter = 1;
        private readonly Dictionary<ushort, byte[]> splitTxHistory = new Dictionary<ushort, byte[]>();
        private readonly Queue<ushort> splitTxHistoryOrder = new Queue<ushort>();
        /// <summary>
        /// Forms bytes 18–19 of each ping request's id and is incremented per request.
        /// </summary>
        private ushort pingSeqCounter = 0x8304;

        public ReliableUdpSession(string bandLabel, IPAddress remoteIp, int remotePort, int localPort, Action<string> log)
        {
            LogPrefix = bandLabel;
            remoteEp = new IPEndPoint(remoteIp, remotePort);
            this.localPort = localPort;
            this.log = log;
        }

        public double IdleMilliseconds
        {
            get
            {
                var ticks = Interlocked.Read(ref lastRxTicks);
                if (ticks == 0) return 0;
                // Integer tick division truncates to whole milliseconds before the result becomes
                // a double, e.g. 25,000 ticks gives 2.
                return (DateTime.UtcNow.Ticks - ticks) / TimeSpan.TicksPerMillisecond;
            }
        }

        public void Start()
        {
            // A local port that is already bound is rethrown as InvalidOperationException, with
            // the SocketException as the inner exception.
            try { udp = new UdpClient(localPort); }
            catch (SocketException ex) { throw new InvalidOperationException("插件端口 " + localPort + " 被占用。", ex); }
            udp.Client.ReceiveBufferSize = 1048576;
            udp.Client.SendBufferSize = 1048576;
            // Four random bytes become the client id. ServerId and IsConnected are reset so a
            // restarted session must handshake again.
            var pcId = new byte[4];
            using (var r = new RNGCryptoServiceProvider()) { r.GetBytes(pcId); }
            ClientId = IcomStreamClient.ReadUInt32(pcId, 0);
            ServerId = 0;
            IsConnected = false;
            recvCts = new CancellationTokenSource();
            // Started without being awaited; the loop logs its own exceptions.
            _ = Task.Run(() => ReceiveLoopAsync(recvCts.Token));
        }

        public void Stop()
        {
            // Closing the socket makes a pending ReceiveAsync throw, which ends the loop, because
            // ReceiveAsync takes no token. Each step swallows errors, so Stop can run twice or
            // before Start.
            try { recvCts?.Cancel(); } catch { }
            try { udp?.Close(); (udp as IDisposable)?.Dispose(); } catch { }
            udp = null;
            try { if (recvCts != null) { recvCts.Dispose(); recvCts = null; } } catch { }
        }

        // Best-effort send: ICMP port-unreachable from a closed port surfaces as SocketException.
        public void SendDatagram(byte[] d)
        {
            // The local copy keeps a concurrent Stop, which nulls udp, from slipping in between
            // the check and the send.
            var c = udp;
            if (c == null) return;
            try { c.Send(d, d.Length, remoteEp); }
            catch (SocketException) { /* host unreachable / port closed — normal during probes */ }
            catch (ObjectDisposedException) { }
        }

        // Outgoing packets carry an increasing sequence and are kept so the rig can ask for them again.
        public void SendReliable(byte[] d)
        {
            lock (splitTxHistoryLock)
            {
                // The sequence is written little-endian into bytes 6–7. The array itself is
                // stored, so changing it after sending also changes what a retransmit sends.
                d[6] = (byte)splitPacketCounter;
                d[7] = (byte)(splitPacketCounter >> 8);
                splitTxHistory[splitPacketCounter] = d;
                splitTxHistoryOrder.Enqueue(splitPacketCounter);
                // With 512 slots, the 513th send evicts sequence 1.
                while (splitTxHistoryOrder.Count > SplitTxHistorySize)
                {
                    splitTxHistory.Remove(splitTxHistoryOrder.Dequeue());
                }
                splitPacketCounter++;
            }
            // Sent outside the lock so slow sends do not block retransmit lookups.
            SendDatagram(d);
        }

        /// <summary>
        /// Icom control handshake: two probes, then the rig's ack (type 0x04) carries the
        /// rig's own id; the exchange ends with the type 0x06 reply.
        /// </summary>
        public bool Connect(int timeoutMs)
        {
            // Each control message goes out twice, type 3 with sequence 0.
            SendControl(3, 0);
            SendControl(3, 0);
            // The reply can only be seen through junkBuffer. If a handler is already registered,
            // the receive loop hands the reply to it and this times out.
            var reply = WaitForResponse(16, new byte[] { 0x10, 0, 0, 0, 0x04, 0 }, timeoutMs);
            if (reply == null) return false;
            // The rig's id is read from bytes 8–11 of its reply and goes into every later control
            // packet.
            ServerId = IcomStreamClient.ReadUInt32(reply, 8);
            IsConnected = true;
            SendControl(6, 1);
            SendControl(6, 1);
            // A missing 0x06 reply returns false, but IsConnected and ServerId stay set.
            return WaitForResponse(16, new byte[] { 0x10, 0, 0, 0, 0x06, 0 }, timeoutMs) != null;
        }

        public void Disconnect()
        {
            if (!IsConnected) return;
            // Sends type 5 twice and leaves IsConnected unchanged.
            SendControl(5, 0);
            SendControl(5, 0);
        }

        private void SendControl(ushort subtype, ushort seq)
        {
            var pkt = new byte[16];
            // Layout is length byte 0x10, type in byte 4, little-endian sequence in bytes 6–7,
            // then both ids.
            pkt[0] = 0x10; pkt[4] = (byte)subtype; pkt[6] = (byte)seq; pkt[7] = (byte)(seq >> 8);
            IcomStreamClient.WriteUInt32(pkt, 8, ClientId);
            IcomStreamClient.WriteUInt32(pkt, 12, ServerId);
            SendDatagram(pkt);
        }

        /// <summary>Wait for a packet whose raw bytes start with the given value (control ack etc).</summary>
        public byte[] WaitForResponse(int expectedLength, byte[] match, int timeoutMs)
        {
            // Every packet taken that does not match is discarded and lost to later readers. The
            // result is null on timeout.
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end)
            {
                // Each take waits for the remaining time, at least 1 ms: 300 ms left waits 300,
                // 0.4 ms left waits 1.
                int take = (int)Math.Max(1, (end - DateTime.UtcNow).TotalMilliseconds);
                if (!junkBuffer.TryTake(out var p, take)) return null;
                if (p.Length != expectedLength) continue;
                bool ok = true; for (int i = 0; i < match.Length; i++) if (p[i] != match[i]) { ok = false; break; }
                if (ok) return p;
            }
            return null;
        }

        /// <summary>
        /// The new handler replaces the old one, then receives the queued packets in arrival order;
        /// its exceptions are ignored here.
        /// </summary>
        public void RegisterHandler(Action<byte[]> handler)
        {
            dataHandler = handler;
            while (junkBuffer.TryTake(out var p))
            {
                try { handler(p); } catch { }
            }
        }

        private async Task ReceiveLoopAsync(CancellationToken cancellationToken)
        {
            long socketErrors = 0;
            log($"{LogPrefix} receiver loop started on port {localPort}");
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    UdpReceiveResult result;
                    var client = udp;
                    if (client == null) break;
                    try
                    {
                        result = await client.ReceiveAsync().ConfigureAwait(false);
                    }
                    catch (ObjectDisposedException) { break; }
                    catch (NullReferenceException) { break; }
                    catch (SocketException ex)
                    {
                        socketErrors++;
                        // Logs the first 20 socket errors, then only every thousandth.
                        if (socketErrors <= 20 || socketErrors % 1000 == 0)
                        {
                            log($"{LogPrefix} receive socket error {ex.SocketErrorCode} ({ex.ErrorCode}), count {socketErrors}");
                        }
                        continue;
                    }
                    var p = result.Buffer;
                    // Datagrams shorter than 16 bytes are dropped.
                    if (p.Length < 16) continue;
                    // Pings and acks are consumed here and never reach the handler or the queue.
                    if (IsIdlePing(p)) { PingReply(p); continue; }
                    if (IsIdleAck(p)) { RetransmitReply(p); continue; }
                    var h = dataHandler;
                    if (h != null)
                    {
                        try { h(p); } catch (Exception ex) { log($"{LogPrefix} receiver handler exception: {ex.Message}"); }
                    }
                    else if (junkBuffer.Count < 256)
                    {
                        junkBuffer.Add(p);   // drop stale bytes when nobody is reading
                    }
                }
            }
            catch (Exception ex) { log($"{LogPrefix} receiver loop exception: {ex.Message}"); }
            log($"{LogPrefix} receiver loop stopped");
        }

        // Idle keepalive packet 0x15 (21 bytes).
        private static bool IsIdlePing(byte[] p)
        {
            // Byte 0 is not checked; only the 21-byte length, the zero bytes 1–3 and type 7 in
            // byte 4.
            return p.Length == 21 && p[1] == 0 && p[2] == 0 && p[3] == 0
                   && p[4] == 0x07 && p[5] == 0;
        }

        private void PingReply(byte[] p)
        {
            var seq = (ushort)(p[6] | (p[7] << 8));
            // Byte 16 being zero marks a request, answered with the same sequence and bytes 17–20
            // echoed; anything else counts as a reply and refreshes lastRxTicks.
            if (p[16] == 0)   // request: echo the rig's id back
            {
                SendIdlePing(new[] { p[17], p[18], p[19], p[20] }, seq);
            }
            else              // reply
            {
                Interlocked.Exchange(ref lastRxTicks, DateTime.UtcNow.Ticks);
            }
        }

        private void SendIdlePing(byte[] localId, ushort rcvSeq)
        {
            byte kind = 1;
            // A null id means a new request of kind 0 with a fresh id; otherwise kind 1 echoes the
            // given id.
            if (localId == null)   // request
            {
                kind = 0;
                var rnd = new byte[1];
                using (var r = new RNGCryptoServiceProvider()) { r.GetBytes(rnd); }
                // The id is one random byte, the counter in little-endian order, then 0x06.
                localId = new[] { rnd[0], (byte)pingSeqCounter, (byte)(pingSeqCounter >> 8), (byte)0x06 };
                pingSeqCounter++;
            }
            var idp = new byte[21];
            idp[0] = 0x15; idp[4] = 0x07; idp[6] = (byte)rcvSeq; idp[7] = (byte)(rcvSeq >> 8);
            IcomStreamClient.WriteUInt32(idp, 8, ClientId);
            IcomStreamClient.WriteUInt32(idp, 12, ServerId);
            idp[16] = kind;
            idp[17] = localId[0]; idp[18] = localId[1]; idp[19] = localId[2]; idp[20] = localId[3];
            SendDatagram(idp);
        }

        public void SendDelayed(ushort firstSeq, int delayMs, CancellationToken ct)
        {
            // Stamping lastRxTicks makes IdleMilliseconds count from now rather than return 0.
            // Every call starts another loop, and all loops share delayedSeqCounter.
            delayedSeqCounter = firstSeq;
            Interlocked.Exchange(ref lastRxTicks, DateTime.UtcNow.Ticks);
            _ = Task.Run(async () =>
            {
                try
                {
                    while (!ct.IsCancellationRequested)
                    {
                        var s = delayedSeqCounter;
                        delayedSeqCounter = (ushort)(s + 1);
                        SendIdlePing(null, s);
                        // Cancellation makes Task.Delay throw OperationCanceledException, which
                        // ends the loop quietly.
                        await Task.Delay(delayMs, ct).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException) { }
                catch (Exception ex) { log($"{LogPrefix} retransmit request exception: {ex.Message}"); }
            });
        }

        public void StartKeepAlive(int delayMs, CancellationToken ct)
        {
            _ = Task.Run(async () =>
            {
                try
                {
                    while (!ct.IsCancellationRequested)
                    {
                        // The zero sequence is overwritten by SendReliable, so each keep-alive
                        // takes the next sequence and joins the history.
                        SendReliable(MakeControlPacket(0));
                        await Task.Delay(delayMs, ct).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException) { }
                catch (Exception ex) { log($"{LogPrefix} keep-alive exception: {ex.Message}"); }
            });
        }

        private byte[] MakeControlPacket(ushort cbSeq)
        {
            // 16-byte layout: [len 4][type 2][seq 2][myId 4][remoteId 4].
            var cbPkt = new byte[16];
            cbPkt[0] = 0x10;
            cbPkt[6] = (byte)cbSeq; cbPkt[7] = (byte)(cbSeq >> 8);
            IcomStreamClient.WriteUInt32(cbPkt, 8, ClientId);
            IcomStreamClient.WriteUInt32(cbPkt, 12, ServerId);
            return cbPkt;
        }

        private static bool IsIdleAck(byte[] cbPacket)
        {
            // Accepts type 1 when the length byte is 16 (one sequence) or 24 (sequence ranges).
            return cbPacket.Length >= 16
                   && cbPacket[1] == 0
                   && cbPacket[2] == 0
                   && cbPacket[3] == 0
                   && cbPacket[4] == 0x01
                   && cbPacket[5] == 0
                   && (cbPacket[0] == 16 || cbPacket[0] == 24);
        }

        private void RetransmitReply(byte[] cbPacket)
        {
            // In the 16-byte form, bytes 6–7 name the single sequence to resend.
            if (cbPacket[0] == 0x10)
            {
                var cbSeq = (ushort)(cbPacket[6] | (cbPacket[7] << 8));
                HandleRetransmit(cbSeq);
            }
            else
            {
                // Tail = array of (start, end) pairs, 4 bytes each.
                for (int cbOff = 16; cbOff + 3 < cbPacket.Length; cbOff += 4)
                {
                    var cbStart = (ushort)(cbPacket[cbOff] | (cbPacket[cbOff + 1] << 8));
                    var cbEnd = (ushort)(cbPacket[cbOff + 2] | (cbPacket[cbOff + 3] << 8));
                    var cbSeq = cbStart;
                    // Ranges are inclusive and wrap: start 65534 and end 1 resend 65534, 65535, 0
                    // and 1.
                    while (true)
                    {
                        HandleRetransmit(cbSeq);
                        if (cbSeq == cbEnd) break;
                        cbSeq = (ushort)(cbSeq + 1);
                    }
                }
            }
        }

        private void HandleRetransmit(ushort cbSeq)
        {
            byte[] cbData;
            lock (splitTxHistoryLock)
            {
                // Only the lookup is done under the lock; the sends happen outside it.
                splitTxHistory.TryGetValue(cbSeq, out cbData);
            }
            // An evicted or never-sent sequence is answered with an empty control packet carrying
            // that sequence. Either way it is sent twice.
            if (cbData == null) cbData = MakeControlPacket(cbSeq);
            SendDatagram(cbData);
            SendDatagram(cbData);
        }
    }
}
