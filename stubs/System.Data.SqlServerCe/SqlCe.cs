// Stand-in for SQL Server Compact (System.Data.SqlServerCe), the device's own database: the
// SqlCe members that the program calls, each handing on to SQLite through Mono.Data.Sqlite. The
// connection string's Data Source names the database file, which is made when it is missing.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection baglanti;

        public SqlCeConnection(string connectionString)
        {
            baglanti = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            baglanti.Open();
        }

        public void Close()
        {
            baglanti.Close();
        }

        public void Dispose()
        {
            baglanti.Dispose();
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        readonly SqliteCommand komut;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            komut = new SqliteCommand(commandText, connection.baglanti);
            Parameters = new SqlCeParameterCollection(komut);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return komut.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return komut.ExecuteScalar();
        }

        public void Dispose()
        {
            komut.Dispose();
        }
    }

    public sealed class SqlCeParameterCollection
    {
        readonly SqliteCommand komut;

        internal SqlCeParameterCollection(SqliteCommand komut)
        {
            this.komut = komut;
        }

        public void AddWithValue(string parameterName, object value)
        {
            komut.Parameters.AddWithValue(parameterName, value ?? DBNull.Value);
        }
    }
}
