/*
 * Maps rows of the Company table to Company objects and back, through the shared DbProvider. The
 * three lookups build a filtered SELECT with the same fourteen columns and pass it to
 * ExecuteReader, which fills one Company per row by column position. The single-company lookups
 * then attach contacts from PersonDAL and projects from ProjectDAL. Save picks INSERT or UPDATE by
 * Id, reads back a new Id and then saves persons and projects on the same connection. Delete
 * removes persons, then the listed projects, then the company row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.DAL
{
	public class CompanyDAL
	{
		/// <summary>
		/// Returns the companies of the given class, or an empty list when none match; contacts and
		/// projects are not loaded here.
		/// </summary>
		public static List<Company> GetList(ECompanyClass companyClass)
		{
			string selectSql = "SELECT [ID], [Name], Address1, Address2, ZIPCode, City, CustomerNo, Country, Phone, Fax, Email, Notice, ClassId, LogoImage"
					+ " FROM [Company] WHERE ClassId = @ClassId";

			IDbConnection conn = DbProvider.Instance.GetConnection();
			conn.Open();
			IDbCommand selectCommand = DbProvider.Instance.GetCommand(selectSql);
			selectCommand.Connection = conn;

			selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ClassId", DbType.Int32, 4));
			// The enum is stored as its integer value in ClassId, so the filter compares against
			// that number.
			DbProvider.Instance.SetParameterValue(selectCommand.Parameters[0], (int)companyClass);

			List<Company> list = ExecuteReader(selectCommand);

			conn.Close();
			conn.Dispose();
			selectCommand.Dispose();

			return list;
		}

		/// <summary>
		/// 获取当前公司信息。通常是指执行程序的电脑的主人（如我们的公司）
		/// </summary>
		public static Company GetMyCompany()
		{
			// Only the ID is read here, and the full record comes from GetById. If several rows
			// have the ServiceProvider class, ExecuteScalar takes the first row.
			string selectSql = "SELECT [ID] FROM [Company] WHERE ClassID = @ClassID";

			IDbConnection conn = DbProvider.Instance.GetConnection();
			conn.Open();
			IDbCommand selectCommand = DbProvider.Instance.GetCommand(selectSql);
			selectCommand.Connection = conn;

			selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ClassID", DbType.Int32, 4));
			DbProvider.Instance.SetParameterValue(selectCommand.Parameters[0], (int)ECompanyClass.ServiceProvider);

			// ExecuteScalar returns null when no row matches, and the method then returns null
			// without calling GetById.
			object obj = selectCommand.ExecuteScalar();

			conn.Close();
			conn.Dispose();
			selectCommand.Dispose();

			Company company = null;
			if (obj != null)
			{
				int companyId = Convert.ToInt32(obj);
				company = CompanyDAL.GetById(companyId);
			}

			return company;
		}

		/// <summary>
		/// Returns the company with this ID together with its contacts and projects, or null when
		/// no row has that ID.
		/// </summary>
		public static Company GetById(int companyId)
		{
			string selectSql = "SELECT [ID], [Name], Address1, Address2, ZIPCode, City, CustomerNo, Country, Phone, Fax, Email, Notice, ClassId, LogoImage"
					+ " FROM [Company] WHERE ID= @ID";

			IDbConnection conn = DbProvider.Instance.GetConnection();
			conn.Open();
			IDbCommand selectCommand = DbProvider.Instance.GetCommand(selectSql);
			selectCommand.Connection = conn;

			selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
			DbProvider.Instance.SetParameterValue(selectCommand.Parameters[0], companyId);

			// ExecuteReader closes its reader before returning, so the still-open connection is
			// free for the contact query below.
			List<Company> list = ExecuteReader(selectCommand);

			Company company = null;
			if ((list != null) && (list.Count > 0))
			{
				company = list[0];
				// Contacts are read on this open connection, while ProjectDAL.GetByCustomer is
				// called without it.
				company.Persons = PersonDAL.GetContactPersonsByCompany(company.Id, conn);
				company.Projects = ProjectDAL.GetByCustomer(company.Id);
			}

			conn.Close();
			conn.Dispose();
			selectCommand.Dispose();

			return company;
		}

		/// <summary>
		/// Looks up a company by exact name among the Customer class only, so a company of another
		/// class with the same name is not found.
		/// </summary>
		public static Company GetByCustomerByName(string name) 
		{
			string selectSql = "SELECT [ID], [Name], Address1, Address2, ZIPCode, City, CustomerNo, Country, Phone, Fax, Email, Notice, ClassId, LogoImage"
					+ " FROM [Company] WHERE [Name]= @Name AND ClassID=@ClassID";

			IDbConnection conn = DbProvider.Instance.GetConnection();
			conn.Open();
			IDbCommand selectCommand = DbProvider.Instance.GetCommand(selectSql);
			selectCommand.Connection = conn;

			selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 100));
			DbProvider.Instance.SetParameterValue(selectCommand.Parameters[0], name);
			selectCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ClassID", DbType.Int32, 4));
			DbProvider.Instance.SetParameterValue(selectCommand.Parameters[1], (int)ECompanyClass.Customer);

			List<Company> list = ExecuteReader(selectCommand);

			Company company = null;
			// If several customers share the name, only the first row returned is used.
			if ((list != null) && (list.Count > 0))
			{
				company = list[0];
				company.Persons = PersonDAL.GetContactPersonsByCompany(company.Id, conn);
				company.Projects = ProjectDAL.GetByCustomer(company.Id);
			}

			conn.Close();
			conn.Dispose();
			selectCommand.Dispose();

			return company;
		}

		/// <summary>
		/// Runs the command on its already opened connection and turns each row into a Company.
		/// Columns are read by position, so indexes 0 to 13 must match the column list of every
		/// SELECT that calls this. A NULL column leaves that property at its default.
		/// </summary>
		private static List<Company> ExecuteReader(IDbCommand selectCommand)
		{
			List<Company> list = new List<Company>();

			IDataReader reader = selectCommand.ExecuteReader();
			while (reader.Read())
			{
				Company company = new Company();
				company.Id = reader.GetInt32(0);
				if (!reader.IsDBNull(1))
				{
					company.Name = reader.GetString(1);
				}
				if (!reader.IsDBNull(2))
				{
					company.Address1 = reader.GetString(2);
				}
				if (!reader.IsDBNull(3))
				{
					company.Address2 = reader.GetString(3);
				}
				if (!reader.IsDBNull(4))
				{
					company.ZipCode = reader.GetString(4);
				}
				if (!reader.IsDBNull(5))
				{
					company.City = reader.GetString(5);
				}
				if (!reader.IsDBNull(6))
				{
					company.CustomerNo = reader.GetString(6);
				}
				if (!reader.IsDBNull(7))
				{
					company.Country = reader.GetString(7);
				}
				if (!reader.IsDBNull(8))
				{
					company.Phone = reader.GetString(8);
				}
				if (!reader.IsDBNull(9))
				{
					company.Fax = reader.GetString(9);
				}
				if (!reader.IsDBNull(10))
				{
					company.EMail = reader.GetString(10);
				}
				if (!reader.IsDBNull(11))
				{
					company.Notice = reader.GetString(11);
				}
                if (!reader.IsDBNull(12))
                {
                    company.ClassId = (ECompanyClass) reader.GetInt32(12);
                }
				if (!reader.IsDBNull(13))
				{
					long size;
					// GetBytes with a null buffer returns only the field length. For example, a
					// 2048-byte logo gives size 2048, and the second call then copies those 2048
					// bytes into the new array.
					size = reader.GetBytes(13, 0, null, 0, int.MaxValue);
					byte[] image = new byte[size];
					reader.GetBytes(13, 0, image, 0, (int)size);

					company.LogoImage = image;
				}

				list.Add(company);
			}
			reader.Close();
			reader.Dispose();
			reader = null;

			return list;
		}

		/// <summary>
		/// 删除公司及其人员
		/// </summary>
		/// <param name="company">公司</param>
		public static void Delete(Company company)
		{
			// Persons are removed by company ID, so all of them are deleted whether loaded or not.
			// Projects are deleted only as far as they appear in company.Projects, which must not
			// be null for the foreach.
			PersonDAL.DeleteByCompanyId(company.Id);

			foreach (Project proj in company.Projects)	//删除项目
			{
				ProjectDAL.Delete(proj.Id);
			}

			//删除本对象
			IDbCommand deleteCmd = DbProvider.Instance.GetCommand("DELETE FROM [Company] WHERE [ID] = @ID");
			deleteCmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
			DbProvider.Instance.SetParameterValue(deleteCmd.Parameters[0], company.Id);
			// GetCommand without a connection argument gave this command its own new, unopened
			// connection, which is opened here and disposed once the row is deleted.
			deleteCmd.Connection.Open();
			deleteCmd.ExecuteNonQuery();
			deleteCmd.Connection.Close();
			deleteCmd.Connection.Dispose();
			deleteCmd.Dispose();

		}

		/// <summary>
		/// 保存公司，如果公司拥有员工、项目，也保存。
		/// </summary>
		public static void Save(Company company)
		{
			if (company == null)
			{
				throw new ArgumentNullException("company");
			}

			IDbCommand cmd = null;

			// An Id above zero marks a stored row and selects the UPDATE; zero or less means a new
			// company to insert.
			if (company.Id > 0)
			{
				cmd = GetUpdateCommand(company);
			}
			else
			{
				cmd = GetInsertCommand(company);
			}

			IDbConnection conn = DbProvider.Instance.GetConnection();
			conn.Open();
			// This opened connection replaces the one GetCommand attached and is also shared by
			// the person and project saves below.
			cmd.Connection = conn;
			cmd.ExecuteNonQuery();

			//如果以前没有主键，生成了新的主键，将在这里实现
			if (company.Id <= 0)
			{
				// last_insert_rowid() gives the rowid of the last insert on this connection, so it
				// must run on the same conn as the INSERT. Selecting it FROM [Company] yields the
				// same value once per row, and ExecuteScalar takes the first. For example, a
				// company inserted as row 17 gets Id 17.
				cmd.CommandText = "SELECT last_insert_rowid() FROM [Company]";
				// The INSERT parameters are dropped because the new query text has none.
				cmd.Parameters.Clear();
				object obj = cmd.ExecuteScalar();
				company.Id = Convert.ToInt32(obj);
			}

			//保存person
			foreach (Person person in company.Persons)
			{
				// Only persons without a company yet get the new Id. For example, a person with
				// CompanyId 0 on a company just saved as 17 is stored with 17, while one already
				// set to another company keeps it. Persons and Projects must not be null for these
				// loops.
				if (person.CompanyId <= 0)
				{
					person.CompanyId = company.Id;
				}

				PersonDAL.Save(person, conn);
			}

			//保存project
			foreach (Project project in company.Projects)
			{
				// The same rule applies to projects: only a CustomerId of zero or less is replaced
				// by this company's Id.
				if (project.CustomerId <= 0)
				{
					project.CustomerId = company.Id;
				}
				ProjectDAL.Save(project, conn);
			}

			conn.Close();
			conn.Dispose();
			cmd.Dispose();
		}

		/// <summary>
		/// Builds an INSERT bound to the company's current values. Parameters are added in the same
		/// order as the indexes 0 to 12 used to set them, and the connection GetCommand attaches is
		/// replaced in Save.
		/// </summary>
		private static IDbCommand GetInsertCommand(Company company)
		{
			string sqlInsert = "INSERT INTO [Company] "
				+ "(Name, Address1, Address2, ZipCode, City, CustomerNo, Country, Phone, Fax, Email, Notice, ClassID, LogoImage) VALUES (@Name, @Address1, @Address2, @ZipCode, @City, @CustomerNo, @Country, @Phone, @Fax, @Email, @Notice, @ClassID, @LogoImage)";

			IDbCommand insertCommand = DbProvider.Instance.GetCommand(sqlInsert);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 100));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[0], company.Name);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Address1", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[1], company.Address1);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Address2", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[2], company.Address2);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ZipCode", DbType.String, 12));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[3], company.ZipCode);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@City", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[4], company.City);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@CustomerNo", DbType.String, 40));
            DbProvider.Instance.SetParameterValue(insertCommand.Parameters[5], company.CustomerNo);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Country", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[6], company.Country);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Phone", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[7], company.Phone);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Fax", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[8], company.Fax);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Email", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[9], company.EMail);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Notice", DbType.String, 1000));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[10], company.Notice);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ClassID", DbType.Int32, 4));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[11], company.ClassId);

			insertCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@LogoImage", DbType.Binary, 8000));
			DbProvider.Instance.SetParameterValue(insertCommand.Parameters[12], company.LogoImage);

			return insertCommand;
		}

		private static IDbCommand GetUpdateCommand(Company company)
		{
			string sqlUpdate = "UPDATE [Company] SET "
				+ "Name=@Name, Address1=@Address1, Address2=@Address2, ZipCode=@ZipCode, City=@City, CustomerNo=@CustomerNo, Country=@Country, "
				+ "Phone=@Phone, Fax=@Fax, Email=@Email, Notice=@Notice, LogoImage=@LogoImage WHERE [ID] = @ID";

			IDbCommand updateCommand = DbProvider.Instance.GetCommand(sqlUpdate);
			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 100));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[0], company.Name);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Address1", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[1], company.Address1);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Address2", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[2], company.Address2);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ZipCode", DbType.String, 12));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[3], company.ZipCode);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@City", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[4], company.City);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@CustomerNo", DbType.String, 40));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[5], company.CustomerNo);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Country", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[6], company.Country);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Phone", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[7], company.Phone);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Fax", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[8], company.Fax);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Email", DbType.String, 50));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[9], company.EMail);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@Notice", DbType.String, 1000));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[10], company.Notice);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@LogoImage", DbType.Binary, 8000));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[11], company.LogoImage);

			updateCommand.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
			DbProvider.Instance.SetParameterValue(updateCommand.Parameters[12], company.Id);

			return updateCommand;
		}
	}
}
