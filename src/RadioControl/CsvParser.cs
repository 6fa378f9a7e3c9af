using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace RadioControl
{
    /// <summary>
    /// Reads a delimited text file into a DataTable. The first record is the header row and names
    /// the columns. A field in double quotes may hold the delimiter, line breaks and doubled
    /// quotes (""). Blank lines are skipped.
    /// </summary>
    public class CsvParser
    {
        /// <summary>Field separator; null means a comma.</summary>
        public char? Delimiter { get; set; }

        string text = "";
        int position;
        string[] headers;
        DataTable table = new DataTable();

        public void Load(string fileName)
        {
            text = File.ReadAllText(fileName);
            position = 0;
            headers = null;
            table = new DataTable();
        }

        public void OpenFile(string fileName)
        {
            Load(fileName);
        }

        /// <summary>Reads the header row; false when the file holds no record.</summary>
        public bool ReadHeaders()
        {
            List<string> record = ReadRecord();
            if (record == null)
                return false;
            headers = record.ToArray();
            return true;
        }

        /// <summary>Reads the records left after the header row into a table with one string
        /// column per header. Missing fields stay empty, extra fields are dropped.</summary>
        public DataTable GetDataTable()
        {
            table = new DataTable();
            if (headers == null)
                return table;
            foreach (string header in headers)
                table.Columns.Add(header);
            List<string> record;
            while ((record = ReadRecord()) != null)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < record.Count && i < headers.Length; i++)
                    row[i] = record[i];
                table.Rows.Add(row);
            }
            return table;
        }

        public void Parse()
        {
            ReadHeaders();
            GetDataTable();
        }

        public DataTable GetTable()
        {
            return table;
        }

        List<string> ReadRecord()
        {
            char delimiter = Delimiter ?? ',';
            while (position < text.Length && (text[position] == '\r' || text[position] == '\n'))
                position++;
            if (position >= text.Length)
                return null;
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            while (position < text.Length)
            {
                char c = text[position++];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (position < text.Length && text[position] == '"')
                        field.Append(text[position++]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == delimiter)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\r' || c == '\n')
                    break;
                else
                    field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }

    /// <summary>
    /// State kept beside a CsvParser by the windows that load data files. Its callers only create
    /// it, so it holds nothing.
    /// </summary>
    public class SourceState
    {
    }
}
