/*
 * Reads one reply frame byte by byte into the shared lastResponse buffer, copying each stored byte
 * into ackTemplate so that fixed positions can be tested as the frame grows. One of three read
 * loops is chosen. While isListening is true, bytes come through FillReceiveSlot and the call
 * gives up when idleCount turns nonzero. Otherwise bytes come from serialPort directly, with a
 * separate shorter path when lastCommand equals one of four StringTable entries. Frames that
 * appear in the stream are handled in place: some are passed to EnqueueOutbound or EnqueueInbound,
 * some are skipped, and some end the call. The caller always gets lastResponse back, and an
 * attempt is accepted when lastResponse[3] equals DeviceAddress.
 */
namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Returns the shared lastResponse array itself rather than a new one, so a later call
        /// overwrites what an earlier caller received. readCount is the number of non-0xFC byte
        /// slots one attempt consumes before the address check.
        /// </summary>
        private static byte[] DecodeFrame(byte[] buffer, int readCount)
        {
            // On this path every byte comes from FillReceiveSlot and is followed by an idleCount
            // check. A nonzero idleCount aborts the whole call with lastResponse[0] set to 0.
            if (isListening)
            {
                // Up to 50 attempts. Each reads a frame from position 0 and is kept only if byte 3
                // matches DeviceAddress, so frames with another value there are read and discarded
                // until the limit is hit.
                for (int attempt = 0; attempt < 50; attempt++)
                {
                    // count is the next write position in both lastResponse and ackTemplate, and
                    // also the number of bytes stored in this attempt.
                    int count = 0;
                    // Positions 4 to 11 are set to 255 before every attempt so the pattern tests
                    // below cannot match bytes left from an earlier frame or call. Because bytes
                    // go in at ackTemplate[count] from count 0, a test on index 4 can fire only
                    // once the fifth byte of this frame is stored.
                    ackTemplate[4] = 255;
                    ackTemplate[5] = 255;
                    ackTemplate[6] = 255;
                    ackTemplate[7] = 255;
                    ackTemplate[8] = 255;
                    ackTemplate[9] = 255;
                    ackTemplate[10] = 255;
                    ackTemplate[11] = 255;

                    // Each pass stores one byte. A skipped 0xFC undoes the loop increment, so
                    // reading FC FC at i = 2 leaves i at 2 and neither byte counts toward
                    // readCount. At i = 0 there is no undo, so a leading 0xFC uses up one slot.
                    for (int i = 0; i < readCount; i++)
                    {

                        // The idleCount test comes before the byte is used, so a nonzero idleCount
                        // ends the call without storing anything from this read.
                        FillReceiveSlot();
                        if (idleCount != 0)
                        {
                            // Setting byte 0 to 0 is the failure marker that every early exit
                            // uses; the rest of lastResponse keeps whatever was stored.
                            lastResponse[0] = 0;
                            return lastResponse;
                        }

                        if (receiveSlot[0] != 0xFC)
                        {
                            // count indexes both arrays, so a frame longer than the shorter of the
                            // two ends the call as a failure instead of throwing
                            // IndexOutOfRangeException.
                            if (count >= lastResponse.Length || count >= ackTemplate.Length)
                            {
                                lastResponse[0] = 0;
                                return lastResponse;
                            }
                            lastResponse[count] = receiveSlot[0];
                            ackTemplate[count] = receiveSlot[0];
                            count++;


                            // A 0xFA byte ends the call at once with lastResponse[0] cleared. One
                            // more byte is consumed and dropped first. Both exits return the same
                            // thing, so an idle result on that read changes nothing.
                            if (receiveSlot[0] == 0xFA)
                            {
                                lastResponse[0] = 0;
                                FillReceiveSlot();
                                if (idleCount != 0)
                                {
                                    lastResponse[0] = 0;
                                    return lastResponse;
                                }
                                return lastResponse;
                            }

                        }
                        else
                        {
                            if (i != 0)
                            {
                                i--;
                            }
                        }


                        // When byte 3 is 0xF4, up to 100 more bytes are read until a 0xFD. Then
                        // count goes to 0, ackTemplate[3] is cleared so the test does not fire
                        // again, and i = -1 becomes 0 after the increment, restarting the full
                        // readCount. idleCount is not checked in this wait. If no 0xFD comes,
                        // ackTemplate[3] stays 0xF4 and the wait runs again after the next byte.
                        if (ackTemplate[3] == 0xF4)
                        {
                            for (int waitIndex = 0; waitIndex < 100; waitIndex++)
                            {
                                FillReceiveSlot();
                                if (receiveSlot[0] == 0xFD)
                                {
                                    count = 0;
                                    ackTemplate[3] = 255;

                                    i = -1;
                                    break;
                                }
                            }
                        }

                        // Bytes 4 and 5 equal to 0x27 0x00 start a frame that is read to its end
                        // here. Bytes from index 6 onward go into ackTemplate only, not
                        // lastResponse, until a 0xFD arrives or the array ends. The 1000 limit
                        // applies only if ackTemplate is longer than that.
                        if (ackTemplate[4] == 0x27 && ackTemplate[5] == 0x00)
                        {
                            // If the array fills without a 0xFD, positions 4 and 5 still hold 0x27
                            // 0x00. This block then runs again after the next outer byte and
                            // overwrites from index 6.
                            for (int dataIndex = 6; dataIndex < 1000 && dataIndex < ackTemplate.Length; dataIndex++)
                            {
                                FillReceiveSlot();
                                if (idleCount != 0)
                                {
                                    lastResponse[0] = 0;
                                    return lastResponse;
                                }
                                ackTemplate[dataIndex] = receiveSlot[0];
                                if (ackTemplate[dataIndex] == 0xFD)
                                {
                                    // Putting 255 back in 4 and 5 stops this block from firing
                                    // again on the next byte.
                                    ackTemplate[4] = 255;
                                    ackTemplate[5] = 255;

                                    // Byte 6, the first byte after the 0x27 0x00 pair, picks the
                                    // target: 0x00 goes to EnqueueOutbound, 0x01 to
                                    // EnqueueInbound, and any other value is dropped. Both receive
                                    // the ackTemplate array itself.
                                    if (ackTemplate[6] == 0x00)
                                    {
                                        EnqueueOutbound(ackTemplate);
                                    }
                                    else if (ackTemplate[6] == 0x01)
                                    {
                                        EnqueueInbound(ackTemplate);
                                    }

                                    // The reply being waited for is read again from position 0
                                    // with a full readCount; i = -1 becomes 0 after the loop
                                    // increment.
                                    i = -1;
                                    count = 0;
                                    // A 5 ms pause follows each routed frame unless lastCommand
                                    // equals one of the four listed StringTable entries.
                                    if (lastCommand != StringTable.Get(38009) && lastCommand != StringTable.Get(44164) && lastCommand != StringTable.Get(38039) && lastCommand != StringTable.Get(38054))
                                    {
                                        System.Threading.Thread.Sleep(5);
                                    }

                                    break;
                                }
                            }
                        }



                        // A frame whose fifth byte is 0x00 or 0x01 is skipped: up to 10 more bytes
                        // go to ackTemplate[5..14], and at the first 0xFD count and i restart as
                        // above. A routed 0x27 frame has already set byte 4 back to 255, so it
                        // does not fall in here. After 10 bytes with no 0xFD, byte 4 is unchanged
                        // and the skip repeats after the next byte.
                        if (ackTemplate[4] == 0x00 || ackTemplate[4] == 0x01)
                        {
                            for (int statusIndex = 5; statusIndex < 15; statusIndex++)
                            {

                                FillReceiveSlot();
                                if (idleCount != 0)
                                {
                                    lastResponse[0] = 0;
                                    return lastResponse;
                                }

                                ackTemplate[statusIndex] = receiveSlot[0];
                                if (ackTemplate[statusIndex] == 0xFD)
                                {
                                    i = -1;
                                    count = 0;
                                    ackTemplate[4] = 255;
                                    ackTemplate[5] = 255;

                                    break;
                                }
                            }
                        }


                        // The fixed patterns below end the call as no reply. Each sets
                        // lastResponse[0] = 0 and puts 255 back in some matched positions before
                        // returning. For example, bytes 4 to 9 of 1A 00 x y FF FD match this first
                        // test as soon as byte 9 is stored.
                        if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x00 && ackTemplate[8] == 0xFF && ackTemplate[9] == 0xFD)
                        {
                            lastResponse[0] = 0;

                            ackTemplate[4] = 255;
                            ackTemplate[5] = 255;

                            ackTemplate[8] = 255;
                            ackTemplate[9] = 255;

                            return lastResponse;
                        }

                        // Longer form with FF FD at positions 10 and 11. It can match only if the
                        // form at 8 and 9 did not match on an earlier byte.
                        if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x00 && ackTemplate[10] == 0xFF && ackTemplate[11] == 0xFD)
                        {
                            lastResponse[0] = 0;

                            ackTemplate[4] = 255;
                            ackTemplate[5] = 255;

                            ackTemplate[8] = 255;
                            ackTemplate[9] = 255;
                            ackTemplate[10] = 255;
                            ackTemplate[11] = 255;

                            return lastResponse;
                        }

                        // Form with FF FD at positions 9 and 10, one byte shorter than the
                        // previous one.
                        if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x00 && ackTemplate[9] == 0xFF && ackTemplate[10] == 0xFD)
                        {
                            lastResponse[0] = 0;
                            ackTemplate[4] = 255;
                            ackTemplate[5] = 255;

                            ackTemplate[10] = 255;

                            return lastResponse;
                        }

                        // Variant with 0x07 instead of 0x00 at byte 5, with FF FD at 8 and 9.
                        if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x07 && ackTemplate[8] == 0xFF && ackTemplate[9] == 0xFD)
                        {
                            lastResponse[0] = 0;

                            ackTemplate[4] = 255;
                            ackTemplate[5] = 255;

                            ackTemplate[10] = 255;

                            return lastResponse;
                        }

                        // Bytes 4 to 8 of 20 01 02 FF FD, and 20 00 02 FF FD in the next test,
                        // also end the call as no reply, with positions 4 to 9 set back to 255.
                        if (ackTemplate[4] == 0x20 && ackTemplate[5] == 0x01 && ackTemplate[6] == 0x02 && ackTemplate[7] == 0xFF && ackTemplate[8] == 0xFD)
                        {
                            lastResponse[0] = 0;

                            ackTemplate[4] = 255;
                            ackTemplate[5] = 255;

                            ackTemplate[6] = 255;
                            ackTemplate[7] = 255;

                            ackTemplate[8] = 255;
                            ackTemplate[9] = 255;

                            return lastResponse;
                        }

                        if (ackTemplate[4] == 0x20 && ackTemplate[5] == 0x00 && ackTemplate[6] == 0x02 && ackTemplate[7] == 0xFF && ackTemplate[8] == 0xFD)
                        {
                            lastResponse[0] = 0;

                            ackTemplate[4] = 255;
                            ackTemplate[5] = 255;

                            ackTemplate[6] = 255;
                            ackTemplate[7] = 255;

                            ackTemplate[8] = 255;
                            ackTemplate[9] = 255;

                            return lastResponse;
                        }
                    }




                    // After readCount slots with no early exit, a 0xFA two places before the last
                    // stored byte marks the frame failed. With count = 7, for example,
                    // lastResponse[5] is tested. The count >= 2 guard keeps the index from going
                    // negative.
                    if (count >= 2 && lastResponse[count - 2] == 0xFA)
                    {
                        lastResponse[0] = 0;
                    }


                    // Acceptance looks only at byte 3, so a frame cleared just above is still
                    // returned when the address matches, and the caller sees its byte 0 as 0. Any
                    // other value starts the next attempt, which rewrites lastResponse from
                    // position 0.
                    if (lastResponse[3] == DeviceAddress)
                    {
                        return lastResponse;
                    }
                }
                // All 50 attempts ended without a matching byte 3.
                lastResponse[0] = 0;
                return lastResponse;
            }
            else
            {
                // When not listening, bytes come straight from serialPort.Read one at a time, with
                // no idleCount checks. Unless lastCommand equals one of four StringTable entries,
                // the same 50-attempt reader as above runs without the 0xF4 wait; those four
                // commands take the shorter path further down.
                if (lastCommand != StringTable.Get(44223) && lastCommand != StringTable.Get(42260) && lastCommand != StringTable.Get(38024) && lastCommand != StringTable.Get(38069))
                {
                    for (int attempt = 0; attempt < 50; attempt++)
                    {
                        int count = 0;
                        ackTemplate[4] = 255;
                        ackTemplate[5] = 255;
                        ackTemplate[6] = 255;
                        ackTemplate[7] = 255;
                        ackTemplate[8] = 255;
                        ackTemplate[9] = 255;
                        ackTemplate[10] = 255;
                        ackTemplate[11] = 255;


                        for (int i = 0; i < readCount; i++)
                        {
                            // Reads one byte into receiveSlot[0]. The rest of this pass follows
                            // the listening loop step for step.
                            int bytesRead = serialPort.Read(receiveSlot, 0, 1);

                            if (receiveSlot[0] != 0xFC)
                            {
                                if (count >= lastResponse.Length || count >= ackTemplate.Length)
                                {
                                    lastResponse[0] = 0;
                                    return lastResponse;
                                }
                                lastResponse[count] = receiveSlot[0];
                                ackTemplate[count] = receiveSlot[0];
                                count++;

                                // On 0xFA one more byte is read and dropped before giving up, as
                                // in the listening path.
                                if (receiveSlot[0] == 0xFA)
                                {
                                    lastResponse[0] = 0;
                                    int ackRead = serialPort.Read(receiveSlot, 0, 1);
                                    return lastResponse;
                                }
                            }
                            else
                            {
                                if (i != 0)
                                {
                                    i--;
                                }
                            }

                            // Same 0x27 0x00 handling: the frame is read to 0xFD, routed by byte
                            // 6, and reading restarts at position 0, with the same optional 5 ms
                            // pause.
                            if (ackTemplate[4] == 0x27 && ackTemplate[5] == 0x00)
                            {
                                for (int dataIndex = 6; dataIndex < 1000 && dataIndex < ackTemplate.Length; dataIndex++)
                                {
                                    int dataRead = serialPort.Read(receiveSlot, 0, 1);

                                    ackTemplate[dataIndex] = receiveSlot[0];
                                    if (ackTemplate[dataIndex] == 0xFD)
                                    {
                                        ackTemplate[4] = 255;
                                        ackTemplate[5] = 255;

                                        if (ackTemplate[6] == 0x00)
                                        {
                                            EnqueueOutbound(ackTemplate);
                                        }
                                        else if (ackTemplate[6] == 0x01)
                                        {
                                            EnqueueInbound(ackTemplate);
                                        }

                                        i = -1;
                                        count = 0;
                                        if (lastCommand != StringTable.Get(38009) && lastCommand != StringTable.Get(44164) && lastCommand != StringTable.Get(38039) && lastCommand != StringTable.Get(38054))
                                        {
                                            System.Threading.Thread.Sleep(5);
                                        }

                                        break;
                                    }
                                }
                            }



                            // Frames whose byte 4 is 0x00 or 0x01 are skipped up to their 0xFD,
                            // reading at most 10 more bytes.
                            if (ackTemplate[4] == 0x00 || ackTemplate[4] == 0x01)
                            {
                                for (int statusIndex = 5; statusIndex < 15; statusIndex++)
                                {
                                    int statusRead = serialPort.Read(receiveSlot, 0, 1);

                                    ackTemplate[statusIndex] = receiveSlot[0];
                                    if (ackTemplate[statusIndex] == 0xFD)
                                    {
                                        i = -1;
                                        count = 0;
                                        ackTemplate[4] = 255;
                                        ackTemplate[5] = 255;

                                        break;
                                    }
                                }
                            }

                            // The six no-reply patterns here are the same tests as on the
                            // listening path and likewise return with byte 0 cleared.
                            if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x00 && ackTemplate[8] == 0xFF && ackTemplate[9] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[8] = 255;
                                ackTemplate[9] = 255;

                                return lastResponse;
                            }

                            if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x00 && ackTemplate[10] == 0xFF && ackTemplate[11] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[8] = 255;
                                ackTemplate[9] = 255;
                                ackTemplate[10] = 255;
                                ackTemplate[11] = 255;

                                return lastResponse;
                            }

                            if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x00 && ackTemplate[9] == 0xFF && ackTemplate[10] == 0xFD)
                            {
                                lastResponse[0] = 0;
                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[10] = 255;

                                return lastResponse;
                            }

                            if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x07 && ackTemplate[8] == 0xFF && ackTemplate[9] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[10] = 255;

                                return lastResponse;
                            }

                            if (ackTemplate[4] == 0x20 && ackTemplate[5] == 0x01 && ackTemplate[6] == 0x02 && ackTemplate[7] == 0xFF && ackTemplate[8] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[6] = 255;
                                ackTemplate[7] = 255;

                                ackTemplate[8] = 255;
                                ackTemplate[9] = 255;

                                return lastResponse;
                            }

                            if (ackTemplate[4] == 0x20 && ackTemplate[5] == 0x00 && ackTemplate[6] == 0x02 && ackTemplate[7] == 0xFF && ackTemplate[8] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[6] = 255;
                                ackTemplate[7] = 255;

                                ackTemplate[8] = 255;
                                ackTemplate[9] = 255;

                                return lastResponse;
                            }
                        }


                        // End-of-attempt checks are the same: a 0xFA two places before the end
                        // clears byte 0, and byte 3 equal to DeviceAddress returns the frame.
                        if (count >= 2 && lastResponse[count - 2] == 0xFA)
                        {
                            lastResponse[0] = 0;
                        }
                        if (lastResponse[3] == DeviceAddress)
                        {
                            return lastResponse;
                        }
                    }
                    // Failure after 50 attempts without a matching byte 3.
                    lastResponse[0] = 0;
                    return lastResponse;
                }
                else
                {
                    // Path for the four listed commands: at most 5 attempts, each in two stages,
                    // first a scan of up to 100 bytes and then the usual readCount-slot read.
                    // Positions 4 to 9 are set to 255 before each attempt.
                    for (int attempt = 0; attempt < 5; attempt++)
                    {
                        int count = 0;
                        ackTemplate[4] = 255;
                        ackTemplate[5] = 255;
                        ackTemplate[6] = 255;
                        ackTemplate[7] = 255;
                        ackTemplate[8] = 255;
                        ackTemplate[9] = 255;

                        // The first stage reads until the first 0xFD, which is not stored, and
                        // resets count to 0 so the second stage writes the next frame from
                        // position 0. For example, 19 stored bytes followed by FD are scanned and
                        // then written over. If 100 non-0xFC bytes pass with no 0xFD, count keeps
                        // its value and the second stage appends after them.
                        for (int i = 0; i < 100; i++)
                        {
                            serialPort.Read(receiveSlot, 0, 1);

                            if (receiveSlot[0] == 0xFD)
                            {
                                count = 0;
                                break;
                            }

                            if (receiveSlot[0] != 0xFC)
                            {
                                if (count >= lastResponse.Length || count >= ackTemplate.Length)
                                {
                                    lastResponse[0] = 0;
                                    return lastResponse;
                                }
                                lastResponse[count] = receiveSlot[0];
                                ackTemplate[count] = receiveSlot[0];
                                count++;

                                if (receiveSlot[0] == 0xFA)
                                {
                                    lastResponse[0] = 0;
                                    int ackRead = serialPort.Read(receiveSlot, 0, 1);
                                    return lastResponse;
                                }
                            }
                            else
                            {
                                if (i != 0)
                                {
                                    i--;
                                }
                            }


                            // The 0x00/0x01 skip also runs during the scan, and its i = -1
                            // restarts the 100-read budget.
                            if (ackTemplate[4] == 0x00 || ackTemplate[4] == 0x01)
                            {
                                for (int statusIndex = 5; statusIndex < 15; statusIndex++)
                                {
                                    int statusRead = serialPort.Read(receiveSlot, 0, 1);

                                    ackTemplate[statusIndex] = receiveSlot[0];
                                    if (ackTemplate[statusIndex] == 0xFD)
                                    {
                                        i = -1;
                                        count = 0;
                                        ackTemplate[4] = 255;
                                        ackTemplate[5] = 255;

                                        break;
                                    }
                                }
                            }

                        }
                        // The second stage is the readCount-slot frame read with the status skip
                        // and four no-reply patterns. Frames with 0x27 0x00 at positions 4 and 5
                        // get no special handling on this path.
                        for (int i = 0; i < readCount; i++)
                        {
                            serialPort.Read(receiveSlot, 0, 1);

                            if (receiveSlot[0] != 0xFC)
                            {
                                if (count >= lastResponse.Length || count >= ackTemplate.Length)
                                {
                                    lastResponse[0] = 0;
                                    return lastResponse;
                                }
                                lastResponse[count] = receiveSlot[0];
                                ackTemplate[count] = receiveSlot[0];
                                count++;

                                if (receiveSlot[0] == 0xFA)
                                {
                                    lastResponse[0] = 0;
                                    int ackRead = serialPort.Read(receiveSlot, 0, 1);
                                    return lastResponse;
                                }
                            }
                            else
                            {
                                if (i != 0)
                                {
                                    i--;
                                }
                            }
                            if (ackTemplate[4] == 0x00 || ackTemplate[4] == 0x01)
                            {
                                for (int statusIndex = 5; statusIndex < 15; statusIndex++)
                                {
                                    int statusRead = serialPort.Read(receiveSlot, 0, 1);

                                    ackTemplate[statusIndex] = receiveSlot[0];
                                    if (ackTemplate[statusIndex] == 0xFD)
                                    {
                                        i = -1;
                                        count = 0;
                                        ackTemplate[4] = 255;
                                        ackTemplate[5] = 255;

                                        break;
                                    }
                                }
                            }


                            // Same no-reply tests as above, minus the FF FD-at-10-and-11 form and
                            // the 1A 07 variant.
                            if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x00 && ackTemplate[8] == 0xFF && ackTemplate[9] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[8] = 255;
                                ackTemplate[9] = 255;

                                return lastResponse;
                            }

                            // FF FD at positions 9 and 10; here positions 8 to 10 are set back to
                            // 255.
                            if (ackTemplate[4] == 0x1A && ackTemplate[5] == 0x00 && ackTemplate[9] == 0xFF && ackTemplate[10] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[8] = 255;
                                ackTemplate[9] = 255;
                                ackTemplate[10] = 255;

                                return lastResponse;
                            }

                            if (ackTemplate[4] == 0x20 && ackTemplate[5] == 0x01 && ackTemplate[6] == 0x02 && ackTemplate[7] == 0xFF && ackTemplate[8] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[6] = 255;
                                ackTemplate[7] = 255;

                                ackTemplate[8] = 255;
                                ackTemplate[9] = 255;

                                return lastResponse;
                            }

                            if (ackTemplate[4] == 0x20 && ackTemplate[5] == 0x00 && ackTemplate[6] == 0x02 && ackTemplate[7] == 0xFF && ackTemplate[8] == 0xFD)
                            {
                                lastResponse[0] = 0;

                                ackTemplate[4] = 255;
                                ackTemplate[5] = 255;

                                ackTemplate[6] = 255;
                                ackTemplate[7] = 255;

                                ackTemplate[8] = 255;
                                ackTemplate[9] = 255;

                                return lastResponse;
                            }
                        }

                        // Same end-of-attempt checks as the other paths.
                        if (count >= 2 && lastResponse[count - 2] == 0xFA)
                        {
                            lastResponse[0] = 0;
                        }


                        // If fewer than four bytes were stored in the second stage, byte 3 can
                        // still hold a value written during the scan.
                        if (lastResponse[3] == DeviceAddress)
                        {
                            return lastResponse;
                        }
                    }
                    // Failure after 5 attempts, with byte 0 cleared.
                    lastResponse[0] = 0;
                    return lastResponse;
                }
            }
        }
    }
}
