using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TALBETO
{
    /// <summary>
    /// What ReadRow gives for an empty line.
    /// </summary>
    public enum EmptyLineBehavior
    {
        NoColumns,
        EmptyColumn,
        Ignore,
        EndOfFile
    }

    /// <summary>
    /// Reads comma separated rows; "..." quoting with "" escapes, values may span lines.
    /// </summary>
    public class CsvFileReader : IDisposable
    {
        private readonly StreamReader reader;
        private readonly EmptyLineBehavior emptyLineBehavior;

        public CsvFileReader(string path, EmptyLineBehavior emptyLineBehavior)
        {
            reader = new StreamReader(path);
            this.emptyLineBehavior = emptyLineBehavior;
        }

        /// <summary>
        /// Fills columns with the fields of the next row; false at the end of the file.
        /// </summary>
        public bool ReadRow(List<string> columns)
        {
            columns.Clear();
            string line = reader.ReadLine();
            while (line != null && line.Length == 0)
            {
                if (emptyLineBehavior == EmptyLineBehavior.NoColumns) return true;
                if (emptyLineBehavior == EmptyLineBehavior.EmptyColumn) { columns.Add(""); return true; }
                if (emptyLineBehavior == EmptyLineBehavior.EndOfFile) return false;
                line = reader.ReadLine();
            }
            if (line == null) return false;

            StringBuilder field = new StringBuilder();
            bool quoted = false;
            int pos = 0;
            while (true)
            {
                if (pos == line.Length)
                {
                    if (!quoted) break;
                    // A quoted value goes on in the next line.
                    string next = reader.ReadLine();
                    if (next == null) break;
                    field.Append("\r\n");
                    line = next;
                    pos = 0;
                    continue;
                }
                char c = line[pos++];
                if (quoted)
                {
                    if (c != '"') field.Append(c);
                    else if (pos < line.Length && line[pos] == '"') { field.Append('"'); pos++; }
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { columns.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            columns.Add(field.ToString());
            return true;
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }

    /// <summary>
    /// Writes comma separated rows, quoting a field only where it holds a comma, a quote or a line break.
    /// </summary>
    public class CsvFileWriter : IDisposable
    {
        private readonly StreamWriter writer;

        public CsvFileWriter(string path)
        {
            writer = new StreamWriter(path);
        }

        public void WriteRow(List<string> columns)
        {
            for (int i = 0; i < columns.Count; i++)
            {
                if (i > 0) writer.Write(',');
                string value = columns[i] ?? "";
                if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                    value = "\"" + value.Replace("\"", "\"\"") + "\"";
                writer.Write(value);
            }
            writer.Write("\r\n");
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
