using System.Data;
using System.Data.SqlClient;

namespace Dalleno.DokuStore.DAL
{
	/// <summary>
	/// Converts between the generic and the provider-specific parameter types.
	/// </summary>
	public static class TypeConvertor
	{
		/// <summary>
		/// Gives the SQL Server type that SqlParameter itself chooses for the generic type.
		/// </summary>
		public static SqlDbType ToSqlDbType(DbType dbType)
		{
			SqlParameter parameter = new SqlParameter();
			parameter.DbType = dbType;
			return parameter.SqlDbType;
		}
	}
}
