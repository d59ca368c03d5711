/*
 * Loads and stores AppSetting rows of the AppSetting table through DbProvider.Instance.
 * LoadSettings reads every row into a list. The public Save overloads open one connection, pass it
 * to the private Save for a single setting or for each setting in a list, and then close it. The
 * private Save inserts when Id is 0 or less and reads back the new id with SQLite's
 * last_insert_rowid; otherwise it updates the value of the existing row.
 */
using System.Collections.Generic;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.Model;
using System;
using System.Data;

namespace Dalleno.DokuStore.DAL
{
    /// <summary>
    /// 與應用程式紀錄設定資料的處理
    /// </summary>
    public static class SettingsDAL
    {
        /// <summary>
        /// 從資料庫中，取得程式設定參數
        /// </summary>
        /// <returns></returns>
        public static List<AppSetting> LoadSettings()
        {
            //1.SQL statement
            string strSql = "SELECT [ID], [SettingKey], SettingValue ";
            // There is no WHERE clause, so every stored setting is returned, and an empty table
            // gives an empty list.
            strSql += "FROM [AppSetting]";

            //2.建立資料庫連線，準備執行命令
            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Connection = conn;

            //3.執行命令
            IDataReader dataReader = cmd.ExecuteReader();

            //4.資料列轉換為AppSetting物件，並加入回傳list中
            List<AppSetting> lstResult = new List<AppSetting>();
            while (dataReader.Read())
            {
                AppSetting item = new AppSetting();
                item.Id = dataReader.GetInt32(0);
                // SettingKey is read without a NULL check, unlike SettingValue, so a NULL key
                // would not be skipped.
                item.SettingKey = dataReader.GetString(1);
                if (!dataReader.IsDBNull(2))
                {
                    item.SettingValue = dataReader.GetString(2);
                }

                lstResult.Add(item);
            }

            //5.釋放資料庫資源
            dataReader.Close();
            dataReader.Dispose();
            dataReader = null;

            conn.Close();
            conn.Dispose();
            cmd.Dispose();

            return lstResult;
        }

        /// <summary>
        /// 儲存設定值到資料庫中
        /// </summary>
        /// <param name="setting"></param>
        public static void Save(AppSetting setting)
        {
            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            Save(setting, conn);
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// 批次儲存設定值到資料庫中
        /// </summary>
        /// <param name="settingsList"></param>
        public static void Save(List<AppSetting> settingsList)
        {
            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();

            // All settings share the one connection opened above. A null entry throws from the
            // private Save after the settings before it have already been written.
            foreach (AppSetting item in settingsList)
            {
                Save(item, conn);
            }

            conn.Close();
            conn.Dispose();
        }

        private static void Save(AppSetting setting, IDbConnection conn)
        {
            if (setting == null)
            {
                throw new ArgumentNullException("setting");
            }


            IDbCommand cmd = null;
            // An Id above 0 marks a row that already exists; 0 or less means the setting has never
            // been stored.
            if (setting.Id > 0)
            {
                cmd = GetUpdateCommand(setting);
            }
            else
            {
                cmd = GetInsertCommand(setting);
            }
            cmd.Connection = conn;
            cmd.ExecuteNonQuery();
            if (setting.Id <= 0)
            {
                // This query must run on the same connection as the insert, because
                // last_insert_rowid is tracked per connection. Its value becomes setting.Id, so
                // the next Save of this object updates instead of inserting again.
                cmd.CommandText = "SELECT last_insert_rowid() FROM [AppSetting]";
                cmd.Parameters.Clear();
                object id = cmd.ExecuteScalar();
                setting.Id = Convert.ToInt32(id);
            }
            cmd.Dispose();
        }

        private static IDbCommand GetInsertCommand(AppSetting setting)
        {
            string strSql = "INSERT INTO [AppSetting] (SettingKey, SettingValue) ";
            strSql += "VALUES (@SettingKey, @SettingValue)";
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@SettingKey", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], setting.SettingKey);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@SettingValue", DbType.String, 500));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], setting.SettingValue);
            return cmd;
        }

        private static IDbCommand GetUpdateCommand(AppSetting setting)
        {
            // Only SettingValue changes. The key of an existing setting is kept even if the
            // object's SettingKey differs.
            string strSql = "UPDATE [AppSetting] SET SettingValue=@SettingValue WHERE [ID] = @ID";
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@SettingValue", DbType.String, 500));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], setting.SettingValue);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], setting.Id);
            return cmd;
        }
    }
}
