using System.Data;
using System.Text;

namespace Dalleno.DokuStore.DAL
{
    /// <summary>
    /// 資料表結構異動類別
    /// </summary>
    public class SchemaManager
    {
        /// <summary>
        /// Adds the column.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="dbTypeName">Name of the database type.</param>
        /// <param name="allowNull">if set to <c>true</c> [allow null].</param>
        public static void AddColumn(string tableName, string columnName, string dbTypeName, bool allowNull)
        {
            StringBuilder sbSchema = new StringBuilder();
            // Table and column names and the type name are formatted straight into the SQL text,
            // because parameters cannot stand for identifiers or types.
            sbSchema.AppendFormat("ALTER TABLE {0} ADD {1} {2}", tableName, columnName, dbTypeName);
            if (allowNull)
            {
                sbSchema.Append(" NULL");
            }
            else
            {
                sbSchema.Append(" NOT NULL");
            }

            //取得與DB的連線物件
            IDbConnection cnn = DbProvider.Instance.GetConnection();
            // Opens a connection for this single statement and closes it afterwards.
            cnn.Open();
            IDbCommand createCommand = DbProvider.Instance.GetCommand(sbSchema.ToString(), cnn);
            createCommand.ExecuteNonQuery();
            cnn.Close();
            cnn.Dispose();
            createCommand.Dispose();
        }

        /// <summary>
        /// 刪除表格欄位
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="columnName">Name of the column.</param>
        public static void DropColumn(string tableName, string columnName)
        {
            StringBuilder sbSchema = new StringBuilder();
            // Table and column names go straight into the SQL text here as well.
            sbSchema.AppendFormat("ALTER TABLE {0} DROP COLUMN {1}", tableName, columnName);

            //取得與DB的連線物件
            IDbConnection cnn = DbProvider.Instance.GetConnection();
            // Opens a connection for this single statement and closes it afterwards.
            cnn.Open();
            IDbCommand createCommand = DbProvider.Instance.GetCommand(sbSchema.ToString(), cnn);
            createCommand.ExecuteNonQuery();
            cnn.Close();
            cnn.Dispose();
            createCommand.Dispose();
        }
    }
}
