/*
 * Abstracts a database backend: once initialized with a connection string, it supplies
 * connections, commands and typed parameters, and sets parameter values.
 */
using System.Data;
using System.Data.SQLite;

namespace Dalleno.DokuStore.DAL
{
    public interface IDbProvider
    {
        void Init(string connectionString);
        IDbCommand GetCommand(string commandText, IDbConnection conn);
        IDbCommand GetCommand(string commandText);
        IDbConnection GetConnection();
        IDataParameter GetDbParameter(string name, DbType dbType, int size);
        void SetParameterValue(object dbParameter, object value);
    }
}
