// Stand-in for System.Data.OleDb, compiled into TelneRio.DataAccessLayer in place of System.Data's
// types (hence the compiler's CS0436 warning): Mono does not implement OleDb, and the Jet 4.0 text
// and ACE 12.0 Excel providers are Windows parts. It does their work for the three instance
// readers: Jet text reads a delimited file of the Data Source folder, ACE Excel reads the sheets of
// the Data Source workbook through ExcelDataReader. Only the members those readers call are here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        private string dataSource;
        private bool excel;
        private bool header;
        private Dictionary<string, List<object[]>> sheets;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        /// <summary>
        /// Reads Data Source and Extended Properties ("text;HDR=Yes" or "Excel 12.0;HDR=NO"); the
        /// files are read when a command runs.
        /// </summary>
        public void Open()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            dataSource = (string)builder["Data Source"];
            var properties = ((string)builder["Extended Properties"]).Split(';').Select(p => p.Trim()).ToList();
            excel = properties[0].StartsWith("Excel", StringComparison.OrdinalIgnoreCase);
            header = properties.Any(p => p.Replace(" ", string.Empty).Equals("HDR=Yes", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Only OleDbSchemaGuid.Tables of a workbook: a TABLE_NAME row for each sheet, as "Name$".
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            var table = new DataTable("Tables");
            table.Columns.Add("TABLE_NAME", typeof(string));
            foreach (var sheet in ReadWorkbook().Keys)
                table.Rows.Add(sheet + "$");
            return table;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The rows of a text file of the folder, or of a sheet ("Name$") of the workbook.
        /// </summary>
        internal OleDbDataReader Select(string commandText)
        {
            var table = Regex.Match(commandText, @"^\s*SELECT\s+\*\s+FROM\s+\[(.+)\]\s*$", RegexOptions.IgnoreCase);
            if (!table.Success)
                throw new NotSupportedException("Only SELECT * FROM [table] is supported: " + commandText);
            var name = table.Groups[1].Value;
            return new OleDbDataReader(excel ? ReadWorkbook()[name.TrimEnd('$')] : ReadText(name));
        }

        /// <summary>
        /// Read once per connection: the sheet names and then a sheet's rows come from it.
        /// </summary>
        private Dictionary<string, List<object[]>> ReadWorkbook()
        {
            if (sheets != null)
                return sheets;
            sheets = new Dictionary<string, List<object[]>>();
            using (var stream = File.Open(dataSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                        rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.GetValue(i) ?? DBNull.Value).ToArray());
                    sheets[reader.Name] = rows;
                } while (reader.NextResult());
            }
            return sheets;
        }

        /// <summary>
        /// Splits on the delimiter of the file's schema.ini section (Format=Delimited(x)), else a
        /// comma. A column is Int32 where every value is a whole number, Double where every value is
        /// a number, else String; an empty cell is DBNull.
        /// </summary>
        private List<object[]> ReadText(string fileName)
        {
            var delimiter = Delimiter(fileName);
            var cells = File.ReadAllLines(Path.Combine(dataSource, fileName), Encoding.Default)
                .Where(line => line.Length > 0)
                .Select(line => line.Split(delimiter))
                .ToList();
            if (header && cells.Count > 0)
                cells.RemoveAt(0);
            var width = cells.Count == 0 ? 0 : cells.Max(c => c.Length);
            var culture = CultureInfo.CurrentCulture;
            var rows = cells.Select(c => new object[width]).ToList();
            for (var column = 0; column < width; column++)
            {
                var values = cells.Select(c => column < c.Length ? c[column].Trim() : string.Empty).ToList();
                var filled = values.Where(v => v.Length > 0).ToList();
                int whole;
                double number;
                Func<string, object> convert;
                if (filled.All(v => int.TryParse(v, NumberStyles.Integer, culture, out whole)))
                    convert = v => int.Parse(v, NumberStyles.Integer, culture);
                else if (filled.All(v => double.TryParse(v, NumberStyles.Float, culture, out number)))
                    convert = v => double.Parse(v, NumberStyles.Float, culture);
                else
                    convert = v => v;
                for (var row = 0; row < rows.Count; row++)
                    rows[row][column] = values[row].Length == 0 ? DBNull.Value : convert(values[row]);
            }
            return rows;
        }

        private char Delimiter(string fileName)
        {
            var schema = Path.Combine(dataSource, "schema.ini");
            if (!File.Exists(schema))
                return ',';
            var section = false;
            foreach (var line in File.ReadAllLines(schema).Select(l => l.Trim()))
            {
                if (line.StartsWith("["))
                    section = line.Equals("[" + fileName + "]", StringComparison.OrdinalIgnoreCase);
                else if (section)
                {
                    var format = Regex.Match(line, @"^Format\s*=\s*Delimited\((.)\)", RegexOptions.IgnoreCase);
                    if (format.Success)
                        return format.Groups[1].Value[0];
                }
            }
            return ',';
        }
    }
}
