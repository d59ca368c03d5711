using System;
using System.IO;
using System.Text;

namespace Dalleno.DokuStore.DeviceDataParser.CSVReader
{
    /// <summary>
    /// Wraps a StreamReader so a whole delimited line is split into fields by ReadRow, using the
    /// separator given at construction instead of a fixed comma. The caller owns the stream and
    /// disposes this reader when done.
    /// </summary>
    public class CsvFileReader : StreamReader
    {
        private char _fieldSeparator;

        public CsvFileReader(Stream stream, char fieldSeparator)
            : base(stream)
        {
            _fieldSeparator = fieldSeparator;
        }

        public CsvFileReader(string filename, char fieldSeparator)
            : base(filename)
        {
            _fieldSeparator = fieldSeparator;
        }

        public CsvFileReader(string filename, char fieldSeparator, Encoding encoding)
            : base(filename, encoding)
        {
            _fieldSeparator = fieldSeparator;
        }

        /// <summary>
        /// Reads a row of columns from the current CSV file. Returns false if no
        /// more data could be read because the end of the file was reached.
        /// </summary>
        public bool ReadRow(CsvRow row)
        {
            // ReadLine returns null at end of stream. Blank lines are skipped, so rows after a
            // blank line in the middle of a file are still read.
            row.LineText = ReadLine();
            while (row.LineText != null && row.LineText.Length == 0)
                row.LineText = ReadLine();
            if (row.LineText == null)
                return false;

            int pos = 0;
            // This counts fields. It is also the next slot to fill in the reused row.
            int fieldCount = 0;

            while (pos < row.LineText.Length)
            {
                string value;

                // Special handling for quoted field 
                if (row.LineText[pos] == '"')
                {
                    // Skip initial quote 
                    pos++;

                    // Parse quoted value 
                    int start = pos;
                    while (pos < row.LineText.Length)
                    {
                        // Test for quote character 
                        if (row.LineText[pos] == '"')
                        {
                            // Found one 
                            pos++;

                            // If two quotes together, keep one 
                            // Otherwise, indicates end of value 
                            if (pos >= row.LineText.Length || row.LineText[pos] != '"')
                            {
                                // Step back onto the closing quote so the Substring below leaves
                                // it out. The skip loop further down then steps past it to the
                                // separator.
                                pos--;
                                break;
                            }
                        }
                        // On a doubled quote this second increment moves past the second quote, so
                        // both stay inside the raw value and are merged by the Replace below.
                        pos++;
                    }
                    // For the text "a""b", the raw value is a""b, and the Replace turns it into
                    // a"b. If no closing quote is found, the value runs to the end of the line.
                    value = row.LineText.Substring(start, pos - start);
                    value = value.Replace("\"\"", "\"");
                }
                else
                {
                    // Parse unquoted value 
                    int start = pos;
                    // An unquoted field ends at the separator or at the end of the line. Quotes
                    // inside it are kept as literal text.
                    while (pos < row.LineText.Length && row.LineText[pos] != _fieldSeparator)
                        pos++;
                    value = row.LineText.Substring(start, pos - start);
                }

                // Add field to list 
                if (fieldCount < row.Count)
                    row[fieldCount] = value;
                else
                    row.Add(value);
                // Existing list entries are overwritten before new ones are added, so one CsvRow
                // can be reused for every line without allocating a new list.
                fieldCount++;

                // Eat up to and including next separator 
                while (pos < row.LineText.Length && row.LineText[pos] != _fieldSeparator)
                    pos++;
                // A trailing separator is consumed here, but the loop then ends with no empty
                // field added. For example, "a;b;" gives two fields, not three.
                if (pos < row.LineText.Length)
                    pos++;
            }
            // Delete any unused items 
            while (row.Count > fieldCount)
                row.RemoveAt(fieldCount);

            // Return true if any columns read 
            return (row.Count > 0);
        }
    }

    /// <summary>
    /// Holds the fields of one line and keeps the raw line text, which ReadRow sets even when it
    /// returns false.
    /// </summary>
    public class CsvRow: System.Collections.Generic.List<string>
    {
        private string _lineText;

        public string LineText 
        { 
            get{return _lineText;}
            set{_lineText = value;}
        }
    }
}
