/*
 * Reads, writes and deletes rows of the Person table through DbProvider.Instance, which supplies
 * connections, commands and typed parameters. Every query selects the same thirteen columns in the
 * same order, so the private ExecuteReader can turn each row into a Person by column position. The
 * public lookups open and close their own connection. The overload and Save that take an
 * IDbConnection expect the caller to pass one that is already open and to close it afterwards.
 * Save chooses between INSERT and UPDATE from Person.Id, and after an insert it writes the new row
 * id back into the object.
 */
using Dalleno.DokuStore.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Dalleno.DokuStore.DAL
{
    /// <summary>
    /// All members are static and keep no state between calls, so each call works only through the
    /// connection it opens or is given.
    /// </summary>
    public class PersonDAL
    {
        /// <summary>
        /// Get a Person object by id
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        public static Person GetById(int personId)
        {
            //1.SQL statement
            string strSql = "SELECT [ID], CompanyID, [Name], Gender, Phone, MobilePhone, Email, ";
            strSql += "Notice, IsFacilityOperator, QualificationInfo, ClassId, NoSignatureText, SignatureImage ";
            // The selected columns must stay in this exact order, because ExecuteReader reads them
            // by ordinal and not by name.
            strSql += "FROM [Person] WHERE ID= @ID";

            //2.Execute ExecuteReader()
            IDbConnection conn = DbProvider.Instance.GetConnection();
            // The connection stays open until ExecuteReader has read every row, because the reader
            // needs a live connection; it is closed only afterwards.
            conn.Open();
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Connection = conn;
            // The parameter is declared as a 4-byte Int32 and then given its value through index
            // 0, so the order of the Parameters.Add calls must match the indices used.
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], personId);

            List<Person> lstResult = ExecuteReader(cmd);

            conn.Close();
            conn.Dispose();
            cmd.Dispose();

            // Only the first row is returned. When no row matches, for example for id 0, the list
            // is empty and the method returns null.
            if (lstResult != null && lstResult.Count > 0)
            {
                return lstResult[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get test person by test person name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Person GetTestPersonByName(string name)
        {
            //1.SQL statement
            string strSql = "SELECT [ID], CompanyID, [Name], Gender, Phone, MobilePhone, Email, ";
            strSql += "Notice, IsFacilityOperator, QualificationInfo, ClassId, NoSignatureText, SignatureImage ";
            // The name must match exactly and the person must be in the tester class, so a person
            // of another class with the same name is not found.
            strSql += "FROM [Person] WHERE [Name]= @Name AND ClassID= @ClassID";

            //2.Execute ExecuteReader()
            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Connection = conn;
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 100));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], name);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ClassID", DbType.Int32, 4));
            // The enum is cast to int to fit the Int32 parameter declared just above.
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], (int)EPersonClass.Tester);

            List<Person> lstResult = ExecuteReader(cmd);

            conn.Close();
            conn.Dispose();
            cmd.Dispose();

            // When several testers share the name, only the first row the database returns is
            // used; when none match, the result is null.
            if (lstResult != null && lstResult.Count > 0)
            {
                return lstResult[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets all test persons.
        /// </summary>
        /// <returns></returns>
        public static List<Person> GetTestPersons()
        {
            //1.SQL statement
            string strSql = "SELECT [ID], CompanyID, [Name], Gender, Phone, MobilePhone, Email, ";
            strSql += "Notice, IsFacilityOperator, QualificationInfo, ClassId, NoSignatureText, SignatureImage ";
            strSql += "FROM [Person] WHERE ClassID= @ClassID";

            //2.Execute ExecuteReader()
            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Connection = conn;
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ClassID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], EPersonClass.Tester);

            List<Person> lstResult = ExecuteReader(cmd);

            conn.Close();
            conn.Dispose();
            cmd.Dispose();

            // No tester rows give an empty list, not null, because ExecuteReader always creates
            // the list before reading.
            return lstResult;
        }

        /// <summary>
        /// 依公司編號，取得聯絡人列表
        /// </summary>
        /// <param name="companyId">公司編號</param>
        /// <returns></returns>
        public static List<Person> GetContactPersonsByCompany(int companyId)
        {
            //取得與DB的連線物件
            IDbConnection conn = DbProvider.Instance.GetConnection();
            conn.Open();

            // Delegates to the overload below, which only uses the connection; opening and closing
            // it stays with this method.
            List<Person> lstResult = GetContactPersonsByCompany(companyId, conn);

            conn.Close();
            conn.Dispose();
            return lstResult;
        }

        /// <summary>
        /// 依公司編號，取得聯絡人列表
        /// </summary>
        /// <param name="companyId">公司編號</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static List<Person> GetContactPersonsByCompany(int companyId, IDbConnection conn)
        {
            //1.SQL statement
            string strSql = "SELECT [ID], CompanyID, [Name], Gender, Phone, MobilePhone, Email, ";
            strSql += "Notice, IsFacilityOperator, QualificationInfo, ClassId, NoSignatureText, SignatureImage ";
            // There is no ClassID filter here, so persons of every class in the company are
            // returned.
            strSql += "FROM [Person] WHERE CompanyID= @CompanyID";

            //2.Execute ExecuteReader()
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            // The caller's connection is used as it is passed and must already be open. Only the
            // command is disposed here, and the connection stays open for the caller.
            cmd.Connection = conn;
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@CompanyID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], companyId);

            List<Person> lstResult = ExecuteReader(cmd);

            cmd.Dispose();
            return lstResult;
        }

        /// <summary>
        /// Execute IDataReader
        /// </summary>
        /// <param name="selectCommand"></param>
        /// <returns></returns>
        private static List<Person> ExecuteReader(IDbCommand selectCommand)
        {
            // Runs the command and maps each row by ordinal, from 0 for ID and 1 for CompanyID up
            // to 12 for SignatureImage. This is why every SELECT in this class lists its columns
            // in the same order.
            IDataReader dataReader = selectCommand.ExecuteReader();
            List<Person> lstResult = new List<Person>();

            while (dataReader.Read())
            {
                Person item = new Person();
                // ID and CompanyID are read without an IsDBNull check, so a NULL in those columns
                // would not be skipped the way the later columns are.
                item.Id = dataReader.GetInt32(0);
                item.CompanyId = dataReader.GetInt32(1);
                // For every nullable column, a NULL leaves the Person property at the value a new
                // Person starts with.
                if (!dataReader.IsDBNull(2))
                {
                    item.Name = dataReader.GetString(2);
                }
                if (!dataReader.IsDBNull(3))
                {
                    // Gender and ClassId are stored as integers and cast straight to their enums,
                    // so a number with no named member still becomes an enum value without error.
                    item.Gender = (EPersonGender)dataReader.GetInt32(3);
                }
                if (!dataReader.IsDBNull(4))
                {
                    item.Phone = dataReader.GetString(4);
                }
                if (!dataReader.IsDBNull(5))
                {
                    item.MobilePhone = dataReader.GetString(5);
                }
                if (!dataReader.IsDBNull(6))
                {
                    item.EMail = dataReader.GetString(6);
                }
                if (!dataReader.IsDBNull(7))
                {
                    item.Notice = dataReader.GetString(7);
                }
                if (!dataReader.IsDBNull(8))
                {
                    item.IsFacilityOperator = dataReader.GetBoolean(8);
                }
                if (!dataReader.IsDBNull(9))
                {
                    item.QualificationInfo = dataReader.GetString(9);
                }
                if (!dataReader.IsDBNull(10))
                {
                    item.ClassId = (EPersonClass)dataReader.GetInt32(10);
                }
                if (!dataReader.IsDBNull(11))
                {
                    item.NoSignatureText = dataReader.GetBoolean(11);
                }
                if (!dataReader.IsDBNull(12))
                {
                    // GetBytes with a null buffer returns the blob length without copying.
                    byte[] b = new byte[dataReader.GetBytes(12, 0, null, 0, int.MaxValue)];
                    // Example: a 2,048-byte image gives a 2,048-element array, and this second
                    // call copies bytes 0 to 2,047 into it.
                    dataReader.GetBytes(12, 0, b, 0, b.Length);
                    item.SignatureImage = b;
                }

                lstResult.Add(item);
            }

            // The reader is closed before the caller closes the connection; the connection itself
            // is not touched here.
            dataReader.Close();
            dataReader.Dispose();
            dataReader = null;

            return lstResult;
        }
        /// <summary>
        /// Deletes a person by person ID
        /// </summary>
        /// <param name="personId"></param>
        public static void DeleteById(int personId)
        {
            //1.SQL statement
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [Person] WHERE [ID] = @ID");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], personId);
            //2.Execute ExecuteNonquery()
            cmd.Connection.Open();
            // The delete runs on the command's own Connection, which is opened just above and then
            // closed and disposed along with the command. An id with no matching row affects
            // nothing and raises no error.
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }
        /// <summary>
        /// Removes every Person row of the given company in one statement, and handles its
        /// connection the same way DeleteById does.
        /// </summary>
        public static void DeleteByCompanyId(int companyId)
        {
            //1.SQL statement
            IDbCommand cmd = DbProvider.Instance.GetCommand("DELETE FROM [Person] WHERE [CompanyID] = @CompanyID");
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@CompanyID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], companyId);
            //2.Execute ExecuteNonquery()
            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
            cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Writes a Person on the caller's open connection. An Id above 0 means an existing row to
        /// update, and an Id of 0 or less means a new row to insert.
        /// </summary>
        public static void Save(Person person, IDbConnection conn)
        {
            IDbCommand cmd = null;
            if (person.Id > 0)
            {
                cmd = GetUpdateCommand(person);
            }
            else
            {
                cmd = GetInsertCommand(person);
            }
            cmd.Connection = conn;
            cmd.ExecuteNonQuery();
            if (person.Id <= 0)
            {
                // After an insert, the same command object is reused to ask SQLite for the last
                // inserted rowid. This must run on the same connection as the INSERT, because
                // last_insert_rowid is kept per connection.
                cmd.CommandText = "SELECT last_insert_rowid() FROM [Person]";
                // The insert parameters are cleared because the new command text has no
                // placeholders.
                cmd.Parameters.Clear();
                // The FROM clause yields one row per Person row, each with the same function
                // value, and ExecuteScalar takes the first column of the first row.
                object id = cmd.ExecuteScalar();
                // Example: if the new row gets rowid 42, person.Id becomes 42, and a later Save of
                // the same object takes the update path.
                person.Id = Convert.ToInt32(id);
            }

            cmd.Dispose();
        }

        private static IDbCommand GetInsertCommand(Person person)
        {
            // Builds an INSERT with twelve parameters but does not run it. ID is left out of the
            // column list, so the database assigns it.
            string strSql = "INSERT INTO [Person] (CompanyID, [Name], Gender, Phone, MobilePhone, Email, ";
            strSql += "Notice, IsFacilityOperator, QualificationInfo, ClassID, NoSignatureText, SignatureImage) ";
            strSql += "VALUES (@CompanyID, @Name, @Gender, @Phone, @MobilePhone, @Email, ";
            strSql += "@Notice, @IsFacilityOperator, @QualificationInfo, @ClassID, @NoSignatureText, @SignatureImage)";
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            // Each parameter is added and then set through its index, from 0 to 11, so inserting a
            // new parameter in the middle means shifting every later index.
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@CompanyID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], person.CompanyId);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 100));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], person.Name);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Gender", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[2], person.Gender);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Phone", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[3], person.Phone);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MobilePhone", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[4], person.MobilePhone);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Email", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[5], person.EMail);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Notice", DbType.String, 1000));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[6], person.Notice);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@IsFacilityOperator", DbType.Boolean, 1));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[7], person.IsFacilityOperator);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@QualificationInfo", DbType.String, 100));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[8], person.QualificationInfo);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ClassID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[9], person.ClassId);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@NoSignatureText", DbType.Boolean, 1));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[10], person.NoSignatureText);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@SignatureImage", DbType.Binary, 8000));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[11], person.SignatureImage);
            return cmd;
        }

        private static IDbCommand GetUpdateCommand(Person person)
        {
            // Updates every column except CompanyID and ClassID, which keep their stored values.
            // The row is found by @ID, which is added last as index 10.
            string strSql = "UPDATE [Person] SET [Name]=@Name, Gender=@Gender, Phone=@Phone, MobilePhone=@MobilePhone, ";
            strSql += "Email=@Email, Notice=@Notice, IsFacilityOperator=@IsFacilityOperator, ";
            strSql += "QualificationInfo=@QualificationInfo, NoSignatureText=@NoSignatureText, SignatureImage=@SignatureImage WHERE [ID] = @ID";
            IDbCommand cmd = DbProvider.Instance.GetCommand(strSql);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Name", DbType.String, 100));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[0], person.Name);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Gender", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[1], person.Gender);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Phone", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[2], person.Phone);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@MobilePhone", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[3], person.MobilePhone);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Email", DbType.String, 50));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[4], person.EMail);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@Notice", DbType.String, 1000));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[5], person.Notice);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@IsFacilityOperator", DbType.Boolean, 1));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[6], person.IsFacilityOperator);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@QualificationInfo", DbType.String, 100));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[7], person.QualificationInfo);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@NoSignatureText", DbType.Boolean, 1));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[8], person.NoSignatureText);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@SignatureImage", DbType.Binary, 8000));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[9], person.SignatureImage);
            cmd.Parameters.Add(DbProvider.Instance.GetDbParameter("@ID", DbType.Int32, 4));
            DbProvider.Instance.SetParameterValue(cmd.Parameters[10], person.Id);
            return cmd;
        }
    }
}
