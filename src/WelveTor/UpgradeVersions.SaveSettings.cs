/*
 * Copies the application's current settings into a two-column table of name and value text, then
 * writes that table as XML into a WelveTor folder under the user's personal documents folder. The
 * single method reads each listed property from Properties.Settings.Default and adds one row per
 * property in the order written. It then wraps the table in a DataSet and writes it inside a try
 * block. Each run builds fresh objects, shares no state with earlier runs and replaces the
 * previous file. The settings are only read here, never changed or saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace WelveTor
{
    /// <summary>
    /// Declares no fields, so every instance behaves the same; the only things shared between calls
    /// are the static settings object being read and the output file being overwritten.
    /// </summary>
    class UpgradeVersions
    {
        /// <summary>
        /// Works in three stages: rows are collected in memory, the table is attached to a named
        /// DataSet, and the DataSet is written to disk. Each value is read at the moment its row is
        /// added, so the file holds whatever the settings object has in memory then, whether or not
        /// it has been saved. The method returns nothing and raises nothing, so a caller cannot
        /// tell from the call whether the file was written.
        /// </summary>
        public void saveSettings()
        {
            // The table name becomes the element name wrapping each row in the written XML, so
            // every exported pair appears inside its own settings element; renaming the table
            // changes the file layout that any reader must expect.
            DataTable myTable = new DataTable("settings");
            // Both columns are typed string, so each value passed to Rows.Add is converted to text
            // by the column as it is stored. For example, an integer setting holding 9600 is
            // stored and later written as the text 9600, and a true flag as True.
            myTable.Columns.Add("Property", typeof(string));
            // Rows.Add fills columns by position, so the first argument of every call below lands
            // in Property and the second in Value. Swapping the order of these two column
            // definitions would swap names and values in every row of the file.
            myTable.Columns.Add("Value", typeof(string));
            // Rows are appended in the order of these calls and WriteXml keeps that order, so the
            // file lists settings in exactly this sequence. The table has no primary key, so
            // nothing checks keys for uniqueness; a key written twice would simply produce two
            // rows.
            myTable.Rows.Add("Properties.Settings.Default.ComPort", Properties.Settings.Default.ComPort);
            // The key is a literal string and the value is read from the settings object
            // independently, so the text in the Property column is whatever is typed here, not a
            // name taken from the property itself.
            myTable.Rows.Add("Properties.Settings.Default.BaudRate", Properties.Settings.Default.BaudRate);
            // Window coordinates are copied as held in the settings. Nothing here checks that they
            // fall on a visible screen, so any value, whatever its range, goes into the file
            // unchanged.
            myTable.Rows.Add("Properties.Settings.Default.Windows4P3PositionX", Properties.Settings.Default.Windows4P3PositionX);
            myTable.Rows.Add("Properties.Settings.Default.Windows4P3PositionY", Properties.Settings.Default.Windows4P3PositionY);
            // Each row is an independent call with no condition around it, so every one of these
            // settings is exported on every run, whatever its value.
            myTable.Rows.Add("Properties.Settings.Default.Average", Properties.Settings.Default.Average);
            myTable.Rows.Add("Properties.Settings.Default.WFAvg", Properties.Settings.Default.WFAvg);
            myTable.Rows.Add("Properties.Settings.Default.WFMarkers", Properties.Settings.Default.WFMarkers);
            // Label and macro settings come in pairs for each numbered slot, label first. Nothing
            // in the table links the two rows except that they sit next to each other and share
            // the slot number in their key text.
            myTable.Rows.Add("Properties.Settings.Default.FN1Label", Properties.Settings.Default.FN1Label);
            myTable.Rows.Add("Properties.Settings.Default.FN1Macro", Properties.Settings.Default.FN1Macro);
            myTable.Rows.Add("Properties.Settings.Default.FN2Label", Properties.Settings.Default.FN2Label);
            myTable.Rows.Add("Properties.Settings.Default.FN2Macro", Properties.Settings.Default.FN2Macro);
            myTable.Rows.Add("Properties.Settings.Default.FN3Label", Properties.Settings.Default.FN3Label);
            myTable.Rows.Add("Properties.Settings.Default.FN3Macro", Properties.Settings.Default.FN3Macro);
            myTable.Rows.Add("Properties.Settings.Default.FN4Label", Properties.Settings.Default.FN4Label);
            myTable.Rows.Add("Properties.Settings.Default.FN4Macro", Properties.Settings.Default.FN4Macro);
            myTable.Rows.Add("Properties.Settings.Default.FN5Label", Properties.Settings.Default.FN5Label);
            myTable.Rows.Add("Properties.Settings.Default.FN5Macro", Properties.Settings.Default.FN5Macro);
            myTable.Rows.Add("Properties.Settings.Default.FN6Label", Properties.Settings.Default.FN6Label);
            myTable.Rows.Add("Properties.Settings.Default.FN6Macro", Properties.Settings.Default.FN6Macro);
            myTable.Rows.Add("Properties.Settings.Default.FN7Label", Properties.Settings.Default.FN7Label);
            myTable.Rows.Add("Properties.Settings.Default.FN7Macro", Properties.Settings.Default.FN7Macro);
            myTable.Rows.Add("Properties.Settings.Default.FN8Label", Properties.Settings.Default.FN8Label);
            myTable.Rows.Add("Properties.Settings.Default.FN8Macro", Properties.Settings.Default.FN8Macro);
            // These values go in one per row with nothing grouping them; the order of rows in the
            // file follows these lines, not any relation between the settings.
            myTable.Rows.Add("Properties.Settings.Default.Span", Properties.Settings.Default.Span);
            myTable.Rows.Add("Properties.Settings.Default.AverageValue", Properties.Settings.Default.AverageValue);
            myTable.Rows.Add("Properties.Settings.Default.VideoFolder", Properties.Settings.Default.VideoFolder);
            // Form position and size are split into separate X, Y, width and height rows, so each
            // coordinate and dimension has its own key and its own Value cell in the file.
            myTable.Rows.Add("Properties.Settings.Default.FormStartPositionX", Properties.Settings.Default.FormStartPositionX);
            myTable.Rows.Add("Properties.Settings.Default.FormStartPositionY", Properties.Settings.Default.FormStartPositionY);
            myTable.Rows.Add("Properties.Settings.Default.FormWidth", Properties.Settings.Default.FormWidth);
            myTable.Rows.Add("Properties.Settings.Default.FormHeight", Properties.Settings.Default.FormHeight);
            // Flag settings also become text in the string column: a true value is written as
            // True. WriteXml with only a file name writes no schema, so the file carries no type
            // information and a reader gets every Value back as text.
            myTable.Rows.Add("Properties.Settings.Default.LocalOnly", Properties.Settings.Default.LocalOnly);
            myTable.Rows.Add("Properties.Settings.Default.Port", Properties.Settings.Default.Port);
            myTable.Rows.Add("Properties.Settings.Default.HighInterval", Properties.Settings.Default.HighInterval);
            myTable.Rows.Add("Properties.Settings.Default.K3FormStartPositionX", Properties.Settings.Default.K3FormStartPositionX);
            myTable.Rows.Add("Properties.Settings.Default.K3FormStartPositionY", Properties.Settings.Default.K3FormStartPositionY);
            // State flags such as this one and the UpgradeRequired row further down are copied
            // exactly like user preferences, with the value the settings object holds at the
            // moment of the call.
            myTable.Rows.Add("Properties.Settings.Default.FirstRun", Properties.Settings.Default.FirstRun);
            myTable.Rows.Add("Properties.Settings.Default.HRDLogBookPath", Properties.Settings.Default.HRDLogBookPath);
            myTable.Rows.Add("Properties.Settings.Default.HRDDM780Path", Properties.Settings.Default.HRDDM780Path);
            // Addresses and port numbers are exported as the column's text form of whatever the
            // settings hold; no format check is made on them here.
            myTable.Rows.Add("Properties.Settings.Default.HRDServerIP", Properties.Settings.Default.HRDServerIP);
            myTable.Rows.Add("Properties.Settings.Default.HRDServerPort", Properties.Settings.Default.HRDServerPort);
            myTable.Rows.Add("Properties.Settings.Default.RemoteClient", Properties.Settings.Default.RemoteClient);
            myTable.Rows.Add("Properties.Settings.Default.RemoteIP", Properties.Settings.Default.RemoteIP);
            myTable.Rows.Add("Properties.Settings.Default.RemotePort", Properties.Settings.Default.RemotePort);
            // Connection settings are copied as they stand; nothing here checks that they agree
            // with each other, such as a port being set while its presence flag is off.
            myTable.Rows.Add("Properties.Settings.Default.ConnectionType", Properties.Settings.Default.ConnectionType);
            myTable.Rows.Add("Properties.Settings.Default.AUXComPort", Properties.Settings.Default.AUXComPort);
            myTable.Rows.Add("Properties.Settings.Default.AUXBaudRate", Properties.Settings.Default.AUXBaudRate);
            myTable.Rows.Add("Properties.Settings.Default.AUXPresent", Properties.Settings.Default.AUXPresent);
            myTable.Rows.Add("Properties.Settings.Default.ButtonOnColor", Properties.Settings.Default.ButtonOnColor);
            myTable.Rows.Add("Properties.Settings.Default.MinimizeP3", Properties.Settings.Default.MinimizeP3);
            myTable.Rows.Add("Properties.Settings.Default.k3FrequencyFile", Properties.Settings.Default.FrequencyFile);
            myTable.Rows.Add("Properties.Settings.Default.HRDVersion6", Properties.Settings.Default.HRDVersion6);
            // Twenty numbered macro slots follow, each as a label row and then a content row.
            // Macro text is copied verbatim into a string cell, and WriteXml escapes characters
            // such as less-than and ampersand, so any macro text still produces well-formed XML.
            myTable.Rows.Add("Properties.Settings.Default.Macro1Label", Properties.Settings.Default.Macro1Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro1", Properties.Settings.Default.Macro1);
            myTable.Rows.Add("Properties.Settings.Default.Macro2Label", Properties.Settings.Default.Macro2Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro2", Properties.Settings.Default.Macro2);
            myTable.Rows.Add("Properties.Settings.Default.Macro3Label", Properties.Settings.Default.Macro3Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro3", Properties.Settings.Default.Macro3);
            myTable.Rows.Add("Properties.Settings.Default.Macro4Label", Properties.Settings.Default.Macro4Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro4", Properties.Settings.Default.Macro4);
            myTable.Rows.Add("Properties.Settings.Default.Macro5Label", Properties.Settings.Default.Macro5Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro5", Properties.Settings.Default.Macro5);
            myTable.Rows.Add("Properties.Settings.Default.Macro6Label", Properties.Settings.Default.Macro6Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro6", Properties.Settings.Default.Macro6);
            myTable.Rows.Add("Properties.Settings.Default.Macro7Label", Properties.Settings.Default.Macro7Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro7", Properties.Settings.Default.Macro7);
            myTable.Rows.Add("Properties.Settings.Default.Macro8Label", Properties.Settings.Default.Macro8Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro8", Properties.Settings.Default.Macro8);
            myTable.Rows.Add("Properties.Settings.Default.Macro9Label", Properties.Settings.Default.Macro9Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro9", Properties.Settings.Default.Macro9);
            myTable.Rows.Add("Properties.Settings.Default.Macro10Label", Properties.Settings.Default.Macro10Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro10", Properties.Settings.Default.Macro10);
            myTable.Rows.Add("Properties.Settings.Default.Macro11Label", Properties.Settings.Default.Macro11Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro11", Properties.Settings.Default.Macro11);
            myTable.Rows.Add("Properties.Settings.Default.Macro12Label", Properties.Settings.Default.Macro12Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro12", Properties.Settings.Default.Macro12);
            myTable.Rows.Add("Properties.Settings.Default.Macro13Label", Properties.Settings.Default.Macro13Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro13", Properties.Settings.Default.Macro13);
            myTable.Rows.Add("Properties.Settings.Default.Macro14Label", Properties.Settings.Default.Macro14Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro14", Properties.Settings.Default.Macro14);
            myTable.Rows.Add("Properties.Settings.Default.Macro15Label", Properties.Settings.Default.Macro15Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro15", Properties.Settings.Default.Macro15);
            myTable.Rows.Add("Properties.Settings.Default.Macro16Label", Properties.Settings.Default.Macro16Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro16", Properties.Settings.Default.Macro16);
            myTable.Rows.Add("Properties.Settings.Default.Macro17Label", Properties.Settings.Default.Macro17Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro17", Properties.Settings.Default.Macro17);
            myTable.Rows.Add("Properties.Settings.Default.Macro18Label", Properties.Settings.Default.Macro18Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro18", Properties.Settings.Default.Macro18);
            myTable.Rows.Add("Properties.Settings.Default.Macro19Label", Properties.Settings.Default.Macro19Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro19", Properties.Settings.Default.Macro19);
            myTable.Rows.Add("Properties.Settings.Default.Macro20Label", Properties.Settings.Default.Macro20Label);
            myTable.Rows.Add("Properties.Settings.Default.Macro20", Properties.Settings.Default.Macro20);
            // Each form has its own pair of position rows; the X and Y values are separate keys,
            // so one coordinate can be present in the file without implying anything about the
            // other.
            myTable.Rows.Add("Properties.Settings.Default.MacroFormStartPositionX", Properties.Settings.Default.MacroFormStartPositionX);
            myTable.Rows.Add("Properties.Settings.Default.MacroFormStartPositionY", Properties.Settings.Default.MacroFormStartPositionY);
            myTable.Rows.Add("Properties.Settings.Default.FreqFormStartPositionX", Properties.Settings.Default.FreqFormStartPositionX);
            myTable.Rows.Add("Properties.Settings.Default.FreqFormStartPositionY", Properties.Settings.Default.FreqFormStartPositionY);
            // Open-state flags for forms are exported alongside their positions, so the file
            // records both where a form was and whether it was open, as held when the method runs.
            myTable.Rows.Add("Properties.Settings.Default.MacroFormOpen", Properties.Settings.Default.MacroFormOpen);
            myTable.Rows.Add("Properties.Settings.Default.FreqFormOpen", Properties.Settings.Default.FreqFormOpen);
            myTable.Rows.Add("Properties.Settings.Default.FreqFormXSize", Properties.Settings.Default.FreqFormXSize);
            myTable.Rows.Add("Properties.Settings.Default.FreqFormYSize", Properties.Settings.Default.FreqFormYSize);
            myTable.Rows.Add("Properties.Settings.Default.UpgradeRequired", Properties.Settings.Default.UpgradeRequired);
            myTable.Rows.Add("Properties.Settings.Default.P3FormOpened", Properties.Settings.Default.P3FormOpened);
            myTable.Rows.Add("Properties.Settings.Default.KX3SpectrumFormOpened", Properties.Settings.Default.KX3SpectrumFormOpened);
            // Scope parameters are exported as text like everything else. Whatever numeric type a
            // setting holds, the file keeps only its text form, with no unit and no type marker.
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeSamplingRate", Properties.Settings.Default.KX3ScopeSamplingRate);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeFFTSamples", Properties.Settings.Default.KX3ScopeFFTSamples);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeFFTWindowSize", Properties.Settings.Default.KX3ScopeFFTWindowSize);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeAveragingValue", Properties.Settings.Default.KX3ScopeAveragingValue);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeIQSwapped", Properties.Settings.Default.KX3ScopeIQSwapped);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeAmplifierCoefficient", Properties.Settings.Default.KX3ScopeAmplifierCoefficient);
            myTable.Rows.Add("Properties.Settings.Default.KX3Span", Properties.Settings.Default.KX3Span);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeStartingPositionX", Properties.Settings.Default.KX3ScopeStartingPositionX);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeStartingPositionY", Properties.Settings.Default.KX3ScopeStartingPositionY);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeWidth", Properties.Settings.Default.KX3ScopeWidth);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeHeight", Properties.Settings.Default.KX3ScopeHeight);
            myTable.Rows.Add("Properties.Settings.Default.KX3ScopeOpen", Properties.Settings.Default.KX3ScopeOpen);
            // One row per band number follows. The number is part of the key text only, and the
            // rows are listed one by one with no loop, so a band added to the settings needs its
            // own line here to be exported.
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall160", Properties.Settings.Default.KX3Waterfall160);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall80", Properties.Settings.Default.KX3Waterfall80);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall60", Properties.Settings.Default.KX3Waterfall60);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall40", Properties.Settings.Default.KX3Waterfall40);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall30", Properties.Settings.Default.KX3Waterfall30);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall20", Properties.Settings.Default.KX3Waterfall20);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall17", Properties.Settings.Default.KX3Waterfall17);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall15", Properties.Settings.Default.KX3Waterfall15);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall12", Properties.Settings.Default.KX3Waterfall12);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall10", Properties.Settings.Default.KX3Waterfall10);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall6", Properties.Settings.Default.KX3Waterfall6);
            myTable.Rows.Add("Properties.Settings.Default.KX3Waterfall2", Properties.Settings.Default.KX3Waterfall2);
            // The extra auxiliary port settings are grouped by kind, ports first, then baud rates,
            // then presence flags, rather than by port number. This affects only the order of rows
            // in the file.
            myTable.Rows.Add("Properties.Settings.Default.AUXComPort2", Properties.Settings.Default.AUXComPort2);
            myTable.Rows.Add("Properties.Settings.Default.AUXComPort3", Properties.Settings.Default.AUXComPort3);
            myTable.Rows.Add("Properties.Settings.Default.AUXComPort4", Properties.Settings.Default.AUXComPort4);
            myTable.Rows.Add("Properties.Settings.Default.AUXBaudRate2", Properties.Settings.Default.AUXBaudRate2);
            myTable.Rows.Add("Properties.Settings.Default.AUXBaudRate3", Properties.Settings.Default.AUXBaudRate3);
            myTable.Rows.Add("Properties.Settings.Default.AUXBaudRate4", Properties.Settings.Default.AUXBaudRate4);
            myTable.Rows.Add("Properties.Settings.Default.AUXPresent2", Properties.Settings.Default.AUXPresent2);
            myTable.Rows.Add("Properties.Settings.Default.AUXPresent3", Properties.Settings.Default.AUXPresent3);
            myTable.Rows.Add("Properties.Settings.Default.AUXPresent4", Properties.Settings.Default.AUXPresent4);
            // This row comes straight after the auxiliary block. Its key keeps the prefixed form
            // used throughout this first part of the list.
            myTable.Rows.Add("Properties.Settings.Default.K3Scope", Properties.Settings.Default.K3Scope);
            myTable.Rows.Add("Properties.Settings.Default.globalOffset", Properties.Settings.Default.globalOffset);
            myTable.Rows.Add("Properties.Settings.Default.MiniInterface", Properties.Settings.Default.MiniInterface);
            myTable.Rows.Add("Properties.Settings.Default.SpectrumColor", Properties.Settings.Default.SpectrumColor);
            myTable.Rows.Add("Properties.Settings.Default.SpectrumFillColor", Properties.Settings.Default.SpectrumFillColor);
            // The rows whose keys start with cl are listed together in the order written. Each one
            // is a separate row with no nesting, so the file has no sub-section for them.
            myTable.Rows.Add("Properties.Settings.Default.clFirstRun", Properties.Settings.Default.clFirstRun);
            myTable.Rows.Add("Properties.Settings.Default.clLastEntityUpdate", Properties.Settings.Default.clLastEntityUpdate);
            myTable.Rows.Add("Properties.Settings.Default.clUserid", Properties.Settings.Default.clUserid);
            myTable.Rows.Add("Properties.Settings.Default.clPassword", Properties.Settings.Default.clPassword);
            myTable.Rows.Add("Properties.Settings.Default.clEmail", Properties.Settings.Default.clEmail);
            // Colour settings go into the string column like any other value. What lands in the
            // file is the column's text form of the colour, or the string itself if the setting
            // already holds text.
            myTable.Rows.Add("Properties.Settings.Default.clNewSpotColor", Properties.Settings.Default.clNewSpotColor);
            myTable.Rows.Add("Properties.Settings.Default.clWorkedSpotColor", Properties.Settings.Default.clWorkedSpotColor);
            myTable.Rows.Add("Properties.Settings.Default.clVerifiedSpotColor", Properties.Settings.Default.clVerifiedSpotColor);
            myTable.Rows.Add("Properties.Settings.Default.clConfirmedSpotColor", Properties.Settings.Default.clConfirmedSpotColor);
            // This form's geometry uses its own key names, built from the setting names rather
            // than from the StartPosition wording used for other forms; the key text is exactly
            // what each call passes.
            myTable.Rows.Add("Properties.Settings.Default.clFormXPosition", Properties.Settings.Default.clFormXPosition);
            myTable.Rows.Add("Properties.Settings.Default.clFormYPosition", Properties.Settings.Default.clFormYPosition);
            myTable.Rows.Add("Properties.Settings.Default.clUseDXCluster", Properties.Settings.Default.clUseDXCluster);
            myTable.Rows.Add("Properties.Settings.Default.clClusterCallSign", Properties.Settings.Default.clClusterCallSign);
            myTable.Rows.Add("Properties.Settings.Default.clClusterNode", Properties.Settings.Default.clClusterNode);
            myTable.Rows.Add("Properties.Settings.Default.clFormOpen", Properties.Settings.Default.clFormOpen);
            myTable.Rows.Add("Properties.Settings.Default.clFormWidth", Properties.Settings.Default.clFormWidth);
            myTable.Rows.Add("Properties.Settings.Default.clFormHeight", Properties.Settings.Default.clFormHeight);
            // Filter flags are listed one per band and then one per spot category. Each is an
            // independent row, so the file keeps every flag even when a general flag like the
            // first one is set.
            myTable.Rows.Add("Properties.Settings.Default.clFilterAll", Properties.Settings.Default.clFilterAll);
            myTable.Rows.Add("Properties.Settings.Default.clFilter160", Properties.Settings.Default.clFilter160);
            myTable.Rows.Add("Properties.Settings.Default.clFilter80", Properties.Settings.Default.clFilter80);
            myTable.Rows.Add("Properties.Settings.Default.clFilter60", Properties.Settings.Default.clFilter60);
            myTable.Rows.Add("Properties.Settings.Default.clFilter40", Properties.Settings.Default.clFilter40);
            myTable.Rows.Add("Properties.Settings.Default.clFilter30", Properties.Settings.Default.clFilter30);
            myTable.Rows.Add("Properties.Settings.Default.clFilter20", Properties.Settings.Default.clFilter20);
            myTable.Rows.Add("Properties.Settings.Default.clFilter17", Properties.Settings.Default.clFilter17);
            myTable.Rows.Add("Properties.Settings.Default.clFilter15", Properties.Settings.Default.clFilter15);
            myTable.Rows.Add("Properties.Settings.Default.clFilter12", Properties.Settings.Default.clFilter12);
            myTable.Rows.Add("Properties.Settings.Default.clFilter10", Properties.Settings.Default.clFilter10);
            myTable.Rows.Add("Properties.Settings.Default.clFilter6", Properties.Settings.Default.clFilter6);
            myTable.Rows.Add("Properties.Settings.Default.clFilterVHF", Properties.Settings.Default.clFilterVHF);
            myTable.Rows.Add("Properties.Settings.Default.clFilterNew", Properties.Settings.Default.clFilterNew);
            myTable.Rows.Add("Properties.Settings.Default.clFilterWorked", Properties.Settings.Default.clFilterWorked);
            myTable.Rows.Add("Properties.Settings.Default.clFilterConfirmed", Properties.Settings.Default.clFilterConfirmed);
            myTable.Rows.Add("Properties.Settings.Default.clFilterVerified", Properties.Settings.Default.clFilterVerified);
            // Values in this block are written into the Value cell unchanged, exactly as they are
            // held in the settings object.
            myTable.Rows.Add("Properties.Settings.Default.QRZUserID", Properties.Settings.Default.QRZUserID);
            myTable.Rows.Add("Properties.Settings.Default.QRZPassword", Properties.Settings.Default.QRZPassword);
            myTable.Rows.Add("Properties.Settings.Default.QRZFormXPosition", Properties.Settings.Default.QRZFormXPosition);
            myTable.Rows.Add("Properties.Settings.Default.QRZFormYPosition", Properties.Settings.Default.QRZFormYPosition);
            // A size value for a split layout is exported as text; the file does not record what
            // unit or range it uses.
            myTable.Rows.Add("Properties.Settings.Default.spectrumSplitSize", Properties.Settings.Default.spectrumSplitSize);
            myTable.Rows.Add("Properties.Settings.Default.WaterfallSpeed", Properties.Settings.Default.WaterfallSpeed);
            myTable.Rows.Add("Properties.Settings.Default.FillCB", Properties.Settings.Default.FillCB);
            // The two VFO windows each get an open flag followed by X and Y rows, in the same
            // order for both, so their rows line up in the file.
            myTable.Rows.Add("Properties.Settings.Default.vfoaOpen", Properties.Settings.Default.vfoaOpen);
            myTable.Rows.Add("Properties.Settings.Default.vfoaXPosition", Properties.Settings.Default.vfoaXPosition);
            myTable.Rows.Add("Properties.Settings.Default.vfoaYPosition", Properties.Settings.Default.vfoaYPosition);
            myTable.Rows.Add("Properties.Settings.Default.vfobOpen", Properties.Settings.Default.vfobOpen);
            myTable.Rows.Add("Properties.Settings.Default.vfobXPosition", Properties.Settings.Default.vfobXPosition);
            myTable.Rows.Add("Properties.Settings.Default.vfobYPosition", Properties.Settings.Default.vfobYPosition);
            myTable.Rows.Add("Properties.Settings.Default.buttonBackColor", Properties.Settings.Default.buttonOnBackColor);
            // Paths are copied as stored strings. The export does not check that the files exist,
            // so a stale or empty path is written as it is.
            myTable.Rows.Add("Properties.Settings.Default.AutoStart3Path", Properties.Settings.Default.AutoStart3Path);
            myTable.Rows.Add("Properties.Settings.Default.AutoStart4Path", Properties.Settings.Default.AutoStart4Path);
            // The checked flags for four auto-start entries are listed after the paths. The flags
            // and paths are separate rows joined only by the number in their keys.
            myTable.Rows.Add("Properties.Settings.Default.AutoStart1Checked", Properties.Settings.Default.AutoStart1Checked);
            myTable.Rows.Add("Properties.Settings.Default.AutoStart2Checked", Properties.Settings.Default.AutoStart2Checked);
            myTable.Rows.Add("Properties.Settings.Default.AutoStart3Checked", Properties.Settings.Default.AutoStart3Checked);
            myTable.Rows.Add("Properties.Settings.Default.AutoStart4Checked", Properties.Settings.Default.AutoStart4Checked);
            // From this row on, many keys are the bare setting name without the
            // Properties.Settings.Default. prefix used above, and a few later rows use the
            // prefixed form again. Both forms therefore appear in the same file, and anything
            // reading it must match each key exactly as written here.
            myTable.Rows.Add("VFOAMarkerColor", Properties.Settings.Default.VFOAMarkerColor);
            myTable.Rows.Add("VFOAPassbandColor", Properties.Settings.Default.VFOAPassbandColor);
            myTable.Rows.Add("VFOBMarkerColor", Properties.Settings.Default.VFOBMarkerColor);
            myTable.Rows.Add("VFOBPassbandColor", Properties.Settings.Default.VFOBPassbandColor);
            myTable.Rows.Add("SplitPassbandColor", Properties.Settings.Default.SplitPassbandColor);
            myTable.Rows.Add("BandEdgeMarkerColor", Properties.Settings.Default.BandEdgeMarkerColor);
            myTable.Rows.Add("SpectrumGridColor", Properties.Settings.Default.SpectrumGridColor);
            // One band-edge row follows per band, from 160m down to 2m, each independent. A value
            // held as a number or as text arrives in the file in the same text form either way.
            myTable.Rows.Add("BandEdge160m", Properties.Settings.Default.BandEdge160m);
            myTable.Rows.Add("BandEdge80m", Properties.Settings.Default.BandEdge80m);
            myTable.Rows.Add("BandEdge60m", Properties.Settings.Default.BandEdge60m);
            myTable.Rows.Add("BandEdge40m", Properties.Settings.Default.BandEdge40m);
            myTable.Rows.Add("BandEdge30m", Properties.Settings.Default.BandEdge30m);
            myTable.Rows.Add("BandEdge20m", Properties.Settings.Default.BandEdge20m);
            myTable.Rows.Add("BandEdge17m", Properties.Settings.Default.BandEdge17m);
            myTable.Rows.Add("BandEdge15m", Properties.Settings.Default.BandEdge15m);
            myTable.Rows.Add("BandEdge12m", Properties.Settings.Default.BandEdge12m);
            myTable.Rows.Add("BandEdge10m", Properties.Settings.Default.BandEdge10m);
            myTable.Rows.Add("BandEdge6m", Properties.Settings.Default.BandEdge6m);
            myTable.Rows.Add("BandEdge2m", Properties.Settings.Default.BandEdge2m);
            // This value is converted to text with Convert.ToString before the call, so the row
            // receives a string directly instead of relying on the column's own conversion; the
            // Value cell ends up holding text either way.
            myTable.Rows.Add("AudioBits", Convert.ToString(Properties.Settings.Default.AudioBits));
            // These rows use the prefixed key form again, even though the bare names are used just
            // above and just below.
            myTable.Rows.Add("Properties.Settings.Default.clUseCustomCluster", Properties.Settings.Default.clUseCustomCluster);
            myTable.Rows.Add("Properties.Settings.Default.clCustomClusterAddress", Properties.Settings.Default.clCustomClusterAddress);
            myTable.Rows.Add("Properties.Settings.Default.clCustomClusterPort", Properties.Settings.Default.clCustumClusterPort);
            // The width here is exported on its own row, separate from the band-edge rows above
            // and from the colour rows around it.
            myTable.Rows.Add("Properties.Settings.Default.BandEdgeWidth", Properties.Settings.Default.BandEdgeWidth);
            // This row returns to the bare key form, as do the rows that follow for the rest of
            // the list.
            myTable.Rows.Add("PeakHoldColor", Properties.Settings.Default.PeakHoldColor);
            myTable.Rows.Add("ShowSpotsInSpectrum", Properties.Settings.Default.ShowSpotsInSpectrum);
            myTable.Rows.Add("SpotsOnly", Properties.Settings.Default.SpotsOnly);
            // Callsigns are exported as plain strings in the Value cell with no change to case or
            // spacing.
            myTable.Rows.Add("StationCallsign", Properties.Settings.Default.StationCallsign);
            myTable.Rows.Add("OperatorCallsign", Properties.Settings.Default.OperatorCallsign);
            // Gain and phase are written as the column's text form of their values; a fractional
            // value keeps whatever digits that conversion produces.
            myTable.Rows.Add("Gain", Properties.Settings.Default.Gain);
            myTable.Rows.Add("Phase", Properties.Settings.Default.Phase);
            myTable.Rows.Add("QSYSnap", Properties.Settings.Default.QSYSnap);
            // Ten scope slots follow, each as a label row then a macro row. Their key names follow
            // a different pattern from the FN and Macro slots earlier, so each group must be
            // matched by its own key text.
            myTable.Rows.Add("Scope1LBL", Properties.Settings.Default.Scope1LBL);
            myTable.Rows.Add("Scope1Macro", Properties.Settings.Default.Scope1Macro);
            myTable.Rows.Add("Scope2LBL", Properties.Settings.Default.Scope2LBL);
            myTable.Rows.Add("Scope2Macro", Properties.Settings.Default.Scope2Macro);
            myTable.Rows.Add("Scope3LBL", Properties.Settings.Default.Scope3LBL);
            myTable.Rows.Add("Scope3Macro", Properties.Settings.Default.Scope3Macro);
            myTable.Rows.Add("Scope4LBL", Properties.Settings.Default.Scope4LBL);
            myTable.Rows.Add("Scope4Macro", Properties.Settings.Default.Scope4Macro);
            myTable.Rows.Add("Scope5LBL", Properties.Settings.Default.Scope5LBL);
            myTable.Rows.Add("Scope5Macro", Properties.Settings.Default.Scope5Macro);
            myTable.Rows.Add("Scope6LBL", Properties.Settings.Default.Scope6LBL);
            myTable.Rows.Add("Scope6Macro", Properties.Settings.Default.Scope6Macro);
            myTable.Rows.Add("Scope7LBL", Properties.Settings.Default.Scope7LBL);
            myTable.Rows.Add("Scope7Macro", Properties.Settings.Default.Scope7Macro);
            myTable.Rows.Add("Scope8LBL", Properties.Settings.Default.Scope8LBL);
            myTable.Rows.Add("Scope8Macro", Properties.Settings.Default.Scope8Macro);
            myTable.Rows.Add("Scope9LBL", Properties.Settings.Default.Scope9LBL);
            myTable.Rows.Add("Scope9Macro", Properties.Settings.Default.Scope9Macro);
            myTable.Rows.Add("Scope10LBL", Properties.Settings.Default.Scope10LBL);
            myTable.Rows.Add("Scope10Macro", Properties.Settings.Default.Scope10Macro);
            // Tuning increments for voice and digital modes are separate rows; a reader that needs
            // both must look up each key.
            myTable.Rows.Add("TuneIncrementVoice", Properties.Settings.Default.TuneIncrementVoice);
            myTable.Rows.Add("TuneIncrementDigital", Properties.Settings.Default.TuneIncrementDigital);
            myTable.Rows.Add("CWSkimmer", Properties.Settings.Default.CWSkimmer);
            myTable.Rows.Add("FrequencyFormColor", Properties.Settings.Default.FrequencyFormColor);
            myTable.Rows.Add("UseBandMapsForSpots", Properties.Settings.Default.UseBandMapsForSpots);
            //WinKeyer
            myTable.Rows.Add("WKEnabled", Properties.Settings.Default.WKEnabled);
            // The WK rows exported under the WinKeyer heading each carry one keyer setting.
            // Related pairs such as the minimum and maximum speed are copied as held, with no
            // check between them.
            myTable.Rows.Add("WKComport", Properties.Settings.Default.WKComport);
            myTable.Rows.Add("WKBaudrate", Properties.Settings.Default.WKBaudrate);
            myTable.Rows.Add("WKMode", Properties.Settings.Default.WKMode);
            myTable.Rows.Add("WKUltimaticMode", Properties.Settings.Default.WKUltimaticMode);
            myTable.Rows.Add("WKSpeedMin", Properties.Settings.Default.WKSpeedMin);
            myTable.Rows.Add("WKSpeedMax", Properties.Settings.Default.WKSpeedMax);
            myTable.Rows.Add("WKSpeedEnable", Properties.Settings.Default.WKSpeedEnable);
            myTable.Rows.Add("WKFarnsworthSpeed", Properties.Settings.Default.WKFarnsworthSpeed);
            myTable.Rows.Add("WKFarnsworthEnable", Properties.Settings.Default.WKFarnsworthEnable);
            myTable.Rows.Add("WKRatio", Properties.Settings.Default.WKRatio);
            myTable.Rows.Add("WKComp", Properties.Settings.Default.WKComp);
            myTable.Rows.Add("WKSample", Properties.Settings.Default.WKSample);
            myTable.Rows.Add("WKWeight", Properties.Settings.Default.WKWeight);
            myTable.Rows.Add("WKLeadin", Properties.Settings.Default.WKLeadin);
            myTable.Rows.Add("WKTail", Properties.Settings.Default.WKTail);
            myTable.Rows.Add("WKPaddleSidetoneEnable", Properties.Settings.Default.WKPaddleSidetoneEnable);
            // A frequency value is written as its text form only; the file gives no unit, so any
            // reader must already know the scale used.
            myTable.Rows.Add("WKSidetoneFrequency", Properties.Settings.Default.WKSidetoneFrequency);
            myTable.Rows.Add("WKAutospace", Properties.Settings.Default.WKAutospace);
            myTable.Rows.Add("WKSwap", Properties.Settings.Default.WKSwap);
            myTable.Rows.Add("WKCTSpacing", Properties.Settings.Default.WKCTSpacing);
            myTable.Rows.Add("WKSwitchpointDelay", Properties.Settings.Default.WKSwitchpointDelay);
            myTable.Rows.Add("WKHangtimeDits", Properties.Settings.Default.WKHangtimeDits);
            myTable.Rows.Add("WKPTTEnable", Properties.Settings.Default.WKPTTEnable);
            myTable.Rows.Add("WKPPTPort1", Properties.Settings.Default.WKPPTPort1);
            myTable.Rows.Add("WKPPTPort2", Properties.Settings.Default.WKPPTPort2);
            myTable.Rows.Add("WKKeyer1PTT", Properties.Settings.Default.WKKeyer1PTT);
            // Connection and install status flags are exported along with the keyer preferences,
            // using the values held at the moment this runs.
            myTable.Rows.Add("WKConnected", Properties.Settings.Default.WKConnected);
            myTable.Rows.Add("WKInstallComplete", Properties.Settings.Default.WKInstallComplete);
            // Eight function-key macro rows follow. Unlike the FN and Macro slots above, they have
            // no label rows, so each slot is a single row.
            myTable.Rows.Add("F1Macro", Properties.Settings.Default.F1Macro);
            myTable.Rows.Add("F2Macro", Properties.Settings.Default.F2Macro);
            myTable.Rows.Add("F3Macro", Properties.Settings.Default.F3Macro);
            myTable.Rows.Add("F4Macro", Properties.Settings.Default.F4Macro);
            myTable.Rows.Add("F5Macro", Properties.Settings.Default.F5Macro);
            myTable.Rows.Add("F6Macro", Properties.Settings.Default.F6Macro);
            myTable.Rows.Add("F7Macro", Properties.Settings.Default.F7Macro);
            myTable.Rows.Add("F8Macro", Properties.Settings.Default.F8Macro);
            // Two presets and two selection flags are listed as four separate rows; the file does
            // not record which preset each flag refers to beyond the key text.
            myTable.Rows.Add("BandFilterPresetI", Properties.Settings.Default.BandFilterPresetI);
            myTable.Rows.Add("BandFilterPresetII", Properties.Settings.Default.BandFilterPresetII);
            myTable.Rows.Add("BandFilterP1Selected", Properties.Settings.Default.BandFilterP1Selected);
            myTable.Rows.Add("BandFilterP2Selected", Properties.Settings.Default.BandFilterP2Selected);
            // Crosshair 
            myTable.Rows.Add("MouseCursorEnabled", Properties.Settings.Default.MouseCursorEnabled);
            // This row and the one before it, under the crosshair heading, are a flag and a colour
            // written as two independent rows.
            myTable.Rows.Add("CrosshairColor", Properties.Settings.Default.CrosshairColor);
            // Power Limits
            myTable.Rows.Add("Power160m", Properties.Settings.Default.Power160m);
            // Power values follow one per band under the power-limits heading. Each is copied as
            // held with no range check here.
            myTable.Rows.Add("Power80m", Properties.Settings.Default.Power80m);
            myTable.Rows.Add("Power60m", Properties.Settings.Default.Power60m);
            myTable.Rows.Add("Power40m", Properties.Settings.Default.Power40m);
            myTable.Rows.Add("Power30m", Properties.Settings.Default.Power30m);
            myTable.Rows.Add("Power20m", Properties.Settings.Default.Power20m);
            myTable.Rows.Add("Power17m", Properties.Settings.Default.Power17m);
            myTable.Rows.Add("Power15m", Properties.Settings.Default.Power15m);
            myTable.Rows.Add("Power12m", Properties.Settings.Default.Power12m);
            myTable.Rows.Add("Power10m", Properties.Settings.Default.Power10m);
            myTable.Rows.Add("Power6m", Properties.Settings.Default.Power6m);
            // Device settings come next as single rows. First-run style flags among them are
            // exported like any other value.
            myTable.Rows.Add("SDRPlayGain", Properties.Settings.Default.SDRPlayGain);
            myTable.Rows.Add("SDRPlayFirstRun", Properties.Settings.Default.SDRPlayFirstRun);
            // An address setting stored as text goes into the file unchanged. Its matching port
            // row appears much further down, so the pair is not adjacent in the file.
            myTable.Rows.Add("N3FJPIP", Properties.Settings.Default.N3FJPIP);

            // A correction factor is exported as the text form of its value; no rounding is
            // applied by this method.
            myTable.Rows.Add("DC_Correction_Alpha", Properties.Settings.Default.DC_Correction_Alpha);

            myTable.Rows.Add("SDRPlayWarning", Properties.Settings.Default.SDRPlayWarning);

            // The auto-follow settings for the four auxiliary ports come in five blocks of four:
            // VFOA, VFOB, Band, Inf and Rate. Ports 1 to 4 appear in each block, and the blank
            // lines separate the blocks only in the source, not in the file.
            myTable.Rows.Add("Aux1AutoVFOA", Properties.Settings.Default.Aux1AutoVFOA);
            myTable.Rows.Add("Aux2AutoVFOA", Properties.Settings.Default.Aux2AutoVFOA);
            myTable.Rows.Add("Aux3AutoVFOA", Properties.Settings.Default.Aux3AutoVFOA);
            myTable.Rows.Add("Aux4AutoVFOA", Properties.Settings.Default.Aux4AutoVFOA);

            myTable.Rows.Add("Aux1AutoVFOB", Properties.Settings.Default.Aux1AutoVFOB);
            myTable.Rows.Add("Aux2AutoVFOB", Properties.Settings.Default.Aux2AutoVFOB);
            myTable.Rows.Add("Aux3AutoVFOB", Properties.Settings.Default.Aux3AutoVFOB);
            myTable.Rows.Add("Aux4AutoVFOB", Properties.Settings.Default.Aux4AutoVFOB);

            myTable.Rows.Add("Aux1AutoBand", Properties.Settings.Default.Aux1AutoBand);
            myTable.Rows.Add("Aux2AutoBand", Properties.Settings.Default.Aux2AutoBand);
            myTable.Rows.Add("Aux3AutoBand", Properties.Settings.Default.Aux3AutoBand);
            myTable.Rows.Add("Aux4AutoBand", Properties.Settings.Default.Aux4AutoBand);

            myTable.Rows.Add("Aux1AutoInf", Properties.Settings.Default.Aux1AutoInf);
            myTable.Rows.Add("Aux2AutoInf", Properties.Settings.Default.Aux2AutoInf);
            myTable.Rows.Add("Aux3AutoInf", Properties.Settings.Default.Aux3AutoInf);
            myTable.Rows.Add("Aux4AutoInf", Properties.Settings.Default.Aux4AutoInf);

            myTable.Rows.Add("Aux1AutoRate", Properties.Settings.Default.Aux1AutoRate);
            myTable.Rows.Add("Aux2AutoRate", Properties.Settings.Default.Aux2AutoRate);
            myTable.Rows.Add("Aux3AutoRate", Properties.Settings.Default.Aux3AutoRate);
            myTable.Rows.Add("Aux4AutoRate", Properties.Settings.Default.Aux4AutoRate);

            // An antenna selection value is exported as its text form; the file does not state
            // which values are valid.
            myTable.Rows.Add("SDRPlayRSPIIAntenna", Properties.Settings.Default.SDRPlayRSPIIAntenna);
            myTable.Rows.Add("MiniScreenTab", Properties.Settings.Default.MiniScreenTab);
            // Position rows for a Yaesu window come first, then the open flag, position and size
            // rows for a second window, all as separate keys.
            myTable.Rows.Add("YaesuPEqualizerXPosition", Properties.Settings.Default.YaesuPEqualizerXPosition);
            myTable.Rows.Add("YaesuPEqualizerYPosition", Properties.Settings.Default.YaesuPEqualizerYPosition);
            myTable.Rows.Add("YaesuRadioMenuOpen", Properties.Settings.Default.YaesuRadioMenuOpen);
            myTable.Rows.Add("YaesuRadioMenuXPosition", Properties.Settings.Default.YaesuRadioMenuXPosition);
            myTable.Rows.Add("YaesuRadioMenuYPosition", Properties.Settings.Default.YaesuRadioMenuYPosition);
            myTable.Rows.Add("YaesuRadioMenuWidth", Properties.Settings.Default.YaesuRadioMenuWidth);
            myTable.Rows.Add("YaesuRadioMenuHeight", Properties.Settings.Default.YaesuRadioMenuHeight);

            // Ten 60m channel rows follow, one per channel number. The number is part of the key
            // text, and a channel added later would need its own line here.
            myTable.Rows.Add("Channel1_60m", Properties.Settings.Default.Channel1_60m);
            myTable.Rows.Add("Channel2_60m", Properties.Settings.Default.Channel2_60m);
            myTable.Rows.Add("Channel3_60m", Properties.Settings.Default.Channel3_60m);
            myTable.Rows.Add("Channel4_60m", Properties.Settings.Default.Channel4_60m);
            myTable.Rows.Add("Channel5_60m", Properties.Settings.Default.Channel5_60m);
            myTable.Rows.Add("Channel6_60m", Properties.Settings.Default.Channel6_60m);
            myTable.Rows.Add("Channel7_60m", Properties.Settings.Default.Channel7_60m);
            myTable.Rows.Add("Channel8_60m", Properties.Settings.Default.Channel8_60m);
            myTable.Rows.Add("Channel9_60m", Properties.Settings.Default.Channel9_60m);
            myTable.Rows.Add("Channel10_60m", Properties.Settings.Default.Channel10_60m);
            // A form's position and open flag are written as three rows, and the flag comes after
            // the coordinates in this group.
            myTable.Rows.Add("YaesuCWMemoryXPosition", Properties.Settings.Default.YaesuCWMemoryXPosition);
            myTable.Rows.Add("YaesuCWMemoryYPosition", Properties.Settings.Default.YaesuCWMemoryYPosition);
            myTable.Rows.Add("YaesuCWMemoryFormOpen", Properties.Settings.Default.YaesuCWMemoryFormOpen);
            // A device name is stored as text. If the named device is no longer present, the name
            // is still written as held.
            myTable.Rows.Add("ASIODeviceName", Properties.Settings.Default.ASIODeviceName);
            // Gain rows are listed per band from 160 down to 6. Their key text uses SdrPlayGain,
            // which differs in case from the single SDRPlayGain row earlier, so the two are
            // distinct keys in the file.
            myTable.Rows.Add("SdrPlayGain160", Properties.Settings.Default.SdrPlayGain160);
            myTable.Rows.Add("SdrPlayGain80", Properties.Settings.Default.SdrPlayGain80);
            myTable.Rows.Add("SdrPlayGain60", Properties.Settings.Default.SdrPlayGain60);
            myTable.Rows.Add("SdrPlayGain40", Properties.Settings.Default.SdrPlayGain40);
            myTable.Rows.Add("SdrPlayGain30", Properties.Settings.Default.SdrPlayGain30);
            myTable.Rows.Add("SdrPlayGain20", Properties.Settings.Default.SdrPlayGain20);
            myTable.Rows.Add("SdrPlayGain17", Properties.Settings.Default.SdrPlayGain17);
            myTable.Rows.Add("SdrPlayGain15", Properties.Settings.Default.SdrPlayGain15);
            myTable.Rows.Add("SdrPlayGain12", Properties.Settings.Default.SdrPlayGain12);
            myTable.Rows.Add("SdrPlayGain10", Properties.Settings.Default.SdrPlayGain10);
            myTable.Rows.Add("SdrPlayGain6", Properties.Settings.Default.SdrPlayGain6);
            // A model setting is exported on its own row here; a second Icom model row with a
            // different key appears further down, and each is written independently.
            myTable.Rows.Add("modelOfIcom", Properties.Settings.Default.modelOfIcom);
            // Macro form size rows sit apart from the macro form position rows near the top of the
            // list; in the file they are simply separate keys.
            myTable.Rows.Add("MacroFormXSize", Properties.Settings.Default.MacroFormXSize);
            myTable.Rows.Add("MacroFormYSize", Properties.Settings.Default.MacroFormYSize);
            myTable.Rows.Add("AutoUpdateCheck", Properties.Settings.Default.AutoUpdateCheck);
            myTable.Rows.Add("FilterPreset1", Properties.Settings.Default.FilterPreset1);

            // The UDP block writes a stream name, address, port, data points, frame rate,
            // reference level and a form position, each as its own row in this order.
            myTable.Rows.Add("UDP_StreamName", Properties.Settings.Default.UDP_StreamName);
            myTable.Rows.Add("UDP_IPAddress", Properties.Settings.Default.UDP_IPAddress);
            myTable.Rows.Add("UDP_Port", Properties.Settings.Default.UDP_Port);
            myTable.Rows.Add("UDP_DataPoints", Properties.Settings.Default.UDP_DataPoints);
            myTable.Rows.Add("UDP_FrameRate", Properties.Settings.Default.UDP_FrameRate);
            myTable.Rows.Add("UDP_ReferenceLevel", Properties.Settings.Default.UDP_ReferenceLevel);
            myTable.Rows.Add("UDP_FormStartPositionX", Properties.Settings.Default.UDP_FormStartPositionX);
            myTable.Rows.Add("UDP_FormStartPositionY", Properties.Settings.Default.UDP_FormStartPositionY);

            // A mode-to-file assignment setting is exported as its text form; whatever structure
            // it holds is reduced to a single cell.
            myTable.Rows.Add("AssignTerminalFileToMode", Properties.Settings.Default.AssignTerminalFileToMode);

            // Address and port rows for this logger are separated only by blank lines in the
            // source; in the file they are consecutive rows.
            myTable.Rows.Add("DXKeeperIP", Properties.Settings.Default.DXKeeperIP);

            myTable.Rows.Add("DXKeeperPort", Properties.Settings.Default.DXKeeperPort);

            // Terminal file names for each mode and the message file name are copied as stored
            // strings, with no check that the files exist.
            myTable.Rows.Add("CWTerminalFile", Properties.Settings.Default.CWTerminalFile);
            myTable.Rows.Add("TerminalMessageFileName", Properties.Settings.Default.TerminalMessageFileName);
            myTable.Rows.Add("RTTYTerminalFile", Properties.Settings.Default.RTTYTerminalFile);
            myTable.Rows.Add("PSKTerminalFile", Properties.Settings.Default.PSKTerminalFile);
            // Font settings follow the same path as colours: the column converts each value to
            // text, or keeps it as is if it is already a string. The three rows after the font are
            // kept apart from it.
            myTable.Rows.Add("SendFont", Properties.Settings.Default.SendFont);
            myTable.Rows.Add("SendFontBackColor", Properties.Settings.Default.SendFontBackColor);
            myTable.Rows.Add("SendFontColor", Properties.Settings.Default.SendFontColor);
            myTable.Rows.Add("SendFontStyle", Properties.Settings.Default.SendFontStyle);

            // The terminal form's height and width come before its X and Y position here, the
            // reverse of the usual order in this list; only row order in the file is affected.
            myTable.Rows.Add("TerminalFormHeight", Properties.Settings.Default.TerminalFormHeight);
            myTable.Rows.Add("TerminalFormWidth", Properties.Settings.Default.TerminalFormWidth);
            myTable.Rows.Add("TerminalFormXPosition", Properties.Settings.Default.TerminalFormXPosition);
            myTable.Rows.Add("TerminalFormYPosition", Properties.Settings.Default.TerminalFormYPosition);

            // A size value for the log form is exported as one row, whatever shape of value the
            // setting holds.
            myTable.Rows.Add("LogFormXPosition", Properties.Settings.Default.LogFormXPosition);
            myTable.Rows.Add("LogFormYPosition", Properties.Settings.Default.LogFormYPosition);
            myTable.Rows.Add("LogOpen", Properties.Settings.Default.LogOpen);
            myTable.Rows.Add("LogSize", Properties.Settings.Default.LogSize);

            // A program path and a port number are exported next to each other, though they belong
            // to different groups of settings.
            myTable.Rows.Add("HRDPath", Properties.Settings.Default.HRDPath);
            myTable.Rows.Add("N3FJPPort", Properties.Settings.Default.N3FJPPort);

            // These rows mix a keyer speed, a logging type, a form flag, a shutdown flag, a
            // display flag and a spot age. Each is independent and copied as held.
            myTable.Rows.Add("TerminalKeyerSpeed", Properties.Settings.Default.TerminalKeyerSpeed);
            myTable.Rows.Add("TypeOfLogging", Properties.Settings.Default.TypeOfLogging);
            myTable.Rows.Add("terminalFormOpen", Properties.Settings.Default.terminalFormOpen);
            myTable.Rows.Add("AutoShutDown", Properties.Settings.Default.AutoShutDown);
            myTable.Rows.Add("ShowVFOBOnlyInSplit", Properties.Settings.Default.ShowVFOBOnlyInSplit);
            myTable.Rows.Add("SpotAge", Properties.Settings.Default.SpotAge);
            // A device index is exported as text; if the device list changes, the stored index is
            // still written unchanged.
            myTable.Rows.Add("SDRPlayDeviceIndex", Properties.Settings.Default.SDRPlayDeviceIndex);

            // The keyer memory form gets position rows and then an open flag, following the
            // pattern used for other forms.
            myTable.Rows.Add("KeyerMemoryFormXPosition", Properties.Settings.Default.KeyerMemoryFormXPosition);
            myTable.Rows.Add("KeyerMemoryFormYPosition", Properties.Settings.Default.KeyerMemoryFormYPosition);
            myTable.Rows.Add("KeyerMemoryFormOpen", Properties.Settings.Default.KeyerMemoryFormOpen);

            // A model value and a custom address value are exported as separate rows with no link
            // between them in the file.
            myTable.Rows.Add("IcomModel", Properties.Settings.Default.IcomModel);
            myTable.Rows.Add("IcomCustomAddress", Properties.Settings.Default.IcomCustomAddress);

            // Ports 5 and 6 are added here, well after the rows for ports 1 to 4, so the rows for
            // one port are spread across the file.
            myTable.Rows.Add("AUXComPort5", Properties.Settings.Default.AUXComPort5);
            myTable.Rows.Add("AUXComPort6", Properties.Settings.Default.AUXComPort6);
            myTable.Rows.Add("AUXBaudRate5", Properties.Settings.Default.AUXBaudRate5);
            myTable.Rows.Add("AUXBaudRate6", Properties.Settings.Default.AUXBaudRate6);
            myTable.Rows.Add("AUXPresent5", Properties.Settings.Default.AUXPresent5);
            myTable.Rows.Add("AUXPresent6", Properties.Settings.Default.AUXPresent6);

            // Six tag rows and then six echo rows follow, numbered 1 to 6. Each row stands alone,
            // so a tag and its echo flag are linked only by the number in their key text.
            myTable.Rows.Add("AuxCat1Tag", Properties.Settings.Default.AuxCat1Tag);
            myTable.Rows.Add("AuxCat2Tag", Properties.Settings.Default.AuxCat2Tag);
            myTable.Rows.Add("AuxCat3Tag", Properties.Settings.Default.AuxCat3Tag);
            myTable.Rows.Add("AuxCat4Tag", Properties.Settings.Default.AuxCat4Tag);
            myTable.Rows.Add("AuxCat5Tag", Properties.Settings.Default.AuxCat5Tag);
            myTable.Rows.Add("AuxCat6Tag", Properties.Settings.Default.AuxCat6Tag);

            myTable.Rows.Add("AuxCat1Echo", Properties.Settings.Default.AuxCat1Echo);
            myTable.Rows.Add("AuxCat2Echo", Properties.Settings.Default.AuxCat2Echo);
            myTable.Rows.Add("AuxCat3Echo", Properties.Settings.Default.AuxCat3Echo);
            myTable.Rows.Add("AuxCat4Echo", Properties.Settings.Default.AuxCat4Echo);
            myTable.Rows.Add("AuxCat5Echo", Properties.Settings.Default.AuxCat5Echo);
            myTable.Rows.Add("AuxCat6Echo", Properties.Settings.Default.AuxCat6Echo);

            // A panel flag comes first, then six rows for the Icom spectrum form: position, size,
            // a split value and an open flag.
            myTable.Rows.Add("CwApfPanel", Properties.Settings.Default.CwApfPanel);
            myTable.Rows.Add("IcomSpectrumPositionX", Properties.Settings.Default.IcomSpectrumPositionX);
            myTable.Rows.Add("IcomSpectrumPositionY", Properties.Settings.Default.IcomSpectrumPositionY);
            myTable.Rows.Add("IcomSpectrumWidth", Properties.Settings.Default.IcomSpectrumWidth);
            myTable.Rows.Add("IcomSpectrumHeight", Properties.Settings.Default.IcomSpectrumHeight);
            myTable.Rows.Add("IcomSpectrumSplit", Properties.Settings.Default.IcomSpectrumSplit);
            myTable.Rows.Add("IcomSpectrumOpen", Properties.Settings.Default.IcomSpectrumOpen);

            // A second stream name is exported on its own, separate from the first UDP block and
            // from the third stream name further down.
            myTable.Rows.Add("UDP_StreamName2", Properties.Settings.Default.UDP_StreamName2);

            // Two audio displays each get an open flag, X and Y positions, width and height. Their
            // amplitude, device and later reference-level settings are listed separately.
            myTable.Rows.Add("AudioFFT_Open", Properties.Settings.Default.AudioFFT_Open);
            myTable.Rows.Add("AudioFFT_Xposition", Properties.Settings.Default.AudioFFT_Xposition);
            myTable.Rows.Add("AudioFFT_Yposition", Properties.Settings.Default.AudioFFT_Yposition);
            myTable.Rows.Add("AudioFFT_Width", Properties.Settings.Default.AudioFFT_Width);
            myTable.Rows.Add("AudioFFT_Height", Properties.Settings.Default.AudioFFT_Height);
            myTable.Rows.Add("AudioScope_Open", Properties.Settings.Default.AudioScope_Open);
            myTable.Rows.Add("AudioScope_Xposition", Properties.Settings.Default.AudioScope_Xposition);
            myTable.Rows.Add("AudioScope_Yposition", Properties.Settings.Default.AudioScope_Yposition);
            myTable.Rows.Add("AudioScope_Width", Properties.Settings.Default.AudioScope_Width);
            myTable.Rows.Add("AudioScope_Height", Properties.Settings.Default.AudioScope_Height);
            myTable.Rows.Add("AudioScopeAmplitude", Properties.Settings.Default.AudioScopeAmplitude);
            myTable.Rows.Add("AudioFFTAmplitude", Properties.Settings.Default.AudioFFTAmplitude);
            // The first two receive-antenna flags are here; flags 3 and 4 appear further down, so
            // the four are not adjacent in the file.
            myTable.Rows.Add("AlwaysUseRxAnt1", Properties.Settings.Default.AlwaysUseRxAnt1);
            myTable.Rows.Add("AlwaysUseRxAnt2", Properties.Settings.Default.AlwaysUseRxAnt2);
            myTable.Rows.Add("AudioScopeDevice", Properties.Settings.Default.AudioScopeDevice);
            myTable.Rows.Add("AudioFFTDevice", Properties.Settings.Default.AudioFFTDevice);

            // Ten channel rows follow with keys Channel1 to Channel10. These are distinct from the
            // 60m channel keys above, which carry an _60m suffix.
            myTable.Rows.Add("Channel1", Properties.Settings.Default.Channel1);
            myTable.Rows.Add("Channel2", Properties.Settings.Default.Channel2);
            myTable.Rows.Add("Channel3", Properties.Settings.Default.Channel3);
            myTable.Rows.Add("Channel4", Properties.Settings.Default.Channel4);
            myTable.Rows.Add("Channel5", Properties.Settings.Default.Channel5);
            myTable.Rows.Add("Channel6", Properties.Settings.Default.Channel6);
            myTable.Rows.Add("Channel7", Properties.Settings.Default.Channel7);
            myTable.Rows.Add("Channel8", Properties.Settings.Default.Channel8);
            myTable.Rows.Add("Channel9", Properties.Settings.Default.Channel9);
            myTable.Rows.Add("Channel10", Properties.Settings.Default.Channel10);

            // Default channel and frequency values are exported as the text form of whatever each
            // setting holds.
            myTable.Rows.Add("Default60MChannel", Properties.Settings.Default.Default60MChannel);
            myTable.Rows.Add("Default4MFrequency", Properties.Settings.Default.Default4MFrequency);

            // A macro file name and the position of the macro edit form come next, followed by the
            // settings form position.
            myTable.Rows.Add("MacroFileName", Properties.Settings.Default.MacroFileName);
            myTable.Rows.Add("MacroEditXPosition", Properties.Settings.Default.MacroEditXPosition);
            myTable.Rows.Add("MacroEditYPosition", Properties.Settings.Default.MacroEditYPosition);
            myTable.Rows.Add("SettingsFormX", Properties.Settings.Default.SettingsFormX);
            myTable.Rows.Add("SettingsFormY", Properties.Settings.Default.SettingsFormY);
            // Server settings are exported as four separate rows, with each value written into its
            // Value cell as it is held.
            myTable.Rows.Add("ServerIPAddress", Properties.Settings.Default.ServerIPAddress);
            myTable.Rows.Add("ServerIPPort", Properties.Settings.Default.ServerIPPort);
            myTable.Rows.Add("ServerUserID", Properties.Settings.Default.ServerUserID);
            myTable.Rows.Add("ServerUserPassword", Properties.Settings.Default.ServerUserPassword);
            // A meter selection value is exported as text; the active main meter row further down
            // is a separate key.
            myTable.Rows.Add("MeterInUse", Properties.Settings.Default.MeterInUse);

            // A second set of Icom spectrum rows, with B in their keys, mirrors the first set's
            // position, size, split and open flag in the same order.
            myTable.Rows.Add("IcomSpectrumBPositionX", Properties.Settings.Default.IcomSpectrumBPositionX);
            myTable.Rows.Add("IcomSpectrumBPositionY", Properties.Settings.Default.IcomSpectrumBPositionY);
            myTable.Rows.Add("IcomSpectrumBWidth", Properties.Settings.Default.IcomSpectrumBWidth);
            myTable.Rows.Add("IcomSpectrumBHeight", Properties.Settings.Default.IcomSpectrumBHeight);
            myTable.Rows.Add("IcomSpectrumBSplit", Properties.Settings.Default.IcomSpectrumBSplit);
            myTable.Rows.Add("IcomSpectrumBOpen", Properties.Settings.Default.IcomSpectrumBOpen);
            myTable.Rows.Add("UDP_StreamName3", Properties.Settings.Default.UDP_StreamName3);
            // A disconnect flag, an audio scope reference level and split value, an input-output
            // form position, a snap flag, a model value and a device serial number follow as
            // independent rows.
            myTable.Rows.Add("MainPortDisconnect", Properties.Settings.Default.MainPortDisconnect);
            myTable.Rows.Add("AudioScopeReferenceLevel", Properties.Settings.Default.AudioScopeReferenceLevel);
            myTable.Rows.Add("AudioScopeSplit", Properties.Settings.Default.AudioScopeSplit);
            myTable.Rows.Add("InputOutputFormXPosition", Properties.Settings.Default.InputOutputFormXPosition);
            myTable.Rows.Add("InputOutputFormYPosition", Properties.Settings.Default.InputOutputFormYPosition);
            myTable.Rows.Add("QSY1kHzSnap", Properties.Settings.Default.QSY1kHzSnap);
            myTable.Rows.Add("HRD5RadioModel", Properties.Settings.Default.HRD5RadioModel);
            myTable.Rows.Add("FTDIDeviceSerialNumber", Properties.Settings.Default.FTDIDeviceSerialNumber);

            // Four keyboard tune increments follow, one per prefix in their keys. Each is exported
            // separately, even when they hold the same value.
            myTable.Rows.Add("KeyboardTuneIncrement", Properties.Settings.Default.KeyboardTuneIncrement);
            myTable.Rows.Add("IQS_KeyboardTuneIncrement", Properties.Settings.Default.IQS_KeyboardTuneIncrement);
            myTable.Rows.Add("VFOAS_KeyboardTuneIncrement", Properties.Settings.Default.VFOAS_KeyboardTuneIncrement);
            myTable.Rows.Add("VFOBS_KeyboardTuneIncrement", Properties.Settings.Default.VFOBS_KeyboardTuneIncrement);
            // The rows for the form with DB in its keys spell Xposition and YPosition with
            // different case; the file keeps each key exactly as written.
            myTable.Rows.Add("RestoreMemoryMode", Properties.Settings.Default.RestoreMemoryMode);
            myTable.Rows.Add("ShortWaveDBXposition", Properties.Settings.Default.ShortWaveDBXposition);
            myTable.Rows.Add("ShortwaveDBYPosition", Properties.Settings.Default.ShortwaveDBYPosition);
            myTable.Rows.Add("ShortwaveYSize", Properties.Settings.Default.ShortwaveYSize);
            myTable.Rows.Add("ShortwaveDBOpen", Properties.Settings.Default.ShortwaveDBOpen);
            myTable.Rows.Add("SingleClickInIcomSpectrum", Properties.Settings.Default.SingleClickInIcomSpectrum);
            // The skin value and its file path are exported as two rows; the path is not checked
            // against the skin value or the disk.
            myTable.Rows.Add("Skin", Properties.Settings.Default.Skin);
            myTable.Rows.Add("SkinFilePath", Properties.Settings.Default.SkinFilePath);
            // Meter, clock, QSY and terminal RST rows are exported as held; the two QSY rows are
            // separate from the snap flags listed earlier.
            myTable.Rows.Add("SwitchMeterOnTransmit", Properties.Settings.Default.SwitchMeterOnTransmit);
            myTable.Rows.Add("ActiveMainMeter", Properties.Settings.Default.ActiveMainMeter);
            myTable.Rows.Add("IncludeCW", Properties.Settings.Default.IncludeCW);
            myTable.Rows.Add("SetClockOnStart", Properties.Settings.Default.SetClockOnStart);
            myTable.Rows.Add("QSY_Digital", Properties.Settings.Default.QSY_Digital);
            myTable.Rows.Add("QSY_Voice", Properties.Settings.Default.QSY_Voice);
            myTable.Rows.Add("DefaultTerminalRST", Properties.Settings.Default.DefaultTerminalRST);

            // Receive-antenna flags 3 and 4 come here, and memory bank and view selections follow
            // as plain text values.
            myTable.Rows.Add("AlwaysUseRxAnt3", Properties.Settings.Default.AlwaysUseRxAnt3);
            myTable.Rows.Add("AlwaysUseRxAnt4", Properties.Settings.Default.AlwaysUseRxAnt4);
            myTable.Rows.Add("ActiveMemoryBank", Properties.Settings.Default.ActiveMemoryBank);
            myTable.Rows.Add("ActiveMemoryView", Properties.Settings.Default.ActiveMemoryView);
            // A repeater file name, the repeater form size and three location text values are
            // written as they are held.
            myTable.Rows.Add("DStarRepeaterFIlename", Properties.Settings.Default.DStarRepeaterFIlename);
            myTable.Rows.Add("RepeaterFormWidth", Properties.Settings.Default.RepeaterFormWidth);
            myTable.Rows.Add("RepeaterFormHeight", Properties.Settings.Default.RepeaterFormHeight);
            myTable.Rows.Add("RepeaterCountry", Properties.Settings.Default.RepeaterCountry);
            myTable.Rows.Add("RepeaterState", Properties.Settings.Default.RepeaterState);
            myTable.Rows.Add("RepeaterCity", Properties.Settings.Default.RepeaterCity);

            // Two DR forms are listed, one with position and an open flag, the other with position
            // only.
            myTable.Rows.Add("DRModeXposition", Properties.Settings.Default.DRModeXposition);
            myTable.Rows.Add("DRModeYposition", Properties.Settings.Default.DRModeYposition);
            myTable.Rows.Add("DRModeOpen", Properties.Settings.Default.DRModeOpen);
            myTable.Rows.Add("DrRxHistoryXposition", Properties.Settings.Default.DrRxHistoryXposition);
            myTable.Rows.Add("DrRxHistoryYposition", Properties.Settings.Default.DrRxHistoryYposition);
            // A reconnect-in-progress flag is exported along with the satellite and band panel
            // rows; its value is whatever is held at the moment of the call.
            myTable.Rows.Add("ComportReconnectInProgress", Properties.Settings.Default.ComportReconnectInProgress);
            myTable.Rows.Add("SatelliteModeTracking", Properties.Settings.Default.SatelliteModeTracking);
            myTable.Rows.Add("SatelliteUpdateInterval", Properties.Settings.Default.SatelliteUpdateInterval);
            myTable.Rows.Add("BandPanel", Properties.Settings.Default.BandPanel);

            // Thirteen RadioKhz rows for TV keys are listed together here. The TV24 row sits
            // further down after its own block, and the TV2mm and TV1mm rows come later still, so
            // row order follows these lines, not any grouping by key.
            myTable.Rows.Add("TV2200RadioKhz", Properties.Settings.Default.TV2200RadioKhz);
            myTable.Rows.Add("TV630RadioKhz", Properties.Settings.Default.TV630RadioKhz);
            myTable.Rows.Add("TV6RadioKhz", Properties.Settings.Default.TV6RadioKhz);
            myTable.Rows.Add("TV4RadioKhz", Properties.Settings.Default.TV4RadioKhz);
            myTable.Rows.Add("TV2RadioKhz", Properties.Settings.Default.TV2RadioKhz);
            myTable.Rows.Add("TV70RadioKhz", Properties.Settings.Default.TV70RadioKhz);
            myTable.Rows.Add("TV23RadioKhz", Properties.Settings.Default.TV23RadioKhz);
            myTable.Rows.Add("TV13RadioKhz", Properties.Settings.Default.TV13RadioKhz);
            myTable.Rows.Add("TV9RadioKhz", Properties.Settings.Default.TV9RadioKhz);
            myTable.Rows.Add("TV6cmRadioKhz", Properties.Settings.Default.TV6cmRadioKhz);
            myTable.Rows.Add("TV3RadioKhz", Properties.Settings.Default.TV3RadioKhz);
            myTable.Rows.Add("TV47RadioKhz", Properties.Settings.Default.TV47RadioKhz);
            myTable.Rows.Add("TV76RadioKhz", Properties.Settings.Default.TV76RadioKhz);

            // Each TV key gets a block of four rows in the same order: Ant, Rf, Low and High. The
            // blocks are not in the same order as the RadioKhz rows above.
            myTable.Rows.Add("TV70Ant", Properties.Settings.Default.TV70Ant);
            myTable.Rows.Add("TV70Rf", Properties.Settings.Default.TV70Rf);
            myTable.Rows.Add("TV70Low", Properties.Settings.Default.TV70Low);
            myTable.Rows.Add("TV70High", Properties.Settings.Default.TV70High);

            myTable.Rows.Add("TV76Ant", Properties.Settings.Default.TV76Ant);
            myTable.Rows.Add("TV76Rf", Properties.Settings.Default.TV76Rf);
            myTable.Rows.Add("TV76Low", Properties.Settings.Default.TV76Low);
            myTable.Rows.Add("TV76High", Properties.Settings.Default.TV76High);

            myTable.Rows.Add("TV3Ant", Properties.Settings.Default.TV3Ant);
            myTable.Rows.Add("TV3Rf", Properties.Settings.Default.TV3Rf);
            myTable.Rows.Add("TV3Low", Properties.Settings.Default.TV3Low);
            myTable.Rows.Add("TV3High", Properties.Settings.Default.TV3High);

            myTable.Rows.Add("TV13Ant", Properties.Settings.Default.TV13Ant);
            myTable.Rows.Add("TV13Rf", Properties.Settings.Default.TV13Rf);
            myTable.Rows.Add("TV13Low", Properties.Settings.Default.TV13Low);
            myTable.Rows.Add("TV13High", Properties.Settings.Default.TV13High);

            myTable.Rows.Add("TV2200Ant", Properties.Settings.Default.TV2200Ant);
            myTable.Rows.Add("TV2200Rf", Properties.Settings.Default.TV2200Rf);
            myTable.Rows.Add("TV2200Low", Properties.Settings.Default.TV2200Low);
            myTable.Rows.Add("TV2200High", Properties.Settings.Default.TV2200High);

            // The enabled flags for thirteen TV keys are listed in one run here, separate from
            // their Ant, Rf, Low and High blocks above and below.
            myTable.Rows.Add("TV2Enabled", Properties.Settings.Default.TV2Enabled);
            myTable.Rows.Add("TV70Enabled", Properties.Settings.Default.TV70Enabled);
            myTable.Rows.Add("TV23Enabled", Properties.Settings.Default.TV23Enabled);
            myTable.Rows.Add("TV13Enabled", Properties.Settings.Default.TV13Enabled);
            myTable.Rows.Add("TV9Enabled", Properties.Settings.Default.TV9Enabled);
            myTable.Rows.Add("TV6cmEnabled", Properties.Settings.Default.TV6cmEnabled);
            myTable.Rows.Add("TV3Enabled", Properties.Settings.Default.TV3Enabled);
            myTable.Rows.Add("TV47Enabled", Properties.Settings.Default.TV47Enabled);
            myTable.Rows.Add("TV76Enabled", Properties.Settings.Default.TV76Enabled);
            myTable.Rows.Add("TV2200Enabled", Properties.Settings.Default.TV2200Enabled);
            myTable.Rows.Add("TV630Enabled", Properties.Settings.Default.TV630Enabled);
            myTable.Rows.Add("TV6Enabled", Properties.Settings.Default.TV6Enabled);
            myTable.Rows.Add("TV4Enabled", Properties.Settings.Default.TV4Enabled);

            // More four-row blocks follow in the same Ant, Rf, Low, High order, one block per key,
            // each written independently.
            myTable.Rows.Add("TV630Ant", Properties.Settings.Default.TV630Ant);
            myTable.Rows.Add("TV630Rf", Properties.Settings.Default.TV630Rf);
            myTable.Rows.Add("TV630Low", Properties.Settings.Default.TV630Low);
            myTable.Rows.Add("TV630High", Properties.Settings.Default.TV630High);

            myTable.Rows.Add("TV6Ant", Properties.Settings.Default.TV6Ant);
            myTable.Rows.Add("TV6Rf", Properties.Settings.Default.TV6Rf);
            myTable.Rows.Add("TV6Low", Properties.Settings.Default.TV6Low);
            myTable.Rows.Add("TV6High", Properties.Settings.Default.TV6High);

            myTable.Rows.Add("TV4Ant", Properties.Settings.Default.TV4Ant);
            myTable.Rows.Add("TV4Rf", Properties.Settings.Default.TV4Rf);
            myTable.Rows.Add("TV4Low", Properties.Settings.Default.TV4Low);
            myTable.Rows.Add("TV4High", Properties.Settings.Default.TV4High);

            myTable.Rows.Add("TV2Ant", Properties.Settings.Default.TV2Ant);
            myTable.Rows.Add("TV2Rf", Properties.Settings.Default.TV2Rf);
            myTable.Rows.Add("TV2Low", Properties.Settings.Default.TV2Low);
            myTable.Rows.Add("TV2High", Properties.Settings.Default.TV2High);

            myTable.Rows.Add("TV23Ant", Properties.Settings.Default.TV23Ant);
            myTable.Rows.Add("TV23Rf", Properties.Settings.Default.TV23Rf);
            myTable.Rows.Add("TV23Low", Properties.Settings.Default.TV23Low);
            myTable.Rows.Add("TV23High", Properties.Settings.Default.TV23High);

            myTable.Rows.Add("TV9Ant", Properties.Settings.Default.TV9Ant);
            myTable.Rows.Add("TV9Rf", Properties.Settings.Default.TV9Rf);
            myTable.Rows.Add("TV9Low", Properties.Settings.Default.TV9Low);
            myTable.Rows.Add("TV9High", Properties.Settings.Default.TV9High);

            myTable.Rows.Add("TV6cmAnt", Properties.Settings.Default.TV6cmAnt);
            myTable.Rows.Add("TV6cmRf", Properties.Settings.Default.TV6cmRf);
            myTable.Rows.Add("TV6cmLow", Properties.Settings.Default.TV6cmLow);
            myTable.Rows.Add("TV6cmHigh", Properties.Settings.Default.TV6cmHigh);

            myTable.Rows.Add("TV47Ant", Properties.Settings.Default.TV47Ant);
            myTable.Rows.Add("TV47Rf", Properties.Settings.Default.TV47Rf);
            myTable.Rows.Add("TV47Low", Properties.Settings.Default.TV47Low);
            myTable.Rows.Add("TV47High", Properties.Settings.Default.TV47High);

            // The TV24 block follows the same four-row pattern, and its RadioKhz row comes right
            // after it instead of with the other RadioKhz rows.
            myTable.Rows.Add("TV24Ant", Properties.Settings.Default.TV24Ant);
            myTable.Rows.Add("TV24Rf", Properties.Settings.Default.TV24Rf);
            myTable.Rows.Add("TV24Low", Properties.Settings.Default.TV24Low);
            myTable.Rows.Add("TV24High", Properties.Settings.Default.TV24High);

            myTable.Rows.Add("TV24RadioKhz", Properties.Settings.Default.TV24RadioKhz);

            // A timeout value is exported as its text form with no unit recorded in the file.
            myTable.Rows.Add("TransmitTimeOut", Properties.Settings.Default.TransmitTimeOut);

            // Twelve per-band power-limit rows follow, then a flag whose value is copied as held.
            // These keys differ from the Power160m style rows earlier, so both sets appear in the
            // file.
            myTable.Rows.Add("PowerLimit160", Properties.Settings.Default.PowerLimit160);
            myTable.Rows.Add("PowerLimit80", Properties.Settings.Default.PowerLimit80);
            myTable.Rows.Add("PowerLimit60", Properties.Settings.Default.PowerLimit60);
            myTable.Rows.Add("PowerLimit40", Properties.Settings.Default.PowerLimit40);
            myTable.Rows.Add("PowerLimit30", Properties.Settings.Default.PowerLimit30);
            myTable.Rows.Add("PowerLimit20", Properties.Settings.Default.PowerLimit20);
            myTable.Rows.Add("PowerLimit17", Properties.Settings.Default.PowerLimit17);
            myTable.Rows.Add("PowerLimit15", Properties.Settings.Default.PowerLimit15);
            myTable.Rows.Add("PowerLimit12", Properties.Settings.Default.PowerLimit12);
            myTable.Rows.Add("PowerLimit10", Properties.Settings.Default.PowerLimit10);
            myTable.Rows.Add("PowerLimit6", Properties.Settings.Default.PowerLimit6);
            myTable.Rows.Add("PowerLimit4", Properties.Settings.Default.PowerLimit4);
            myTable.Rows.Add("PowerLimitsChanged", Properties.Settings.Default.PowerLimitsChanged);

            // The TV2mm and TV1mm rows put enabled flags and RadioKhz first, then each key's Ant,
            // Rf, Low and High, all in one run.
            myTable.Rows.Add("TV2mmEnabled", Properties.Settings.Default.TV2mmEnabled);
            myTable.Rows.Add("TV1mmEnabled", Properties.Settings.Default.TV1mmEnabled);
            myTable.Rows.Add("TV2mmRadioKhz", Properties.Settings.Default.TV2mmRadioKhz);
            myTable.Rows.Add("TV1mmRadioKhz", Properties.Settings.Default.TV1mmRadioKhz);
            myTable.Rows.Add("TV2mmAnt", Properties.Settings.Default.TV2mmAnt);
            myTable.Rows.Add("TV2mmRf", Properties.Settings.Default.TV2mmRf);
            myTable.Rows.Add("TV2mmLow", Properties.Settings.Default.TV2mmLow);
            myTable.Rows.Add("TV2mmHigh", Properties.Settings.Default.TV2mmHigh);
            myTable.Rows.Add("TV1mmAnt", Properties.Settings.Default.TV1mmAnt);
            myTable.Rows.Add("TV1mmRf", Properties.Settings.Default.TV1mmRf);
            myTable.Rows.Add("TV1mmLow", Properties.Settings.Default.TV1mmLow);
            myTable.Rows.Add("TV1mmHigh", Properties.Settings.Default.TV1mmHigh);
            // A mute flag is written as True or False text like the other boolean settings.
            myTable.Rows.Add("AudioMute", Properties.Settings.Default.AudioMute);

            // The scanning form's position and open flag come next, then six close-on-exit flags
            // numbered 1 to 6.
            myTable.Rows.Add("ScanningFormXPosition", Properties.Settings.Default.ScanningFormXPosition);
            myTable.Rows.Add("ScanningFormYPosition", Properties.Settings.Default.ScanningFormYPosition);
            myTable.Rows.Add("ScanningFormOpen", Properties.Settings.Default.ScanningFormOpen);
            myTable.Rows.Add("Launch1CloseOnExit", Properties.Settings.Default.Launch1CloseOnExit);
            myTable.Rows.Add("Launch2CloseOnExit", Properties.Settings.Default.Launch2CloseOnExit);
            myTable.Rows.Add("Launch3CloseOnExit", Properties.Settings.Default.Launch3CloseOnExit);
            myTable.Rows.Add("Launch4CloseOnExit", Properties.Settings.Default.Launch4CloseOnExit);
            myTable.Rows.Add("Launch5CloseOnExit", Properties.Settings.Default.Launch5CloseOnExit);
            myTable.Rows.Add("Launch6CloseOnExit", Properties.Settings.Default.Launch6CloseOnExit);
            // Auto-start entries 5 and 6 list their checked flags before their paths, the reverse
            // of the order used for entries 3 and 4 above.
            myTable.Rows.Add("AutoStart5Checked", Properties.Settings.Default.AutoStart5Checked);
            myTable.Rows.Add("AutoStart6Checked", Properties.Settings.Default.AutoStart6Checked);
            myTable.Rows.Add("AutoStart5Path", Properties.Settings.Default.AutoStart5Path);
            myTable.Rows.Add("AutoStart6Path", Properties.Settings.Default.AutoStart6Path);
            // Device rows follow: a first-run flag, a notch setting, an output enable flag and an
            // output device value.
            myTable.Rows.Add("SDRPlayFirstRunAPI3", Properties.Settings.Default.SDRPlayFirstRunAPI3);
            myTable.Rows.Add("SDRPlayRfNotch", Properties.Settings.Default.SDRPlayRfNotch);
            myTable.Rows.Add("IqOutEnable", Properties.Settings.Default.IqOutEnable);
            myTable.Rows.Add("IqOutDevice", Properties.Settings.Default.IqOutDevice);
            // A startup macro string is copied verbatim; any markup-like characters in it are
            // escaped by WriteXml when the file is written.
            myTable.Rows.Add("StartupMacro", Properties.Settings.Default.StartupMacro);
            // Address and port rows for this logger are kept together, followed by two spot-count
            // settings.
            myTable.Rows.Add("Log4OmIP", Properties.Settings.Default.Log4OmIP);
            myTable.Rows.Add("Log4OmPort", Properties.Settings.Default.Log4OmPort);
            myTable.Rows.Add("ClubLogFirstSpots", Properties.Settings.Default.ClubLogFirstSpots);
            myTable.Rows.Add("ClubLogNumSpots", Properties.Settings.Default.ClubLogNumSpots);
            myTable.Rows.Add("IC705MemoryGroup", Properties.Settings.Default.IC705MemoryGroup);
            // The final rows are a transmit flag, a tab page value and a virtual port flag, each
            // copied as held.
            myTable.Rows.Add("SpaceBarTransmit", Properties.Settings.Default.SpaceBarTransmit);
            myTable.Rows.Add("TabPage", Properties.Settings.Default.TabPage);
            // This is the last row added. Any setting not listed up to here is left out of the
            // export entirely.
            myTable.Rows.Add("UseRSBA2VirtualPort", Properties.Settings.Default.UseRSBA2VirtualPort);
            //WriteXML over here;                


            DataSet myDataSet = new DataSet("WelveTorProperties64");
            // The DataSet name becomes the root element of the file. Each row is then written as a
            // settings element holding a Property and a Value child, in the order the rows were
            // added above.
            myDataSet.Tables.Add(myTable);
            
            // The folder lookup and directory creation sit inside the same try as the write. A
            // failure to create the folder also ends the method without a message, before any
            // write is attempted.
            try
            {
                // SpecialFolder.Personal is the current user's documents folder on Windows, so
                // each user gets their own copy of the export.
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                // subPath is used only to create the folder. The path used for the write below is
                // built separately from folderPath.
                string subPath = System.IO.Path.Combine(folderPath, "WelveTor");
                // CreateDirectory creates any missing folders on the path and does nothing when
                // the folder already exists, so repeated exports pass this step.
                System.IO.Directory.CreateDirectory(subPath);
                // The folder and file name are joined by hand here. The result points into the
                // same "WelveTor" folder that was just created. WriteXml replaces any
                // existing file of this name, so only the latest export is kept. If the write
                // fails partway, the catch below hides it and the file may be missing or
                // incomplete.
                myDataSet.WriteXml(folderPath + "\\WelveTor\\WelveTorSettings64.xml");
            }
            catch (Exception error) {; }
        }

    }
}
