// Stand-in for System.Data.OleDb's OleDbCommand, and OleDbDataReader: see
// OleDbConnection.cs beside this file.
using System;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbDataReader ExecuteReader()
        {
            // No SQL runs here: the text goes to Connection.Select, where OleDb would send it to a
            // provider.
            return Connection.Select(CommandText);
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        private readonly List<object[]> rows;
        private int current = -1;

        internal OleDbDataReader(List<object[]> rows)
        {
            this.rows = rows;
        }

        public bool Read()
        {
            return ++current < rows.Count;
        }

        public object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public object GetValue(int ordinal)
        {
            return rows[current][ordinal];
        }

        public int GetInt32(int ordinal)
        {
            return (int)GetValue(ordinal);
        }

        public double GetDouble(int ordinal)
        {
            return (double)GetValue(ordinal);
        }

        public string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public void Dispose()
        {
        }
    }
}
