using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NE4SO.SharedObject.CSV
{
    /// <summary>
    /// What the reader does with an empty line.
    /// </summary>
    public enum EmptyLineBehavior
    {
        /// <summary>
        /// An empty line is skipped.
        /// </summary>
        Ignore
    }

    /// <summary>
    /// Reads a comma-separated file (UTF-8) row by row. A field may stand in double quotes; inside
    /// them "" is a quote, and commas and line breaks belong to the field.
    /// </summary>
    public class CsvFileReader : IDisposable
    {
        private const char Delimiter = ',';
        private const char Quote = '"';

        private readonly StreamReader _reader;

        public CsvFileReader(string fileName, EmptyLineBehavior emptyLineBehavior)
        {
            // Ignore is the only behaviour: empty lines are skipped.
            _reader = new StreamReader(fileName, Encoding.UTF8, true);
        }

        /// <summary>
        /// Fills columns with the fields of the next row. Returns false at the end of the file.
        /// </summary>
        public bool ReadRow(List<string> columns)
        {
            columns.Clear();
            string line;
            do
            {
                line = _reader.ReadLine();
                if (line == null)
                    return false;
            }
            while (line.Length == 0);

            StringBuilder field = new StringBuilder();
            bool quoted = false;
            int pos = 0;
            while (true)
            {
                if (pos == line.Length)
                {
                    if (!quoted)
                        break;
                    // A line break inside quotes belongs to the field.
                    line = _reader.ReadLine();
                    if (line == null)
                        break;
                    field.Append('\n');
                    pos = 0;
                    continue;
                }

                char c = line[pos++];
                if (quoted)
                {
                    if (c != Quote)
                        field.Append(c);
                    else if (pos < line.Length && line[pos] == Quote)
                        field.Append(line[pos++]);
                    else
                        quoted = false;
                }
                else if (c == Quote)
                    quoted = true;
                else if (c == Delimiter)
                {
                    columns.Add(field.ToString());
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            columns.Add(field.ToString());
            return true;
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
