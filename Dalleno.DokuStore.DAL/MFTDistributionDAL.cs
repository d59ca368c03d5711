/*
 * Reads, saves and deletes rows of the MFTDistribution table and carries each operation on to
 * their circuits through MFTCircuitDAL. Each distribution belongs to a job through MFTJobID.
 * GetByJob and Save use an open connection from the caller and pass it down, so distributions and
 * circuits share it. The delete methods open and dispose their own commands' connections and
 * always remove circuits before distribution rows. Save writes the distribution before its
 * circuits, so that new circuits can take the newly assigned distribution Id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.DAL
{
    public class MFTDistributionDAL {
        /// <summary>
        /// Returns the job's distributions in Index order, each with its Circuits list already
        /// loaded. The connection must be open and is left open. MFTCircuitDAL.GetByDistribution is
        /// called for each row while this reader is still open on the same connection. The
        /// connection must therefore allow a second active reader, and a job with n distributions
        /// costs n+1 queries.
        /// </summary>
        public static List<MFTDistribution> GetByJob(int jobId, IDbConnection conn) {
            string commandText = "SELECT d.[ID], d.[Index], d.ObjectKey, d.[Name], d.MFTJobID, d.WireItemID, d.FuseItemID, d.RCDTypeItemID, w.[Name], f.[Name], r.[Name] FROM [MFTDistribution] d";

            commandText += " LEFT OUTER JOIN SystemCatalogItem w ON w.[ID] = d.WireItemID";
            commandText += " LEFT OUTER JOIN SystemCatalogItem f ON f.[ID] = d.FuseItemID";
            commandText += " LEFT OUTER JOIN SystemCatalogItem r ON r.[ID] = d.RCDTypeItemID";

            commandText += " WHERE d.MFTJobID=@MFTJobID ORDER BY d.[Index]";

            IDbCommand cmd = DbProvider.Instance.GetCommand(commandText);
            cmd.Connection = conn;
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MFTJobID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], jobId);

            IDataReader reader = cmd.ExecuteReader();

            List<MFTDistribution> distributions = new List<MFTDistribution>();

            while (reader.Read()) {
                MFTDistribution distribution = new MFTDistribution();

                // Same ordinal layout as MFTCircuitDAL.GetByDistribution, except that column 4
                // holds MFTJobID instead of the distribution key.
                distribution.Id = reader.GetInt32(0);
                distribution.Index = reader.GetInt32(1);
                if (!reader.IsDBNull(2)) {
                    distribution.ObjectKey = reader.GetString(2);
                }
                if (!reader.IsDBNull(3)) {
                    distribution.Name = reader.GetString(3);
                }
                distribution.JobId = reader.GetInt32(4);
                if (!reader.IsDBNull(5)) {
                    distribution.WireItemId = reader.GetInt32(5);
                }
                if (!reader.IsDBNull(6)) {
                    distribution.FuseItemId = reader.GetInt32(6);
                }
                if (!reader.IsDBNull(7)) {
                    distribution.RCDTypeItemId = reader.GetInt32(7);
                }
                if (!reader.IsDBNull(8)) {
                    distribution.WireItemName = reader.GetString(8);
                }
                if (!reader.IsDBNull(9)) {
                    distribution.FuseItemName = reader.GetString(9);
                }
                if (!reader.IsDBNull(10)) {
                    distribution.RCDTypeItemName = reader.GetString(10);
                }

                // Now load the circuits
                distribution.Circuits = MFTCircuitDAL.GetByDistribution(distribution.Id, conn);

                distributions.Add(distribution);
            }

            // Cleanup happens only after every distribution and its circuits have been read; the
            // connection stays with the caller.
            reader.Close();
            reader.Dispose();
            reader = null;

            cmd.Dispose();

            return distributions;
        }

        /// <summary>
        /// The circuit delete must run first because it finds circuits through this job's
        /// MFTDistribution rows. Once those rows are gone it would match nothing and the circuits
        /// would remain.
        /// </summary>
        internal static void DeleteByJobId(int jobId) {
            MFTCircuitDAL.DeleteByJobId(jobId);
            // Then delete the header record
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [MFTDistribution] WHERE [MFTJobID] = @MFTJobID");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MFTJobID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], jobId);

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();

            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Same order for a whole project: circuits first through the job and distribution
        /// subqueries, then the distributions found through MFTJob. The MFTJob rows themselves are
        /// not deleted here.
        /// </summary>
        internal static void DeleteByProjectId(int projectId) {
            MFTCircuitDAL.DeleteByProjectId(projectId);
            // Then delete the header record
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [MFTDistribution] WHERE [MFTJobID] IN (SELECT [ID] FROM MFTJob WHERE ProjectID = @ProjectID)");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ProjectID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], projectId);

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();

            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Deletes one distribution: first its circuits by distribution key, then the distribution
        /// row. Each statement opens, closes and disposes its command's connection.
        /// </summary>
        public static void DeleteById(int distributionId) {
            MFTCircuitDAL.DeleteByDistributionId(distributionId);
            // Then delete the header record
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [MFTDistribution] WHERE [ID] = @DistributionID");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@DistributionID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], distributionId);

            cmd.Connection.Open();
            cmd.ExecuteNonQuery();

            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Saves the distribution, then every circuit in its Circuits list on the same connection;
        /// Circuits must not be null. Circuits dropped from the list are not deleted by this
        /// method. Example: a new distribution with Id 0 is inserted and last_insert_rowid()
        /// returns 17. Id becomes 17, and each circuit whose DistributionId is 0 gets 17 before
        /// MFTCircuitDAL.Save inserts it.
        /// </summary>
        internal static void Save(MFTDistribution distribution, IDbConnection conn) {
            IDbCommand command = null;
            if (distribution.Id > 0) {
                command = GetUpdateCommand(distribution);
            } else {
                command = GetInsertCommand(distribution);
            }
            command.Connection = conn;

            command.ExecuteNonQuery();

            if (distribution.Id <= 0) {
                // This read-back must come before the circuit inserts below, since each of them
                // changes last_insert_rowid() on this connection.
                command.CommandText = "SELECT last_insert_rowid() FROM [MFTDistribution]";
                command.Parameters.Clear();
                object newKey = command.ExecuteScalar();
                distribution.Id = Convert.ToInt32(newKey);
            }

            // Now save the circuits
            foreach (MFTCircuit circuit in distribution.Circuits) {
                // Only circuits without a positive DistributionId are linked here; circuits
                // already holding another key keep it. For existing circuits the UPDATE does not
                // write this field anyway.
                if (circuit.DistributionId <= 0) {
                    circuit.DistributionId = distribution.Id;
                }
                MFTCircuitDAL.Save(circuit, conn);
            }
            command.Dispose();
        }

        /// <summary>
        /// Parameters are set by position, so the order of the Add calls fixes indexes 0 to 6. A
        /// JobId of 0 or less is stored as NULL, as are catalog keys of 0 or less.
        /// </summary>
        private static IDbCommand GetInsertCommand(MFTDistribution distribution) {
            string commandText = "INSERT INTO [MFTDistribution] (MFTJobID, [Index], ObjectKey, [Name], WireItemID, FuseItemID, RCDTypeItemID) VALUES (@MFTJobID, @Index, @ObjectKey, @Name, @WireItemID, @FuseItemID, @RCDTypeItemID)";
            IDbCommand cmd = DbProvider.Instance.GetCommand(commandText);

            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MFTJobID", DbType.Int32, 4));
            if (distribution.JobId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[0], distribution.JobId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[0], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Index", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], distribution.Index);
            // Sizes 20 and 50 match the circuit commands and GetUpdateCommand.
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ObjectKey", DbType.String, 20));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[2], distribution.ObjectKey);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[3], distribution.Name);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@WireItemID", DbType.Int32, 4));
            if (distribution.WireItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[4], distribution.WireItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[4], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@FuseItemID", DbType.Int32, 4));
            if (distribution.FuseItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[5], distribution.FuseItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[5], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@RCDTypeItemID", DbType.Int32, 4));
            if (distribution.RCDTypeItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[6], distribution.RCDTypeItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[6], DBNull.Value);
            }
            return cmd;
        }

        private static IDbCommand GetUpdateCommand(MFTDistribution distribution) {
            string commandText = "UPDATE [MFTDistribution] SET [Index]=@Index, ObjectKey=@ObjectKey, [Name]=@Name, WireItemID=@WireItemID, FuseItemID=@FuseItemID, RCDTypeItemID=@RCDTypeItemID WHERE [ID] = @ID";
            IDbCommand cmd = DbProvider.Instance.GetCommand(commandText);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Index", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], distribution.Index);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ObjectKey", DbType.String, 20));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], distribution.ObjectKey);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[2], distribution.Name);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@WireItemID", DbType.Int32, 4));
            // A catalog key of 0 or less clears the link by writing NULL, which GetByJob reads
            // back as a missing name.
            if (distribution.WireItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[3], distribution.WireItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[3], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@FuseItemID", DbType.Int32, 4));
            if (distribution.FuseItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[4], distribution.FuseItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[4], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@RCDTypeItemID", DbType.Int32, 4));
            if (distribution.RCDTypeItemId > 0) {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[5], distribution.RCDTypeItemId);
            } else {
                DbProvider.Instance.SetParameterValue(cmd.Parameters[5], DBNull.Value);
            }
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[6], distribution.Id);
            return cmd;
        }
    }
}
