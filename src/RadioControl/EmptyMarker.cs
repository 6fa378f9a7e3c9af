/*
 * Restores the application's user settings from an XML file in the current user's documents
 * folder. ImportSettings loads the file into a DataSet, checks the data set's name and picks one
 * table by name. It then walks the table row by row and copies one cell from a single named column
 * into a long fixed sequence of properties on WelveTor.Properties.Settings.Default, converting
 * each text value to that property's type. Only position ties a row to a setting, so the order of
 * the assignments is itself the file format. FirstRun ends false when every row was read or the
 * table ran out of rows, and true when the file could not be read, had another data set name or
 * held a value that failed to convert.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    internal partial class EmptyMarker
    {
        /// <summary>
        /// Takes no parameters and returns nothing; its whole effect lands on the shared
        /// Settings.Default instance. Settings are assigned one at a time as each row is read. When
        /// a conversion fails partway, the settings already copied keep their new values and the
        /// rest keep their old ones, with nothing rolled back. Save is not called here, so the
        /// imported values exist only in memory until something else persists them.
        /// </summary>
        public void ImportSettings()
        {
            // Environment.SpecialFolder.Personal has the same enum value as MyDocuments, so this
            // resolves to the per-user documents directory. The import file is looked for in that
            // folder and nowhere else.
            string documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The file name comes from StringTable rather than a literal and is joined by plain
            // concatenation, not Path.Combine. Any directory separator between the folder and the
            // name must therefore be part of the returned string. Without one, the name would be
            // appended to the folder's last path segment and point somewhere else.
            string path = documentsFolder + StringTable.Get(241132);
            // Starts empty. ReadXml fills in the data set's name and its tables from the file, and
            // the check below compares that loaded name.
            DataSet dataSet = new DataSet();

            // One try block covers reading, the name check and every assignment. Any failure at
            // any step therefore lands in one of the two catch clauses, which set FirstRun,
            // instead of reaching the caller.
            try
            {
                // With no schema set up beforehand, ReadXml infers tables and columns from the
                // XML, and inferred columns are typed as string. That is why every cell below goes
                // through ToString and then a Convert call. A missing file, a missing folder or
                // malformed XML throws here, goes to the general catch and leaves every setting
                // untouched.
                dataSet.ReadXml(path);
                // Only a data set carrying the expected name is imported. String equality in C# is
                // ordinal and case-sensitive, so a file whose name differs only in letter case is
                // rejected and takes the else branch, which changes no setting.
                if (dataSet.DataSetName == StringTable.Get(241217))
                {
                    // Tables[name] returns null when no table of that name was inferred. The next
                    // use of dataTable.Rows then throws NullReferenceException, which the general
                    // catch turns into FirstRun true with no setting changed.
                    DataTable dataTable = dataSet.Tables[StringTable.Get(241268)]; int count = dataTable.Rows.Count;
                    // rowIndex is the only row cursor. It has to advance exactly once for each row in
                    // the file, including rows that are skipped. Each setting reads Rows[rowIndex] and
                    // the cursor steps after it. To add a setting without breaking existing files,
                    // put it after the last row read here. Inserting one in the middle makes every
                    // later setting in an older file read its neighbour's row.
                    int rowIndex = 0;

                    var converter = new System.Drawing.ColorConverter();
                    var font = new System.Drawing.FontConverter();

                    // Row 0. Every read has the same shape: take Rows[rowIndex], index it by the
                    // column name StringTable.Get(21001) returns, call ToString, then convert if
                    // needed. Indexing a DataRow by a name that is not one of its columns throws
                    // ArgumentException, so a file without that column reaches the general catch
                    // here, before any setting changes. A DBNull cell becomes an empty string.
                    WelveTor.Properties.Settings.Default.ComPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 1. This setting is text, so the cell is taken as it stands with no check
                    // that it parses as a number. A string assignment like this one cannot fail on
                    // content, only on a missing row or column.
                    WelveTor.Properties.Settings.Default.BaudRate = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 2. Convert.ToInt32(string) parses with the current culture. It allows
                    // surrounding white space and a sign but no group separators, so "1,000"
                    // throws FormatException, as does an empty cell, and values past the Int32
                    // range throw OverflowException. Either exception jumps to the general catch:
                    // rows 0 and 1 stay imported, FirstRun becomes true and no later row is read.
                    WelveTor.Properties.Settings.Default.Windows4P3PositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 3, read the same way as row 2. A negative value parses and is stored
                    // without any range check.
                    WelveTor.Properties.Settings.Default.Windows4P3PositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 4. Convert.ToDecimal(string) also parses by the current culture, so text
                    // such as 1.5 means one and a half only where the period is the decimal
                    // separator. Under a culture that uses a comma, the same text can parse to a
                    // different number or throw.
                    WelveTor.Properties.Settings.Default.Average = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 5. Convert.ToBoolean(string) accepts only True or False, in any letter
                    // case and with surrounding white space trimmed. Text such as 1, 0, yes or an
                    // empty cell throws FormatException, which ends the import in the general
                    // catch with FirstRun true.
                    WelveTor.Properties.Settings.Default.WFAvg = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 6, another Boolean with the same accepted spellings as row 5.
                    WelveTor.Properties.Settings.Default.WFMarkers = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 7 to 22 hold eight numbered pairs, FN1 to FN8, each read as label then
                    // macro, so label rows are odd and macro rows even. If a pair is swapped in
                    // the file, the two settings simply receive each other's text with no error,
                    // because nothing but position links a row to a setting.
                    WelveTor.Properties.Settings.Default.FN1Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN1Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN2Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN2Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN3Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN3Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN4Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN4Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 15, the fifth pair's label. Its macro is read from row 16 next.
                    WelveTor.Properties.Settings.Default.FN5Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN5Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN6Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN6Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN7Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN7Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FN8Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 22 closes the eight pairs. A file holding only 23 rows would import up
                    // to here and then stop at row 23.
                    WelveTor.Properties.Settings.Default.FN8Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 23 is converted to double while row 24 below is converted to decimal.
                    // The Convert call in each assignment has to match the Settings property's
                    // declared type, or the assignment would not compile.
                    WelveTor.Properties.Settings.Default.Span = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 24, parsed as decimal by the current culture like row 4.
                    WelveTor.Properties.Settings.Default.AverageValue = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 25 holds a folder path copied verbatim. No existence check is made, so a
                    // path written on another machine is restored even if it does not exist here.
                    WelveTor.Properties.Settings.Default.VideoFolder = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 26 to 29 are four integers for the FormStartPosition and
                    // FormWidth/FormHeight settings, read in the order X, Y, width, height.
                    // Negative values parse, so a position left of or above the origin is restored
                    // as written.
                    WelveTor.Properties.Settings.Default.FormStartPositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FormStartPositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 28. A width value carrying a decimal point, such as 800.0, is not an
                    // integer string and throws FormatException here.
                    WelveTor.Properties.Settings.Default.FormWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FormHeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 30, a Boolean.
                    WelveTor.Properties.Settings.Default.LocalOnly = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 31 is parsed as an integer. A blank cell here stops the import in the
                    // general catch after rows 0 to 30 were applied.
                    WelveTor.Properties.Settings.Default.Port = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 32, a double parsed with current-culture separators.
                    WelveTor.Properties.Settings.Default.HighInterval = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 33 and 34 are the two K3FormStartPosition integers, X then Y.
                    WelveTor.Properties.Settings.Default.K3FormStartPositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.K3FormStartPositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 35 holds FirstRun. The value assigned here never survives the call:
                    // every way out of the method assigns FirstRun again, false on a completed or
                    // truncated import and true on any other exception.
                    WelveTor.Properties.Settings.Default.FirstRun = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 36 to 38 are three text values copied verbatim: two paths and an
                    // address. None of them is checked against the file system or the network
                    // here.
                    WelveTor.Properties.Settings.Default.HRDLogBookPath = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.HRDDM780Path = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.HRDServerIP = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 39 is parsed as an integer even though row 38 holds its matching address
                    // as text. A port written with extra characters would throw here.
                    WelveTor.Properties.Settings.Default.HRDServerPort = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 40, a Boolean, followed by an address at row 41 and an integer port at
                    // row 42.
                    WelveTor.Properties.Settings.Default.RemoteClient = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.RemoteIP = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 42. Convert.ToInt32 accepts any Int32, so a value above the usual port
                    // range still passes this step.
                    WelveTor.Properties.Settings.Default.RemotePort = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 43 holds a connection type as free text. No check limits it to known
                    // values.
                    WelveTor.Properties.Settings.Default.ConnectionType = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 44 to 46 describe the first auxiliary port: name and baud rate as text,
                    // then a presence flag as a Boolean. Ports 2 to 4 come much later, starting at
                    // row 126.
                    WelveTor.Properties.Settings.Default.AUXComPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXBaudRate = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXPresent = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 47 is a colour stored as plain text. It is copied as is, with no
                    // conversion to a Color here, so whatever reads it later has to parse it.
                    WelveTor.Properties.Settings.Default.ButtonOnColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 48, a Boolean.
                    WelveTor.Properties.Settings.Default.MinimizeP3 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 49, a file path copied verbatim.
                    WelveTor.Properties.Settings.Default.FrequencyFile = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 50, a Boolean.
                    WelveTor.Properties.Settings.Default.HRDVersion6 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 51 to 90 hold twenty pairs, Macro1 to Macro20, each read as label then
                    // macro text. Label rows are odd and macro rows even, from Macro1Label at row
                    // 51 to Macro20 at row 90.
                    WelveTor.Properties.Settings.Default.Macro1Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro1 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro2Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro2 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro3Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro3 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro4Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro4 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro5Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro5 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 61 is the sixth label. Its macro follows at row 62, keeping the
                    // label-then-text order across all twenty pairs.
                    WelveTor.Properties.Settings.Default.Macro6Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro6 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro7Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro7 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro8Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro8 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro9Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro9 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro10Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro10 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 71, the eleventh label. The pairs continue in the same order up to row
                    // 90.
                    WelveTor.Properties.Settings.Default.Macro11Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro11 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro12Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro12 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro13Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro13 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro14Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro14 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro15Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro15 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 81, the sixteenth label.
                    WelveTor.Properties.Settings.Default.Macro16Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro16 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro17Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro17 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro18Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro18 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro19Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro19 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro20Label = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 90 ends the twenty pairs. Macro21 to Macro40 appear much later, at rows
                    // 687 to 706, and there they come without labels.
                    WelveTor.Properties.Settings.Default.Macro20 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 91 to 94 are four integers: X and Y for MacroFormStartPosition, then X
                    // and Y for FreqFormStartPosition.
                    WelveTor.Properties.Settings.Default.MacroFormStartPositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.MacroFormStartPositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FreqFormStartPositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FreqFormStartPositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 95 and 96 are two Booleans recording open state, followed by two
                    // integer size values at rows 97 and 98.
                    WelveTor.Properties.Settings.Default.MacroFormOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FreqFormOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 97, an integer size. A width of 0 parses without complaint; no lower
                    // bound is applied.
                    WelveTor.Properties.Settings.Default.FreqFormXSize = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.FreqFormYSize = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 99 holds UpgradeRequired as a Boolean, then rows 100 and 101 are two
                    // more Booleans.
                    WelveTor.Properties.Settings.Default.UpgradeRequired = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.P3FormOpened = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3SpectrumFormOpened = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 102 is converted to double, then rows 103 and 104 use Convert.ToUInt32.
                    // That call throws OverflowException for a negative value such as -1, so a
                    // negative value in either row stops the import there.
                    WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 103, unsigned, as explained for row 102.
                    WelveTor.Properties.Settings.Default.KX3ScopeFFTSamples = Convert.ToUInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3ScopeFFTWindowSize = Convert.ToUInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 105 is a signed integer, row 106 a Boolean and row 107 a double.
                    WelveTor.Properties.Settings.Default.KX3ScopeAveragingValue = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3ScopeIQSwapped = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 107 is parsed as a double by the current culture. Exponent notation such
                    // as 1E-3 is accepted by this overload.
                    WelveTor.Properties.Settings.Default.KX3ScopeAmplifierCoefficient = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 108 is kept as text even though the similar Span at row 23 is a double.
                    // The property's type decides, not the name.
                    WelveTor.Properties.Settings.Default.KX3Span = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 109 to 112 are four integers, X, Y, width, height, followed by an open
                    // flag at row 113.
                    WelveTor.Properties.Settings.Default.KX3ScopeStartingPositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3ScopeStartingPositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3ScopeWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3ScopeHeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 113, a Boolean.
                    WelveTor.Properties.Settings.Default.KX3ScopeOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 114 to 125 are twelve text values named KX3Waterfall with a numeric
                    // suffix, read from the largest suffix down. They are copied verbatim, so the
                    // content format is left to the code that reads them later.
                    WelveTor.Properties.Settings.Default.KX3Waterfall160 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall80 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall60 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall40 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall30 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall20 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall17 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall15 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall12 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall10 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KX3Waterfall6 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 125, the last of the twelve.
                    WelveTor.Properties.Settings.Default.KX3Waterfall2 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 126 to 134 cover auxiliary ports 2 to 4 grouped by kind rather than by
                    // port: three names at rows 126 to 128, three baud rates at rows 129 to 131
                    // and three presence flags at rows 132 to 134.
                    WelveTor.Properties.Settings.Default.AUXComPort2 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXComPort3 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXComPort4 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 129 starts the three baud-rate texts for ports 2, 3 and 4.
                    WelveTor.Properties.Settings.Default.AUXBaudRate2 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXBaudRate3 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXBaudRate4 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 132 starts the three presence Booleans for ports 2, 3 and 4. Port 1's
                    // flag is far earlier, at row 46.
                    WelveTor.Properties.Settings.Default.AUXPresent2 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXPresent3 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXPresent4 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 135, text.
                    WelveTor.Properties.Settings.Default.K3Scope = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 136 is parsed as a double, so a negative offset such as -1.5 is
                    // accepted.
                    WelveTor.Properties.Settings.Default.globalOffset = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 137, a Boolean.
                    WelveTor.Properties.Settings.Default.MiniInterface = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 138 and 139 are two colours stored as text, copied without conversion
                    // like row 47.
                    WelveTor.Properties.Settings.Default.SpectrumColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SpectrumFillColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 140 is a second first-run flag, separate from FirstRun at row 35. This
                    // method never overrides it, so it keeps the file's value.
                    WelveTor.Properties.Settings.Default.clFirstRun = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 141 keeps a timestamp-like value as plain text. It is not parsed as a
                    // date here, so any format the file holds is stored unchanged.
                    WelveTor.Properties.Settings.Default.clLastEntityUpdate = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 142 to 144 are user ID, password and e-mail, all copied verbatim as
                    // text. The password is assigned exactly as it appears in the file, with no
                    // decoding step.
                    WelveTor.Properties.Settings.Default.clUserid = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clPassword = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clEmail = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 145 to 148 are four spot colours stored as text, in the order new,
                    // worked, verified, confirmed.
                    WelveTor.Properties.Settings.Default.clNewSpotColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clWorkedSpotColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clVerifiedSpotColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clConfirmedSpotColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 149 and 150 are X and Y positions as integers.
                    WelveTor.Properties.Settings.Default.clFormXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFormYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 151, a Boolean, followed by two text values at rows 152 and 153.
                    WelveTor.Properties.Settings.Default.clUseDXCluster = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clClusterCallSign = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clClusterNode = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 154 is an open flag, then rows 155 and 156 are width and height as
                    // integers.
                    WelveTor.Properties.Settings.Default.clFormOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFormWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFormHeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 157 to 173 are seventeen Boolean filter flags, starting with the
                    // all-filter at row 157 and then one flag per suffix. Each follows the
                    // True/False rule, so one malformed flag stops the import at its own row.
                    WelveTor.Properties.Settings.Default.clFilterAll = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter160 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter80 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter60 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter40 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter30 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 163 sits in the middle of the seventeen filter flags.
                    WelveTor.Properties.Settings.Default.clFilter20 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter17 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter15 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter12 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter10 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilter6 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 169, the flag with the VHF suffix, followed by four status filters at
                    // rows 170 to 173.
                    WelveTor.Properties.Settings.Default.clFilterVHF = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilterNew = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilterWorked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clFilterConfirmed = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 173 is the last filter flag.
                    WelveTor.Properties.Settings.Default.clFilterVerified = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 174 and 175 are another user ID and password pair copied as plain text,
                    // followed by X and Y integers at rows 176 and 177.
                    WelveTor.Properties.Settings.Default.QRZUserID = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.QRZPassword = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.QRZFormXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.QRZFormYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 178 is an integer splitter size and row 179 an integer speed.
                    WelveTor.Properties.Settings.Default.spectrumSplitSize = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WaterfallSpeed = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 180, a Boolean.
                    WelveTor.Properties.Settings.Default.FillCB = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 181 to 186 hold two groups, vfoa then vfob, each read as an open flag
                    // followed by X and Y integers.
                    WelveTor.Properties.Settings.Default.vfoaOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.vfoaXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.vfoaYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 184 starts the second group with the same open, X, Y order as row 181.
                    WelveTor.Properties.Settings.Default.vfobOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.vfobXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.vfobYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 187, a colour stored as text.
                    WelveTor.Properties.Settings.Default.buttonOnBackColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 188 and 189 are two launch paths copied verbatim. Rows 190 to 193 then
                    // hold four checked flags numbered 1 to 4.
                    WelveTor.Properties.Settings.Default.AutoStart3Path = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart4Path = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 190 is AutoStart1Checked. The numbered checked flags run through
                    // AutoStart4Checked at row 193.
                    WelveTor.Properties.Settings.Default.AutoStart1Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart2Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart3Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart4Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 194 to 200 are seven colours stored as text for markers, passbands,
                    // band edges and the grid.
                    WelveTor.Properties.Settings.Default.VFOAMarkerColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.VFOAPassbandColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.VFOBMarkerColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.VFOBPassbandColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SplitPassbandColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdgeMarkerColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SpectrumGridColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 201 to 212 are twelve band-edge values named by their suffix, copied as
                    // text in the order they appear here.
                    WelveTor.Properties.Settings.Default.BandEdge160m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge80m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge40m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge30m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge20m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge17m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge15m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge12m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge10m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge6m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandEdge2m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 213 is parsed as an integer. A bit depth written as text such as 16-bit
                    // throws FormatException.
                    WelveTor.Properties.Settings.Default.AudioBits = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 214 is a Boolean, then row 215 holds an address and row 216 a port, both
                    // kept as text.
                    WelveTor.Properties.Settings.Default.clUseCustomCluster = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.clCustomClusterAddress = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 216 keeps its port as text, unlike the integer port at row 31, so any
                    // content, even non-numeric, is accepted here.
                    WelveTor.Properties.Settings.Default.clCustumClusterPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 217 is an integer width, then row 218 is a colour stored as text.
                    WelveTor.Properties.Settings.Default.BandEdgeWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PeakHoldColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 219 and 220 are two Booleans, then rows 221 and 222 are two callsign
                    // texts.
                    WelveTor.Properties.Settings.Default.ShowSpotsInSpectrum = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SpotsOnly = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.StationCallsign = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.OperatorCallsign = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 223 and 224 are two doubles, Gain and Phase, both parsed by the current
                    // culture, so a negative value like -0.25 is accepted.
                    WelveTor.Properties.Settings.Default.Gain = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Phase = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 225, a Boolean.
                    WelveTor.Properties.Settings.Default.QSYSnap = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 226 to 245 hold ten pairs, Scope1 to Scope10, each read as label then
                    // macro. Label rows are even and macro rows odd, the opposite parity from the
                    // FN and Macro pairs.
                    WelveTor.Properties.Settings.Default.Scope1LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope1Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope2LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope2Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope3LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope3Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope4LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope4Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope5LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope5Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 236 is the sixth label. Its macro follows at row 237.
                    WelveTor.Properties.Settings.Default.Scope6LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope6Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope7LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope7Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope8LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope8Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope9LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope9Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Scope10LBL = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 245 ends the ten Scope pairs.
                    WelveTor.Properties.Settings.Default.Scope10Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 246 and 247 are two integer tuning increments, then row 248 is a
                    // Boolean.
                    WelveTor.Properties.Settings.Default.TuneIncrementVoice = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TuneIncrementDigital = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.CWSkimmer = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 249 is a colour stored as text, then row 250 is a Boolean.
                    WelveTor.Properties.Settings.Default.FrequencyFormColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.UseBandMapsForSpots = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 251 to 279 form the block of WK-prefixed settings. Types alternate
                    // within it, so each row's text must fit the property assigned at that
                    // position: Boolean rows need True or False and integer rows need a whole
                    // number.
                    WelveTor.Properties.Settings.Default.WKEnabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 252 holds a port name as text and row 253 a baud rate as an integer. The
                    // text "9600" parses there, but "9600 baud" throws.
                    WelveTor.Properties.Settings.Default.WKComport = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKBaudrate = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 254 and 255 are two mode texts, copied verbatim.
                    WelveTor.Properties.Settings.Default.WKMode = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKUltimaticMode = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 256 and 257 are minimum and maximum speeds as integers, then row 258 is
                    // an enable flag. No check here keeps the minimum below the maximum.
                    WelveTor.Properties.Settings.Default.WKSpeedMin = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKSpeedMax = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKSpeedEnable = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 259 is an integer speed and row 260 its enable flag.
                    WelveTor.Properties.Settings.Default.WKFarnsworthSpeed = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKFarnsworthEnable = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 261 to 266 are six integers, from WKRatio to WKTail. Any Int32 parses,
                    // with no range check.
                    WelveTor.Properties.Settings.Default.WKRatio = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKComp = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKSample = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKWeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKLeadin = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKTail = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 267, a Boolean, then row 268 an integer frequency.
                    WelveTor.Properties.Settings.Default.WKPaddleSidetoneEnable = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKSidetoneFrequency = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 269 to 271 are three Booleans.
                    WelveTor.Properties.Settings.Default.WKAutospace = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKSwap = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKCTSpacing = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 272 is an integer delay, while row 273 keeps its hang time as text.
                    WelveTor.Properties.Settings.Default.WKSwitchpointDelay = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKHangtimeDits = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 274 to 276 are three Booleans, row 277 is text, and rows 278 and 279
                    // are two more Booleans.
                    WelveTor.Properties.Settings.Default.WKPTTEnable = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKPPTPort1 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKPPTPort2 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKKeyer1PTT = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 278 restores a connected flag from the file as written. Nothing here
                    // checks whether anything is actually connected.
                    WelveTor.Properties.Settings.Default.WKConnected = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WKInstallComplete = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 280 to 287 are eight macro texts, F1Macro to F8Macro, without labels.
                    // They are separate from the FN pairs at rows 7 to 22.
                    WelveTor.Properties.Settings.Default.F1Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.F2Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.F3Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.F4Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.F5Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.F6Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.F7Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.F8Macro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 288 and 289 are two preset texts, and rows 290 and 291 are the Booleans
                    // recording which one is selected. Both flags may be true or false together;
                    // nothing here enforces one choice.
                    WelveTor.Properties.Settings.Default.BandFilterPresetI = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandFilterPresetII = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandFilterP1Selected = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandFilterP2Selected = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 292 is a Boolean and row 293 a colour stored as text.
                    WelveTor.Properties.Settings.Default.MouseCursorEnabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.CrosshairColor = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 294 to 304 are eleven decimal values named Power with a band suffix,
                    // parsed by the current culture. They differ in type from the integer
                    // PowerLimit values at rows 611 to 622.
                    WelveTor.Properties.Settings.Default.Power160m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power80m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power60m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power40m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power30m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power20m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power17m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power15m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power12m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Power10m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 304, the last of the eleven decimal values.
                    WelveTor.Properties.Settings.Default.Power6m = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 305 is an integer gain and row 306 a Boolean.
                    WelveTor.Properties.Settings.Default.SDRPlayGain = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SDRPlayFirstRun = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 307 is an address stored as text, then row 308 is parsed as a double.
                    WelveTor.Properties.Settings.Default.N3FJPIP = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.DC_Correction_Alpha = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 309, a Boolean.
                    WelveTor.Properties.Settings.Default.SDRPlayWarning = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 310 to 329 cover four auxiliary ports grouped by kind, four rows per
                    // kind: VFOA flags at 310 to 313, VFOB flags at 314 to 317, band flags at 318
                    // to 321, Inf flags at 322 to 325 and decimal rates at 326 to 329.
                    WelveTor.Properties.Settings.Default.Aux1AutoVFOA = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux2AutoVFOA = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux3AutoVFOA = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux4AutoVFOA = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 314 starts the VFOB flags for ports 1 to 4.
                    WelveTor.Properties.Settings.Default.Aux1AutoVFOB = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux2AutoVFOB = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux3AutoVFOB = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux4AutoVFOB = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 318 starts the band flags for ports 1 to 4.
                    WelveTor.Properties.Settings.Default.Aux1AutoBand = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux2AutoBand = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux3AutoBand = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux4AutoBand = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 322 starts the Inf flags for ports 1 to 4.
                    WelveTor.Properties.Settings.Default.Aux1AutoInf = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux2AutoInf = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux3AutoInf = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux4AutoInf = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 326 to 329 are four decimal rates parsed by the current culture. A
                    // value like 0.5 is read as a half only where the period is the decimal
                    // separator.
                    WelveTor.Properties.Settings.Default.Aux1AutoRate = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux2AutoRate = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux3AutoRate = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Aux4AutoRate = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 330 and 331 are two texts: an antenna choice and a tab name.
                    WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.MiniScreenTab = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 332 and 333 are X and Y integers, then row 334 is an open flag and rows
                    // 335 to 338 are X, Y, width and height.
                    WelveTor.Properties.Settings.Default.YaesuPEqualizerXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.YaesuPEqualizerYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 334, a Boolean.
                    WelveTor.Properties.Settings.Default.YaesuRadioMenuOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.YaesuRadioMenuXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.YaesuRadioMenuYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.YaesuRadioMenuWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.YaesuRadioMenuHeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 339 to 348 are ten channel texts with a _60m suffix. They are separate
                    // from Channel1 to Channel10 at rows 452 to 461 and from the decimal
                    // NewChannel values at rows 727 to 736.
                    WelveTor.Properties.Settings.Default.Channel1_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel2_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel3_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel4_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel5_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel6_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel7_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel8_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel9_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel10_60m = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 349 and 350 are X and Y integers, then row 351 is an open flag.
                    WelveTor.Properties.Settings.Default.YaesuCWMemoryXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.YaesuCWMemoryYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.YaesuCWMemoryFormOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 352 keeps a device name as text, so spaces or punctuation in the name
                    // are preserved.
                    WelveTor.Properties.Settings.Default.ASIODeviceName = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 353 to 363 are eleven integer gains named by band suffix. A gain
                    // written with a decimal point throws FormatException.
                    WelveTor.Properties.Settings.Default.SdrPlayGain160 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain80 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain60 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain40 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain30 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain20 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain17 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain15 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain12 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain10 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SdrPlayGain6 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 364 is text, then rows 365 and 366 are X and Y size integers and row 367
                    // is a Boolean.
                    WelveTor.Properties.Settings.Default.modelOfIcom = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.MacroFormXSize = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.MacroFormYSize = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 367, a Boolean.
                    WelveTor.Properties.Settings.Default.AutoUpdateCheck = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 368 is a filter preset as text.
                    WelveTor.Properties.Settings.Default.FilterPreset1 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 369 to 376 are UDP-named settings with mixed types: a name and address
                    // as text, an integer port at row 371, two texts at rows 372 and 373, then
                    // three integers at rows 374 to 376.
                    WelveTor.Properties.Settings.Default.UDP_StreamName = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.UDP_IPAddress = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.UDP_Port = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 372 and 373 keep data points and frame rate as text, so values such as
                    // 512 are stored as strings, not numbers.
                    WelveTor.Properties.Settings.Default.UDP_DataPoints = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.UDP_FrameRate = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 374 is an integer reference level. Negative values parse.
                    WelveTor.Properties.Settings.Default.UDP_ReferenceLevel = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.UDP_FormStartPositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.UDP_FormStartPositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 377 is a Boolean, then rows 378 and 379 are an address and a port, both
                    // kept as text.
                    WelveTor.Properties.Settings.Default.AssignTerminalFileToMode = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.DXKeeperIP = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.DXKeeperPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 380 to 383 are four file names copied verbatim: a CW file, a message
                    // file, an RTTY file and a PSK file.
                    WelveTor.Properties.Settings.Default.CWTerminalFile = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TerminalMessageFileName = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.RTTYTerminalFile = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 383 is the last row read before the skipped block. A file of exactly 384
                    // rows imports everything up to here, then fails at row 388 below, in the
                    // IndexOutOfRangeException catch.
                    WelveTor.Properties.Settings.Default.PSKTerminalFile = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Together with the step above, these four increments move rowIndex from 384
                    // to 388 without reading anything. Rows 384, 385, 386 and 387 must still exist
                    // in the file, because the next read is at row 388, but their content never
                    // reaches any setting.
                    rowIndex++;
                    rowIndex++;
                    rowIndex++;
                    rowIndex++;
                    // Row 388. Rows from here on sit at a fixed offset of four past what a count
                    // of the assignments alone would give. Rows 388 to 391 are the height, width,
                    // X and Y integers for the terminal form.
                    WelveTor.Properties.Settings.Default.TerminalFormHeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TerminalFormWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TerminalFormXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TerminalFormYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 392 and 393 are X and Y integers, row 394 is an open flag and row 395
                    // an integer size.
                    WelveTor.Properties.Settings.Default.LogFormXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LogFormYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 394, a Boolean.
                    WelveTor.Properties.Settings.Default.LogOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LogSize = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 396 is a path and row 397 a port, both as text. Then row 398 is an
                    // integer speed and row 399 a logging type as text.
                    WelveTor.Properties.Settings.Default.HRDPath = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.N3FJPPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 398 is parsed as an integer, so a speed written as 25.5 throws here.
                    WelveTor.Properties.Settings.Default.TerminalKeyerSpeed = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TypeOfLogging = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 400 to 402 are three Booleans.
                    WelveTor.Properties.Settings.Default.terminalFormOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoShutDown = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ShowVFOBOnlyInSplit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 403 is a decimal parsed by the current culture, then row 404 keeps a
                    // device index as text.
                    WelveTor.Properties.Settings.Default.SpotAge = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 404 is stored as text even though its name suggests an index, so no
                    // numeric check happens here.
                    WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 405 and 406 are X and Y integers, then row 407 is an open flag.
                    WelveTor.Properties.Settings.Default.KeyerMemoryFormXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KeyerMemoryFormYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 408 and 409 are a model name and a custom address, both as text.
                    WelveTor.Properties.Settings.Default.IcomModel = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomCustomAddress = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 410 to 415 cover auxiliary ports 5 and 6, grouped by kind: names at 410
                    // and 411, baud rates at 412 and 413 and presence flags at 414 and 415.
                    WelveTor.Properties.Settings.Default.AUXComPort5 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXComPort6 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXBaudRate5 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXBaudRate6 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 414 and 415 are the presence Booleans for ports 5 and 6.
                    WelveTor.Properties.Settings.Default.AUXPresent5 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AUXPresent6 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 416 to 421 are six tag texts, one per numbered auxiliary port, followed
                    // by six Boolean echo flags at rows 422 to 427.
                    WelveTor.Properties.Settings.Default.AuxCat1Tag = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat2Tag = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat3Tag = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat4Tag = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat5Tag = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat6Tag = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 422 starts the six echo flags. Each must read True or False, or the
                    // import stops at that row.
                    WelveTor.Properties.Settings.Default.AuxCat1Echo = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat2Echo = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat3Echo = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat4Echo = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat5Echo = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AuxCat6Echo = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 428 is a panel name as text.
                    WelveTor.Properties.Settings.Default.CwApfPanel = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 429 to 434 are X, Y, width, height and split as integers, then an open
                    // flag, for the first spectrum window. The B window repeats this order at rows
                    // 474 to 479.
                    WelveTor.Properties.Settings.Default.IcomSpectrumPositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumPositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumHeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 433 is an integer split size. Zero or negative values parse without a
                    // bounds check.
                    WelveTor.Properties.Settings.Default.IcomSpectrumSplit = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 435 is a second stream name as text.
                    WelveTor.Properties.Settings.Default.UDP_StreamName2 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 436 to 440 belong to the audio FFT window, read as open flag, X, Y,
                    // width, height. Rows 441 to 445 repeat that order for the audio scope window.
                    WelveTor.Properties.Settings.Default.AudioFFT_Open = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioFFT_Xposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioFFT_Yposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioFFT_Width = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioFFT_Height = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 441 starts the scope window group with its open flag.
                    WelveTor.Properties.Settings.Default.AudioScope_Open = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioScope_Xposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioScope_Yposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioScope_Width = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioScope_Height = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 446 and 447 are two integer amplitudes, scope first then FFT, which is
                    // the reverse of the window order just read.
                    WelveTor.Properties.Settings.Default.AudioScopeAmplitude = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioFFTAmplitude = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 448 and 449 are two antenna Booleans numbered 1 and 2. Numbers 3 and 4
                    // are read much later, at rows 508 and 509.
                    WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 450 and 451 are two device names as text.
                    WelveTor.Properties.Settings.Default.AudioScopeDevice = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioFFTDevice = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 452 to 461 are ten channel texts, Channel1 to Channel10, distinct from
                    // the _60m channels at rows 339 to 348.
                    WelveTor.Properties.Settings.Default.Channel1 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel2 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel3 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel4 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel5 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel6 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel7 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel8 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel9 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Channel10 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 462 is an integer channel number, then row 463 is a double frequency
                    // parsed by the current culture.
                    WelveTor.Properties.Settings.Default.Default60MChannel = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 463, a double. A value like 70.2 keeps its fraction only where the
                    // period is the decimal separator.
                    WelveTor.Properties.Settings.Default.Default4MFrequency = Convert.ToDouble(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 464 is a file name, then rows 465 to 468 are four integers: two X/Y
                    // pairs, for the macro editor and then the settings form.
                    WelveTor.Properties.Settings.Default.MacroFileName = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.MacroEditXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.MacroEditYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 467 and 468 are the settings form X and Y.
                    WelveTor.Properties.Settings.Default.SettingsFormX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SettingsFormY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 469 to 472 are server address, port, user ID and password, all copied
                    // as plain text. The port is not parsed here.
                    WelveTor.Properties.Settings.Default.ServerIPAddress = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ServerIPPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ServerUserID = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ServerUserPassword = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 473 is a meter name as text.
                    WelveTor.Properties.Settings.Default.MeterInUse = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 474 to 479 repeat the spectrum window pattern for the B window: X, Y,
                    // width, height and split as integers, then an open flag.
                    WelveTor.Properties.Settings.Default.IcomSpectrumBPositionX = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumBPositionY = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumBWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumBHeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumBSplit = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IcomSpectrumBOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 480 is a third stream name, then row 481 is a Boolean.
                    WelveTor.Properties.Settings.Default.UDP_StreamName3 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.MainPortDisconnect = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 482 and 483 are an integer reference level and an integer split, then
                    // rows 484 and 485 are X and Y.
                    WelveTor.Properties.Settings.Default.AudioScopeReferenceLevel = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioScopeSplit = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.InputOutputFormXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.InputOutputFormYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 486 is a Boolean, then rows 487 and 488 are texts.
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.HRD5RadioModel = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 488 keeps a serial number as text, so leading zeros and letters survive;
                    // parsing it as a number would lose them.
                    WelveTor.Properties.Settings.Default.FTDIDeviceSerialNumber = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 489 to 492 are four integer keyboard tune increments, then row 493 is a
                    // Boolean.
                    WelveTor.Properties.Settings.Default.KeyboardTuneIncrement = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IQS_KeyboardTuneIncrement = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.VFOAS_KeyboardTuneIncrement = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.VFOBS_KeyboardTuneIncrement = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 493, a Boolean.
                    WelveTor.Properties.Settings.Default.RestoreMemoryMode = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 494 to 496 are X, Y and a height as integers, then row 497 is an open
                    // flag.
                    WelveTor.Properties.Settings.Default.ShortWaveDBXposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ShortwaveDBYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ShortwaveYSize = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ShortwaveDBOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 498 is a Boolean, then rows 499 and 500 are a skin name and its file
                    // path as text.
                    WelveTor.Properties.Settings.Default.SingleClickInIcomSpectrum = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 499. The skin file path at row 500 is copied verbatim without checking
                    // that the file exists.
                    WelveTor.Properties.Settings.Default.Skin = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SkinFilePath = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 501 is a Boolean, then row 502 is a meter name as text.
                    WelveTor.Properties.Settings.Default.SwitchMeterOnTransmit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ActiveMainMeter = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 503 and 504 are two Booleans.
                    WelveTor.Properties.Settings.Default.IncludeCW = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SetClockOnStart = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 505 to 507 are three texts: two QSY values and a default report string,
                    // all copied verbatim.
                    WelveTor.Properties.Settings.Default.QSY_Digital = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.QSY_Voice = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.DefaultTerminalRST = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 508 and 509 are antenna Booleans 3 and 4, the other half of the pair
                    // read at rows 448 and 449.
                    WelveTor.Properties.Settings.Default.AlwaysUseRxAnt3 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AlwaysUseRxAnt4 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 510 is an integer memory bank, then row 511 a view name as text.
                    WelveTor.Properties.Settings.Default.ActiveMemoryBank = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ActiveMemoryView = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 512 is a file name, then rows 513 and 514 are width and height integers.
                    WelveTor.Properties.Settings.Default.DStarRepeaterFIlename = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.RepeaterFormWidth = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.RepeaterFormHeight = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 515 to 517 are country, state and city as text.
                    WelveTor.Properties.Settings.Default.RepeaterCountry = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.RepeaterState = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.RepeaterCity = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 518 and 519 are X and Y, then row 520 is an open flag.
                    WelveTor.Properties.Settings.Default.DRModeXposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.DRModeYposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.DRModeOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 521 and 522 are X and Y for the receive history window.
                    WelveTor.Properties.Settings.Default.DrRxHistoryXposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.DrRxHistoryYposition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 523 restores an in-progress flag exactly as written in the file. Nothing
                    // here checks whether a reconnect is actually running.
                    WelveTor.Properties.Settings.Default.ComportReconnectInProgress = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 524 is a Boolean, then rows 525 and 526 are texts.
                    WelveTor.Properties.Settings.Default.SatelliteModeTracking = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 525 keeps an update interval as text, so a value like 10s is accepted
                    // here unchanged.
                    WelveTor.Properties.Settings.Default.SatelliteUpdateInterval = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.BandPanel = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 527 to 539 are thirteen TV-named RadioKhz values kept as text. The
                    // order here sets their rows, not any order implied by the suffixes.
                    WelveTor.Properties.Settings.Default.TV2200RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV630RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV4RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV70RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV23RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV13RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV9RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6cmRadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV3RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV47RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 539 ends the thirteen RadioKhz texts. TV24RadioKhz is read much later,
                    // at row 609.
                    WelveTor.Properties.Settings.Default.TV76RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 540 to 559 are five groups of four texts, TV70, TV76, TV3, TV13 and
                    // TV2200, each read as Ant, Rf, Low, High. Each group starts at a multiple of
                    // four from row 540.
                    WelveTor.Properties.Settings.Default.TV70Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV70Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV70Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV70High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV76Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV76Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV76Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV76High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 548 starts the TV3 group of four.
                    WelveTor.Properties.Settings.Default.TV3Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV3Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV3Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV3High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV13Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV13Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV13Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV13High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 556 starts the TV2200 group, whose High value at row 559 closes this
                    // run.
                    WelveTor.Properties.Settings.Default.TV2200Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2200Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2200Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2200High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 560 to 572 are thirteen Enabled Booleans for TV-named entries. Each
                    // must be True or False; one bad value stops the import at its row with
                    // FirstRun true.
                    WelveTor.Properties.Settings.Default.TV2Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV70Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV23Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV13Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV9Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6cmEnabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV3Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV47Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV76Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 569, still inside the Enabled run, which ends at row 572.
                    WelveTor.Properties.Settings.Default.TV2200Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV630Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV4Enabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 573 to 608 are nine more groups of four texts, TV630, TV6, TV4, TV2,
                    // TV23, TV9, TV6cm, TV47 and TV24, each again read as Ant, Rf, Low, High.
                    WelveTor.Properties.Settings.Default.TV630Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV630Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV630Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV630High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV4Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV4Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV4Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV4High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 585 starts the TV2 group of four.
                    WelveTor.Properties.Settings.Default.TV2Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV23Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV23Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV23Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV23High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV9Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV9Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV9Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV9High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 597 starts the TV6cm group of four.
                    WelveTor.Properties.Settings.Default.TV6cmAnt = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6cmRf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6cmLow = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6cmHigh = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV47Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV47Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV47Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV47High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 605 starts the TV24 group, whose High value at row 608 is followed by
                    // its RadioKhz text at row 609.
                    WelveTor.Properties.Settings.Default.TV24Ant = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV24Rf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV24Low = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV24High = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV24RadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 610 is an integer time-out. A value of 0 is accepted like any other
                    // Int32.
                    WelveTor.Properties.Settings.Default.TransmitTimeOut = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 611 to 622 are twelve integer PowerLimit values named by suffix. Three
                    // more, PowerLimit2, 70 and 23, are read later at rows 723 to 725.
                    WelveTor.Properties.Settings.Default.PowerLimit160 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit80 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit60 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit40 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit30 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit20 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit17 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit15 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit12 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit10 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit6 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit4 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 623, a Boolean.
                    WelveTor.Properties.Settings.Default.PowerLimitsChanged = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 624 to 635 hold two TV-named entries: two Enabled flags at 624 and 625,
                    // two RadioKhz texts at 626 and 627, then Ant, Rf, Low, High for TV2mm at 628
                    // to 631 and for TV1mm at 632 to 635.
                    WelveTor.Properties.Settings.Default.TV2mmEnabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV1mmEnabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2mmRadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV1mmRadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2mmAnt = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2mmRf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2mmLow = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2mmHigh = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 632 starts the TV1mm group of four.
                    WelveTor.Properties.Settings.Default.TV1mmAnt = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV1mmRf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV1mmLow = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV1mmHigh = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 636 is a Boolean, then rows 637 and 638 are X and Y, and row 639 is an
                    // open flag.
                    WelveTor.Properties.Settings.Default.AudioMute = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ScanningFormXPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ScanningFormYPosition = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ScanningFormOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 640 to 645 are six Launch CloseOnExit Booleans numbered 1 to 6.
                    WelveTor.Properties.Settings.Default.Launch1CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Launch2CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Launch3CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Launch4CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Launch5CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Launch6CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 646 and 647 are AutoStart5 and 6 checked flags, then rows 648 and 649
                    // are their paths as text.
                    WelveTor.Properties.Settings.Default.AutoStart5Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart6Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart5Path = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart6Path = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 650 is a Boolean, then row 651 an integer notch setting.
                    WelveTor.Properties.Settings.Default.SDRPlayFirstRunAPI3 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SDRPlayRfNotch = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 652 is a Boolean, row 653 a device name and row 654 a startup macro
                    // text.
                    WelveTor.Properties.Settings.Default.IqOutEnable = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.IqOutDevice = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.StartupMacro = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 655 and 656 are an IP address and a port, both as text, then row 657 is
                    // text and row 658 an integer count.
                    WelveTor.Properties.Settings.Default.Log4OmIP = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Log4OmPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.ClubLogFirstSpots = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 658. A spot count written with a group separator such as 1,000 throws
                    // FormatException.
                    WelveTor.Properties.Settings.Default.ClubLogNumSpots = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 659 is text, row 660 a Boolean, row 661 a tab page name as text and row
                    // 662 a Boolean.
                    WelveTor.Properties.Settings.Default.IC705MemoryGroup = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SpaceBarTransmit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TabPage = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.UseRSBA2VirtualPort = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 663 to 669 hold the TV12m entry in the order Enabled, RadioKhz, Low,
                    // High, Rf, Ant, Output. This differs from the Ant, Rf, Low, High order used
                    // for the other TV groups, so files must follow this exact order here.
                    WelveTor.Properties.Settings.Default.TV12mEnabled = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV12mRadioKhz = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV12mLow = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV12mHigh = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV12mRf = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV12mAnt = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 669 is a Boolean output flag, the only one of its kind among the TV
                    // entries.
                    WelveTor.Properties.Settings.Default.TV12mOutput = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 670 to 686 are seventeen LastFrequency texts for TV-named entries,
                    // copied verbatim with no numeric check.
                    WelveTor.Properties.Settings.Default.TV2200LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV630LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV4LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV12mLastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV70LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV23LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 678, midway through the seventeen LastFrequency texts.
                    WelveTor.Properties.Settings.Default.TV13LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV9LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV6cmLastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV3LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV24LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV47LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV76LastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.TV2mmLastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 686 ends the LastFrequency run.
                    WelveTor.Properties.Settings.Default.TV1mmLastFrequency = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 687 to 706 are twenty macro texts, Macro21 to Macro40, one per row with
                    // no label rows, unlike the label and text pairs for Macro1 to Macro20.
                    WelveTor.Properties.Settings.Default.Macro21 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro22 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro23 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro24 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro25 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro26 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro27 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro28 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro29 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 696 is Macro30.
                    WelveTor.Properties.Settings.Default.Macro30 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro31 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro32 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro33 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro34 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro35 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro36 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro37 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro38 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Macro39 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 706 is Macro40, the last of the run.
                    WelveTor.Properties.Settings.Default.Macro40 = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 707 is a comment text for log records.
                    WelveTor.Properties.Settings.Default.LogBookRecordComment = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 708 is a Boolean, then rows 709 to 711 are an integer port, an open flag
                    // and a second integer port.
                    WelveTor.Properties.Settings.Default.EnableKPOD = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 709 is parsed as an integer. A blank value throws and leaves the
                    // settings from row 709 on unchanged.
                    WelveTor.Properties.Settings.Default.RemoteSpectrumControlPort = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.RemoteSpectrumOpen = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.RemoteSpectrumStreamPort = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 712 and 713 are two Booleans, then row 714 is a voice name as text.
                    WelveTor.Properties.Settings.Default.EnableRC28 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SpeechEnable = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.SpeechVoice = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 715, a Boolean.
                    WelveTor.Properties.Settings.Default.RemotePaddle = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 716 to 721 are six command lines, numbered 1 to 6, copied verbatim with
                    // their spaces and quotes intact.
                    WelveTor.Properties.Settings.Default.AutoLaunch1CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoLaunch2CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoLaunch3CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoLaunch4CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoLaunch5CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoLaunch6CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 722 is a path as text.
                    WelveTor.Properties.Settings.Default.Win4LogbookPath = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 723 to 725 are three more integer PowerLimit values, 2, 70 and 23, kept
                    // apart from the run at rows 611 to 622.
                    WelveTor.Properties.Settings.Default.PowerLimit2 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit70 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.PowerLimit23 = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 726, a Boolean.
                    WelveTor.Properties.Settings.Default.HRDVersion69 = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 727 to 736 are ten decimal channel values, NewChannel1 to NewChannel10,
                    // parsed by the current culture. Unlike the text channels at rows 452 to 461,
                    // a non-numeric value here stops the import.
                    WelveTor.Properties.Settings.Default.NewChannel1 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.NewChannel2 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.NewChannel3 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.NewChannel4 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.NewChannel5 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.NewChannel6 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.NewChannel7 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.NewChannel8 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.NewChannel9 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 736 is NewChannel10.
                    WelveTor.Properties.Settings.Default.NewChannel10 = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 737 is a pipe name as text.
                    WelveTor.Properties.Settings.Default.CustomPipeName = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 738 to 747 are ten LAN-named texts: host, user ID, password, three
                    // ports, two audio devices and two drivers. Ports stay as text and the
                    // password is copied as written.
                    WelveTor.Properties.Settings.Default.LanHostAddress = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanUserID = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 740 is a password, assigned exactly as the file holds it.
                    WelveTor.Properties.Settings.Default.LanPassword = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanControlPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanSerialPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanAudioPort = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanSpeaker = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanMicrophone = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanSpeakerDriver = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanTransmitDriver = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 748 to 751 are two audio device names and two level values, all as
                    // text.
                    WelveTor.Properties.Settings.Default.AudioPlayBackDevice = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioTransmitDevice = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 750 and 751 keep their levels as text even though they look numeric, so
                    // no parse failure can happen here.
                    WelveTor.Properties.Settings.Default.AudioLevel = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AudioLevelR = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Rows 752 and 753 are two decimal averaging values parsed by the current
                    // culture.
                    WelveTor.Properties.Settings.Default.LanScopeAveraging = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.LanScopeAveragingVFOB = Convert.ToDecimal(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 754 is an integer buffer length. A value such as 50ms would throw
                    // FormatException.
                    WelveTor.Properties.Settings.Default.AudioBufferMs = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Rows 755 to 766 cover launch entries 7 to 9, grouped by kind: paths at 755
                    // to 757, checked flags at 758 to 760, close-on-exit flags at 761 to 763 and
                    // command lines at 764 to 766.
                    WelveTor.Properties.Settings.Default.AutoStart7Path = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart8Path = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart9Path = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 758 starts the three checked Booleans for entries 7 to 9.
                    WelveTor.Properties.Settings.Default.AutoStart7Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart8Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoStart9Checked = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 761 starts the three close-on-exit Booleans for entries 7 to 9.
                    WelveTor.Properties.Settings.Default.Launch7CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Launch8CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.Launch9CloseOnExit = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 764 starts the three command lines for entries 7 to 9, copied verbatim.
                    WelveTor.Properties.Settings.Default.AutoLaunch7CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoLaunch8CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.AutoLaunch9CommandLine = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();
                    rowIndex++;
                    // Row 767 is an integer dwell value, then row 768 is a Boolean.
                    WelveTor.Properties.Settings.Default.ScanDwell = Convert.ToInt32(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    WelveTor.Properties.Settings.Default.WhatsNewDontShow = Convert.ToBoolean(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 769. Convert.ToDateTime(string) parses by the current culture, so a
                    // day-month date can be read as month-day on another culture, or fail. An
                    // empty cell throws FormatException. No conversion to UTC happens here, so the
                    // stored value is whatever the text parses to.
                    WelveTor.Properties.Settings.Default.WhatsNewRemindAfterUtc = Convert.ToDateTime(dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString());
                    rowIndex++;
                    // Row 770 is the last row read, so a file needs 771 rows, indices 0 to 770,
                    // for every setting to be imported. No rowIndex++ follows this read, so a
                    // setting added after it must advance rowIndex first, or it would read row 770
                    // again.
                    WelveTor.Properties.Settings.Default.WhatsNewLastVersion = dataTable.Rows[rowIndex][StringTable.Get(21001)].ToString();

                    // Reached only when all 767 settings were read and converted without error.
                    // Setting FirstRun false here replaces the value just taken from row 35.
                    WelveTor.Properties.Settings.Default.FirstRun = false;
                }
                else
                {
                    // The file was read but carries a different data set name, so no setting was
                    // touched. FirstRun true records that no import took place.
                    WelveTor.Properties.Settings.Default.FirstRun = true;
                    // Leaves from inside the try block. Since nothing follows the try statement
                    // except the final return, this has the same effect as falling through.
                    return;
                }
            }
            catch (IndexOutOfRangeException)
            {
                // Reached when dataTable.Rows[rowIndex] asks for a row past the end of the table. The
                // DataRowCollection indexer throws IndexOutOfRangeException for an index at or
                // beyond Count. Every setting before that row has already been assigned. The
                // settings from that row on keep whatever value they held before the call. A file
                // with fewer rows than this method reads is therefore still treated as imported,
                // and FirstRun ends up false. A table that passes the name checks but holds no
                // rows lands here too, on row 0, with no setting changed and FirstRun still false.
                WelveTor.Properties.Settings.Default.FirstRun = false;

            }
            catch (Exception)
            {
                // Catches every other failure: IO and XML errors from ReadXml, a null table,
                // ArgumentException for a missing column, and FormatException or OverflowException
                // from a conversion. Settings assigned before the failing row keep their new
                // values. This clause has to follow the IndexOutOfRangeException clause, because
                // C# rejects a specific catch placed after a catch of its base type.
                WelveTor.Properties.Settings.Default.FirstRun = true;
            }


            // Every path reaches here except the early return in the else branch, and FirstRun has
            // been set on each of them.
            return;
        }
    }
}
