/*
 * Reads and saves the report attributes of one attribute type through the shared DbProvider
 * instance. GetList returns the rows of a type, ordered by Index. Save writes a whole list over
 * one connection, using one prepared insert, one update and one id query that are reused for every
 * item. New items get their row id written back, so saving the same list again updates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalleno.DokuStore.Model;
using System.Data;

namespace Dalleno.DokuStore.DAL
{
    public class MFTReportAttributeDAL
    {
        /// <summary>
        /// Selects all attributes of specified type.
        /// </summary>
        /// <param name="attributeType">attribute type.</param>
        public static List<MFTReportAttribute> GetList(EMFTReportAttributeType attributeType)
        {
            String selectText = "SELECT [ID], [Index], [DisplayText], CheckState, AttributeType FROM [MFTReportAttribute] WHERE AttributeType=@AttributeType ORDER BY [Index]";

            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand selectCommand = DbProvider.Instance.GetCommand(selectText);
            selectCommand.Connection = conn;
            selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@AttributeType", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(selectCommand.Parameters[0], attributeType);

            List<MFTReportAttribute> list = new List<MFTReportAttribute>();

            IDataReader reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                // The AttributeType column is selected but not read: each attribute takes its type
                // from the argument, which the WHERE clause already matches. A NULL DisplayText or
                // CheckState leaves the value the constructor set.
                MFTReportAttribute attr = new MFTReportAttribute(attributeType);
                attr.Id = reader.GetInt32(0);
                attr.Index = reader.GetInt32(1);
                if (!reader.IsDBNull(2))
                {
                    attr.DisplayText = reader.GetString(2);
                }
                if (!reader.IsDBNull(3))
                {
                    attr.CheckState = reader.GetInt32(3);
                }
                list.Add(attr);
            }
            reader.Close();
            reader.Dispose();
            reader = null;

            conn.Close();
            conn.Dispose();
            conn = null;

            selectCommand.Dispose();

            return list;
        }

        /// <summary>
        /// Save a list of Report Attributes.
        /// </summary>
        public static void Save(List<MFTReportAttribute> attributes)
        {
            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();

            // Both commands are built once, and each item overwrites their parameter values just
            // before they run, so values from one item never reach another. All three commands use
            // the connection opened above.
            IDbCommand insertCommand = GetInsertCommand();
            insertCommand.Connection = conn;
            IDbCommand updateCommand = GetUpdateCommand();
            updateCommand.Connection = conn;

            // This GetCommand overload takes the connection directly. last_insert_rowid() reports
            // the latest insert on this connection, so it is run right after each insert and
            // before the next one.
            IDbCommand selectCommand = DbProvider.Instance.GetCommand("SELECT last_insert_rowid() FROM [MFTReportAttribute]", conn);

            foreach (MFTReportAttribute attr in attributes)
            {
                // An Id above zero means the row exists. Only DisplayText and CheckState are
                // updated, so the Index and AttributeType of an existing attribute are never
                // rewritten.
                if (attr.Id > 0)
                {
                    //Save existing attribute
                    DbProvider.Instance.SetParameterValue(updateCommand.Parameters[0], attr.DisplayText);
                    DbProvider.Instance.SetParameterValue(updateCommand.Parameters[1], attr.CheckState);
                    DbProvider.Instance.SetParameterValue(updateCommand.Parameters[2], attr.Id);

                    updateCommand.ExecuteNonQuery();
                }
                else
                {
                    //Save new attribute
                    DbProvider.Instance.SetParameterValue(insertCommand.Parameters[0], attr.Index);
                    DbProvider.Instance.SetParameterValue(insertCommand.Parameters[1], attr.DisplayText);
                    DbProvider.Instance.SetParameterValue(insertCommand.Parameters[2], attr.CheckState);
                    DbProvider.Instance.SetParameterValue(insertCommand.Parameters[3], attr.AttributeType);

                    insertCommand.ExecuteNonQuery();


                    // Writing the id back makes a second Save of the same list take the update
                    // branch for these items.
                    Object id = selectCommand.ExecuteScalar();
                    attr.Id = System.Convert.ToInt32(id);
                }
            }

            conn.Close();
            conn.Dispose();
            conn = null;

            if (insertCommand != null)
            {
                insertCommand.Dispose();
                insertCommand = null;
            }

            if (updateCommand != null)
            {
                updateCommand.Dispose();
                updateCommand = null;
            }

            if (selectCommand != null)
            {
                selectCommand.Dispose();
                selectCommand = null;
            }
        }

        /// <summary>
        /// Declares the parameters without values, and Save fills them by position. The order
        /// Index, DisplayText, CheckState, AttributeType here must match the indexes it uses.
        /// </summary>
        private static IDbCommand GetInsertCommand()
        {
            String insertCommandText = "INSERT INTO [MFTReportAttribute] ([Index], [DisplayText], CheckState, AttributeType) VALUES ( @Index, @DisplayText, @CheckState, @AttributeType )";
            IDbCommand command = DbProvider.Instance.GetCommand(insertCommandText);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@Index", DbType.Int32, 4));
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@DisplayText", DbType.String, 100));
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@CheckState", DbType.Int32, 4));
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@AttributeType", DbType.Int32, 4));
            
            return command;
        }

        /// <summary>
        /// The positions are DisplayText 0, CheckState 1 and ID 2, matching the indexes Save sets.
        /// Matching on ID, each run changes at most one row.
        /// </summary>
        private static IDbCommand GetUpdateCommand()
        {
            String updateCommandText = "UPDATE [MFTReportAttribute] SET [DisplayText]=@DisplayText, CheckState=@CheckState WHERE [ID]=@ID";
            IDbCommand command = DbProvider.Instance.GetCommand(updateCommandText);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@DisplayText", DbType.String, 100));
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@CheckState", DbType.Int32, 4));
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            
            return command;
        }
    }
}
