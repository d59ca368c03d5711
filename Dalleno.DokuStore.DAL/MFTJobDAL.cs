/*
 * Reads, deletes and saves MFT job rows, each with its list of distributions, through the shared
 * DbProvider instance. The two read methods differ only in their WHERE clause. Both hand an open
 * command and connection to ExecuteReader, which builds the jobs and loads each job's
 * distributions on that same connection. Saving goes through Save(job, conn), which inserts or
 * updates by the sign of the job's Id, reads back the new row id after an insert, and then saves
 * the job's distributions with their JobId filled in. Both delete methods remove distributions
 * before the job rows they belong to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalleno.DokuStore.Model;
using System.Data;

namespace Dalleno.DokuStore.DAL
{
    /// <summary>
    /// Every member is static. Each public method gets its own connection and closes it; only the
    /// internal Save overload works on a connection its caller has already opened.
    /// </summary>
    public class MFTJobDAL
    {
        /// <summary>
        /// Gets all jobs belonging to customer.
        /// </summary>
        /// <param name="customerId">The ID of customer.</param>
        public static List<MFTJob> GetByCustomer(int customerId)
        {
            // The three LEFT OUTER JOINs resolve the wire, fuse and RCD type item ids to catalog
            // names. A job whose item id is NULL or matches no catalog row is still returned, with
            // a NULL in column 9, 10 or 11. ExecuteReader reads columns by position, so both
            // select texts must keep this column order.
            String selectText = "SELECT j.[ID], j.[Index], j.ObjectKey, j.[Name], j.CustomerID, j.ProjectID, j.WireItemID, j.FuseItemID, j.RCDTypeItemID, w.[Name], f.[Name], r.[Name] FROM [MFTJob] j";
            selectText += " LEFT OUTER JOIN SystemCatalogItem w ON w.[ID] = j.WireItemID";
            selectText += " LEFT OUTER JOIN SystemCatalogItem f ON f.[ID] = j.FuseItemID";
            selectText += " LEFT OUTER JOIN SystemCatalogItem r ON r.[ID] = j.RCDTypeItemID";
            // Rows come back sorted by Index, so the returned list is in job order.
            selectText += " WHERE j.CustomerID=@CustomerID ORDER BY j.[Index]";

            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand selectCommand = DbProvider.Instance.GetCommand(selectText);
            selectCommand.Connection = conn;
            selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@CustomerID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(selectCommand.Parameters[0], customerId);

            // The connection is passed on so that ExecuteReader can load each job's distributions
            // on it while its reader is still open.
            List<MFTJob> MFTJobList = ExecuteReader(selectCommand, conn);

            conn.Close();
            conn.Dispose();
            conn = null;

            selectCommand.Dispose();

            return MFTJobList;
        }

        /// <summary>
        /// Gets all jobs belonging to project.
        /// </summary>
        /// <param name="projectId">The ID of project.</param>
        public static List<MFTJob> GetByProject(int projectId)
        {
            String selectText = "SELECT j.[ID], j.[Index], j.ObjectKey, j.[Name], j.CustomerID, j.ProjectID, j.WireItemID, j.FuseItemID, j.RCDTypeItemID, w.[Name], f.[Name], r.[Name] FROM [MFTJob] j";
            selectText += " LEFT OUTER JOIN SystemCatalogItem w ON w.[ID] = j.WireItemID";
            selectText += " LEFT OUTER JOIN SystemCatalogItem f ON f.[ID] = j.FuseItemID";
            selectText += " LEFT OUTER JOIN SystemCatalogItem r ON r.[ID] = j.RCDTypeItemID";
            selectText += " WHERE j.ProjectID=@ProjectID ORDER BY j.[Index]";

            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand selectCommand = DbProvider.Instance.GetCommand(selectText);
            selectCommand.Connection = conn;
            selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ProjectID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(selectCommand.Parameters[0], projectId);

            List<MFTJob> MFTJobList = ExecuteReader(selectCommand, conn);

            conn.Close();
            conn.Dispose();
            conn = null;

            selectCommand.Dispose();

            return MFTJobList;
        }

        /// <summary>
        /// Turns every row of the prepared select into an MFTJob, reading columns by the position
        /// they have in the select text. A nullable column is copied only when it is not NULL, so a
        /// NULL leaves that property at the value a new MFTJob starts with. The result is an empty
        /// list when no row matches.
        /// </summary>
        private static List<MFTJob> ExecuteReader(IDbCommand selectCommand, IDbConnection conn)
        {
            IDataReader reader = selectCommand.ExecuteReader();
            List<MFTJob> MFTJobList = new List<MFTJob>();
            while (reader.Read())
            {
                MFTJob job = new MFTJob();
                // ID and Index are read without a null check, so a null in either column makes
                // GetInt32 throw.
                job.Id = reader.GetInt32(0);
                job.Index = reader.GetInt32(1);
                if (!reader.IsDBNull(2))
                {
                    job.ObjectKey = reader.GetString(2);
                }
                if (!reader.IsDBNull(3))
                {
                    job.Name = reader.GetString(3);
                }
                if (!reader.IsDBNull(4))
                {
                    job.CustomerId = reader.GetInt32(4);
                }
                if (!reader.IsDBNull(5))
                {
                    job.ProjectId = reader.GetInt32(5);
                }
                if (!reader.IsDBNull(6))
                {
                    job.WireItemId = reader.GetInt32(6);
                }
                if (!reader.IsDBNull(7))
                {
                    job.FuseItemId = reader.GetInt32(7);
                }
                if (!reader.IsDBNull(8))
                {
                    job.RCDTypeItemId = reader.GetInt32(8);
                }
                if (!reader.IsDBNull(9))
                {
                    job.WireItemName = reader.GetString(9);
                }
                if (!reader.IsDBNull(10))
                {
                    job.FuseItemName = reader.GetString(10);
                }
                if (!reader.IsDBNull(11))
                {
                    job.RCDTypeItemName = reader.GetString(11);
                }

                // This runs on the same connection while the reader is still on the current row,
                // and it costs one GetByJob call for every job read.
                job.Distributions = MFTDistributionDAL.GetByJob(job.Id, conn);

                MFTJobList.Add(job);
            }
            reader.Close();
            reader.Dispose();
            reader = null;

            return MFTJobList;
        }

        #region Delete
        /// <summary>
        /// Deletes all jobs with the specified ID from the data source.
        /// </summary>
        /// <param name="jobId">A value for the ID column in the row to find.</param>
        public static void DeleteById(int jobId)
        {
            //Delete all distributions
            MFTDistributionDAL.DeleteByJobId(jobId);

            // The distributions are removed first, so no distribution row is left pointing at a
            // deleted job. The two deletes are separate calls with no shared transaction, so if
            // this delete fails the distributions are already gone.
            IDbCommand deleteCommand = DbProvider.Instance.GetCommand("DELETE FROM [MFTJob] WHERE [ID] = @JobID");
            deleteCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@JobID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(deleteCommand.Parameters[0], jobId);

            // Connection is never assigned in this method, so this relies on GetCommand returning
            // a command that already carries a connection. That connection is opened, used once
            // and disposed here.
            deleteCommand.Connection.Open();
            deleteCommand.ExecuteNonQuery();
            deleteCommand.Connection.Close();
            deleteCommand.Connection.Dispose();
            deleteCommand.Dispose();
            deleteCommand = null;
        }

        /// <summary>
        /// Deletes all jobs with the specified ProjectId value.
        /// </summary>
        /// <param name="projectId">A value for the ProjectId column of the rows to find.</param>
        public static void DeleteByProjectId(int projectId)
        {
            //Delete all distributions
            MFTDistributionDAL.DeleteByProjectId(projectId);

            // Same order as DeleteById: the project's distributions go first, then every job row
            // with that ProjectID. A project with no jobs deletes nothing here.
            IDbCommand deleteCommand = DbProvider.Instance.GetCommand("DELETE FROM [MFTJob] WHERE [ProjectID] = @ProjectID");
            deleteCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ProjectID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(deleteCommand.Parameters[0], projectId);

            deleteCommand.Connection.Open();
            deleteCommand.ExecuteNonQuery();
            deleteCommand.Connection.Close();
            deleteCommand.Connection.Dispose();
            deleteCommand.Dispose();
            deleteCommand = null;
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves every job in the list over one connection that this method opens and closes, and
        /// the nested distribution saves use it too. An empty list only opens and closes the
        /// connection.
        /// </summary>
        public static void Save(List<MFTJob> jobList)
        {
            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();

            foreach (MFTJob job in jobList)
            {
                Save(job, conn);
            }

            conn.Close();
            conn.Dispose();
            conn = null;
        }

        /// <summary>
        /// The caller owns conn and must have opened it. After an insert, job.Id holds the new row
        /// id, so a second Save of the same object updates the row instead of inserting it again.
        /// </summary>
        internal static void Save(MFTJob job, IDbConnection conn)
        {
            IDbCommand command = null;

            // For example, a job created with Id 0 takes the insert branch, while one read back
            // with Id 12 takes the update branch.
            if (job.Id <= 0)
            {
                //insert
                command = GetInsertCommand(job);
            }
            else
            {
                //update
                command = GetUpdateCommand(job);
            }

            command.Connection = conn;
            command.ExecuteNonQuery();

            // job.Id has not changed since the first test, so this picks out the same insert case.
            if (job.Id <= 0)
            {
                // SQLite's last_insert_rowid() gives the rowid of the latest insert on this
                // connection, which is why it must run on the same conn. Selecting it FROM MFTJob
                // yields the same value once per table row, and ExecuteScalar takes the first. The
                // command object is reused, so the insert parameters are cleared first.
                command.CommandText = "SELECT last_insert_rowid() FROM [MFTJob]";
                command.Parameters.Clear();
                Object id = command.ExecuteScalar();
                job.Id = System.Convert.ToInt32(id);
            }

            //Save distributions
            foreach (MFTDistribution dist in job.Distributions)
            {
                // Only a distribution without a job id is bound to this job, so new distributions
                // of a freshly inserted job get the id just read. A distribution that already has
                // a JobId keeps it.
                if (dist.JobId <= 0)
                {
                    dist.JobId = job.Id;
                }

                MFTDistributionDAL.Save(dist, conn);
            }

            command.Dispose();
        }

        /// <summary>
        /// CustomerID, ProjectID and the three catalog item ids are written as NULL when they are
        /// zero or negative, so 0 means not set. For example, WireItemId 0 stores NULL and the
        /// select's LEFT JOIN then gives a NULL wire name. Parameter order must match the indexes
        /// used in the calls that follow.
        /// </summary>
        private static IDbCommand GetInsertCommand(MFTJob job)
        {
            String insertCommandText = "INSERT INTO [MFTJob] (CustomerID, [Index], ObjectKey, [Name], ProjectID, WireItemID, FuseItemID, RCDTypeItemID) VALUES (@CustomerID, @Index, @ObjectKey, @Name, @ProjectID, @WireItemID, @FuseItemID, @RCDTypeItemID)";
            IDbCommand command = DbProvider.Instance.GetCommand(insertCommandText);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@CustomerID", DbType.Int32, 4));
            if (job.CustomerId > 0)
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[0], job.CustomerId);
            }
            else
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[0], DBNull.Value);
            }
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@Index", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(command.Parameters[1], job.Index);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@ObjectKey", DbType.String, 20));
            DbProvider.Instance.SetParameterValue(command.Parameters[2], job.ObjectKey);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(command.Parameters[3], job.Name);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@ProjectID", DbType.Int32, 4));
            if (job.ProjectId > 0)
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[4], job.ProjectId);
            }
            else
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[4], DBNull.Value);
            }
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@WireItemID", DbType.Int32, 4));
            if (job.WireItemId > 0)
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[5], job.WireItemId);
            }
            else
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[5], DBNull.Value);
            }
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@FuseItemID", DbType.Int32, 4));
            if (job.FuseItemId > 0)
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[6], job.FuseItemId);
            }
            else
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[6], DBNull.Value);
            }
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@RCDTypeItemID", DbType.Int32, 4));
            if (job.RCDTypeItemId > 0)
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[7], job.RCDTypeItemId);
            }
            else
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[7], DBNull.Value);
            }

            
            return command;
        }

        private static IDbCommand GetUpdateCommand(MFTJob job)
        {
            String updateCommandText = "UPDATE [MFTJob] SET [Index]=@Index, ObjectKey=@ObjectKey, [Name]=@Name, WireItemID=@WireItemID, FuseItemID=@FuseItemID, RCDTypeItemID=@RCDTypeItemID WHERE [ID] = @ID";
            IDbCommand command = DbProvider.Instance.GetCommand(updateCommandText);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@Index", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(command.Parameters[0], job.Index);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@ObjectKey", DbType.String, 20));
            DbProvider.Instance.SetParameterValue(command.Parameters[1], job.ObjectKey);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(command.Parameters[2], job.Name);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@WireItemID", DbType.Int32, 4));
            if (job.WireItemId > 0)
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[3], job.WireItemId);
            }
            else
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[3], DBNull.Value);
            }
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@FuseItemID", DbType.Int32, 4));
            if (job.FuseItemId > 0)
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[4], job.FuseItemId);
            }
            else
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[4], DBNull.Value);
            }
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@RCDTypeItemID", DbType.Int32, 4));
            if (job.RCDTypeItemId > 0)
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[5], job.RCDTypeItemId);
            }
            else
            {
                DbProvider.Instance.SetParameterValue(command.Parameters[5], DBNull.Value);
            }
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(command.Parameters[6], job.Id);

            return command;
        }
        #endregion
    }
}
