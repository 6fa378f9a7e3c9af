/*
 * Writes one row of resultTable back to the connected device. SaveRecord picks one of four save
 * routines by comparing currentMode, and for one mode ActiveMemoryBank, with string-table entries.
 * Each routine fills a positional string array with either a clear marker or values read through
 * DeviceCommands, and writes the matching display cells into the same row with SetCell. The row's
 * name cell is read back, padded and added to the array, which then goes to a DeviceCommands send
 * method before the table's changes are accepted. All routines except the basic one then clear the
 * table and reload it, and any exception is appended to a log file instead of being shown.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        /// <summary>
        /// String-table keys of the columns blanked on every clear. SetCell passes each key through
        /// StringTable.Get, so these are keys for column names, not column indexes. The last key is
        /// the same one used to read the record's name, so a clear also blanks the name.
        /// </summary>
        private static readonly int[] RecordCellIds =
        {
            179324, 179355, 179399, 179424, 179455, 179476, 179524, 179376,
            179547, 179578, 179627, 179501, 179650, 179681, 141594
        };

        /// <summary>
        /// Blanked only when ClearRecordCells gets extended true, which the bank and extended paths
        /// pass. The set includes the cell that ApplyResultType writes and the cell that
        /// ApplyOperatingMode writes.
        /// </summary>
        private static readonly int[] ExtendedCellIds = { 179601, 179614, 37998, 179704 };

        /// <summary>
        /// The checks run in order: basic modes, dual modes, the two bank modes, then the bank-4
        /// split. If currentMode matches none of them, nothing is sent and nothing is logged.
        /// </summary>
        private void SaveRecord(string recordNumber, bool clearRecord)
        {
            bool basicMode = currentMode == StringTable.Get(38009)
                || currentMode == StringTable.Get(38039)
                || currentMode == StringTable.Get(38054)
                || currentMode == StringTable.Get(44223)
                || currentMode == StringTable.Get(38069)
                || currentMode == StringTable.Get(44164);

            if (basicMode)
            {
                SaveBasicRecord(recordNumber, clearRecord);
                return;
            }

            bool dualMode = currentMode == StringTable.Get(38378)
                || currentMode == StringTable.Get(38393)
                || currentMode == StringTable.Get(38024);

            if (dualMode)
            {
                SaveDualRecord(recordNumber, clearRecord);
            }
            else if (currentMode == StringTable.Get(42260))
            {
                // Reads both receivers and takes the bank from ActiveMemoryBank. The row index is
                // the record number minus one.
                SaveBankRecord(recordNumber, clearRecord, false, true);
            }
            else if (currentMode == StringTable.Get(38262))
            {
                // Takes the bank from BankNumeric, and the record number is used directly as the
                // row index.
                SaveBankRecord(recordNumber, clearRecord, true, true);
            }
            else if (currentMode == StringTable.Get(20791) && ActiveMemoryBank != 4)
            {
                SaveBankRecord(recordNumber, clearRecord, false, false);
            }
            else if (currentMode == StringTable.Get(20791) && ActiveMemoryBank == 4)
            {
                SaveExtendedRecord(recordNumber, clearRecord);
            }
        }

        private void SaveBasicRecord(string recordNumber, bool clearRecord)
        {
            try
            {
                // Slots are 0 record number, 1 clear/write marker, 2 VFO value, 3 and 4
                // mode/filter parts, 5 status, 6 and 7 ids, 8 name and 9 option. On a clear only
                // slots 0 and 1 are filled, and the rest are sent as null.
                string[] fields = new string[10];
                // Record "1" maps to row 0. A non-numeric number throws, and the catch below logs
                // it.
                int rowIndex = Convert.ToInt32(recordNumber) - 1;
                fields[0] = recordNumber;
                if (clearRecord)
                {
                    fields[1] = StringTable.Get(75790);
                    ClearRecordCells(rowIndex, false);
                }
                else
                {
                    fields[1] = StringTable.Get(39394);
                    string serialNumber = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                    fields[2] = serialNumber;
                    // The array gets the raw value, and the display cell gets the digit-grouped
                    // form.
                    SetCell(rowIndex, 179324, GroupDigits(serialNumber));

                    // The three parts of the result land in different places. Part 0 is stored as
                    // is, part 2 is shown through SettingLabel and part 1 through OptionLabel, and
                    // they fill slots 3, 4 and 9 in that order.
                    string[] settings = DeviceCommands.ReadModeFilter(StringTable.Get(21223));
                    fields[3] = settings[0];
                    string settingKind = fields[3];
                    fields[4] = settings[2];
                    SetCell(rowIndex, 179355, settings[0]);
                    // An unknown code writes an empty label. SetOptionCell below instead leaves
                    // its cell untouched on an unknown code.
                    string settingLabel = SettingLabel(settings[2]) ?? "";
                    SetOptionCell(rowIndex, 179376, settings[1]);
                    fields[9] = settings[1];
                    SetCell(rowIndex, 179399, settingLabel);

                    // The status and id cells are written only when the first mode part equals the
                    // 8370 entry. The array slots are filled either way.
                    bool primary = settingKind == StringTable.Get(8370);
                    string status = DeviceCommands.ReadStatus();
                    string checkedStatus = DeviceCommands.ReadStatusChecked();
                    fields[5] = StatusLabel(status, checkedStatus);
                    if (primary)
                    {
                        SetCell(rowIndex, 179524, fields[5]);
                    }
                    fields[6] = DeviceCommands.ReadDeviceId();
                    if (primary)
                    {
                        SetCell(rowIndex, 179547, fields[6]);
                    }
                    fields[7] = DeviceCommands.ReadDeviceIdLocked();
                    if (primary)
                    {
                        SetCell(rowIndex, 179578, fields[7]);
                    }

                    // The name comes from the row itself, so an edit in the grid is what gets
                    // sent. PadRight only lengthens the name to 10 characters and never cuts a
                    // longer one.
                    string name = Convert.ToString(resultTable.Rows[rowIndex][StringTable.Get(141594)]);
                    fields[8] = name.PadRight(10, ' ');
                }
                // AcceptChanges marks the row's edits as committed. This path does not reload the
                // table.
                DeviceCommands.SendCommand(fields);
                resultTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                WriteSaveError(ex);
            }
        }

        /// <summary>
        /// Slots are 0–7 for the first receiver as in the basic layout, 8–13 for the second
        /// receiver, 14 name, 15 and 16 options and 17 result type.
        /// </summary>
        private void SaveDualRecord(string recordNumber, bool clearRecord)
        {
            try
            {
                string settingLabel = "";
                string[] fields = new string[18];
                int rowIndex = Convert.ToInt32(recordNumber) - 1;
                fields[0] = recordNumber;
                if (clearRecord)
                {
                    fields[1] = StringTable.Get(75790);
                    ClearRecordCells(rowIndex, false);
                }
                else
                {
                    // ApplyResultType both writes its display cell and returns the code for slot
                    // 17, so the cell is set even if a later read throws.
                    fields[17] = ApplyResultType(rowIndex, DeviceCommands.ReadSplit());
                    fields[1] = StringTable.Get(39394);

                    string serialNumber = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                    fields[2] = serialNumber;
                    SetCell(rowIndex, 179324, GroupDigits(serialNumber));
                    string[] settings = DeviceCommands.ReadModeFilter(StringTable.Get(21223));
                    fields[3] = settings[0];
                    string settingKind = settings[0];
                    fields[4] = settings[2];
                    SetCell(rowIndex, 179355, settings[0]);
                    // For an unknown code the previous label is kept, which here is empty. For the
                    // second receiver below, an unknown code repeats the first receiver's label.
                    settingLabel = SettingLabel(settings[2]) ?? settingLabel;
                    SetCell(rowIndex, 179399, settingLabel);
                    SetOptionCell(rowIndex, 179376, settings[1]);
                    fields[15] = settings[1];

                    string status = DeviceCommands.ReadStatus();
                    string checkedStatus = DeviceCommands.ReadStatusChecked();
                    fields[5] = StatusLabel(status, checkedStatus);
                    if (settingKind == StringTable.Get(8370))
                    {
                        SetCell(rowIndex, 179524, fields[5]);
                    }
                    fields[6] = DeviceCommands.ReadDeviceId();
                    if (settingKind == StringTable.Get(8370))
                    {
                        SetCell(rowIndex, 179547, fields[6]);
                    }
                    fields[7] = DeviceCommands.ReadDeviceIdLocked();
                    if (settingKind == StringTable.Get(8370))
                    {
                        SetCell(rowIndex, 179578, fields[7]);
                    }

                    // Second receiver: the same read calls get key 21226 instead of 21223, and the
                    // results fill slots 8–13 and 16.
                    serialNumber = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
                    fields[8] = serialNumber;
                    SetCell(rowIndex, 179424, GroupDigits(serialNumber));
                    settings = DeviceCommands.ReadModeFilter(StringTable.Get(21226));
                    fields[9] = settings[0];
                    // settingKind is reassigned so the cell gating below follows the second
                    // receiver's mode part.
                    settingKind = fields[9];
                    fields[10] = settings[2];
                    SetCell(rowIndex, 179455, settings[0]);
                    settingLabel = SettingLabel(settings[2]) ?? settingLabel;
                    SetCell(rowIndex, 179476, settingLabel);
                    SetOptionCell(rowIndex, 179501, settings[1]);
                    fields[16] = settings[1];

                    status = DeviceCommands.ReadStatus();
                    checkedStatus = DeviceCommands.ReadStatusChecked();
                    fields[11] = StatusLabel(status, checkedStatus);
                    if (settingKind == StringTable.Get(8370))
                    {
                        SetCell(rowIndex, 179627, fields[11]);
                    }
                    fields[12] = DeviceCommands.ReadDeviceId();
                    if (settingKind == StringTable.Get(8370))
                    {
                        SetCell(rowIndex, 179650, fields[6]);
                    }
                    fields[13] = DeviceCommands.ReadDeviceIdLocked();
                    if (settingKind == StringTable.Get(8370))
                    {
                        SetCell(rowIndex, 179681, fields[7]);
                    }

                    string name = Convert.ToString(resultTable.Rows[rowIndex][StringTable.Get(141594)]);
                    // In the 38393 mode the name is padded to 16 characters, and in the other dual
                    // modes to 10.
                    if (currentMode == StringTable.Get(38393))
                    {
                        name = name.PadRight(16, ' ');
                    }
                    else
                    {
                        name = name.PadRight(10, ' ');
                    }
                    fields[14] = name;
                }
                // The cells written above only last until the table is cleared and LoadRecords
                // fills it again.
                DeviceCommands.SendRecord(fields);
                resultTable.AcceptChanges();
                resultTable.Rows.Clear();
                LoadRecords();
            }
            catch (Exception ex)
            {
                WriteSaveError(ex);
            }
        }

        /// <summary>
        /// The 32 slots are 0 bank, 1 record number, 2 clear marker or result type, 3–16 first
        /// receiver, 17–30 second receiver and 31 name. When bothReceivers is false, slots 17–30
        /// stay null.
        /// </summary>
        private void SaveBankRecord(string recordNumber, bool clearRecord, bool numericBank, bool bothReceivers)
        {
            try
            {
                string[] fields = new string[32];
                // With numericBank, record "5" maps to row 5. Otherwise it maps to row 4.
                int rowIndex = numericBank ? Convert.ToInt32(recordNumber) : Convert.ToInt32(recordNumber) - 1;
                fields[0] = numericBank ? Convert.ToString(BankNumeric.Value) : Convert.ToString(ActiveMemoryBank);
                fields[1] = recordNumber;
                if (clearRecord)
                {
                    fields[2] = StringTable.Get(75790);
                    ClearRecordCells(rowIndex, true);
                }
                else
                {
                    fields[2] = ApplyResultType(rowIndex, DeviceCommands.ReadSplit());

                    string serialNumber = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                    fields[3] = serialNumber;
                    SetCell(rowIndex, 179324, GroupDigits(serialNumber));
                    string[] settings = DeviceCommands.ReadModeFilter(StringTable.Get(21223));
                    fields[4] = settings[0];
                    fields[5] = settings[2];
                    fields[6] = settings[1];
                    SetCell(rowIndex, 179355, settings[0]);
                    // Unlike the basic path, an unknown code leaves the label cell as it was.
                    string label = SettingLabel(settings[2]);
                    if (label != null)
                    {
                        SetCell(rowIndex, 179399, label);
                    }
                    SetOptionCell(rowIndex, 179376, settings[1]);

                    // The prefix is shared by reference between the two ReadExtendedStatus calls.
                    // If the second operating mode matches none of ApplyOperatingMode's cases, the
                    // first call's prefix is reused.
                    string modePrefix = "";
                    fields[7] = ReadExtendedStatus(rowIndex, ref modePrefix);
                    fields[8] = DeviceCommands.ReadDigitalSquelch();
                    fields[9] = DeviceCommands.ReadDeviceId();
                    SetCell(rowIndex, 179547, fields[9]);
                    fields[10] = DeviceCommands.ReadDeviceIdLocked();
                    fields[11] = DeviceCommands.ReadDtcsPolarity();
                    fields[12] = DeviceCommands.ReadDigitalCodeSquelch();
                    fields[13] = DeviceCommands.ReadDuplexOffset();
                    // Slots 14–16 come from the row's stored cells or from the device, as
                    // FillStoredBlock decides.
                    FillStoredBlock(fields, 14, rowIndex);

                    if (bothReceivers)
                    {
                        serialNumber = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
                        fields[17] = serialNumber;
                        SetCell(rowIndex, 179424, GroupDigits(serialNumber));
                        settings = DeviceCommands.ReadModeFilter(StringTable.Get(21226));
                        fields[18] = settings[0];
                        fields[20] = settings[1];
                        fields[19] = settings[2];
                        SetCell(rowIndex, 179455, settings[0]);
                        string settingLabel = SettingLabel(settings[2]) ?? "";
                        SetCell(rowIndex, 179476, settingLabel);
                        SetOptionCell(rowIndex, 179501, settings[1]);

                        fields[21] = ReadExtendedStatus(rowIndex, ref modePrefix);
                        fields[22] = DeviceCommands.ReadDigitalSquelch();
                        fields[23] = DeviceCommands.ReadDeviceId();
                        SetCell(rowIndex, 179547, fields[9]);
                        fields[24] = DeviceCommands.ReadDeviceIdLocked();
                        fields[25] = DeviceCommands.ReadDtcsPolarity();
                        fields[26] = DeviceCommands.ReadDigitalCodeSquelch();
                        fields[27] = DeviceCommands.ReadDuplexOffset();
                        FillStoredBlock(fields, 28, rowIndex);
                    }

                    string name = Convert.ToString(resultTable.Rows[rowIndex][StringTable.Get(141594)]);
                    fields[31] = name.PadRight(16, ' ');
                }
                DeviceCommands.SendCommand(fields);
                resultTable.AcceptChanges();
                resultTable.Rows.Clear();
                LoadRecords();
            }
            catch (Exception ex)
            {
                WriteSaveError(ex);
            }
        }

        /// <summary>
        /// Uses the same 32-slot layout as SaveBankRecord, always with both receivers. It reads
        /// through ReadBasicVfoFrequency, ReadBasicModeFilter and LoadSettings, and switches
        /// receivers with WriteSubBand and WriteMainBand instead of passing a key.
        /// </summary>
        private void SaveExtendedRecord(string recordNumber, bool clearRecord)
        {
            try
            {
                string[] fields = new string[32];
                int rowIndex = Convert.ToInt32(recordNumber) - 1;
                fields[0] = Convert.ToString(ActiveMemoryBank);
                fields[1] = recordNumber;
                if (clearRecord)
                {
                    fields[2] = StringTable.Get(75790);
                    ClearRecordCells(rowIndex, true);
                }
                else
                {
                    fields[2] = ApplyResultType(rowIndex, DeviceCommands.ReadSplit());

                    string serialNumber = DeviceCommands.ReadBasicVfoFrequency();
                    fields[3] = serialNumber;
                    SetCell(rowIndex, 179324, GroupDigits(serialNumber));
                    // This descriptor has only two parts: part 0 is the mode and part 1 feeds
                    // SettingLabel.
                    string[] descriptor = DeviceCommands.ReadBasicModeFilter();
                    fields[4] = descriptor[0];
                    fields[5] = descriptor[1];
                    SetCell(rowIndex, 179355, descriptor[0]);
                    string label = SettingLabel(descriptor[1]);
                    if (label != null)
                    {
                        SetCell(rowIndex, 179399, label);
                    }
                    string[] settings = DeviceCommands.LoadSettings();
                    fields[6] = settings[1];
                    SetOptionCell(rowIndex, 179376, settings[1]);

                    string status = DeviceCommands.ReadStatus();
                    string checkedStatus = DeviceCommands.ReadStatusChecked();
                    string licenseStatus = DeviceCommands.ReadLicenseStatus();
                    // The first receiver's status field carries a fixed leading code before the
                    // status code, as does fields[21] below.
                    fields[7] = StringTable.Get(39394) + ApplyStatusCell(rowIndex, status, checkedStatus, licenseStatus);
                    fields[8] = DeviceCommands.ReadDigitalSquelch();
                    fields[9] = DeviceCommands.ReadDeviceId();
                    SetCell(rowIndex, 179547, fields[9]);
                    fields[10] = DeviceCommands.ReadDeviceIdLocked();
                    fields[11] = DeviceCommands.ReadDtcsPolarity();
                    fields[12] = DeviceCommands.ReadDigitalCodeSquelch();
                    fields[13] = DeviceCommands.ReadDuplexOffset();
                    FillStoredBlock(fields, 14, rowIndex);

                    // Called before the second receiver's VFO, mode and settings reads. The status
                    // reads for slot 21 follow the WriteMainBand call further down.
                    DeviceCommands.WriteSubBand();
                    serialNumber = DeviceCommands.ReadBasicVfoFrequency();
                    fields[17] = serialNumber;
                    SetCell(rowIndex, 179424, GroupDigits(serialNumber));
                    descriptor = DeviceCommands.ReadBasicModeFilter();
                    fields[18] = descriptor[0];
                    fields[19] = descriptor[1];
                    SetCell(rowIndex, 179455, descriptor[0]);
                    string settingLabel = SettingLabel(descriptor[1]) ?? "";
                    SetCell(rowIndex, 179476, settingLabel);
                    settings = DeviceCommands.LoadSettings();
                    fields[20] = settings[1];
                    // OptionLabel already maps the 21362 entry to the 18625 entry. This test also
                    // lets the 18625 entry map to itself instead of becoming null.
                    string option = settings[1] == StringTable.Get(21362) || settings[1] == StringTable.Get(18625)
                        ? StringTable.Get(18625)
                        : OptionLabel(settings[1]);
                    if (option != null)
                    {
                        SetCell(rowIndex, 179501, option);
                    }

                    DeviceCommands.WriteMainBand();
                    status = DeviceCommands.ReadStatus();
                    checkedStatus = DeviceCommands.ReadStatusChecked();
                    licenseStatus = DeviceCommands.ReadLicenseStatus();
                    fields[21] = StringTable.Get(39394) + ApplyStatusCell(rowIndex, status, checkedStatus, licenseStatus);
                    fields[22] = DeviceCommands.ReadDigitalSquelch();
                    fields[23] = DeviceCommands.ReadDeviceId();
                    SetCell(rowIndex, 179547, fields[9]);
                    fields[24] = DeviceCommands.ReadDeviceIdLocked();
                    fields[25] = DeviceCommands.ReadDtcsPolarity();
                    fields[26] = DeviceCommands.ReadDigitalCodeSquelch();
                    fields[27] = DeviceCommands.ReadDuplexOffset();
                    FillStoredBlock(fields, 28, rowIndex);

                    string name = Convert.ToString(resultTable.Rows[rowIndex][StringTable.Get(141594)]);
                    fields[31] = name.PadRight(16, ' ');
                }
                // Reloads through ImportRecords, where the other paths use LoadRecords.
                DeviceCommands.SendExtendedConfiguration(fields);
                resultTable.AcceptChanges();
                resultTable.Rows.Clear();
                ImportRecords();
            }
            catch (Exception ex)
            {
                WriteSaveError(ex);
            }
        }

        /// <summary>
        /// columnId is a string-table key that is resolved to a column name. An out-of-range row
        /// throws.
        /// </summary>
        private void SetCell(int rowIndex, int columnId, object value)
        {
            resultTable.Rows[rowIndex][StringTable.Get(columnId)] = value;
        }

        private string GetCell(int rowIndex, int columnId)
        {
            return resultTable.Rows[rowIndex][StringTable.Get(columnId)].ToString();
        }

        /// <summary>
        /// Writes empty strings, not DBNull, so GetCell on these cells returns an empty string.
        /// </summary>
        private void ClearRecordCells(int rowIndex, bool extended)
        {
            foreach (int columnId in RecordCellIds)
            {
                SetCell(rowIndex, columnId, "");
            }
            if (extended)
            {
                foreach (int columnId in ExtendedCellIds)
                {
                    SetCell(rowIndex, columnId, "");
                }
            }
        }

        /// <summary>
        /// The length is turned into a string and compared with string-table entries. The substring
        /// ranges show the splits: the last branch reads nine characters as 3+3+3, so "123456789"
        /// becomes "123", "456" and "789" joined by the separator. A length that matches no entry
        /// comes back unchanged.
        /// </summary>
        private static string GroupDigits(string value)
        {
            string length = Convert.ToString(value.Length);
            string separator = StringTable.Get(18390);
            if (length == StringTable.Get(40033))
            {
                return value.Substring(0, 2) + separator + value.Substring(2, 3);
            }
            if (length == StringTable.Get(18445))
            {
                return value.Substring(0, 3) + separator + value.Substring(3, 3);
            }
            if (length == StringTable.Get(62621))
            {
                return value.Substring(0, 1) + separator + value.Substring(1, 3) + separator + value.Substring(4, 3);
            }
            if (length == StringTable.Get(44200))
            {
                return value.Substring(0, 2) + separator + value.Substring(2, 3) + separator + value.Substring(5, 3);
            }
            if (length == StringTable.Get(49098))
            {
                return value.Substring(0, 3) + separator + value.Substring(3, 3) + separator + value.Substring(6, 3);
            }
            return value;
        }

        /// <summary>
        /// Returns null for an unmatched code. Callers either skip the cell or substitute a
        /// fallback.
        /// </summary>
        private static string SettingLabel(string code)
        {
            if (code == StringTable.Get(21367))
            {
                return StringTable.Get(180114);
            }
            if (code == StringTable.Get(37679))
            {
                return StringTable.Get(180125);
            }
            if (code == StringTable.Get(39598))
            {
                return StringTable.Get(180136);
            }
            return null;
        }

        /// <summary>
        /// Maps four codes to display text and returns null otherwise. SetOptionCell uses the null
        /// to leave its cell alone.
        /// </summary>
        private static string OptionLabel(string code)
        {
            if (code == StringTable.Get(21362))
            {
                return StringTable.Get(18625);
            }
            if (code == StringTable.Get(21367))
            {
                return StringTable.Get(39677);
            }
            if (code == StringTable.Get(37679))
            {
                return StringTable.Get(39682);
            }
            if (code == StringTable.Get(39598))
            {
                return StringTable.Get(39687);
            }
            return null;
        }

        private void SetOptionCell(int rowIndex, int columnId, string code)
        {
            string label = OptionLabel(code);
            if (label != null)
            {
                SetCell(rowIndex, columnId, label);
            }
        }

        /// <summary>
        /// Only the 18632 entry takes the second branch. Every other input, including null or an
        /// unknown value, gets the same cell text and return code as the 18625 entry.
        /// </summary>
        private string ApplyResultType(int rowIndex, string resultType)
        {
            if (resultType == StringTable.Get(18625))
            {
                SetCell(rowIndex, 37998, StringTable.Get(18625));
                return StringTable.Get(21362);
            }
            if (resultType == StringTable.Get(18632))
            {
                SetCell(rowIndex, 37998, StringTable.Get(18632));
                return StringTable.Get(18440);
            }
            SetCell(rowIndex, 37998, StringTable.Get(18625));
            return StringTable.Get(21362);
        }

        /// <summary>
        /// The tests run in order, so when both inputs equal the 18632 entry, the status value
        /// wins.
        /// </summary>
        private static string StatusLabel(string status, string checkedStatus)
        {
            if (status == StringTable.Get(18632))
            {
                return StringTable.Get(75803);
            }
            if (checkedStatus == StringTable.Get(18632))
            {
                return StringTable.Get(48419);
            }
            return StringTable.Get(18625);
        }

        /// <summary>
        /// The precedence is status, then checked status, then license status, then the default. It
        /// always writes the status cell and returns a code for the array.
        /// </summary>
        private string ApplyStatusCell(int rowIndex, string status, string checkedStatus, string licenseStatus)
        {
            if (status == StringTable.Get(18632))
            {
                SetCell(rowIndex, 179524, StringTable.Get(75803));
                return StringTable.Get(18471);
            }
            if (checkedStatus == StringTable.Get(18632))
            {
                SetCell(rowIndex, 179524, StringTable.Get(48419));
                return StringTable.Get(18448);
            }
            if (licenseStatus == StringTable.Get(18632))
            {
                SetCell(rowIndex, 179524, StringTable.Get(180265));
                return StringTable.Get(18474);
            }
            SetCell(rowIndex, 179524, StringTable.Get(18625));
            return StringTable.Get(39394);
        }

        /// <summary>
        /// An unmatched mode leaves the cell unchanged and returns the incoming prefix. This is why
        /// ReadExtendedStatus passes the prefix by reference.
        /// </summary>
        private string ApplyOperatingMode(int rowIndex, string mode, string prefix)
        {
            if (mode == StringTable.Get(24209))
            {
                SetCell(rowIndex, 179601, StringTable.Get(18625));
                return StringTable.Get(39394);
            }
            if (mode == StringTable.Get(21229))
            {
                SetCell(rowIndex, 179601, StringTable.Get(21229));
                return StringTable.Get(18471);
            }
            if (mode == StringTable.Get(21238))
            {
                SetCell(rowIndex, 179601, StringTable.Get(21238));
                return StringTable.Get(18448);
            }
            return prefix;
        }

        /// <summary>
        /// Reads all four values first, then updates the shared prefix, then joins the prefix to
        /// the status code. The result is, for example, the prefix from ApplyOperatingMode followed
        /// by the code from ApplyStatusCell.
        /// </summary>
        private string ReadExtendedStatus(int rowIndex, ref string modePrefix)
        {
            string mode = DeviceCommands.ReadDuplexStatus();
            string status = DeviceCommands.ReadStatus();
            string checkedStatus = DeviceCommands.ReadStatusChecked();
            string licenseStatus = DeviceCommands.ReadLicenseStatus();
            modePrefix = ApplyOperatingMode(rowIndex, mode, modePrefix);
            return modePrefix + ApplyStatusCell(rowIndex, status, checkedStatus, licenseStatus);
        }

        /// <summary>
        /// Only the first stored cell decides the source. If it is empty, the device block is read
        /// instead, even when the other two cells hold values.
        /// </summary>
        private void FillStoredBlock(string[] fields, int start, int rowIndex)
        {
            if (GetCell(rowIndex, 179713) == "")
            {
                byte[] block = DeviceCommands.ReadDvTxCs();
                // Takes the 24 bytes from offset 6 and cuts them into three 8-character slices. A
                // block shorter than 30 bytes throws, and the caller's catch logs it.
                string text = Encoding.ASCII.GetString(block, 6, 24);
                fields[start] = text.Substring(0, 8);
                fields[start + 1] = text.Substring(8, 8);
                fields[start + 2] = text.Substring(16, 8);
            }
            else
            {
                fields[start] = GetCell(rowIndex, 179713);
                fields[start + 1] = GetCell(rowIndex, 179730);
                fields[start + 2] = GetCell(rowIndex, 179739);
            }
        }

        /// <summary>
        /// CreateDirectory does nothing if the folder already exists, and FileMode.Append creates
        /// the file if it is missing. Each call adds one line holding the time, message, stack
        /// trace and product version. An exception thrown here is not caught in this method.
        /// </summary>
        private static void WriteSaveError(Exception ex)
        {
            string ver = Application.ProductVersion;
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string logDir = Path.Combine(documents, StringTable.Get(222));
            Directory.CreateDirectory(logDir);
            string logFile = Path.Combine(logDir, StringTable.Get(12412));
            using (var stream = File.Open(logFile, FileMode.Append))
            using (var sw = new StreamWriter(stream))
            {
                sw.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(46712) + ex.Message + StringTable.Get(15044) + ex.StackTrace + StringTable.Get(15049) + ver);
            }
        }
    }
}
