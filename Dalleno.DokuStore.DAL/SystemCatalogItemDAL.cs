/*
 * Reads, saves and deletes rows of the SystemCatalogItem table through the shared
 * DbProvider.Instance, using parameterized SQL. Every public method except Save(item, conn) opens
 * its own connection, then closes and disposes it before returning. Save chooses UPDATE or INSERT
 * from the item's Id. After an insert, it reads the new row id back on the same connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.DAL
{
    public class SystemCatalogItemDAL
    {

        /// <summary>
        /// Returns every item of one catalog in one language, or an empty list when nothing
        /// matches. Each item takes its catalog and language from the arguments, not from the row.
        /// </summary>
        public static List<SystemCatalogItem> GetByCatalogId(ESystemCatalogID catalogId, int languageId)
            {
                string cmdText = "SELECT [ID], CatalogID, [Name] " +
                                  "FROM [SystemCatalogItem] " +
                                  "WHERE CatalogID= @CatalogID " +
                                    "AND LanguageID=@LanguageID";


                IDbConnection conn = DbProvider.Instance.GetConnection();
                conn.Open();
                IDbCommand cmd = DbProvider.Instance.GetCommand(cmdText);
                cmd.Connection = conn;


                cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@CatalogID", System.Data.DbType.Int32, 4));
                // SetParameterValue finds parameters by position, so each index must match the
                // order of the Add calls above.
                DbProvider.Instance.SetParameterValue(cmd.Parameters[0], catalogId);

                cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@LanguageID", System.Data.DbType.Int32, 4));
                DbProvider.Instance.SetParameterValue(cmd.Parameters[1], languageId);

                List<SystemCatalogItem> catalogItems = new List<SystemCatalogItem>();
                using (IDataReader rdr = cmd.ExecuteReader())
                {

                    while (rdr.Read())
                    {
                        SystemCatalogItem catalogItem = new SystemCatalogItem(catalogId, languageId);
                       
                        catalogItem.Id = rdr.GetInt32(0);
                        // A NULL Name leaves the item's Name at whatever the constructor set.
                        if (!rdr.IsDBNull(2))
                        {
                            catalogItem.Name = rdr.GetString(2);
                        }
                     
                        catalogItems.Add(catalogItem);
                    }
                }

                conn.Close();
                conn.Dispose();
                cmd.Dispose();
                return catalogItems;			
            }

            /// <summary>
            /// Deletes by primary key; an id with no matching row affects nothing and raises no
            /// error, because the affected-row count is ignored.
            /// </summary>
            public static void Delete(int catalogItemId)
            {
                string cmdText = "DELETE FROM [SystemCatalogItem] " +
                                  "WHERE [ID] = @ID";

                IDbConnection conn = DbProvider.Instance.GetConnection();
                conn.Open();
                IDbCommand cmd = DbProvider.Instance.GetCommand(cmdText);
                cmd.Connection = conn;


                cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", System.Data.DbType.Int32, 4));
                DbProvider.Instance.SetParameterValue(cmd.Parameters[0], catalogItemId);

                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
            }

            /// <summary>
            /// Opens a dedicated connection for one save; use the overload below to share one
            /// connection across several saves.
            /// </summary>
            public static void Save(SystemCatalogItem catalogItem)
            {
                IDbConnection conn = DbProvider.Instance.GetConnection();
                conn.Open();
                Save(catalogItem, conn);
                conn.Close();
                conn.Dispose();
            }

            /// <summary>
            /// The caller owns conn and must already have opened it; only the command is disposed
            /// here. An Id above zero means an existing row, so items with a zero or negative Id
            /// are inserted.
            /// </summary>
            public static void Save(SystemCatalogItem catalogItem, IDbConnection conn)
            {
                IDbCommand cmd = null;
                if (catalogItem.Id > 0)
                {
                    cmd = GetUpdateCommand(catalogItem);
                }
                else
                {
                    cmd = GetInsertCommand(catalogItem);
                }
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();

                // Id is still unset here only after an insert. last_insert_rowid is tracked per
                // connection, so it must run on the same conn as the INSERT. For example, an item
                // with Id 0 inserted as row 12 leaves with Id 12, and its next Save becomes an
                // UPDATE.
                if (catalogItem.Id <= 0)
                {
                    // The FROM clause yields one row per table row, all with the same value;
                    // ExecuteScalar takes the first.
                    cmd.CommandText = "SELECT last_insert_rowid() FROM [SystemCatalogItem]";
                    cmd.Parameters.Clear();

                    Object returnValue = cmd.ExecuteScalar();
                    catalogItem.Id = Convert.ToInt32(returnValue);

                }

                cmd.Dispose();
            }

            private static IDbCommand GetInsertCommand(SystemCatalogItem catalogItem)
            {
                //SystemCatalogItem Table - INSERT
                string cmdText = "INSERT INTO [SystemCatalogItem] (CatalogID, [Name], LanguageID) " +
                                  "VALUES ( @CatalogID, @Name, @LanguageID )";

                IDbCommand cmd = DbProvider.Instance.GetCommand(cmdText);

                cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@CatalogID", System.Data.DbType.Int32, 4));
                // The enum is cast to int so the Int32 parameter receives its numeric value.
                DbProvider.Instance.SetParameterValue(cmd.Parameters[0], (int)catalogItem.CatalogId);


                cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", System.Data.DbType.String, 100));
                DbProvider.Instance.SetParameterValue(cmd.Parameters[1], catalogItem.Name);

                cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@LanguageID", System.Data.DbType.Int32, 4));
                DbProvider.Instance.SetParameterValue(cmd.Parameters[2], catalogItem.LanguageId);
               
                return cmd;
            }


         

            

            /// <summary>
            /// Only Name changes; an existing row keeps the CatalogID and LanguageID it was
            /// inserted with.
            /// </summary>
            private static IDbCommand GetUpdateCommand(SystemCatalogItem catalogItem)
            {
                string cmdText = "UPDATE [SystemCatalogItem] SET [Name]=@Name WHERE [ID]=@ID";

                IDbCommand cmd = DbProvider.Instance.GetCommand(cmdText);                

                cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", System.Data.DbType.String, 100));
                DbProvider.Instance.SetParameterValue(cmd.Parameters[0], catalogItem.Name);


                cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", System.Data.DbType.Int32, 4));
                DbProvider.Instance.SetParameterValue(cmd.Parameters[1], catalogItem.Id);

                return cmd;
            }
    }
}
