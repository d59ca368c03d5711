/*
 * Creates SQLite connections, commands and parameters for the DAL; this is the provider that
 * DbProvider.Instance holds. Init must run before GetConnection, which builds a new, unopened
 * SQLiteConnection from the stored string each time.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace Dalleno.DokuStore.DAL
{
	public class SqliteDbProvider : IDbProvider
	{
		private string _connectionString;

        public void Init(string connectionString)
        {
            _connectionString = connectionString;
        }

		public IDbConnection GetConnection()
		{
			return new SQLiteConnection(_connectionString);
		}

		public IDbCommand GetCommand(string commandText)
		{
			return GetCommand(commandText, GetConnection());
		}

        
		public IDbCommand GetCommand(string commandText, IDbConnection conn)
		{
			return new SQLiteCommand(commandText, conn as SQLiteConnection);
		}

		public IDataParameter GetDbParameter(string name, DbType dbType, int size)
		{
			// The DbType is handed to SQLiteParameter unchanged.
			return new SQLiteParameter(name, dbType, size);
		}

		public void SetParameterValue(object dbParameter, object value)
		{
			if (dbParameter == null) 
			{
				throw new ArgumentNullException("dbParameter");
			}


            SQLiteParameter dataParameter = dbParameter as SQLiteParameter;

			// A null value becomes DBNull.Value, so the column gets SQL NULL.
			if (value != null)
			{
				dataParameter.Value = value;
			}
			else
			{
				dataParameter.Value = DBNull.Value;
			}
		}
	}
}
