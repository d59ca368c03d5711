/*
 * Reads, saves and deletes rows of the MFTCircuit table. Each row belongs to a distribution
 * through MFTDistributionID and may link to three SystemCatalogItem rows for wire, fuse and RCD
 * type. Reading and saving use an open connection that the caller supplies and leaves open. The
 * delete methods instead open, close and dispose the connection of the command they get from
 * DbProvider. Save picks UPDATE or INSERT by whether Id is positive, and after an insert it reads
 * the new key back into the object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.DAL
{
    public class MFTCircuitDAL
    {
        /// <summary>
        /// Returns the distribution's circuits in ascending Index order, with the catalog names
        /// filled in from the joins. The connection must already be open and is not closed here, so
        /// a caller can reuse it for further reads. An unknown distributionId gives an empty list.
        /// </summary>
        public static List<MFTCircuit> GetByDistribution(int distributionId, IDbConnection conn) {
            string commandText = "SELECT c.[ID], c.[Index], c.ObjectKey, c.[Name], c.MFTDistributionID, c.WireItemID, c.FuseItemID, c.RCDTypeItemID, w.[Name], f.[Name], r.[Name] FROM [MFTCircuit] c";

            // LEFT OUTER JOINs keep circuits whose wire, fuse or RCD key is NULL or matches no
            // catalog row; the name columns then come back NULL.
            commandText += " LEFT OUTER JOIN SystemCatalogItem w ON w.[ID] = c.WireItemID";
            commandText += " LEFT OUTER JOIN SystemCatalogItem f ON f.[ID] = c.FuseItemID";
            commandText += " LEFT OUTER JOIN SystemCatalogItem r ON r.[ID] = c.RCDTypeItemID";

            commandText += " WHERE MFTDistributionID=@MFTDistributionID ORDER BY [Index]";

            IDbCommand cmd = DbProvider.Instance.GetCommand(commandText);
            cmd.Connection = conn;
            // The value is set by position 0, so this must stay the only parameter added before
            // it.
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MFTDistributionID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], distributionId);

            IDataReader reader = cmd.ExecuteReader();

            List<MFTCircuit> circuits = new List<MFTCircuit>();

            while (reader.Read()) {
                MFTCircuit circuit = new MFTCircuit();

                // Ordinals follow the SELECT list: 0 to 7 are the circuit's own columns, and 8 to
                // 10 are the joined wire, fuse and RCD names in that order. ID, Index and
                // MFTDistributionID are read without a NULL check. For any other NULL column the
                // property keeps the value the new object already holds.
                circuit.Id = reader.GetInt32(0);
                circuit.Index = reader.GetInt32(1);
                if (!reader.IsDBNull(2)) {
                    circuit.ObjectKey = reader.GetString(2);
                }
                if (!reader.IsDBNull(3)) {
                    circuit.Name = reader.GetString(3);
                }
                circuit.DistributionId = reader.GetInt32(4);
                if (!reader.IsDBNull(5)) {
                    circuit.WireItemId = reader.GetInt32(5);
                }
                if (!reader.IsDBNull(6)) {
                    circuit.FuseItemId = reader.GetInt32(6);
                }
                if (!reader.IsDBNull(7)) {
                    circuit.RCDTypeItemId = reader.GetInt32(7);
                }
                if (!reader.IsDBNull(8)) {
                    circuit.WireItemName = reader.GetString(8);
                }
                if (!reader.IsDBNull(9)) {
                    circuit.FuseItemName = reader.GetString(9);
                }
                if (!reader.IsDBNull(10)) {
                    circuit.RCDTypeItemName = reader.GetString(10);
                }
                circuits.Add(circuit);
            }

            // The reader and command are released only after the loop ends; the connection stays
            // with the caller.
            reader.Close();
            reader.Dispose();
            reader = null;

            cmd.Dispose();

            return circuits;
        }

        /// <summary>
        /// Deletes one circuit by key. It takes no connection: it opens the one attached to the
        /// command from DbProvider, then closes and disposes it. A key that matches no row deletes
        /// nothing.
        /// </summary>
        public static void DeleteById(int circuitId) {
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [MFTCircuit] WHERE [ID] = @CircuitID");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@CircuitID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], circuitId);

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();

            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Removes all circuits of one distribution; MFTDistributionDAL.DeleteById runs this before
        /// it deletes the distribution row itself.
        /// </summary>
        internal static void DeleteByDistributionId(int distributionId) {
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [MFTCircuit] WHERE [MFTDistributionID] = @MFTDistributionID");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MFTDistributionID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], distributionId);

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();

            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Circuits are found through the job's MFTDistribution rows, so this only matches anything
        /// while those rows still exist; MFTDistributionDAL.DeleteByJobId therefore calls it first.
        /// </summary>
        internal static void DeleteByJobId(int jobId) {
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [MFTCircuit] WHERE [MFTDistributionID] IN (SELECT [ID] FROM [MFTDistribution] WHERE [MFTJobID] = @MFTJobID)");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MFTJobID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], jobId);

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();

            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Goes from project to jobs to distributions to circuits. It must run before the project's
        /// distributions are deleted, or the subqueries find nothing and the circuits remain.
        /// </summary>
        internal static void DeleteByProjectId(int projectId) {
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [MFTCircuit] WHERE [MFTDistributionID] IN (SELECT [ID] FROM [MFTDistribution] WHERE [MFTJobID] IN (SELECT [ID] FROM MFTJob WHERE ProjectID = @ProjectID))");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ProjectID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], projectId);

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();

            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Id greater than 0 means an existing row; 0 or less means a new one. Example: a circuit
        /// with Id 0 is inserted, the follow-up query returns 42, and Id becomes 42. Saving the
        /// same object again then issues an UPDATE instead of a second INSERT.
        /// </summary>
        internal static void Save(MFTCircuit circuit, IDbConnection conn) {
            IDbCommand command = null;
            if (circuit.Id > 0) {
                command = GetUpdateCommand(circuit);
            } else {
                command = GetInsertCommand(circuit);
            }
            command.Connection = conn;

            command.ExecuteNonQuery();

            if (circuit.Id <= 0) {
                // last_insert_rowid() is SQLite's per-connection latest inserted rowid, so this
                // must run on the same connection directly after the INSERT. The FROM clause
                // returns that value once per table row, and ExecuteScalar takes the first.
                command.CommandText = "SELECT last_insert_rowid() FROM [MFTCircuit]";
                // The same command object is reused, and the new text has no parameters, so the
                // insert parameters are removed.
                command.Parameters.Clear();
                object newKey = command.ExecuteScalar();
                circuit.Id = Convert.ToInt32(newKey);
            }

            command.Dispose();
        }

        /// <summary>
        /// Builds the INSERT without a connection; Save attaches one. Parameters are set by index,
        /// so each SetParameterValue index must match the order of the Add calls, 0 to 6.
        /// </summary>
        private static IDbCommand GetInsertCommand(MFTCircuit circuit) {
            string commandText = "INSERT INTO [MFTCircuit] (MFTDistributionID, [Index], ObjectKey, [Name], WireItemID, FuseItemID, RCDTypeItemID) VALUES (@MFTDistributionID, @Index, @ObjectKey, @Name, @WireItemID, @FuseItemID, @RCDTypeItemID)";
            IDbCommand cmd = DbProvider.Instance.GetCommand(commandText);

            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MFTDistributionID", DbType.Int32, 4));
            // A DistributionId of 0 or less is written as NULL. MFTDistributionDAL.Save sets it
            // beforehand for circuits of a newly inserted distribution.
            if (circuit.DistributionId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[0], circuit.DistributionId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[0], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Index", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], circuit.Index);
            // The declared sizes, 20 for ObjectKey and 50 for Name, are the same in
            // GetUpdateCommand.
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ObjectKey", DbType.String, 20));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[2], circuit.ObjectKey);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[3], circuit.Name);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@WireItemID", DbType.Int32, 4));
            // The three catalog links follow one rule: 0 or less is stored as NULL, and
            // GetByDistribution's LEFT JOINs read that back as a NULL name.
            if (circuit.WireItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[4], circuit.WireItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[4], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@FuseItemID", DbType.Int32, 4));
            if (circuit.FuseItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[5], circuit.FuseItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[5], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@RCDTypeItemID", DbType.Int32, 4));
            if (circuit.RCDTypeItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[6], circuit.RCDTypeItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[6], DBNull.Value);
            }
            return cmd;
        }

        private static IDbCommand GetUpdateCommand(MFTCircuit circuit) {
            string commandText = "UPDATE [MFTCircuit] SET [Index] =@Index, ObjectKey=@ObjectKey, [Name]=@Name, WireItemID=@WireItemID, FuseItemID=@FuseItemID, RCDTypeItemID=@RCDTypeItemID WHERE [ID] = @ID";
            IDbCommand cmd = DbProvider.Instance.GetCommand(commandText);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Index", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], circuit.Index);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ObjectKey", DbType.String, 20));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], circuit.ObjectKey);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[2], circuit.Name);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@WireItemID", DbType.Int32, 4));
            if (circuit.WireItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[3], circuit.WireItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[3], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@FuseItemID", DbType.Int32, 4));
            if (circuit.FuseItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[4], circuit.FuseItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[4], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@RCDTypeItemID", DbType.Int32, 4));
            if (circuit.RCDTypeItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[5], circuit.RCDTypeItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[5], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[6], circuit.Id);
            return cmd;
        }
    }
}
