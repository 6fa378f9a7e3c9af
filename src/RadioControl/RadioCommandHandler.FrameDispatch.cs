/*
 * Answers frames received from a controlling program by building replies from the current values
 * held in static fields of MainForm4 and writing them out through SendFrame. ProcessCivFrame
 * chooses a branch first by the frame's total length, then by the command byte at index 4 and, for
 * most lengths, the sub-command at index 5; menu-style requests are matched with IsMenuItem on
 * bytes 6 and 7. Each branch does one of two things. It may fill a reply buffer taken from
 * protocolBytes or built inline, stamp bytes 2 and 3 through SetReplyHeader and send it. Or it
 * passes the frame to DecodeResponse and answers with the frameAck or frameNak buffer. Numbers are
 * turned into bytes by ToBcdBytes and copied into fixed reply positions, and frames matching no
 * branch are appended as hex to a log file in the user's Personal folder, at most ten times per
 * length group.
 */
using System;
using System.IO;
using System.Threading;

namespace RadioControl {
    public partial class RadioCommandHandler {
        /// <summary>
        /// Dispatches one received frame by its length. Within each length group the else-if chain
        /// is tested top to bottom and the first match wins, so a broad test on the command byte
        /// alone, such as command 37 or command 6 in seven-byte frames, catches every sub-command
        /// that no earlier test took. Exceptions from Convert calls on form values are not caught
        /// here, except in the AF gain branch, so they reach the caller.
        /// </summary>
        private void ProcessCivFrame(byte[] frame, int length) {
            // Six-byte frames are told apart by the command byte alone; only the command 37 branch
            // also reads index 5.
            if (length == 6) {
                if (frame[4] == 3) {
                    byte[] reply = protocolBytes.FrequencyReply;
                    SetReplyHeader(reply);
                    int frequency;
                    // Any activeVFO value other than the 21223 entry selects VFO B.
                    // Convert.ToInt32 on the frequency string returns 0 for null and throws
                    // FormatException for text that is not an integer.
                    if (MainForm4.activeVFO == StringTable.Get(21223)) {
                        frequency = Convert.ToInt32(MainForm4.vfoAFrequency);
                    } else {
                        frequency = Convert.ToInt32(MainForm4.vfoBFrequency);
                    }
                    // The BCD bytes are copied in reverse index order, bcd[4] into reply[5] down
                    // to bcd[0] into reply[9], so the element with the highest index goes out
                    // first.
                    byte[] bcd = ToBcdBytes(frequency);
                    reply[5] = bcd[4];
                    reply[6] = bcd[3];
                    reply[7] = bcd[2];
                    reply[8] = bcd[1];
                    reply[9] = bcd[0];
                    // A fixed count of 11 is sent regardless of the buffer's length, so
                    // FrequencyReply must hold at least 11 bytes or SendFrame is asked for more
                    // than exists.
                    SendFrame(reply, 0, 11);
                } else if (frame[4] == 4) {
                    byte[] reply = protocolBytes.ModeReply;
                    // SetReplyHeader rewrites bytes 2 and 3 on every reply; any byte not assigned
                    // in a branch goes out with whatever the buffer already holds.
                    SetReplyHeader(reply);
                    string mode = MainForm4.Mode;
                    // Mode strings map to the codes 0 to 8, 17 to 19 and 23. A mode matching none
                    // of the entries leaves reply[5] unchanged from the buffer's current content.
                    if (mode == StringTable.Get(7205)) {
                        reply[5] = 0;
                    } else if (mode == StringTable.Get(7439)) {
                        reply[5] = 1;
                    } else if (mode == StringTable.Get(8365)) {
                        reply[5] = 2;
                    } else if (mode == StringTable.Get(7230)) {
                        reply[5] = 3;
                    } else if (mode == StringTable.Get(7260)) {
                        reply[5] = 4;
                    } else if (mode == StringTable.Get(8370)) {
                        reply[5] = 5;
                    } else if (mode == StringTable.Get(42783)) {
                        reply[5] = 6;
                    } else if (mode == StringTable.Get(11235)) {
                        reply[5] = 7;
                    } else if (mode == StringTable.Get(11244)) {
                        reply[5] = 8;
                    } else if (mode == StringTable.Get(42790)) {
                        reply[5] = 17;
                    } else if (mode == StringTable.Get(7253)) {
                        reply[5] = 18;
                    } else if (mode == StringTable.Get(11257)) {
                        reply[5] = 19;
                    } else if (mode == StringTable.Get(21357)) {
                        reply[5] = 23;
                    }
                    // The filter byte is 1, 2 or 3, and an unmatched filter string leaves reply[6]
                    // as it was.
                    string filter = MainForm4.filter;
                    if (filter == StringTable.Get(21367)) {
                        reply[6] = 1;
                    } else if (filter == StringTable.Get(37679)) {
                        reply[6] = 2;
                    } else if (filter == StringTable.Get(39598)) {
                        reply[6] = 3;
                    }
                    // The count of 8 sends indices 0 through 7, which ends one position past the
                    // filter byte.
                    SendFrame(reply, 0, 8);
                } else if (frame[4] == 7) {
                    // A six-byte command 7 gets no data back. DecodeResponse judges the frame and
                    // its result picks frameAck or frameNak.
                    ReplyAckOrNak(frame, 6);
                } else if (frame[4] == 15) {
                    // Split status maps the 18625 entry to 0 and the 18632 entry to 1. Any other
                    // value, including null, leaves byte 5 untouched.
                    byte[] reply = protocolBytes.SplitReply;
                    string split = MainForm4.splitStatus;
                    SetReplyHeader(reply);
                    if (split == StringTable.Get(18625)) {
                        reply[5] = 0;
                    } else if (split == StringTable.Get(18632)) {
                        reply[5] = 1;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 18) {
                    // The four antenna entries map to 0 to 3 in byte 5, and unmatched text leaves
                    // the byte as it was.
                    byte[] reply = protocolBytes.AntennaReply;
                    string antenna = MainForm4.antenna;
                    SetReplyHeader(reply);
                    if (antenna == StringTable.Get(18471)) {
                        reply[5] = 0;
                    } else if (antenna == StringTable.Get(18448)) {
                        reply[5] = 1;
                    } else if (antenna == StringTable.Get(18474)) {
                        reply[5] = 2;
                    } else if (antenna == StringTable.Get(37895)) {
                        reply[5] = 3;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 17) {
                    byte[] reply = protocolBytes.AttenuatorReply;
                    string attenuator = MainForm4.attenuator;
                    SetReplyHeader(reply);
                    reply[5] = 0;
                    // The attenuator string is parsed as an integer and only its last BCD element,
                    // bcd[4], is placed in byte 5.
                    byte[] bcd = ToBcdBytes(Convert.ToInt32(attenuator));
                    reply[5] = bcd[4];
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 37) {
                    // Command 37 reads index 5 to pick the VFO: 0 selects A and any other value
                    // selects B. The reply echoes that choice as 0 or 1 in byte 5 and carries the
                    // frequency in bytes 6 to 10, highest BCD index first.
                    byte[] reply = protocolBytes.VfoFrequencyReply;
                    SetReplyHeader(reply);
                    int frequency;
                    if (frame[5] == 0) {
                        frequency = Convert.ToInt32(MainForm4.vfoAFrequency);
                        reply[5] = 0;
                    } else {
                        frequency = Convert.ToInt32(MainForm4.vfoBFrequency);
                        reply[5] = 1;
                    }
                    byte[] bcd = ToBcdBytes(frequency);
                    reply[6] = bcd[4];
                    reply[7] = bcd[3];
                    reply[8] = bcd[2];
                    reply[9] = bcd[1];
                    reply[10] = bcd[0];
                    SendFrame(reply, 0, reply.Length);
                } else {
                    // An unrecognised six-byte frame is logged with 17 hex characters, exactly six
                    // bytes and their five hyphens. pollCount stops further logging once ten such
                    // frames have been written.
                    if (pollCount < 10) {
                        AppendFrameLog(42799, 42836, frame, 17);
                        pollCount++;
                    }
                }
            } else if (length == 7) {
                // Most seven-byte frames carry a sub-command at index 5, so these tests compare
                // both the command and the sub-command byte.
                if (frame[4] == 7 && frame[5] == 208) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 7 && frame[5] == 176) {
                    // The answer depends on what DecodeResponse returns. The A and B frequency
                    // strings are swapped whatever it returns, and the swap is done before the ack
                    // or nak is sent.
                    string response = DecodeResponse(frame, 7);
                    string vfoA = MainForm4.vfoAFrequency;
                    string vfoB = MainForm4.vfoBFrequency;
                    // Both strings are read into locals first, so assigning A before B does not
                    // lose A's original value.
                    MainForm4.vfoAFrequency = vfoB;
                    MainForm4.vfoBFrequency = vfoA;
                    SendAckOrNak(response);
                } else if (frame[4] == 7 && frame[5] == 0) {
                    string response = DecodeResponse(frame, 7);
                    // Blocks the calling thread for 300 ms before answering, and any other frame
                    // handling on that thread waits with it.
                    Thread.Sleep(300);
                    SendAckOrNak(response);
                } else if (frame[4] == 7 && frame[5] == 1) {
                    string response = DecodeResponse(frame, 7);
                    Thread.Sleep(300);
                    SendAckOrNak(response);
                } else if (frame[4] == 7 && frame[5] == 177) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 7 && frame[5] == 209) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 7 && frame[5] == 160) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 20 && frame[5] == 7) {
                    // Level replies carry two BCD bytes in positions 6 and 7, as SendLevelReply
                    // lays them out.
                    SendLevelReply(protocolBytes.PbtInnerReply, MainForm4.ptInnerValue);
                } else if (frame[4] == 20 && frame[5] == 8) {
                    SendLevelReply(protocolBytes.PbtOuterReply, MainForm4.ptOuterValue);
                } else if (frame[4] == 21 && frame[5] == 2) {
                    // s_Meter is a string parsed with Convert.ToInt32, so non-numeric text throws
                    // FormatException here.
                    SendLevelReply(protocolBytes.SMeterReply, Convert.ToInt32(MainForm4.s_Meter));
                } else if (frame[4] == 37) {
                    byte[] reply = protocolBytes.VfoFrequencyReply;
                    SetReplyHeader(reply);
                    int frequency;
                    if (frame[5] == 0) {
                        frequency = Convert.ToInt32(MainForm4.vfoAFrequency);
                        reply[5] = 0;
                    } else {
                        frequency = Convert.ToInt32(MainForm4.vfoBFrequency);
                        reply[5] = 1;
                    }
                    byte[] bcd = ToBcdBytes(frequency);
                    reply[6] = bcd[4];
                    reply[7] = bcd[3];
                    reply[8] = bcd[2];
                    reply[9] = bcd[1];
                    reply[10] = bcd[0];
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 38) {
                    // The reply carries the VFO choice in byte 5, the mode in byte 6, the data
                    // mode in byte 7 and the filter in byte 8.
                    byte[] reply = protocolBytes.VfoModeReply;
                    SetReplyHeader(reply);
                    if (frame[5] == 0) {
                        reply[5] = 0;
                    } else {
                        reply[5] = 1;
                    }
                    // Unlike the six-byte mode reply, this table has no entries for the 42783 and
                    // 21357 strings, so those modes leave byte 6 as the buffer already holds it.
                    string mode = MainForm4.Mode;
                    if (mode == StringTable.Get(7205)) {
                        reply[6] = 0;
                    } else if (mode == StringTable.Get(7439)) {
                        reply[6] = 1;
                    } else if (mode == StringTable.Get(8365)) {
                        reply[6] = 2;
                    } else if (mode == StringTable.Get(7230)) {
                        reply[6] = 3;
                    } else if (mode == StringTable.Get(7260)) {
                        reply[6] = 4;
                    } else if (mode == StringTable.Get(8370)) {
                        reply[6] = 5;
                    } else if (mode == StringTable.Get(11235)) {
                        reply[6] = 7;
                    } else if (mode == StringTable.Get(11244)) {
                        reply[6] = 8;
                    } else if (mode == StringTable.Get(42790)) {
                        reply[6] = 17;
                    } else if (mode == StringTable.Get(7253)) {
                        reply[6] = 18;
                    } else if (mode == StringTable.Get(11257)) {
                        reply[6] = 19;
                    }
                    // The data mode maps four entries to 0 to 3, and unmatched text leaves byte 7
                    // unchanged.
                    string dataMode = MainForm4.dataModeMode;
                    if (dataMode == StringTable.Get(21362)) {
                        reply[7] = 0;
                    } else if (dataMode == StringTable.Get(21367)) {
                        reply[7] = 1;
                    } else if (dataMode == StringTable.Get(37679)) {
                        reply[7] = 2;
                    } else if (dataMode == StringTable.Get(39598)) {
                        reply[7] = 3;
                    }
                    string filter = MainForm4.filter;
                    if (filter == StringTable.Get(21367)) {
                        reply[8] = 1;
                    } else if (filter == StringTable.Get(37679)) {
                        reply[8] = 2;
                    } else if (filter == StringTable.Get(39598)) {
                        reply[8] = 3;
                    }
                    // Sends 10 bytes, indices 0 to 9, which covers the filter byte at index 8 and
                    // one more position.
                    SendFrame(reply, 0, 10);
                } else if (frame[4] == 26 && frame[5] == 6) {
                    // Both lookups here end in a plain else, so a data mode or filter string
                    // matching no entry is reported as 3 rather than left unchanged. Example: an
                    // empty dataModeFilter gives reply[7] = 3.
                    byte[] reply = protocolBytes.DataModeReply;
                    SetReplyHeader(reply);
                    if (MainForm4.dataModeMode == StringTable.Get(21362)) {
                        reply[6] = 0;
                    } else if (MainForm4.dataModeMode == StringTable.Get(21367)) {
                        reply[6] = 1;
                    } else if (MainForm4.dataModeMode == StringTable.Get(37679)) {
                        reply[6] = 2;
                    } else {
                        reply[6] = 3;
                    }
                    if (MainForm4.dataModeFilter == StringTable.Get(18625)) {
                        reply[7] = 0;
                    } else if (MainForm4.dataModeFilter == StringTable.Get(21367)) {
                        reply[7] = 1;
                    } else if (MainForm4.dataModeFilter == StringTable.Get(37679)) {
                        reply[7] = 2;
                    } else {
                        reply[7] = 3;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 28 && frame[5] == 0) {
                    // Status replies put 1 in byte 6 when the comparison holds and 0 otherwise, so
                    // a null or unexpected status string reads as 0.
                    SendStatusReply(protocolBytes.TransceiveReply, MainForm4.transceiverStatus == StringTable.Get(18840));
                } else if (frame[4] == 7 && frame[5] == 192) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 7 && frame[5] == 193) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 33 && frame[5] == 0) {
                    // The RIT reply carries a sign flag in byte 8 and two BCD bytes of the offset
                    // in bytes 6 and 7.
                    byte[] reply = protocolBytes.RitFrequencyReply;
                    string offset = MainForm4.itFrequency;
                    SetReplyHeader(reply);
                    // A string containing the 37948 entry sets the sign byte to 1. Remove(0, 1)
                    // then drops the first character, whatever position the match was found at.
                    if (offset.Contains(StringTable.Get(37948))) {
                        reply[8] = 1;
                        offset = offset.Remove(0, 1);
                    } else {
                        reply[8] = 0;
                    }
                    // Every occurrence of the 18390 entry is stripped before parsing. Anything
                    // left that is not an integer makes Convert.ToInt32 throw FormatException.
                    offset = offset.Replace(StringTable.Get(18390), "");
                    byte[] bcd = ToBcdBytes(Convert.ToInt32(offset));
                    // Only the two highest-index BCD elements are sent: bcd[4] in byte 6 and
                    // bcd[3] in byte 7.
                    reply[6] = bcd[4];
                    reply[7] = bcd[3];
                    SendFrame(reply, 0, 10);
                } else if (frame[4] == 33 && frame[5] == 1) {
                    byte[] reply = protocolBytes.RitStatusReply;
                    string rit = MainForm4.ritStatus;
                    SetReplyHeader(reply);
                    // Any value other than the 18632 entry, including null, reports 0.
                    if (rit == StringTable.Get(18632)) {
                        reply[6] = 1;
                    } else {
                        reply[6] = 0;
                    }
                    SendFrame(reply, 0, 8);
                } else if (frame[4] == 33 && frame[5] == 2) {
                    byte[] reply = protocolBytes.XitStatusReply;
                    string xit = MainForm4.xitStatus;
                    SetReplyHeader(reply);
                    if (xit == StringTable.Get(18632)) {
                        reply[6] = 1;
                    } else {
                        reply[6] = 0;
                    }
                    SendFrame(reply, 0, 8);
                } else if (frame[4] == 28 && frame[5] == 1) {
                    // TunerReply serves both sub-commands 1 and 4. Each branch sets byte 5 itself
                    // so the reply echoes the sub-command that was asked for.
                    byte[] reply = protocolBytes.TunerReply;
                    reply[5] = 1;
                    string tuner = MainForm4.tunerStatus;
                    SetReplyHeader(reply);
                    if (tuner == StringTable.Get(18632)) {
                        reply[6] = 1;
                    } else {
                        reply[6] = 0;
                    }
                    SendFrame(reply, 0, 8);
                } else if (frame[4] == 28 && frame[5] == 4) {
                    byte[] reply = protocolBytes.TunerReply;
                    string tuner = MainForm4.tunerStatus;
                    SetReplyHeader(reply);
                    if (tuner == StringTable.Get(18632)) {
                        reply[6] = 1;
                    } else {
                        reply[6] = 0;
                    }
                    reply[5] = 4;
                    SendFrame(reply, 0, 8);
                } else if (frame[4] == 7 && frame[5] == 194) {
                    // Dual watch reports 1 only when its status equals the 18632 entry.
                    SendStatusReply(protocolBytes.DualWatchReply, MainForm4.dualWatchStatus == StringTable.Get(18632));
                } else if (frame[4] == 7 && frame[5] == 210) {
                    // Main or sub is reported as 1 whenever the active VFO is anything but the
                    // 21223 entry, the inverse of the test that picks VFO A for frequency reads.
                    SendStatusReply(protocolBytes.MainSubReply, MainForm4.activeVFO != StringTable.Get(21223));
                } else if (frame[4] == 20 && frame[5] == 1) {
                    // An exception while reading the volume, converting it or sending is
                    // swallowed. The handler then goes on with no reply and no log entry instead
                    // of passing the failure to the caller.
                    try {
                        SendLevelReply(protocolBytes.AfGainReply, MainForm4.volume);
                    } catch (Exception) {
                    }
                } else if (frame[4] == 15 && (frame[5] == 0 || frame[5] == 1)) {
                    // Command 15 is acknowledged only for sub-bytes 0 and 1, and other sub-bytes
                    // fall through to the log.
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 26 && frame[5] == 3) {
                    // ifRawBandwidth is used directly as an int, and only its last BCD element
                    // goes into byte 6.
                    byte[] reply = protocolBytes.IfFilterWidthReply;
                    SetReplyHeader(reply);
                    byte[] bcd = ToBcdBytes(MainForm4.ifRawBandwidth);
                    reply[6] = bcd[4];
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 20 && frame[5] == 12) {
                    SendLevelReply(protocolBytes.KeySpeedReply, MainForm4.cwSpeed);
                } else if (frame[4] == 20 && frame[5] == 9) {
                    SendLevelReply(protocolBytes.CwPitchReply, Convert.ToInt32(MainForm4.cwPitch));
                } else if (frame[4] == 6) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 23 && frame[5] == 255) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 14 && frame[5] == 0) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 22 && frame[5] == 66) {
                    SendStatusReply(protocolBytes.RepeaterToneReply, MainForm4.repeaterToneStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 67) {
                    SendStatusReply(protocolBytes.ToneSquelchReply, MainForm4.tqslStatus == StringTable.Get(18632));
                } else if (frame[4] == 27 && frame[5] == 0) {
                    // The tone comes from the fixed 42883 table entry, not from form state, so
                    // both tone replies report the same number. After the 18390 entry is stripped
                    // the rest is parsed, and bytes 8, 7 and 6 receive bcd[4], bcd[3] and bcd[2].
                    byte[] reply = protocolBytes.RepeaterToneFrequencyReply;
                    string tone = StringTable.Get(42883);
                    SetReplyHeader(reply);
                    tone = tone.Replace(StringTable.Get(18390), "");
                    byte[] bcd = ToBcdBytes(Convert.ToInt32(tone));
                    reply[8] = bcd[4];
                    reply[7] = bcd[3];
                    reply[6] = bcd[2];
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 27 && frame[5] == 1) {
                    // Built the same way as the repeater tone reply, into
                    // ToneSquelchFrequencyReply.
                    byte[] reply = protocolBytes.ToneSquelchFrequencyReply;
                    string tone = StringTable.Get(42883);
                    SetReplyHeader(reply);
                    tone = tone.Replace(StringTable.Get(18390), "");
                    byte[] bcd = ToBcdBytes(Convert.ToInt32(tone));
                    reply[8] = bcd[4];
                    reply[7] = bcd[3];
                    reply[6] = bcd[2];
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 21 && frame[5] == 1) {
                    // Built inline. SetReplyHeader overwrites the literal values at indices 2 and
                    // 3, so only bytes 4 to 7 of the literal reach the wire as written, with a
                    // constant 0 in byte 6.
                    byte[] reply = new byte[]{254, 254, 224, 244, 21, 1, 0, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 86) {
                    SendStatusReply(protocolBytes.IfFilterShapeReply, MainForm4.tqslStatus == StringTable.Get(42892));
                } else if (frame[4] == 22 && frame[5] == 83) {
                    // This reply is sent with only its header bytes changed.
                    byte[] reply = protocolBytes.VscReply;
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 69) {
                    SendStatusReply(protocolBytes.MonitorReply, MainForm4.monitorStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 68) {
                    SendStatusReply(protocolBytes.CompressorReply, MainForm4.compressionStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 34) {
                    SendStatusReply(protocolBytes.NoiseBlankerReply, MainForm4.noiseBlankerStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 64) {
                    SendStatusReply(protocolBytes.NoiseReductionReply, MainForm4.noiseReductionStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 50) {
                    // The four APF entries map to 0 to 3, and unmatched text leaves byte 6
                    // unchanged.
                    byte[] reply = protocolBytes.AudioPeakFilterReply;
                    string apf = MainForm4.apfStatus;
                    SetReplyHeader(reply);
                    if (apf == StringTable.Get(18625)) {
                        reply[6] = 0;
                    } else if (apf == StringTable.Get(42901)) {
                        reply[6] = 1;
                    } else if (apf == StringTable.Get(39784)) {
                        reply[6] = 2;
                    } else if (apf == StringTable.Get(42910)) {
                        reply[6] = 3;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 24 && frame[5] == 1) {
                    // Sub-command 1 always gets frameAck, because the argument is the same entry
                    // that SendAckOrNak compares against.
                    SendAckOrNak(StringTable.Get(5820));
                } else if (frame[4] == 24 && frame[5] == 0) {
                    // Sub-command 0 gets frameNak unless the 5825 entry equals the 5820 entry.
                    SendAckOrNak(StringTable.Get(5825));
                } else if (frame[4] == 22 && frame[5] == 79) {
                    SendStatusReply(protocolBytes.TwinPeakReply, MainForm4.twinPeakStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 78) {
                    SendStatusReply(protocolBytes.DigiSelReply, MainForm4.digiSelStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 71) {
                    // Break-in maps three entries to 0 to 2, and any other value leaves byte 6 as
                    // it was.
                    byte[] reply = protocolBytes.BreakInReply;
                    string breakIn = MainForm4.breakInStatus;
                    SetReplyHeader(reply);
                    if (breakIn == StringTable.Get(18625)) {
                        reply[6] = 0;
                    } else if (breakIn == StringTable.Get(42917)) {
                        reply[6] = 1;
                    } else if (breakIn == StringTable.Get(42926)) {
                        reply[6] = 2;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 88) {
                    // Inline 8-byte reply. Byte 6 falls back to 2 for any bandwidth other than the
                    // two entries listed, null included.
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 244, 22, 88, 0, 253};
                    SetReplyHeader(reply);
                    string bandwidth = MainForm4.txBandwidth;
                    if (bandwidth == StringTable.Get(42935)) {
                        reply[6] = 0;
                    } else if (bandwidth == StringTable.Get(42946)) {
                        reply[6] = 1;
                    } else {
                        reply[6] = 2;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 65) {
                    SendStatusReply(protocolBytes.AutoNotchReply, MainForm4.autoNotchStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 72) {
                    SendStatusReply(protocolBytes.ManualNotchReply, MainForm4.manualNotchStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 87) {
                    // Notch width maps three entries to 0 to 2, and unmatched text leaves byte 6
                    // unchanged.
                    byte[] reply = protocolBytes.ManualNotchWidthReply;
                    string width = MainForm4.manualNotchWidth;
                    SetReplyHeader(reply);
                    if (width == StringTable.Get(42901)) {
                        reply[6] = 0;
                    } else if (width == StringTable.Get(39784)) {
                        reply[6] = 1;
                    } else if (width == StringTable.Get(42910)) {
                        reply[6] = 2;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 18) {
                    // AGC uses the codes 1 to 3 only, so an unmatched value never produces 0 and
                    // leaves byte 6 as the buffer holds it.
                    byte[] reply = protocolBytes.AgcReply;
                    string agc = MainForm4.agc;
                    SetReplyHeader(reply);
                    if (agc == StringTable.Get(37986)) {
                        reply[6] = 1;
                    } else if (agc == StringTable.Get(39784)) {
                        reply[6] = 2;
                    } else if (agc == StringTable.Get(39791)) {
                        reply[6] = 3;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 26 && frame[5] == 4) {
                    // A fixed reply with a constant 16 in byte 6, sent after the header is
                    // stamped.
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 244, 26, 4, 16, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 2) {
                    byte[] reply = protocolBytes.PreampReply;
                    string preamp = MainForm4.preAmpStatus;
                    SetReplyHeader(reply);
                    if (preamp == StringTable.Get(18625)) {
                        reply[6] = 0;
                    } else if (preamp == StringTable.Get(18471)) {
                        reply[6] = 1;
                    } else if (preamp == StringTable.Get(18448)) {
                        reply[6] = 2;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 101) {
                    // Both the 22/101 and 26/7 requests answer from ipStatus with the same reply
                    // buffer.
                    SendStatusReply(protocolBytes.IpPlusReply, MainForm4.ipStatus == StringTable.Get(18632));
                } else if (frame[4] == 26 && frame[5] == 7) {
                    SendStatusReply(protocolBytes.IpPlusReply, MainForm4.ipStatus == StringTable.Get(18632));
                } else if (frame[4] == 20 && frame[5] == 10) {
                    SendLevelReply(protocolBytes.RfPowerReply, MainForm4.rfPower);
                } else if (frame[4] == 20 && frame[5] == 3) {
                    SendLevelReply(protocolBytes.SquelchReply, MainForm4.squelchLevel);
                } else if (frame[4] == 20 && frame[5] == 2) {
                    SendLevelReply(protocolBytes.RfGainReply, MainForm4.rfGain);
                } else if (frame[4] == 20 && frame[5] == 13) {
                    SendLevelReply(protocolBytes.NotchPositionReply, MainForm4.manualNotchLevel);
                } else if (frame[4] == 20 && frame[5] == 15) {
                    // A fixed reply with a constant 0 in byte 6.
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 244, 20, 15, 0, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 20 && frame[5] == 6) {
                    SendLevelReply(protocolBytes.NoiseReductionLevelReply, MainForm4.noiseReductionLevel);
                } else if (frame[4] == 20 && frame[5] == 18) {
                    SendLevelReply(protocolBytes.NoiseBlankerLevelReply, MainForm4.noiseBlankerLevel);
                } else if (frame[4] == 20 && frame[5] == 21) {
                    SendLevelReply(protocolBytes.MonitorGainReply, MainForm4.monitorLevel);
                } else if (frame[4] == 20 && frame[5] == 14) {
                    SendLevelReply(protocolBytes.CompressionLevelReply, MainForm4.compressionLevel);
                } else if (frame[4] == 21 && frame[5] == 17) {
                    SendLevelReply(extraFrame, MainForm4.powerMeter);
                } else if (frame[4] == 21 && frame[5] == 21) {
                    SendLevelReply(protocolBytes.VddMeterReply, MainForm4.vddMeter);
                } else if (frame[4] == 21 && frame[5] == 22) {
                    SendLevelReply(protocolBytes.IdMeterReply, MainForm4.idMeter);
                } else if (frame[4] == 21 && frame[5] == 7) {
                    SendStatusReply(protocolBytes.OverflowReply, MainForm4.overflowStatus == StringTable.Get(18632));
                } else if (frame[4] == 22 && frame[5] == 70) {
                    SendStatusReply(protocolBytes.VoxReply, MainForm4.voxStatus == StringTable.Get(18632));
                } else if (frame[4] == 20 && frame[5] == 20) {
                    SendLevelReply(protocolBytes.DriveGainReply, MainForm4.driveGain);
                } else if (frame[4] == 39 && frame[5] == 20) {
                    // The scope replies send constant bytes 6 and 7 and read no form state.
                    byte[] reply = protocolBytes.ScopeModeReply;
                    SetReplyHeader(reply);
                    reply[6] = 0;
                    reply[7] = 0;
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 39 && frame[5] == 22) {
                    byte[] reply = protocolBytes.ScopeSpanReply;
                    SetReplyHeader(reply);
                    reply[6] = 0;
                    reply[7] = 1;
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 39 && frame[5] == 23) {
                    byte[] reply = protocolBytes.ScopeEdgeReply;
                    SetReplyHeader(reply);
                    reply[6] = 0;
                    reply[7] = 1;
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 80) {
                    SendStatusReply(protocolBytes.DialLockReply, MainForm4.dialLock == StringTable.Get(18632));
                } else if (frame[4] == 20 && frame[5] == 5) {
                    SendLevelReply(protocolBytes.ApfPositionReply, MainForm4.apfPosition);
                } else if (frame[4] == 20 && frame[5] == 22) {
                    SendLevelReply(protocolBytes.VoxGainReply, MainForm4.voxGain);
                } else if (frame[4] == 20 && frame[5] == 23) {
                    SendLevelReply(protocolBytes.AntiVoxGainReply, MainForm4.antivoxGain);
                } else if (frame[4] == 20 && frame[5] == 11) {
                    SendLevelReply(protocolBytes.MicGainReply, MainForm4.micGain);
                } else if (frame[4] == 17) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 25 && frame[5] == 0) {
                    // Nothing is answered for this request.
                } else if (frame[4] == 28 && frame[5] == 3) {
                    // The transmit frequency string is parsed and its BCD elements are written in
                    // reverse into bytes 6 to 10, matching the layout of the VFO frequency reply.
                    byte[] reply = protocolBytes.TransmitFrequencyReply;
                    SetReplyHeader(reply);
                    int frequency = Convert.ToInt32(MainForm4.transmitFrequency);
                    byte[] bcd = ToBcdBytes(frequency);
                    reply[6] = bcd[4];
                    reply[7] = bcd[3];
                    reply[8] = bcd[2];
                    reply[9] = bcd[1];
                    reply[10] = bcd[0];
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 90) {
                    byte[] reply = protocolBytes.SatelliteReply;
                    // SatelliteReply also serves the 22/76 request, so bytes 4 and 5 are rewritten
                    // each time to match the request being answered.
                    reply[4] = 22;
                    reply[5] = 90;
                    string satellite = MainForm4.satStatus;
                    SetReplyHeader(reply);
                    // A satellite status matching neither entry leaves byte 6 as the buffer holds
                    // it.
                    if (satellite == StringTable.Get(18625)) {
                        reply[6] = 0;
                    } else if (satellite == StringTable.Get(18632)) {
                        reply[6] = 1;
                    }
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 22 && frame[5] == 76) {
                    byte[] reply = protocolBytes.SatelliteReply;
                    SetReplyHeader(reply);
                    reply[4] = 22;
                    reply[5] = 76;
                    reply[6] = 0;
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 18 && frame[5] == 0) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 18 && frame[5] == 1) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 18 && frame[5] == 2) {
                    ReplyAckOrNak(frame, 7);
                } else if (frame[4] == 18 && frame[5] == 3) {
                    ReplyAckOrNak(frame, 7);
                } else {
                    if (errorCount < 10) {
                        // Logged with 21 hex characters, seven bytes plus the hyphen after the
                        // seventh. The frame array must therefore hold at least eight bytes, or
                        // Substring throws ArgumentOutOfRangeException.
                        AppendFrameLog(42957, 42994, frame, 21);
                        errorCount++;
                    }
                }
            } else if (length == 8) {
                // Most eight-byte frames are set commands. They are judged by DecodeResponse and
                // answered with an ack or nak, not with data.
                if (frame[4] == 6) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 66) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 4) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 26 && frame[5] == 3) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 28 && frame[5] == 0) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 28 && frame[5] == 2) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 39 && frame[5] == 17) {
                    // 39/17 gets frameAck directly without DecodeResponse, so it is acknowledged
                    // whatever its content.
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (frame[4] == 7 && frame[5] == 194) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 94) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 70) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 33 && frame[5] == 1) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 33 && frame[5] == 2) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 7 && frame[5] == 210) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 64) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 1) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 10) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 2) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 3) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 6) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 18) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 34) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 7) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 8) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 21) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 13) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 65) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 22) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 23) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 20 && frame[5] == 11) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 68) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 78) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 69) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 2) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 72) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 80) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 18) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 28 && frame[5] == 1) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 26 && frame[5] == 6) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 79) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 26 && frame[5] == 4) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 39 && frame[5] == 16) {
                    // 39/16 is acknowledged unconditionally, like 39/17.
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (frame[4] == 20 && frame[5] == 14) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 18) {
                    // Command 18 with any sub-byte is caught here, after the more specific tests
                    // above.
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 22 && frame[5] == 90) {
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 40) {
                    // Commands 40 and 38 are matched on the command byte alone, so every sub-byte
                    // is judged and acknowledged.
                    ReplyAckOrNak(frame, 8);
                } else if (frame[4] == 38) {
                    ReplyAckOrNak(frame, 8);
                } else {
                    if (ackCount < 10) {
                        // Unmatched eight-byte frames are logged only while serialPort is open,
                        // and ackCount counts only entries that were actually written. The 24
                        // characters cover eight bytes and a trailing hyphen.
                        if (serialPort.IsOpen) {
                            AppendFrameLog(43041, 43078, frame, 24);
                            ackCount++;
                        }
                    }
                }
            } else if (length == 9) {
                // Nine-byte frames include the menu reads, which IsMenuItem matches on command 26,
                // sub 5 and the item bytes at indices 6 and 7.
                if (frame[4] == 38) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 27 && frame[5] == 0) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 14) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 12) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 7) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 8) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 26 && frame[5] == 6) {
                    ReplyAckOrNak(frame, 9);
                } else if (IsMenuItem(frame, 2, 148)) {
                    SendApfTypeReply();
                } else if (IsMenuItem(frame, 1, 65)) {
                    SendApfTypeReply();
                } else if (IsMenuItem(frame, 0, 145)) {
                    // Inline menu replies carry the item number in bytes 6 and 7 and a constant
                    // value in byte 8. SetReplyHeader then puts 224 at index 2 and RadioAddress at
                    // index 3, reversing the literal's order.
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 224, 26, 5, 0, 145, 4, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (IsMenuItem(frame, 0, 65)) {
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 224, 26, 5, 0, 65, 0, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (IsMenuItem(frame, 0, 66)) {
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 224, 26, 5, 0, 66, 0, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (IsMenuItem(frame, 0, 68)) {
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 224, 26, 5, 0, 68, 0, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (IsMenuItem(frame, 2, 144)) {
                    // Three different item numbers, 2/144, 3/17 and 1/137, all return the noise
                    // blanker depth.
                    SendNoiseBlankerDepthReply();
                } else if (IsMenuItem(frame, 3, 17)) {
                    SendNoiseBlankerDepthReply();
                } else if (IsMenuItem(frame, 1, 137)) {
                    SendNoiseBlankerDepthReply();
                } else if (IsMenuItem(frame, 2, 145)) {
                    SendNoiseBlankerWidthReply();
                } else if (IsMenuItem(frame, 3, 18)) {
                    SendNoiseBlankerWidthReply();
                } else if (IsMenuItem(frame, 1, 144)) {
                    SendNoiseBlankerWidthReply();
                } else if (IsMenuItem(frame, 1, 83)) {
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 224, 26, 5, 1, 83, 0, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (IsMenuItem(frame, 1, 113)) {
                    byte[] reply = new byte[]{254, 254, protocolBytes.RadioAddress, 224, 26, 5, 1, 113, 0, 253};
                    SetReplyHeader(reply);
                    SendFrame(reply, 0, reply.Length);
                } else if (frame[4] == 20 && frame[5] == 2) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 3) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 10) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 13) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 1) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 6) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 18) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 21) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 22) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 23) {
                    ReplyAckOrNak(frame, 9);
                } else if (frame[4] == 20 && frame[5] == 11) {
                    ReplyAckOrNak(frame, 9);
                } else if (IsMenuItem(frame, 2, 147)) {
                    // 2/147, 3/16 and 1/145 all return the VOX delay reply.
                    SendVoxDelayReply();
                } else if (IsMenuItem(frame, 3, 16)) {
                    SendVoxDelayReply();
                } else if (IsMenuItem(frame, 1, 145)) {
                    SendVoxDelayReply();
                } else if (IsMenuItem(frame, 1, 112)) {
                    SendNoiseBlankerDepthReply();
                } else if (IsMenuItem(frame, 1, 89)) {
                    SendNoiseBlankerDepthReply();
                } else if (IsMenuItem(frame, 1, 96)) {
                    SendNoiseBlankerWidthReply();
                } else if (IsMenuItem(frame, 1, 133)) {
                    SendNoiseBlankerDepthReply();
                } else if (IsMenuItem(frame, 1, 134)) {
                    SendNoiseBlankerWidthReply();
                } else {
                    if (nakCount < 10) {
                        // nakCount limits the log to ten unmatched nine-byte frames of 27 hex
                        // characters each.
                        AppendFrameLog(43156, 43193, frame, 27);
                        nakCount++;
                    }
                }
            } else if (length == 10) {
                // Ten-byte frames are mostly menu writes. Some are judged by DecodeResponse and
                // others receive frameAck without any check.
                if (frame[4] == 38) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 1, 18)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 1, 112)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 1, 113)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 1, 2)) {
                    // These items are acknowledged unconditionally without DecodeResponse being
                    // called.
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 146)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 151)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 98)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 0, 97)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 0, 105)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 0, 145)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 2, 144)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 2, 145)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 2, 147)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 3, 9)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 2, 149)) {
                    // 2/149 and 0/37 in ten-byte form are answered with the APF level reply rather
                    // than an ack.
                    SendApfLevelReply();
                } else if (IsMenuItem(frame, 0, 37)) {
                    SendApfLevelReply();
                } else if (IsMenuItem(frame, 0, 113)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 83)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 1, 22)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 117)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 1, 88)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 48)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 1, 85)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 1, 64)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 152)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 137)) {
                    SendFrame(frameAck, 0, frameAck.Length);
                } else if (IsMenuItem(frame, 0, 149)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 0, 150)) {
                    ReplyAckOrNak(frame, 10);
                } else if (IsMenuItem(frame, 3, 87)) {
                    ReplyAckOrNak(frame, 10);
                } else {
                    if (timeoutCount < 10) {
                        // timeoutCount limits the log to ten unmatched ten-byte frames of 30 hex
                        // characters each.
                        AppendFrameLog(43240, 43279, frame, 30);
                        timeoutCount++;
                    }
                }
            } else if (length == 11) {
                if (frame[4] == 0) {
                    // An eleven-byte command 0 frame is passed to DecodeResponse and its result is
                    // discarded, so nothing is sent back.
                    DecodeResponse(frame, 11);
                } else if (frame[4] == 5) {
                    ReplyAckOrNak(frame, 11);
                } else if (IsMenuItem(frame, 2, 145)) {
                    ReplyAckOrNak(frame, 11);
                } else if (IsMenuItem(frame, 3, 88)) {
                    ReplyAckOrNak(frame, 11);
                } else if (IsMenuItem(frame, 3, 86)) {
                    ReplyAckOrNak(frame, 11);
                } else {
                    if (echoCount < 10) {
                        // echoCount limits the log to ten unmatched eleven-byte frames of 33 hex
                        // characters each.
                        AppendFrameLog(43328, 43367, frame, 33);
                        echoCount++;
                    }
                }
            } else if (length == 12) {
                if (frame[4] == 37) {
                    // When commandText equals the 18632 entry, byte 5 of the caller's array is set
                    // to 1 before DecodeResponse sees the frame, and the change stays in that
                    // array after the call.
                    if (commandText == StringTable.Get(18632)) {
                        frame[5] = 1;
                    }
                    ReplyAckOrNak(frame, 12);
                } else {
                    if (retryCount < 10) {
                        // retryCount limits the log to ten unmatched twelve-byte frames of 36 hex
                        // characters each.
                        AppendFrameLog(43416, 43455, frame, 36);
                        retryCount++;
                    }
                }
            } else {
                // Any other length is acknowledged unconditionally before logging is considered.
                // Frames with 254 in byte 4 are acknowledged but not logged, and sequenceNumber
                // serves only as the log cap.
                SendFrame(frameAck, 0, frameAck.Length);
                if (sequenceNumber < 10) {
                    if (!(frame[4] == 254)) {
                        AppendFrameLog(43504, 43553, frame, 36);
                        sequenceNumber++;
                    }
                }
            }
        }

        /// <summary>
        /// Puts 224 in byte 2 and RadioAddress in byte 3 of a reply. Every reply builder calls this
        /// before sending, so whatever a buffer or literal held at those indices is replaced.
        /// </summary>
        private void SetReplyHeader(byte[] reply) {
            reply[2] = 224;
            reply[3] = protocolBytes.RadioAddress;
        }

        /// <summary>
        /// Sends frameAck only when the response string equals the 5820 entry. Every other value,
        /// null included, gets frameNak.
        /// </summary>
        private void SendAckOrNak(string response) {
            if (response == StringTable.Get(5820)) {
                SendFrame(frameAck, 0, frameAck.Length);
            } else {
                SendFrame(frameNak, 0, frameNak.Length);
            }
        }

        /// <summary>
        /// Judges the first length bytes of a frame through DecodeResponse and answers with an ack
        /// or nak; the frame itself is never echoed.
        /// </summary>
        private void ReplyAckOrNak(byte[] frame, int length) {
            string response = DecodeResponse(frame, length);
            SendAckOrNak(response);
        }

        /// <summary>
        /// Puts 1 or 0 in byte 6 after stamping the header, then sends the whole buffer, so the
        /// buffer's length sets the frame size.
        /// </summary>
        private void SendStatusReply(byte[] reply, bool on) {
            SetReplyHeader(reply);
            if (on) {
                reply[6] = 1;
            } else {
                reply[6] = 0;
            }
            SendFrame(reply, 0, reply.Length);
        }

        /// <summary>
        /// Writes the two highest-index BCD elements of level, bcd[3] into byte 6 and bcd[4] into
        /// byte 7. Unlike the frequency replies, the higher index goes later, and the whole buffer
        /// is sent.
        /// </summary>
        private void SendLevelReply(byte[] reply, int level) {
            SetReplyHeader(reply);
            byte[] bcd = ToBcdBytes(level);
            reply[7] = bcd[4];
            reply[6] = bcd[3];
            SendFrame(reply, 0, reply.Length);
        }

        /// <summary>
        /// True only for command 26 with sub-command 5 whose item bytes at indices 6 and 7 equal
        /// high and low. The frame must hold at least eight bytes, or the index check throws.
        /// </summary>
        private static bool IsMenuItem(byte[] frame, byte high, byte low) {
            return frame[4] == 26 && frame[5] == 5 && frame[6] == high && frame[7] == low;
        }

        /// <summary>
        /// The two entries map to 0 and 1 in byte 8, and an unmatched APF type leaves that byte as
        /// the buffer holds it.
        /// </summary>
        private void SendApfTypeReply() {
            byte[] reply = protocolBytes.ApfTypeReply;
            string apfType = MainForm4.apfType;
            SetReplyHeader(reply);
            if (apfType == StringTable.Get(43125)) {
                reply[8] = 0;
            } else if (apfType == StringTable.Get(42892)) {
                reply[8] = 1;
            }
            SendFrame(reply, 0, reply.Length);
        }

        /// <summary>
        /// Only the last BCD element of the depth level is sent, in byte 8.
        /// </summary>
        private void SendNoiseBlankerDepthReply() {
            byte[] reply = protocolBytes.NoiseBlankerDepthReply;
            SetReplyHeader(reply);
            byte[] bcd = ToBcdBytes(MainForm4.noiseBlankerDepthLevel);
            reply[8] = bcd[4];
            SendFrame(reply, 0, reply.Length);
        }

        /// <summary>
        /// The width level takes two bytes, bcd[3] in byte 8 and bcd[4] in byte 9.
        /// </summary>
        private void SendNoiseBlankerWidthReply() {
            byte[] reply = protocolBytes.NoiseBlankerWidthReply;
            SetReplyHeader(reply);
            byte[] bcd = ToBcdBytes(MainForm4.noiseBlankerWidthLevel);
            reply[9] = bcd[4];
            reply[8] = bcd[3];
            SendFrame(reply, 0, reply.Length);
        }

        /// <summary>
        /// Four delay entries map to 0 to 3 in byte 8, and any other value leaves the byte
        /// unchanged.
        /// </summary>
        private void SendVoxDelayReply() {
            byte[] reply = protocolBytes.VoxDelayReply;
            SetReplyHeader(reply);
            string delay = MainForm4.voxVoiceDelay;
            if (delay == StringTable.Get(18625)) {
                reply[8] = 0;
            } else if (delay == StringTable.Get(43136)) {
                reply[8] = 1;
            } else if (delay == StringTable.Get(39784)) {
                reply[8] = 2;
            } else if (delay == StringTable.Get(43147)) {
                reply[8] = 3;
            }
            SendFrame(reply, 0, reply.Length);
        }

        /// <summary>
        /// Writes apfLevel into byte 8 as a plain binary byte, not as BCD like the other level
        /// replies. Convert.ToByte throws OverflowException for values outside 0 to 255, and then
        /// nothing is sent.
        /// </summary>
        private void SendApfLevelReply() {
            byte[] reply = protocolBytes.ApfLevelReply;
            int level = MainForm4.apfLevel;
            reply[8] = Convert.ToByte(level);
            SetReplyHeader(reply);
            SendFrame(reply, 0, reply.Length);
        }

        /// <summary>
        /// Appends a timestamped header line and a hex dump of the frame to a log file named by the
        /// fileKey entry. hexLength cuts the dump to the part each caller wants.
        /// </summary>
        private void AppendFrameLog(int fileKey, int suffixKey, byte[] frame, int hexLength) {
            // The path is the Personal special folder with the fileKey entry appended directly, so
            // that entry must supply any path separator.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // FileMode.Append creates the file when it is missing and starts writing at its end.
            // An I/O failure here, such as the file being locked, throws to the dispatcher.
            using (FileStream stream = File.Open(folder + StringTable.Get(fileKey), FileMode.Append)) {
                StreamWriter writer = new StreamWriter(stream);
                // The header line joins the 12461 entry, the current local time as formatted by
                // Convert.ToString, and the suffix entry.
                writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(suffixKey));
                // BitConverter.ToString gives two uppercase hex digits per byte, separated by
                // hyphens, so n bytes make 3n − 1 characters. A hexLength of 17 covers exactly six
                // bytes, and Substring throws when the hex string is shorter than hexLength.
                string hex = BitConverter.ToString(frame);
                hex = hex.Substring(0, hexLength);
                writer.WriteLine(hex);
                // Close flushes the writer's buffered text into the stream. The using block
                // disposes only the stream, so without this call the buffered lines would never
                // reach the file.
                writer.Close();
            }
        }
    }
}
