/*
 * Creates SQL Server connections, commands and parameters for the DAL. Init must run first,
 * because GetConnection builds each new, unopened SqlConnection from the stored string.
 * GetDbParameter translates the DbType with TypeConvertor.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Dalleno.DokuStore.DAL
{
	public class SqlServerDbProvider : IDbProvider
	{
		private string _connectionString;

        public void Init(string connectionString)
        {
            _connectionString = connectionString;
        }

		public IDbConnection GetConnection()
		{
			return new SqlConnection(_connectionString);
		}

		public IDbCommand GetCommand(string commandText)
		{
			// The command gets a new, unopened connection, which callers may replace.
			return GetCommand(commandText, GetConnection());
		}

		public IDbCommand GetCommand(string commandText, IDbConnection conn)
		{
			return new SqlCommand(commandText, conn as SqlConnection);
		}

		public IDataParameter GetDbParameter(string name, DbType dbType, int size)
		{
			SqlDbType sqlDbType = TypeConvertor.ToSqlDbType(dbType);
			return new SqlParameter(name, sqlDbType, size);
		}

		public void SetParameterValue(object dbParameter, object value)
		{
			if (dbParameter == null) 
			{
				throw new ArgumentNullException("dbParameter");
			}

			SqlParameter dataParameter = dbParameter as SqlParameter;

			// A C# null is stored as DBNull.Value, so the parameter sends SQL NULL.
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
