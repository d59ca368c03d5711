using System;
using System.Data;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.DAL
{
	/// <summary>
	/// Creates the tables and the seed rows in a new, empty database file. DbProvider.Instance.Init
	/// must have been called first.
	/// </summary>
	public class DatabaseHelper
	{
		private static readonly string[] TABLES = new string[]
		{
			"CREATE TABLE [AppSetting] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [SettingKey] TEXT NOT NULL, [SettingValue] TEXT)",
			"CREATE TABLE [AppInfo] ([Name] TEXT PRIMARY KEY, [Value] TEXT)",
			"CREATE TABLE [Company] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] TEXT, Address1 TEXT, Address2 TEXT, ZipCode TEXT, City TEXT, CustomerNo TEXT, Country TEXT, Phone TEXT, Fax TEXT, Email TEXT, Notice TEXT, ClassID INTEGER, LogoImage BLOB)",
			"CREATE TABLE [Person] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, CompanyID INTEGER, [Name] TEXT, Gender INTEGER, Phone TEXT, MobilePhone TEXT, Email TEXT, Notice TEXT, IsFacilityOperator BOOL, QualificationInfo TEXT, ClassID INTEGER, NoSignatureText BOOL, SignatureImage BLOB)",
			"CREATE TABLE [Project] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] TEXT, LocationName TEXT, CustomerID INTEGER)",
			"CREATE TABLE [MFTJob] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Index] INTEGER, ObjectKey TEXT, [Name] TEXT, CustomerID INTEGER, ProjectID INTEGER, WireItemID INTEGER, FuseItemID INTEGER, RCDTypeItemID INTEGER)",
			"CREATE TABLE [MFTDistribution] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Index] INTEGER, ObjectKey TEXT, [Name] TEXT, MFTJobID INTEGER, WireItemID INTEGER, FuseItemID INTEGER, RCDTypeItemID INTEGER)",
			"CREATE TABLE [MFTCircuit] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Index] INTEGER, ObjectKey TEXT, [Name] TEXT, MFTDistributionID INTEGER, WireItemID INTEGER, FuseItemID INTEGER, RCDTypeItemID INTEGER)",
			"CREATE TABLE [MFTReportAttribute] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Index] INTEGER, [DisplayText] TEXT, CheckState INTEGER, AttributeType INTEGER)",
			"CREATE TABLE [SystemCatalog] ([ID] INTEGER NOT NULL, [Name] TEXT, LanguageID INTEGER NOT NULL, PRIMARY KEY ([ID], LanguageID))",
			"CREATE TABLE [SystemCatalogItem] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, CatalogID INTEGER, [Name] TEXT, LanguageID INTEGER)"
		};

		private static readonly object[][] CATALOGS = new object[][]
		{
			new object[] { ESystemCatalogID.Wire, "Leitung", new string[] { "NYM-J 3x1,5", "NYM-J 3x2,5", "NYM-J 5x2,5" } },
			new object[] { ESystemCatalogID.Fuse, "Sicherung", new string[] { "B10", "B16", "C16" } },
			new object[] { ESystemCatalogID.RCDType, "RCD-Typ", new string[] { "Typ A 30 mA", "Typ B 30 mA" } },
			new object[] { ESystemCatalogID.TestReason, "Prüfgrund", new string[] { "Neuanlage", "Erweiterung", "Änderung", "Wiederholungsprüfung" } },
			new object[] { ESystemCatalogID.NetworkConfiguration, "Netzsystem", new string[] { "TN-C-S", "TN-S", "TN-C", "TT", "IT" } },
			new object[] { ESystemCatalogID.ElectricalNetwork, "Netz", new string[] { "230/400 V 50 Hz" } },
			new object[] { ESystemCatalogID.NetworkOperator, "Netzbetreiber", new string[0] }
		};

		private static readonly object[][] ATTRIBUTES = new object[][]
		{
			new object[] { EMFTReportAttributeType.TestNorm, 6, new string[] { "DIN VDE 0100-600", "DIN VDE 0105-100", "DGUV Vorschrift 3 (BGV A3)", "Betr.SichV", "E-CHECK" } },
			new object[] { EMFTReportAttributeType.VisualTest, 16, new string[] { "Auswahl der Betriebsmittel", "Trenn- und Schaltgeräte", "Brandabschottungen", "Gebäudesystemtechnik",
				"Kabel, Leitungen, Stromschienen", "Kennzeichnung der Stromkreise und Betriebsmittel", "Kennzeichnung N- und PE-Leiter", "Leiterverbindungen",
				"Schutz- und Überwachungseinrichtungen", "Basisschutz (Schutz gegen direktes Berühren)", "Zugänglichkeit", "Schutzpotentialausgleich",
				"Zusätzlicher örtlicher Potentialausgleich", "Dokumentation" } },
			new object[] { EMFTReportAttributeType.FunctionalTest, 8, new string[] { "Schutz-, Sicherheits- und Überwachungseinrichtungen", "Fehlerstrom-Schutzeinrichtungen (RCD)",
				"Schalt- und Steuergeräte", "Drehrichtung der Motoren", "Rechtsdrehfeld der Drehstromsteckdosen", "Antriebe, Bremsen", "Funktion der elektrischen Anlage" } },
			new object[] { EMFTReportAttributeType.PotentialEqualizationPass, 15, new string[] { "Hauptwasserleitung", "Hauptgasleitung", "Heizungsanlage", "Klimaanlage",
				"Blitzschutzanlage", "Fundamenterder", "Antennenanlage", "Fernmeldeanlage", "Gebäudekonstruktion", "Abwasserleitung", "Bade- und Duschwanne",
				"Metallene Rohrleitungen", "Aufzugsanlage", "Datenverarbeitungsanlage" } }
		};

		/// <summary>
		/// Creates the schema and its seed rows when the database holds no table yet; an existing
		/// database stays as it is.
		/// </summary>
		public void InitDatabase()
		{
			IDbConnection conn = DbProvider.Instance.GetConnection();
			conn.Open();

			IDbCommand countCommand = DbProvider.Instance.GetCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'", conn);
			long tableCount = Convert.ToInt64(countCommand.ExecuteScalar());
			countCommand.Dispose();

			if (tableCount == 0)
			{
				IDbTransaction transaction = conn.BeginTransaction();
				foreach (string createSql in TABLES)
				{
					Execute(conn, transaction, createSql);
				}

				foreach (object[] catalog in CATALOGS)
				{
					int catalogId = (int)(ESystemCatalogID)catalog[0];
					Execute(conn, transaction, "INSERT INTO [SystemCatalog] ([ID], [Name], LanguageID) VALUES (@P0, @P1, @P2)", catalogId, catalog[1], LanguageID.German);
					foreach (string itemName in (string[])catalog[2])
					{
						Execute(conn, transaction, "INSERT INTO [SystemCatalogItem] (CatalogID, [Name], LanguageID) VALUES (@P0, @P1, @P2)", catalogId, itemName, LanguageID.German);
					}
				}

				// The preset texts take the first slots and are active; the remaining slots stay
				// blank and unticked (-1, as the settings screen stores it) for the user's own entries.
				foreach (object[] attributes in ATTRIBUTES)
				{
					string[] texts = (string[])attributes[2];
					for (int index = 1; index <= (int)attributes[1]; index++)
					{
						bool preset = index <= texts.Length;
						Execute(conn, transaction, "INSERT INTO [MFTReportAttribute] ([Index], [DisplayText], CheckState, AttributeType) VALUES (@P0, @P1, @P2, @P3)",
							index, preset ? texts[index - 1] : string.Empty, preset ? 1 : -1, (int)(EMFTReportAttributeType)attributes[0]);
					}
				}
				transaction.Commit();
			}

			conn.Close();
			conn.Dispose();
		}

		private static void Execute(IDbConnection conn, IDbTransaction transaction, string sql, params object[] values)
		{
			IDbCommand cmd = DbProvider.Instance.GetCommand(sql, conn);
			cmd.Transaction = transaction;
			for (int i = 0; i < values.Length; i++)
			{
				DbType dbType = values[i] is string ? DbType.String : DbType.Int32;
				IDataParameter parameter = DbProvider.Instance.GetDbParameter("@P" + i, dbType, 0);
				DbProvider.Instance.SetParameterValue(parameter, values[i]);
				cmd.Parameters.Add(parameter);
			}
			cmd.ExecuteNonQuery();
			cmd.Dispose();
		}
	}
}
