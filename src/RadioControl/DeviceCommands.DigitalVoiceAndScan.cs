/*
 * Wraps single radio commands as static methods: band writes, main/sub exchange, digital-voice
 * text and squelch reads, call and message text, duplex offset, and scan start and span. Each
 * method sends one prebuilt command block and reads the reply inside syncLock, so a send, its read
 * and the store into the shared lastResponse field happen together. Write methods report the
 * outcome as string-table entry 5820 when reply byte 0 is nonzero, and as 5825 when it is zero or
 * the read throws. Read methods pull ASCII text, BCD digits or hex text from fixed reply offsets,
 * and most of them return 5825 on failure. ReadDuplexOffset and WriteDuplexOffset both choose
 * their byte offsets from lastCommand, so the two stay in step only through that shared field.
 */
using System;

namespace RadioControl {
    public static partial class DeviceCommands {
        /// <summary>
        /// Sends DataBlock272 as it is. Only reply byte 0 decides the result. An empty reply makes
        /// the index throw, and the catch turns that into 5825 as well.
        /// </summary>
        public static string WriteMainBand() {
            lock (syncLock) {
                // Send sits before the try, so an exception while sending reaches the caller
                // rather than becoming 5825. This holds for every method here except
                // WriteDuplexOffset.
                Send(DataBlock272, 0, DataBlock272.Length);
                try {
                    // ReadResponse receives the sent block and the reply length expected for it.
                    // Its result goes into the shared lastResponse, which is why the read stays
                    // inside the lock.
                    lastResponse = ReadResponse(DataBlock272, DataBlockLength263);

                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);

                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        /// <summary>
        /// Same exchange and status rule as WriteMainBand, using DataBlock273 and its own reply
        /// length.
        /// </summary>
        public static string WriteSubBand() {
            lock (syncLock) {
                Send(DataBlock273, 0, DataBlock273.Length);
                try {
                    lastResponse = ReadResponse(DataBlock273, DataBlockLength264);

                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);

                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        /// <summary>
        /// Same exchange and status rule as the band writes, using DataBlock274.
        /// </summary>
        public static string ExchangeMainSub() {
            lock (syncLock) {
                Send(DataBlock274, 0, DataBlock274.Length);
                try {
                    lastResponse = ReadResponse(DataBlock274, DataBlockLength265);
                    if (lastResponse[0] == 0)
                        return StringTable.GetString(5825);
                    else
                        return StringTable.GetString(5820);

                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string ReadDvrxMessage() {
            lock (syncLock) {
                Send(DataBlock265, 0, DataBlock265.Length);
                try {
                    lastResponse = ReadResponse(DataBlock265, DataBlockLength256);
                    // A zero status returns 5825 before any text is read.
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    }

                    // Takes 32 ASCII characters from reply bytes 7 to 38. A reply shorter than 39
                    // bytes makes GetString throw, and the catch turns that into 5825.
                    string licenseKey = System.Text.Encoding.ASCII.GetString(lastResponse, 7, 32);

                    return licenseKey;

                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string ReadDvrxCallsigns() {
            lock (syncLock) {
                Send(DataBlock266, 0, DataBlock266.Length);
                try {
                    lastResponse = ReadResponse(DataBlock266, DataBlockLength257);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    }

                    // Takes 36 characters starting at byte 9, so the reply must hold at least 45
                    // bytes or the result is 5825.
                    string guid = System.Text.Encoding.ASCII.GetString(lastResponse, 9, 36);
                    return guid;
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        /// <summary>
        /// Each of the three strings fills an 8-byte slot of DataBlock264, at offsets 6, 14 and 22.
        /// Only the first 8 encoded bytes of each are used. A null string, or one that encodes to
        /// fewer than 8 bytes, makes GetBytes or Array.Copy throw before the lock, and that
        /// exception goes to the caller.
        /// </summary>
        public static string WriteYourCallsign(string firstField, string secondField, string thirdField) {
            // Encoding.ASCII replaces any non-ASCII character with '?', so the slot length always
            // matches the character count.
            byte[] fieldBytes = System.Text.Encoding.ASCII.GetBytes(firstField);
            System.Array.Copy(fieldBytes, 0, DataBlock264, 6, 8);
            fieldBytes = System.Text.Encoding.ASCII.GetBytes(secondField);
            System.Array.Copy(fieldBytes, 0, DataBlock264, 14, 8);
            fieldBytes = System.Text.Encoding.ASCII.GetBytes(thirdField);
            System.Array.Copy(fieldBytes, 0, DataBlock264, 22, 8);

            lock (syncLock) {
                Send(DataBlock264, 0, DataBlock264.Length);
                try {
                    lastResponse = ReadResponse(DataBlock264, DataBlockLength255);

                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);

                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string ReadDigitalCodeSquelch() {
            lock (syncLock) {
                Send(DataBlock252, 0, DataBlock252.Length);
                try {
                    lastResponse = ReadResponse(DataBlock252, DataBlockLength243);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    }

                    // Only reply byte 6 is decoded. It is wrapped in a one-byte array because
                    // DecodeBcd takes an array, and its result is turned into text.
                    byte[] statusByte = new byte[1];
                    statusByte[0] = lastResponse[6];
                    string status = System.Convert.ToString(DecodeBcd(statusByte));

                    return status;
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string ReadDigitalSquelch() {
            lock (syncLock) {
                Send(DataBlock253, 0, DataBlock253.Length);
                try {
                    lastResponse = ReadResponse(DataBlock253, DataBlockLength244);

                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    }
                    // Maps byte 6 to one of three resources: 0 gives 18625, 1 gives 75640, and any
                    // other value gives 75649.
                    byte mode = lastResponse[6];

                    if (mode == 0)
                        return StringTable.GetString(18625);
                    else if (mode == 1)
                        return StringTable.GetString(75640);
                    else
                        return StringTable.GetString(75649);

                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string ReadDtcsPolarity() {
            lock (syncLock) {
                Send(DataBlock254, 0, DataBlock254.Length);
                try {
                    lastResponse = ReadResponse(DataBlock254, DataBlockLength245);
                    // This read has no check on byte 0. The whole reply becomes dash-separated hex
                    // text, in which byte n starts at character 3n.
                    string hex = System.BitConverter.ToString(lastResponse);
                    // Start 18 is byte 6, and length 8 spans bytes 6 to 8 with their dashes. A
                    // reply shorter than 9 bytes makes Substring throw, and the result is 5825.
                    hex = hex.Substring(18, 8);

                    // Drops the two dashes. Example: bytes 01, 23, 45 give "01-23-45", which
                    // becomes "012345".
                    string hexId = hex.Substring(0, 2) + hex.Substring(3, 2) + hex.Substring(6, 2);

                    return hexId;
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        /// <summary>
        /// Builds a decimal number from the six hex digits of three reply bytes. No digit is
        /// weighted below 100, so the last two decimal places are always zero. A nibble from A to F
        /// makes Convert.ToInt32 throw, and the result is 5825.
        /// </summary>
        public static string ReadDuplexOffset() {
            lock (syncLock) {
                Send(DataBlock255, 0, DataBlock255.Length);
                try {
                    lastResponse = ReadResponse(DataBlock255, DataBlockLength246);

                    string result;
                    string hex = System.BitConverter.ToString(lastResponse);
                    if (lastCommand == StringTable.GetString(20791)) {
                        // In hex text each response byte takes three characters, so start 15 is
                        // byte 5 and start 24 is byte 8; these match the two layouts that
                        // WriteDuplexOffset fills at bytes 5-7 or 8-10.
                        hex = hex.Substring(15, 8);
                    } else {
                        // The byte-8 layout needs a reply of at least 11 bytes. A shorter reply
                        // throws, and the result is 5825.
                        hex = hex.Substring(24, 8);
                    }

                    // The substring is BitConverter text ("AA-BB-CC-DD"), so each two-digit byte
                    // takes three characters; offsets 0,1 are the first byte's nibbles, 3,4 the
                    // second's, 6,7 the third's. Example: "12-34-56-..." gives 10,000,000*5 +
                    // 1,000,000*6 + 100,000*3 + 10,000*4 + 1,000*1 + 100*2.
                    int thousands = System.Convert.ToInt32(hex.Substring(0, 1)) * 1000;
                    int hundreds = System.Convert.ToInt32(hex.Substring(1, 1)) * 100;
                    int hundredThousands = System.Convert.ToInt32(hex.Substring(3, 1)) * 100000;
                    int tenThousands = System.Convert.ToInt32(hex.Substring(4, 1)) * 10000;
                    int tenMillions = System.Convert.ToInt32(hex.Substring(6, 1)) * 10000000;
                    int millions = System.Convert.ToInt32(hex.Substring(7, 1)) * 1000000;

                    // The existing example "12-34-56" totals 56,341,200.
                    int total = tenMillions + millions + hundredThousands + tenThousands + thousands + hundreds;
                    result = System.Convert.ToString(total);

                    return result;
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string WriteDuplexOffset(string value) {
            lock (syncLock) {
                try {
                    byte[] bcd;
                    // Example: "600" becomes 600000 before encoding. Non-numeric or out-of-range
                    // text throws here, and the outer catch returns 5825.
                    int frequency = System.Convert.ToInt32(value) * 1000;
                    // Only bcd[1] to bcd[3] are used below, so EncodeBcd must return at least four
                    // bytes. Otherwise the indexing throws, and the outer catch returns 5825.
                    bcd = EncodeBcd(frequency);
                    // The digit bytes go at 5-7 when lastCommand equals resource 20791 and at 8-10
                    // otherwise, reversed from the encoder's order (bcd[3] first). The offset must
                    // agree with what ReadDuplexOffset reads for the same lastCommand.
                    if (lastCommand != StringTable.GetString(20791)) {
                        // The patched bytes stay in the shared DataBlock256 after the call, and
                        // the next call overwrites them.
                        DataBlock256[8] = bcd[3];
                        DataBlock256[9] = bcd[2];
                        DataBlock256[10] = bcd[1];
                    } else {
                        DataBlock256[5] = bcd[3];
                        DataBlock256[6] = bcd[2];
                        DataBlock256[7] = bcd[1];
                    }

                    // This inner try also covers Send, so here a failure while sending also yields
                    // 5825.
                    try {

                        Send(DataBlock256, 0, DataBlock256.Length);
                        lastResponse = ReadResponse(DataBlock256, DataBlockLength247);
                        if (lastResponse[0] == 0) {
                            return StringTable.GetString(5825);
                        } else
                            return StringTable.GetString(5820);

                    } catch (System.Exception) {
                        return StringTable.GetString(5825);

                    }

                } catch {
                    return StringTable.GetString(5825);
                }
            }
        }
        /// <summary>
        /// Returns the raw reply with no status check. On a read failure it returns a one-byte
        /// array holding 0, so a caller testing element 0 sees the same zero as a failed reply.
        /// </summary>
        public static byte[] ReadDvTxCs() {
            lock (syncLock) {
                Send(DataBlock257, 0, DataBlock257.Length);
                try {
                    byte[] data = ReadResponse(DataBlock257, DataBlockLength248);
                    return data;

                } catch (System.Exception) {
                    byte[] empty = new byte[1];
                    empty[0] = 0;
                    return empty;
                }

            }
        }
        public static string ReadMyCall() {
            lock (syncLock) {
                Send(DataBlock267, 0, DataBlock267.Length);

                try {
                    lastResponse = ReadResponse(DataBlock267, DataBlockLength258);
                    // There is no status check: bytes 6 to 17 come back as 12 ASCII characters
                    // even when byte 0 is zero. A reply shorter than 18 bytes gives 5825.
                    string productName = System.Text.Encoding.ASCII.GetString(lastResponse, 6, 12);
                    return productName;
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }

        }
        public static string WriteMyCall(string productName) {
            // Exactly the first 12 encoded bytes go into DataBlock268 at offset 6. A null string,
            // or one under 12 bytes, throws here before the lock, and the caller gets the
            // exception.
            byte[] nameBytes = System.Text.Encoding.ASCII.GetBytes(productName);
            System.Array.Copy(nameBytes, 0, DataBlock268, 6, 12);

            lock (syncLock) {
                Send(DataBlock268, 0, DataBlock268.Length);
                try {
                    lastResponse = ReadResponse(DataBlock268, DataBlockLength259);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);

                } catch (System.Exception) {
                    return StringTable.GetString(5825);

                }
            }
        }
        public static string ReadMyTxMessage() {
            lock (syncLock) {
                Send(DataBlock269, 0, DataBlock269.Length);

                try {
                    lastResponse = ReadResponse(DataBlock269, DataBlockLength260);
                    // There is no status check. The 20 characters start at byte 6, so the reply
                    // needs at least 26 bytes or the result is 5825.
                    string description = System.Text.Encoding.ASCII.GetString(lastResponse, 6, 20);
                    return description;
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }

            }
        }
        public static string WriteMyTxMessage(string description) {
            // Twenty bytes are copied to offset 6 of DataBlock270. The rules for null and short
            // strings are the same as in WriteMyCall.
            byte[] descriptionBytes = System.Text.Encoding.ASCII.GetBytes(description);
            System.Array.Copy(descriptionBytes, 0, DataBlock270, 6, 20);

            lock (syncLock) {
                Send(DataBlock270, 0, DataBlock270.Length);
                try {
                    lastResponse = ReadResponse(DataBlock270, DataBlockLength261);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);

                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        /// <summary>
        /// The four scan-start methods send the fixed blocks 299, 300, 305 and 306. They use the
        /// same status rule as WriteMainBand.
        /// </summary>
        public static string WriteCourseProgrammedScanStart() {
            lock (syncLock) {
                Send(DataBlock299, 0, DataBlock299.Length);

                try {
                    lastResponse = ReadResponse(DataBlock299, DataBlockLength288);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);
                } catch (System.Exception) {
                    return StringTable.GetString(5825);

                }

            }
        }
        public static string WriteFineProgrammedScanStart() {
            lock (syncLock) {
                Send(DataBlock300, 0, DataBlock300.Length);
                try {
                    lastResponse = ReadResponse(DataBlock300, DataBlockLength289);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string WriteCourseFrequencyScanStart() {
            lock (syncLock) {
                Send(DataBlock305, 0, DataBlock305.Length);
                try {
                    lastResponse = ReadResponse(DataBlock305, DataBlockLength294);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string WriteFineFrequencyScanStart() {
            lock (syncLock) {
                Send(DataBlock306, 0, DataBlock306.Length);
                try {
                    lastResponse = ReadResponse(DataBlock306, DataBlockLength295);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }
        public static string WriteFrequencyScanSpan(string code) {
            lock (syncLock) {
                // 160 is the default command byte, sent when code matches none of the seven
                // resources, including when code is null.
                byte commandByte = 160;

                string selectedCode = code;

                // These are independent ifs, so if two resources held the same text, the later
                // check would win. Example: code equal to resource 37895 sends 164.
                if (selectedCode == StringTable.GetString(18471)) commandByte = 161;
                if (selectedCode == StringTable.GetString(18448)) commandByte = 162;
                if (selectedCode == StringTable.GetString(18474)) commandByte = 163;
                if (selectedCode == StringTable.GetString(37895)) commandByte = 164;
                if (selectedCode == StringTable.GetString(40033)) commandByte = 165;
                if (selectedCode == StringTable.GetString(18445)) commandByte = 166;
                if (selectedCode == StringTable.GetString(62621)) commandByte = 167;

                // Byte 5 of the shared DataBlock307 is overwritten on every call before sending,
                // so no value left from an earlier call is sent.
                DataBlock307[5] = commandByte;

                Send(DataBlock307, 0, DataBlock307.Length);
                try {
                    lastResponse = ReadResponse(DataBlock307, DataBlockLength296);
                    if (lastResponse[0] == 0) {
                        return StringTable.GetString(5825);
                    } else
                        return StringTable.GetString(5820);
                } catch (System.Exception) {
                    return StringTable.GetString(5825);
                }
            }
        }

    }
}
