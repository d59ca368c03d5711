/*
 * Reads and writes SystemCatalog rows, which are keyed by an ESystemCatalogID together with a
 * language id, and passes their items to SystemCatalogItemDAL. GetList and GetById query the
 * catalog table and call SystemCatalogItemDAL.GetByCatalogId once for each catalog found when
 * items are wanted. Save stores the catalog by trying an UPDATE and falling back to an INSERT,
 * then saves each of its items on the same open connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.DAL
{
    public class SystemCatalogDAL
    {
        /// <summary>
        /// 取得系統代碼列表
        /// </summary>
        /// <param name="languageId">語系</param>
        /// <param name="includeItems">指示是否一併取回系統代碼項目</param>
        /// <returns></returns>
        public static List<SystemCatalog> GetList( int languageId, bool includeItems)
        {
            string strSql = "SELECT [ID], [Name] ";
            // Only catalogs of the given language are returned, sorted by name.
            strSql += "FROM [SystemCatalog] WHERE LanguageID = @LanguageID ORDER BY [Name]";

            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Connection = conn;

            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@LanguageID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], languageId);
            IDataReader dataReader = cmd.ExecuteReader();
            List<SystemCatalog> lstResult = new List<SystemCatalog>();
            while (dataReader.Read())
            {
                ESystemCatalogID catalogId = (ESystemCatalogID)dataReader.GetInt32(0);
                SystemCatalog item = new SystemCatalog(catalogId, languageId);
                if (!dataReader.IsDBNull(1))
                {
                    item.Name = dataReader.GetString(1);
                }
                // With includeItems set, GetByCatalogId is called once for every catalog row while
                // this reader is still open. A list of 20 catalogs therefore means 20 calls on top
                // of this query.
                if (includeItems)
                {
                    //第二次查表及執行command，以取得系統代碼項目
                    item.Items = SystemCatalogItemDAL.GetByCatalogId(catalogId, languageId);
                }

                lstResult.Add(item);
            }
            dataReader.Close();
            dataReader.Dispose();
            dataReader = null;

            conn.Close();
            conn.Dispose();
            cmd.Dispose();

            return lstResult;
        }

        /// <summary>
        /// 依系統代碼編號，取得系統代碼物件
        /// </summary>
        /// <param name="catalogId"></param>
        /// <param name="languageId">語系</param>
        /// <returns></returns>
        public static SystemCatalog GetById(ESystemCatalogID catalogId, int languageId)
        {
            string strSql = "SELECT [ID], [Name] ";
            strSql += "FROM [SystemCatalog] WHERE ID= @ID AND LanguageID= @LanguageID";

            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Connection = conn;
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], catalogId);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@LanguageID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], languageId);

            IDataReader dataReader = cmd.ExecuteReader();
            SystemCatalog catalog = null;
            // At most one row is read. When no catalog has this id in this language, the method
            // returns null and no items are loaded.
            if (dataReader.Read())
            {
                // The object is built from the arguments rather than from column 0, since the
                // WHERE clause already fixes both keys.
                catalog = new SystemCatalog(catalogId, languageId);
                if (!dataReader.IsDBNull(1))
                {
                    catalog.Name = dataReader.GetString(1);
                }

                //第二次查表及執行command，以取得系統代碼項目
                catalog.Items = SystemCatalogItemDAL.GetByCatalogId(catalogId, languageId);
            }
            dataReader.Close();
            dataReader.Dispose();
            dataReader = null;

            conn.Close();
            conn.Dispose();
            cmd.Dispose();

            return catalog;
        }

        public static void Save(SystemCatalog catalog)
        {
            if (catalog == null)
            {
                throw new ArgumentNullException("catalog");
            }

            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();

            IDbCommand updateCmd = GetUpdateCommand();
            updateCmd.Connection = conn;
            // Values are set by index, and the indices follow the Add order in GetUpdateCommand
            // (@ID, @Name, @LanguageID), not the order in which the names appear in the SQL.
            DbProvider.Instance.SetParameterValue(updateCmd.Parameters[0], (int)catalog.Id);
            DbProvider.Instance.SetParameterValue(updateCmd.Parameters[1], catalog.Name);
            DbProvider.Instance.SetParameterValue(updateCmd.Parameters[2], catalog.LanguageId);
            int affectRows = updateCmd.ExecuteNonQuery();
            updateCmd.Dispose();

            // Zero affected rows means no catalog with this id and language exists yet, so it is
            // inserted with the caller's id. The database never generates the id here.
            if (affectRows <= 0)
            {
                IDbCommand insertCmd = GetInsertCommand();
                insertCmd.Connection = conn;
                DbProvider.Instance.SetParameterValue(insertCmd.Parameters[0], (int)catalog.Id);
                DbProvider.Instance.SetParameterValue(insertCmd.Parameters[1], catalog.Name);
                DbProvider.Instance.SetParameterValue(insertCmd.Parameters[2], catalog.LanguageId);
                insertCmd.ExecuteNonQuery();
                insertCmd.Dispose();
            }

            // Items are saved only after the catalog row exists, and catalog.Items must not be
            // null. An item whose CatalogId is 0 or less first receives this catalog's id, so new
            // items are attached to it.
            foreach (SystemCatalogItem item in catalog.Items)
            {
                if (item.CatalogId <= 0)
                {
                    item.CatalogId = catalog.Id;
                }
                // Each item is saved on this same connection, which is closed only after the last
                // item.
                SystemCatalogItemDAL.Save(item, conn);
            }

            conn.Close();
            conn.Dispose();
        }

        #region private methods

        /// <summary>
        /// Returns a command with its three parameters declared but no values set; Save fills them
        /// by index.
        /// </summary>
        private static IDbCommand GetInsertCommand()
        {
            string strSql = "INSERT INTO [SystemCatalog] ([ID], Name, LanguageID) ";
            strSql += "VALUES (@ID, @Name, @LanguageID)";
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 100));
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@LanguageID", DbType.Int32, 4));
            return cmd;
        }

        private static IDbCommand GetUpdateCommand()
        {
            // The row is matched on both ID and LanguageID, so each language's entry for the same
            // catalog id is updated separately.
            string strSql = "UPDATE [SystemCatalog] SET Name=@Name ";
            strSql += "WHERE [ID] = @ID AND LanguageID=@LanguageID";
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 100));
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@LanguageID", DbType.Int32, 4));
            return cmd;
        }
        #endregion
    }
}
