/*
 * Each method takes syncLock, sends one command frame with Send, reads the reply with ReadResponse
 * into the shared lastResponse field, and turns it into a string from StringTable. A reply whose
 * byte 0 is 0x00 yields label 5825. Otherwise a read method either maps one reply byte (index 5, 6
 * or 8) to a label or passes reply bytes through DecodeBcd and returns the number as text. A write
 * method returns label 5820 or an empty string. Before sending, a write method patches one or two
 * bytes of its frame from the argument, so the frame keeps the last written value between calls.
 * Text arguments must equal a label that the matching read method returns; any other text returns
 * label 5825 without sending.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Sends a frame whose content is never changed here and reports only whether the reply's
        /// byte 0 is zero: label 5825 if it is, label 5820 if not.
        /// </summary>
        public static String WriteSwapVfo() {
            lock (syncLock) {
                // Send sits outside the try, so an exception it throws leaves the method. Only
                // errors from ReadResponse and from the reply checks are turned into a label.
                Send(DataBlock111, 0, DataBlock111.Length);
                try {
                    // The frame and an expected reply length go to ReadResponse. Its result
                    // replaces lastResponse, which every method here overwrites while holding the
                    // same lock.
                    lastResponse = ReadResponse(DataBlock111, DataBlockLength102);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        return StringTable.GetString(5820);
                    }
                } catch (System.Exception e) {
                    // Only this command and WriteCopyVfo return label 75663 on an exception. All
                    // the others return the same failure label they use for a rejected reply.
                    return StringTable.GetString(75663);
                }
            }
        }

        /// <summary>
        /// Follows the same shape as WriteSwapVfo, but with its own frame and reply length. It
        /// returns 5825 for a zero byte 0, 5820 otherwise and 75663 on an exception.
        /// </summary>
        public static String WriteCopyVfo() {
            lock (syncLock) {
                Send(DataBlock112, 0, DataBlock112.Length);
                try {
                    lastResponse = ReadResponse(DataBlock112, DataBlockLength103);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        return StringTable.GetString(5820);
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(75663);
                }
            }
        }

        /// <summary>
        /// A rejected reply and an exception both return the failure label here, unlike
        /// WriteSwapVfo.
        /// </summary>
        public static String ReadSplit() {
            lock (syncLock) {
                Send(DataBlock113, 0, DataBlock113.Length);
                try {
                    lastResponse = ReadResponse(DataBlock113, DataBlockLength104);
                    // Byte 0 is checked before byte 5, so a zero byte 0 returns 5825 whatever byte
                    // 5 holds.
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        // For example, with a nonzero byte 0 and byte 5 equal to 0x11, the chain
                        // skips 0x00 and 0x01 and returns label 21229.
                        if (lastResponse[5] == 0x00) {
                            return StringTable.GetString(18625);
                        } else if (lastResponse[5] == 0x01) {
                            return StringTable.GetString(18632);
                        } else if (lastResponse[5] == 0x11) {
                            return StringTable.GetString(21229);
                        } else if (lastResponse[5] == 0x12) {
                            return StringTable.GetString(21238);
                        } else {
                            // A byte 5 value outside the four listed ones gives label 5825, the
                            // same result as a zero byte 0, so a caller can't tell the two cases
                            // apart.
                            return StringTable.GetString(5825);
                        }
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Only the two labels that ReadSplit also returns for 0x00 and 0x01 can be written.
        /// Any other text returns the failure label before anything is sent. This means 0x11 and
        /// 0x12 can be read but never written.
        /// </summary>
        public static String WriteSplit(string value) {
            // The frame byte is patched inside the lock, so no other command here can run between
            // the patch and the Send that uses it.
            lock (syncLock) {
                if (value == StringTable.GetString(18625)) {
                    DataBlock114[5] = 0x00;
                } else if (value == StringTable.GetString(18632)) {
                    DataBlock114[5] = 0x01;
                } else {
                    // This early return sends nothing and leaves DataBlock114[5] holding whatever
                    // the previous successful match wrote.
                    return StringTable.GetString(5825);
                }

                // DataBlock114 keeps the patched byte 5 after the call, so the next WriteSplit
                // overwrites it before sending again.
                Send(DataBlock114, 0, DataBlock114.Length);
                try {
                    lastResponse = ReadResponse(DataBlock114, DataBlockLength105);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        return StringTable.GetString(5820);
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        public static String ReadIfFilterWidth() {
            // Both digits start at zero and only index 1 is filled below, so index 0 stays zero in
            // the value passed to DecodeBcd.
            byte[] bcdDigits = new byte[2];
            String ret = StringTable.GetString(39394);
            lock (syncLock) {
                Send(IfFilterWidthBlock, 0, IfFilterWidthBlock.Length);
                try {
                    lastResponse = ReadResponse(IfFilterWidthBlock, IfFilterWidthLength);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        // The whole width comes from reply byte 6 alone, placed as the second of
                        // the two digit bytes.
                        bcdDigits[1] = lastResponse[6];

                        // The decoded number is returned as its decimal text, not as a StringTable
                        // label.
                        ret = Convert.ToString(DecodeBcd(bcdDigits));

                        return ret;
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        public static String WriteIfFilterWidth(int value) {
            lock (syncLock) {
                String ret = "";

                // Only element 4 of EncodeBcd's result is copied, into frame byte 6. This is the
                // same reply index that ReadIfFilterWidth decodes.
                byte[] hedder = EncodeBcd(value);
                DataBlock134[6] = hedder[4];

                Send(DataBlock134, 0, DataBlock134.Length);
                try {
                    lastResponse = ReadResponse(DataBlock134, DataBlockLength125);
                    // On a nonzero byte 0 this returns ret, which is still empty, instead of the
                    // label 5820 that the text-valued writes return.
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        return ret;
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Maps reply byte 6 to one of two labels, and only when byte 0 is nonzero.
        /// </summary>
        public static String ReadIfFilterType() {
            lock (syncLock) {
                Send(DataBlock135, 0, DataBlock135.Length);
                try {
                    lastResponse = ReadResponse(DataBlock135, DataBlockLength126);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        // Reply byte 6 carries the power mode. 0x00 and 0x01 map to the two labels
                        // that WriteIfFilterType accepts, and anything else is treated as a failure.
                        if (lastResponse[6] == 0x00) {
                            return StringTable.GetString(43125);
                        } else if (lastResponse[6] == 0x01) {
                            return StringTable.GetString(42892);
                        } else  {
                            return StringTable.GetString(5825);
                        }
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        public static String WriteIfFilterType(String value) {
            // The text is matched and the frame byte set before the lock is taken. An unmatched
            // value returns 5825 without locking or sending.
            if (value == StringTable.GetString(43125)) {
                DataBlock136[6] = 0x00;
            } else if (value == StringTable.GetString(42892)) {
                DataBlock136[6] = 0x01;
            } else {
                return StringTable.GetString(5825);
            }

            lock (syncLock) {
                // DataBlock136 is sent with byte 6 holding 0x00 or 0x01 from the match above.
                Send(DataBlock136, 0, DataBlock136.Length);
                try {
                    lastResponse = ReadResponse(DataBlock136, DataBlockLength127);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        return StringTable.GetString(5820);
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Maps reply byte 6 to one of three labels, in the same order that WriteTxBw uses to
        /// encode them.
        /// </summary>
        public static String ReadTxBw() {
            lock (syncLock) {
                Send(DataBlock245, 0, DataBlock245.Length);
                try {
                    lastResponse = ReadResponse(DataBlock245, DataBlockLength236);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        // The link state has three values, 0x00 to 0x02, and they match the three
                        // labels that WriteTxBw accepts.
                        if (lastResponse[6] == 0x00) {
                            return StringTable.GetString(42901);
                        } else if (lastResponse[6] == 0x01) {
                            return StringTable.GetString(39784);
                        } else if (lastResponse[6] == 0x02) {
                            return StringTable.GetString(42910);
                        } else {
                            return StringTable.GetString(5825);
                        }
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        public static String WriteTxBw(String value) {
            lock (syncLock) {
                // This is the inverse of ReadTxBw: for example, the text of label 39784 writes
                // 0x01 to frame byte 6, and ReadTxBw maps a reply byte 6 of 0x01 back to that
                // label.
                if (value == StringTable.GetString(42901)) {
                    DataBlock246[6] = 0x00;
                } else if (value == StringTable.GetString(39784)) {
                    DataBlock246[6] = 0x01;
                } else if (value == StringTable.GetString(42910)) {
                    DataBlock246[6] = 0x02;
                } else {
                    // Unmatched text returns here, inside the lock but before Send, so
                    // DataBlock246 is left unchanged.
                    return StringTable.GetString(5825);
                }

                Send(DataBlock246, 0, DataBlock246.Length);
                try {
                    lastResponse = ReadResponse(DataBlock246, DataBlockLength237);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        return StringTable.GetString(5820);
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Uses its own frame and reply length, and reads index 6 where ReadSplit reads index 5.
        /// </summary>
        public static String ReadTwinPeak() {
            lock (syncLock) {
                Send(DataBlock153, 0, DataBlock153.Length);
                try {
                    lastResponse = ReadResponse(DataBlock153, DataBlockLength144);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        // ReadTwinPeak reuses the labels of ReadSplit, but reads index 6 of a
                        // different reply.
                        if (lastResponse[6] == 0x00) {
                            return StringTable.GetString(18625);
                        } else if (lastResponse[6] == 0x01) {
                            return StringTable.GetString(18632);
                        } else {
                            return StringTable.GetString(5825);
                        }
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// This method writes the value that ReadTwinPeak reads back, using the same two labels.
        /// </summary>
        public static String WriteTwinPeak(String value) {
            if (value == StringTable.GetString(18625)) {
                // Frame byte 6 is patched outside the lock. The Send that follows takes the lock.
                DataBlock154[6] = 0x00;
            } else if (value == StringTable.GetString(18632)) {
                DataBlock154[6] = 0x01;
            } else {
                return StringTable.GetString(5825);
            }

            lock (syncLock) {
                Send(DataBlock154, 0, DataBlock154.Length);
                try {
                    lastResponse = ReadResponse(DataBlock154, DataBlockLength145);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825); 
                    } else {
                        return StringTable.GetString(5820);
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Unlike ReadIfFilterWidth, both digit bytes come from the reply: byte 6 becomes the first
        /// digit byte and byte 7 the second.
        /// </summary>
        public static String ReadCwSpeed() {
            String ret = "";
            byte[] bcdDigits = new byte[2];
            lock (syncLock) {
                Send(CwSpeedBlock, 0, CwSpeedBlock.Length);
                try {
                    lastResponse = ReadResponse(CwSpeedBlock, CwSpeedLength);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        bcdDigits[0] = lastResponse[6];
                        bcdDigits[1] = lastResponse[7];

                        // DecodeBcd's result is turned into decimal text, so a caller gets a
                        // number string rather than a label.
                        ret = Convert.ToString(DecodeBcd(bcdDigits));
                        return ret;
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        public static String WriteCwSpeed(int value) {
            lock (syncLock) {
                String ret = "";

                // Element 3 of EncodeBcd's result goes to frame byte 6 and element 4 to byte 7.
                // This matches the order in which ReadCwSpeed feeds reply bytes 6 and 7 to
                // DecodeBcd.
                byte[] hedder = EncodeBcd(value);
                DataBlock138[7] = hedder[4];
                DataBlock138[6] = hedder[3];

                Send(DataBlock138, 0, DataBlock138.Length);
                try {
                    lastResponse = ReadResponse(DataBlock138, DataBlockLength129);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        // A nonzero byte 0 returns the empty ret, as in WriteIfFilterWidth.
                        return ret;
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Decodes reply bytes 6 and 7 the same way ReadCwSpeed does, using the CwPitchBlock frame
        /// and CwPitchLength.
        /// </summary>
        public static String ReadCwPitch() {
            String ret = "";
            byte[] bcdDigits = new byte[2];
            lock (syncLock) {
                Send(CwPitchBlock, 0, CwPitchBlock.Length);
                try {
                    lastResponse = ReadResponse(CwPitchBlock, CwPitchLength);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        bcdDigits[0] = lastResponse[6];
                        bcdDigits[1] = lastResponse[7];

                        ret = Convert.ToString(DecodeBcd(bcdDigits));
                        return ret;
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        public static String WriteCwPitch(int value) {
            lock (syncLock) {
                String ret = "";

                // Splits the value across frame bytes 6 and 7 in the same order that WriteCwSpeed
                // uses, but in DataBlock140.
                byte[] hedder = EncodeBcd(value);
                DataBlock140[7] = hedder[4];
                DataBlock140[6] = hedder[3];

                Send(DataBlock140, 0, DataBlock140.Length);
                try {
                    lastResponse = ReadResponse(DataBlock140, DataBlockLength131);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        return ret;
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Reads the flag from reply byte 8 rather than byte 6. The values 0x00, 0x01 and 0x02 map
        /// to labels 53042, 53049 and 53056.
        /// </summary>
        public static String ReadKeyerType() {
            String ret = "";
            byte[] bcdDigits = new byte[2];
            lock (syncLock) {
                Send(DataBlock218, 0, DataBlock218.Length);
                try {
                    lastResponse = ReadResponse(DataBlock218, DataBlockLength209);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        if (lastResponse[8] == 0x00) {
                            return StringTable.GetString(53042);
                        } else if (lastResponse[8] == 0x01) {
                            return StringTable.GetString(53049);
                        } else if (lastResponse[8] == 0x02) {
                            return StringTable.GetString(53056);
                        } else {
                            ret = Convert.ToString(DecodeBcd(bcdDigits));
                            return ret;
                        }
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Maps text to frame byte 8, in the inverse of ReadKeyerType. Any text other than those
        /// three labels returns 5825 before Send.
        /// </summary>
        public static String WriteKeyerType(String value) {
            lock (syncLock) {
                if (value == StringTable.GetString(53042)) {
                    // The flag byte is at frame index 8, which matches the reply index that
                    // ReadKeyerType reads.
                    DataBlock219[8] = 0x00;
                } else if (value == StringTable.GetString(53049)) {
                    DataBlock219[8] = 0x01;
                } else if (value == StringTable.GetString(53056)) {
                    DataBlock219[8] = 0x02;
                } else {
                    return StringTable.GetString(5825);
                }

                // DataBlock219 keeps the byte 8 value written here until the next successful match
                // overwrites it.
                Send(DataBlock219, 0, DataBlock219.Length);
                try {
                    lastResponse = ReadResponse(DataBlock219, DataBlockLength210);
                    if (lastResponse[0] == 0x00) {
                        return StringTable.GetString(5825);
                    } else {
                        return StringTable.GetString(5820);
                    }
                } catch (System.Exception e) {
                    return StringTable.GetString(5825);
                }
            }
        }

    }
}
