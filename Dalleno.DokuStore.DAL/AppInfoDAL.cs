/*
 * Reads and writes name/value pairs in the AppInfo table through the shared DbProvider. LoadInfos
 * returns all rows, and a NULL value leaves the AppInfo Value at its default. Save upserts a list:
 * it tries an UPDATE for each name and falls back to an INSERT when no row changed. Each public
 * call opens its own connection and closes it before returning.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.DAL
{
	public static class AppInfoDAL
	{
		public static List<AppInfo> LoadInfos()
		{
			string selectSql = "SELECT [Name], [Value] FROM [AppInfo]";
			IDbConnection conn = DbProvider.Instance.GetConnection();
			conn.Open();
			IDbCommand cmd = DbProvider.Instance.GetCommand(selectSql);
			// This replaces the unopened connection that GetCommand created with the opened one,
			// so the reader runs on it.
			cmd.Connection = conn;

			IDataReader reader = cmd.ExecuteReader();
			List<AppInfo> list = new List<AppInfo>();
			while (reader.Read())
			{
				AppInfo info = new AppInfo();
				info.Name = reader.GetString(0);
				if (!reader.IsDBNull(1)) {
					info.Value = reader.GetString(1);
				}
				list.Add(info);
			}
			reader.Close();
			reader.Dispose();
			reader = null;

			conn.Close();
			conn.Dispose();
			cmd.Dispose();
			return list;
		}

		public static void Save(List<AppInfo> infoList)
		{
			IDbConnection conn = DbProvider.Instance.GetConnection();
			conn.Open();

			// Both commands are built once and reused for every item in the list; only their
			// parameter values change on each pass of the loop.
			IDbCommand insertCmd = GetInsertCommand();
			insertCmd.Connection = conn;
			IDbCommand updateCmd = GetUpdateCommand();
			updateCmd.Connection = conn;

			foreach (AppInfo info in infoList)
			{
				// Index 0 is @Name and 1 is @Value, in the order GetUpdateCommand adds them, not
				// in the order the names appear in the SQL text.
				DbProvider.Instance.SetParameterValue(updateCmd.Parameters[0], info.Name);
				DbProvider.Instance.SetParameterValue(updateCmd.Parameters[1], info.Value);
				int affected = updateCmd.ExecuteNonQuery();
				// Zero affected rows means the name is not stored yet. For example, a new name "X"
				// updates nothing, so it is inserted.
				if (affected <= 0) //执行插入
				{
					DbProvider.Instance.SetParameterValue(insertCmd.Parameters[0], info.Name);
					DbProvider.Instance.SetParameterValue(insertCmd.Parameters[1], info.Value);
					insertCmd.ExecuteNonQuery();
				}
			}

			conn.Close();
			updateCmd.Dispose();
			insertCmd.Dispose();
			conn.Dispose();
		}

		private static IDbCommand GetInsertCommand()
		{
			string sqlInsert = "INSERT INTO [AppInfo] ([Name], [Value]) VALUES (@Name, @Value)";

			IDbCommand insertCommand = DbProvider.Instance.GetCommand(sqlInsert);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 32));
			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Value", DbType.String, 50));

			return insertCommand;
		}

		private static IDbCommand GetUpdateCommand()
		{
			string sqlUpdate = "UPDATE [AppInfo] SET [Value]=@Value WHERE [Name] = @Name";

			IDbCommand updateCommand = DbProvider.Instance.GetCommand(sqlUpdate);
			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 32));
			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Value", DbType.String, 50));

			return updateCommand;
		}
	}
}
