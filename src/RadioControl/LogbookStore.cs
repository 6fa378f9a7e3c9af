/*
 * Reads and writes SQLite logbook databases for radio contacts and reports each outcome as an
 * OperationResult instead of throwing. Two validators check that a given file exists, open it,
 * require at least one row in table log and report its row count, while ListHrdTables lists the
 * tables of the database at the HRDPath setting. Both save methods first run ValidateQso, then
 * insert one row stamped with the current UTC date and time. SaveQsoToLogbook writes into log at
 * the Win4LogbookPath setting through Microsoft.Data.Sqlite, and SaveQsoToHrd writes into CONTACTS
 * through System.Data.SQLite. After a successful insert each save method writes a marker file, and
 * the methods using System.Data.SQLite rebuild the shared static connection string just before
 * opening.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;

namespace RadioControl
{
    public static class LogbookStore
    {
        /// <summary>
        /// Shared by every method that opens a System.Data.SQLite connection; each rebuilds it from
        /// its own path right before use, so it only holds whatever the latest such call set.
        /// SaveQsoToLogbook builds its own string and never reads this.
        /// </summary>
        private static string connectionString;

        // Validates the Win4Log database
        public static OperationResult ValidateLogbookFile(string path)
        {
            // Any exception from opening or querying, such as a file that is not a SQLite database
            // or has no table log, is caught below and returned as a failed result carrying the
            // exception.
            try
            {
                // A missing file is reported before any connection is attempted.
                if (!File.Exists(path))
                    return new OperationResult(false, "Win4LogDB not found: " + path);

                // The connection string is built from the same path argument that was checked above.
                connectionString = "Data Source=" + path + ";Version=3;";

                using (var con = new SQLiteConnection(connectionString))
                {
                    con.Open();
                    // SELECT 1 with LIMIT 1 yields a row only if log has one, otherwise
                    // ExecuteScalar returns null; this tells an empty table apart from a filled
                    // one without counting everything.
                    using (var cmd = new SQLiteCommand("SELECT 1 FROM log LIMIT 1", con))
                    {
                        var firstRow = cmd.ExecuteScalar();
                        if (firstRow == null)
                            return new OperationResult(false, "Win4Log DB exists but 'log' has no rows.");
                    }

                    // COUNT(*) is only reached once a row is known to exist, so a success message
                    // reports one or more records, e.g. "Records: 250".
                    using (var use = new SQLiteCommand("SELECT COUNT(*) FROM log", con))
                    {
                        var recordCount = use.ExecuteScalar();
                        return new OperationResult(true, string.Format("Win4LogDB validated. Records: {0}", recordCount));
                    }
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "Win4LogDB validation failed: " + ex.Message, ex);
            }
        }

        // Validates the Win4LogWinWidth database
        public static OperationResult ValidateLogbookAt(string path)
        {
            // Follows the same steps as ValidateLogbookFile against the file at path; only the
            // message texts differ.
            try
            {
                if (!File.Exists(path))
                    return new OperationResult(false, "Win4LogWinWidthDB not found: " + path);

                // Like ValidateLogbookFile, this opens the same path that was checked for
                // existence.
                connectionString = "Data Source=" + path + ";Version=3;";

                using (var con = new SQLiteConnection(connectionString))
                {
                    con.Open();

                    using (var cmd = new SQLiteCommand("SELECT 1 FROM log LIMIT 1", con))
                    {
                        var firstRow = cmd.ExecuteScalar();
                        if (firstRow == null)
                            return new OperationResult(false, "Win4LogWinWidth DB exists but 'log' has no rows.");
                    }

                    using (var use = new SQLiteCommand("SELECT COUNT(*) FROM log", con))
                    {
                        var recordCount = use.ExecuteScalar();
                        return new OperationResult(true, string.Format("Win4LogWinWidthDB validated. Records: {0}", recordCount));
                    }
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "Win4LogDB validation failed: " + ex.Message, ex);
            }
        }

        // Lists the tables of the HRD logbook database
        public static OperationResult ListHrdTables()
        {
            try
            {
                // The path comes from the HRDPath application setting, not a parameter, and unlike
                // the validators no existence check is made before opening.
                connectionString = "Data Source=" + WelveTor.Properties.Settings.Default.HRDPath + ";Version=3;";

                using (var connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    string tableList = "Tables:\n";
                    // sqlite_master holds one row per schema object; filtering on type='table'
                    // leaves out indexes, views and triggers.
                    using (var cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table';", connection))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each name adds a "- name" line, so tables log and CONTACTS give
                            // "Tables:\n- log\n- CONTACTS\n"; with no tables only the header comes
                            // back, still as success.
                            tableList += "- " + reader.GetString(0) + "\n";
                        }
                    }
                    return new OperationResult(true, tableList);
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "HRD validation failed: " + ex.Message, ex);
            }
        }

        // Validates the required fields of a contact entry
        public static OperationResult ValidateQso(QsoRecord qso)
        {
            // Checks run in this order and stop at the first gap, so a record lacking both
            // callsign and mode reports only "Missing Callsign". A null qso throws here, and both
            // save methods call this inside their try blocks, so that ends as a failed result.
            if (string.IsNullOrWhiteSpace(qso.Callsign))
                return new OperationResult(false, "Missing Callsign");
            if (string.IsNullOrWhiteSpace(qso.Frequency))
                return new OperationResult(false, "Missing Frequency");
            if (string.IsNullOrWhiteSpace(qso.Mode))
                return new OperationResult(false, "Missing Mode");
            return new OperationResult(true, "Contact validated");
        }

        // Inserts a contact into the Win4Log database
        public static OperationResult SaveQsoToLogbook(QsoRecord qso)
        {
            try
            {
                // A validation failure is returned as is, before any database is opened.
                var validation = ValidateQso(qso);
                if (!validation.Success) return validation;

                var dbPath = WelveTor.Properties.Settings.Default.Win4LogbookPath;
                // ReadWrite opens an existing file only, so a wrong Win4LogbookPath fails in Open
                // instead of creating a new empty database.
                var builder = new SqliteConnectionStringBuilder
                {
                    DataSource = dbPath,
                    Mode = SqliteOpenMode.ReadWrite,
                };

                using (var connection = new SqliteConnection(builder.ToString()))
                {
                    connection.Open();

                    // Parameters are matched by name, so the order of the AddWithValue calls below
                    // need not follow the column list.
                    var insertSql = @"
INSERT INTO log
(
COL_CALL, COL_FREQ, COL_MODE, COL_RST_SENT, COL_RST_RCVD,
COL_QSO_DATE, COL_TIME_ON, COL_TIME_OFF,
COL_COUNTRY, COL_STATE, COL_GRIDSQUARE, COL_QSL_SENT,
COL_QSLSDATE, COL_BAND, COL_LOTW_QSL_SENT,
COL_COMMENT, COL_OPERATOR
)
VALUES
(
@call, @freq, @mode, @sent, @rcvd,
@date, @timeon, @timeoff,
@country, @state, @grid, @eqsl,
@eqslDate, @band, @lotw, @cmt, @op
);";

                    using (var cmd = new SqliteCommand(insertSql, connection))
                    {
                        // Time + date (UTC)
                        var now = DateTime.UtcNow;
                        // Date is stored as yyyyMMdd and time-on as HHmmss, both in UTC; a contact
                        // at 14:07:09 UTC gets time-on "140709".
                        var date = now.ToString("yyyyMMdd");
                        now = DateTime.UtcNow;
                        var time = now.ToString("HHmmss");
                        // Maps a null comment to an empty string; the constructor already does
                        // this, so it matters only if Comment was set to null afterwards.
                        var comment = (!string.IsNullOrEmpty(qso.Comment)) ? qso.Comment : "";

                        // The ?? "" fallbacks keep these bound values non-null even for records
                        // whose properties were set to null after construction.
                        cmd.Parameters.AddWithValue("@call", qso.Callsign ?? "");
                        cmd.Parameters.AddWithValue("@freq", qso.Frequency ?? "");
                        cmd.Parameters.AddWithValue("@mode", qso.Mode ?? "");
                        cmd.Parameters.AddWithValue("@band", qso.Band ?? "");
                        cmd.Parameters.AddWithValue("@sent", qso.Sent ?? "");
                        cmd.Parameters.AddWithValue("@rcvd", qso.Received ?? "");
                        cmd.Parameters.AddWithValue("@date", date);
                        cmd.Parameters.AddWithValue("@timeon", time);
                        // Time-off is always empty; @eqsl puts a constant "Y" into COL_QSL_SENT,
                        // while qso.EQSL goes into COL_QSLSDATE through @eqslDate.
                        cmd.Parameters.AddWithValue("@timeoff", "");
                        cmd.Parameters.AddWithValue("@country", qso.Country ?? "");
                        cmd.Parameters.AddWithValue("@state", qso.State ?? "");
                        cmd.Parameters.AddWithValue("@grid", qso.Grid ?? "");
                        cmd.Parameters.AddWithValue("@eqsl", "Y");
                        cmd.Parameters.AddWithValue("@eqslDate", qso.EQSL ?? "");
                        cmd.Parameters.AddWithValue("@lotw", qso.LOTW ?? "");
                        cmd.Parameters.AddWithValue("@cmt", comment);
                        cmd.Parameters.AddWithValue("@op", qso.Operator);

                        // A constraint violation or a column missing from log throws here and ends
                        // in the catch below.
                        cmd.ExecuteNonQuery();
                    }

                    // Instrumentation: prove we reached post-insert
                    WritePostInsertMarker();

                    // Reached only after the insert and the marker write; the marker swallows its
                    // own errors, so it cannot turn this into a failure.
                    return new OperationResult(true, "Logged contact for " + qso.Callsign);
                }
            }
            catch (Exception ex)
            {
                var details = ex.ToString();
                // The full exception text, stack trace included, is shown in a modal message box
                // that blocks the calling thread until dismissed, and only then is the failure
                // returned.
                var dialogResult = System.Windows.Forms.MessageBox.Show(details);
                return new OperationResult(false, $"SQLITE insert failed: {ex.Message}", ex);
            }
        }

        // Inserts a contact into the HRD logbook database
        public static OperationResult SaveQsoToHrd(QsoRecord qso)
        {
            try
            {
                var validation = ValidateQso(qso);
                if (!validation.Success) return validation;

                // Rebuilt from the HRDPath setting, and used for both connections below.
                connectionString = "Data Source=" + WelveTor.Properties.Settings.Default.HRDPath + ";Version=3;";

                // The next id is read on its own connection, which is closed before the insert
                // connection opens.
                long nextContactId = 1L;
                using (var conn = new SQLiteConnection(connectionString))
                {
                    conn.Open();

                    // IFNULL turns MAX over an empty CONTACTS table into 0, so the first contact
                    // gets id 1; with a highest CONTACTID of 41 the next is 42. SQLite returns
                    // this sum as a 64-bit integer, matching the cast to long.
                    var nextIdSql = "SELECT IFNULL(MAX(CONTACTID),0) + 1 FROM CONTACTS;";
                    using (var idCommand = new SQLiteCommand(nextIdSql, conn))
                    {
                        nextContactId = (long)idCommand.ExecuteScalar();
                    }
                }

                using (var connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    try
                    {
                        // VALUES mixes parameters and literals: QSLRDATE and eQSLRcvDat are fixed
                        // to 'N', FLAG_1, LOTW_QSL_RCVD and OPERATOR to empty, the grid value goes
                        // into QTH and qso.EQSL into EQSL_STATUS.
                        var insertSql = @"
INSERT INTO CONTACTS (
  CONTACTID,
  A_callsign,
  A_transmit_frequency,
  A_mode,
  RST_sent,
  RST_received,
  B_DATE,
  B_TIME,
  QSL_S,
  QSLRDATE,
  COUNTRY,
  STATE,
  QTH,
  FLAG_1,
  EQSL_STATUS,
  eQSLRcvDat,
  LOTW_QSL_RCVD,
  comment,
  OPERATOR
) VALUES (
  @id,
  @call, @freq, @mode, @sent, @rcvd,
  @date, @time, @qslSent, 'N',
  @country, @state, @grid, '',
  @eqslStatus, 'N', '', @comment, '' 
);";
                        using (var cmd = new SQLiteCommand(insertSql, connection))
                        {
                            // Same UTC yyyyMMdd and HHmmss formats as SaveQsoToLogbook.
                            string date = DateTime.UtcNow.ToString("yyyyMMdd");
                            string time = DateTime.UtcNow.ToString("HHmmss");
                            string comment = string.IsNullOrEmpty(qso.Comment) ? "" : qso.Comment;

                            cmd.Parameters.AddWithValue("@id", nextContactId);
                            // These values are bound without fallbacks; for a record built by
                            // QsoRecord's constructor none of them is null.
                            cmd.Parameters.AddWithValue("@call", qso.Callsign);
                            cmd.Parameters.AddWithValue("@freq", qso.Frequency);
                            cmd.Parameters.AddWithValue("@mode", qso.Mode);
                            cmd.Parameters.AddWithValue("@band", qso.Band);
                            cmd.Parameters.AddWithValue("@sent", qso.Sent);
                            cmd.Parameters.AddWithValue("@rcvd", qso.Received);
                            cmd.Parameters.AddWithValue("@date", date);
                            cmd.Parameters.AddWithValue("@time", time);
                            cmd.Parameters.AddWithValue("@qslSent", "");
                            cmd.Parameters.AddWithValue("@country", qso.Country);
                            cmd.Parameters.AddWithValue("@state", qso.State);
                            cmd.Parameters.AddWithValue("@grid", qso.Grid);
                            cmd.Parameters.AddWithValue("@eqslDate", "Y");
                            cmd.Parameters.AddWithValue("@eqslStatus", qso.EQSL);
                            cmd.Parameters.AddWithValue("@lotw", qso.LOTW);
                            cmd.Parameters.AddWithValue("@comment", comment);
                            // A failing insert throws, and the outer catch returns a failed result
                            // without showing a dialog.
                            int rowsAffected = cmd.ExecuteNonQuery();
                        }

                        WritePostInsertMarker();
                        return new OperationResult(true, "Logged contact for " + qso.Callsign);
                    }
                    finally { }
                }
            }
            catch (Exception ex)
            {
                return new OperationResult(false, "SQLite HRD insert failed: " + ex.Message, ex);
            }
        }

        // Writes a timestamped marker file after a logbook insert
        private static void WritePostInsertMarker()
        {
            // Every I/O error is swallowed, so a marker problem never makes a completed insert
            // look failed.
            try
            {
                // SpecialFolder.Personal resolves to the user's Documents folder on Windows; the
                // subfolder is created on first use.
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string errorFolder = Path.Combine(folder, "WASM4o");
                if (!Directory.Exists(errorFolder)) { Directory.CreateDirectory(errorFolder); }
                string errorFilee = Path.Combine(errorFolder, "InsertADIF.txt");
                string errText = $"Post Logwrite: {DateTime.Now}";
                // WriteAllText replaces the file each time, so it only holds the local time of the
                // latest insert, not a history.
                File.WriteAllText(errorFilee, errText);
            }
            catch { }
        }

        // Structured logging entry
        public class QsoRecord
        {
            public string Callsign { get; set; }
            public string Frequency { get; set; }
            public string Mode { get; set; }
            public string Band { get; set; }
            public string Sent { get; set; }
            public string Received { get; set; }
            public string Country { get; set; }
            public string State { get; set; }
            public string Grid { get; set; }
            public string EQSL { get; set; }
            public string LOTW { get; set; }
            public string Comment { get; set; }
            public string Operator { get; set; }

            /// <summary>
            /// Only callsign, frequency and mode are required arguments. Each value is trimmed,
            /// null becomes "", and the callsign is also upper-cased, so " xx9xx " becomes "XX9XX".
            /// </summary>
            public QsoRecord(string callsign, string frequency, string mode,
                string band = "", string sent = "", string received = "", string country = "",
                string state = "", string grid = "", string eqsl = "", string lotw = "", 
                string comment = "", string operatorName = "")
            {
                Callsign = callsign?.Trim().ToUpper() ?? "";
                Frequency = frequency?.Trim() ?? "";
                Mode = mode?.Trim() ?? "";
                Band = band?.Trim() ?? "";
                Sent = sent?.Trim() ?? "";
                Received = received?.Trim() ?? "";
                Country = country?.Trim() ?? "";
                State = state?.Trim() ?? "";
                Grid = grid?.Trim() ?? "";
                EQSL = eqsl?.Trim() ?? "";
                LOTW = lotw?.Trim() ?? "";
                Comment = comment?.Trim() ?? "";
                Operator = operatorName?.Trim() ?? "";
            }
        }

        // Structured return entry
        public class OperationResult
        {
            public bool Success { get; set; }
            public string Message { get; set; }
            public Exception Exception { get; set; }

            /// <summary>
            /// Exception defaults to null, and in this file only catch blocks pass one, so failures
            /// for a missing file or a missing field have Success false and Exception null.
            /// </summary>
            public OperationResult(bool success, string message, Exception exception = null)
            {
                Success = success;
                Message = message;
                Exception = exception;
            }
        }
    }
}
