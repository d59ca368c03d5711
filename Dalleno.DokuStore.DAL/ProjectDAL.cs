/*
 * Reads, deletes and saves projects together with their MFT jobs. GetByCustomer loads each
 * project's jobs through MFTJobDAL.GetByProject. Delete removes the project's jobs first. Save
 * writes the project and then passes its jobs to MFTJobDAL.Save on the same connection, filling in
 * their project and customer ids. Unlike the other public methods, Save does not open a
 * connection; it expects an open one from its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalleno.DokuStore.Model;
using System.Data;

namespace Dalleno.DokuStore.DAL
{
    public class ProjectDAL
    {
        #region Selects
        /// <summary>
        /// Selects all projects belonging to customer.
        /// </summary>
        /// <param name="customerId">The ID of the customer.</param>
        public static List<Project> GetByCustomer(int customerId)
        {
            // There is no ORDER BY, so projects come back in whatever order the database returns
            // them.
            String selectText = "SELECT [ID], [Name], LocationName FROM [Project] WHERE CustomerID = @CustomerId";

            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand selectCommand = DbProvider.Instance.GetCommand(selectText);
            selectCommand.Connection = conn;
            selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@CustomerId", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(selectCommand.Parameters[0], customerId);

            IDataReader reader = selectCommand.ExecuteReader();
            List<Project> projectList = new List<Project>();
            while (reader.Read())
            {
                Project project = new Project();
                project.Id = reader.GetInt32(0);
                if (!reader.IsDBNull(1))
                {
                    project.Name = reader.GetString(1);
                }
                if (!reader.IsDBNull(2))
                {
                    project.LocationName = reader.GetString(2);
                }
                // CustomerID is not selected; the argument is copied instead, because the WHERE
                // clause makes it the same for every row.
                project.CustomerId = customerId;
                // GetByProject opens its own connection and runs while this reader is still open,
                // once per project. Each job it reads in turn loads its distributions.
                project.Jobs = MFTJobDAL.GetByProject(project.Id);
                
                projectList.Add(project);
            }
            reader.Close();
            reader.Dispose();
            reader = null;

            conn.Close();
            conn.Dispose();
            conn = null;

            selectCommand.Dispose();

            return projectList;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes project with the specified ID from the data source.
        /// </summary>
        /// <param name="projectId">A value for the ID column in the row to find.</param>
        public static void Delete(int projectId)
        {
            //Delete all jobs
            MFTJobDAL.DeleteByProjectId(projectId);

            // Jobs are deleted first, through MFTJobDAL.DeleteByProjectId, which itself calls
            // MFTDistributionDAL.DeleteByProjectId before removing the jobs. This leaves no job
            // row pointing at the deleted project. Each step uses its own connection.
            IDbCommand deleteCommand = DbProvider.Instance.GetCommand("DELETE FROM [Project] WHERE [ID] = @ID");
            deleteCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(deleteCommand.Parameters[0], projectId);

            // The connection comes with the command from GetCommand, since this method never
            // assigns one.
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
        /// Saves a Project record to the data source.
        /// If record does not exist, a new record will be added.
        /// Otherwise the existing record is updated.
        /// </summary>
        /// <param name="project">Project object</param>
        public static void Save(Project project, IDbConnection conn)
        {
            if (project == null)
            {
                throw new System.ArgumentNullException("project");
            }

            IDbCommand command = null;

            // An Id of zero or less means a new project. For example, a project with Id 0 is
            // inserted, its new rowid, say 7, is read into Id, and every job with ProjectId 0 is
            // then saved with ProjectId 7.
            if (project.Id <= 0)
            {
                //insert
                command = GetInsertCommand(project);
            }
            else
            {
                //update
                command = GetUpdateCommand(project);
            }

            command.Connection = conn;
            command.ExecuteNonQuery();

            if (project.Id <= 0)
            {
                // last_insert_rowid() is read on the same connection as the insert. The insert's
                // parameters are cleared because the same command object runs this query.
                command.CommandText = "SELECT last_insert_rowid() FROM [Project]";
                command.Parameters.Clear();
                Object id = command.ExecuteScalar();
                project.Id = System.Convert.ToInt32(id);
            }

            //Save MFT Jobs
            foreach (MFTJob job in project.Jobs)
            {
                // A job that already has a project or customer id keeps it. Only an unset id (zero
                // or less) is taken from the project, so MFTJobDAL's insert does not write NULL
                // for it.
                if (job.ProjectId <= 0)
                {
                    job.ProjectId = project.Id;
                }

                if (job.CustomerId <= 0)
                {
                    job.CustomerId = project.CustomerId;
                }

                // MFTJobDAL.Save also saves each job's distributions on this connection, so the
                // project, its jobs and their distributions are all written through conn.
                MFTJobDAL.Save(job, conn);
            }

            command.Dispose();
        }

        private static IDbCommand GetInsertCommand(Project project)
        {
            // CustomerID is written as given, even when it is zero, whereas MFTJobDAL stores NULL
            // for ids of zero or less.
            String insertCommandText = "INSERT INTO [Project] (Name, LocationName, CustomerID) VALUES (@Name, @LocationName, @CustomerID)";
            IDbCommand command = DbProvider.Instance.GetCommand(insertCommandText);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(command.Parameters[0], project.Name);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@LocationName", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(command.Parameters[1], project.LocationName);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@CustomerID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(command.Parameters[2], project.CustomerId);

            return command;
        }

        private static IDbCommand GetUpdateCommand(Project project)
        {
            // CustomerID is not in the UPDATE, so an existing project keeps its customer.
            String updateCommandText = "UPDATE [Project] SET Name=@Name, LocationName=@LocationName WHERE [ID] = @ID";
            IDbCommand command = DbProvider.Instance.GetCommand(updateCommandText);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(command.Parameters[0], project.Name);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@LocationName", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(command.Parameters[1], project.LocationName);
            command.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(command.Parameters[2], project.Id);

            return command;
        }
        #endregion
    }
}
