using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Text;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// The entity module's reads and saves: entities with their people, contact points, groups and
	/// communications, and the code tables that describe them.
	/// </summary>
	public partial class CommonService
	{
		#region Shared helpers

		/// <summary>
		/// Adds a SecurityCrud table of one row to the set: reading is open to every user, changing,
		/// adding and deleting to the holders of the database's entity maintenance role.
		/// </summary>
		private void AddEntitySecurityCrudTable(DataSet dataSet)
		{
			bool maintain = ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.GetDatabaseManagerDR().EntityMaintenanceSecurityRole);
			string refused = maintain ? "" : "You do not hold the entity maintenance security role, so this is read only";
			DataTable table = new DataTable("SecurityCrud");
			table.Columns.Add("Create", typeof(bool));
			table.Columns.Add("CreateErrorText", typeof(string));
			table.Columns.Add("Read", typeof(bool));
			table.Columns.Add("ReadErrorText", typeof(string));
			table.Columns.Add("Update", typeof(bool));
			table.Columns.Add("UpdateErrorText", typeof(string));
			table.Columns.Add("Delete", typeof(bool));
			table.Columns.Add("DeleteErrorText", typeof(string));
			table.Rows.Add(maintain, refused, true, "", maintain, refused, maintain, refused);
			table.AcceptChanges();
			dataSet.Tables.Add(table);
		}

		/// <summary>
		/// The set of one record of a code table (Code, Description, Active …), with its SecurityCrud
		/// table when asked for.
		/// </summary>
		private DataSet GetCodeTableDataSet(string tableName, int oid, bool securityCrud)
		{
			DataSet dataSet = this.GetRecordDataSet(tableName, oid);
			if (securityCrud)
			{
				this.AddEntitySecurityCrudTable(dataSet);
			}
			return dataSet;
		}

		/// <summary>
		/// Saves the tables named; the empty columns of rows added are then read back as the
		/// database's defaults filled them, so that saving the rows again keeps those values.
		/// </summary>
		private DataSet SaveEntityTables(DataSet dataSet, params string[] tableNames)
		{
			List<DataRow> added = new List<DataRow>();
			foreach (string tableName in tableNames)
			{
				if (dataSet.Tables[tableName] != null)
				{
					added.AddRange(dataSet.Tables[tableName].Select("", "", DataViewRowState.Added));
				}
			}
			this.SaveDataSet(dataSet, tableNames);
			foreach (DataRow row in added)
			{
				DataTable saved = this.GetDataTableFromSql("SELECT * FROM [" + row.Table.TableName + "] WHERE Oid = @p0", row["Oid"]);
				foreach (DataColumn column in saved.Columns)
				{
					if (saved.Rows.Count == 1 && row.Table.Columns.Contains(column.ColumnName) && row[column.ColumnName] == DBNull.Value && saved.Rows[0][column] != DBNull.Value)
					{
						row[column.ColumnName] = saved.Rows[0][column];
					}
				}
				row.AcceptChanges();
			}
			return dataSet;
		}

		/// <summary>
		/// Saves a code table's record after refusing it without a code or a description.
		/// </summary>
		private DataSet SaveCodeTable(DataSet dataSet, string tableName)
		{
			foreach (DataRow row in dataSet.Tables[tableName].Rows)
			{
				if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
				{
					foreach (string required in new string[] { "Code", "Description" })
					{
						if (Convert.ToString(row[required]).Trim().Length == 0)
						{
							throw new Exception(tableName + " " + required + " must be entered");
						}
					}
				}
			}
			return this.SaveEntityTables(dataSet, tableName);
		}

		/// <summary>
		/// Sets the column to the parent's Oid in each added row of the child table that has none.
		/// </summary>
		private static void SetParentOid(DataSet dataSet, string childTable, string column, int parentOid)
		{
			DataTable table = dataSet.Tables[childTable];
			if (table == null || !table.Columns.Contains(column))
			{
				return;
			}
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Added && (row[column] == DBNull.Value || Convert.ToInt32(row[column]) <= 0))
				{
					row[column] = parentOid;
				}
			}
		}

		private DataTable AddQueryTable(DataSet dataSet, string tableName, string sql, params object[] values)
		{
			DataTable table = this.GetDataTableFromSql(sql, values);
			table.TableName = tableName;
			dataSet.Tables.Add(table);
			return table;
		}

		/// <summary>
		/// The columns of other tables that hold the record's Oid and how many rows do ("" when
		/// none): the int columns named after the table or ending with its name (for a contact
		/// point, ActualAddressContactPoint and the like).
		/// </summary>
		public string CheckForeignKeyUsage(string tableName, int oid)
		{
			DataTable columns = this.GetDataTableFromSql(
				"SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = @p0 OR COLUMN_NAME LIKE @p1 ORDER BY TABLE_NAME, COLUMN_NAME",
				tableName, "%" + tableName);
			string usage = "";
			foreach (DataRow column in columns.Rows)
			{
				string table = Convert.ToString(column["TABLE_NAME"]);
				string name = Convert.ToString(column["COLUMN_NAME"]);
				string type = Convert.ToString(column["DATA_TYPE"]).ToLowerInvariant();
				if ((type != "int" && type != "integer") || (string.Compare(table, tableName, true) == 0 && string.Compare(name, "Oid", true) == 0)
					|| !name.EndsWith(tableName, StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				int count = Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM [" + table + "] WHERE [" + name + "] = @p0", oid));
				if (count > 0)
				{
					usage += (usage.Length > 0 ? ", " : "") + table + "." + name + " (" + count + ")";
				}
			}
			return usage;
		}

		/// <summary>
		/// Deletes the record, and the rows of the tables that belong to it (given as Table.Column),
		/// unless another record refers to it.
		/// </summary>
		private void DeleteUnusedRecord(string tableName, int oid, params string[] ownedRows)
		{
			List<string> uses = new List<string>();
			foreach (string use in this.CheckForeignKeyUsage(tableName, oid).Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (!Array.Exists(ownedRows, owned => use.StartsWith(owned + " ", StringComparison.OrdinalIgnoreCase)))
				{
					uses.Add(use);
				}
			}
			if (uses.Count > 0)
			{
				throw new Exception("This " + tableName + " is in use (" + string.Join(", ", uses.ToArray()) + ") so cannot be deleted. Make it inactive instead.");
			}
			foreach (string owned in ownedRows)
			{
				string[] parts = owned.Split('.');
				this.ExecuteSql("DELETE FROM [" + parts[0] + "] WHERE [" + parts[1] + "] = @p0", oid);
			}
			this.DeleteRecord(tableName, oid);
		}

		#endregion

		#region Code tables

		public DataSet GetChannelDataSet(int oid) { return this.GetCodeTableDataSet("Channel", oid, true); }
		public DataSet SetChannelDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "Channel"); }
		public void DeleteChannel(int oid) { this.DeleteUnusedRecord("Channel", oid); }

		public DataSet GetCommunicationTypeDataSet(int oid) { return this.GetCodeTableDataSet("CommunicationType", oid, false); }
		public DataSet SetCommunicationTypeDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "CommunicationType"); }
		public void DeleteCommunicationType(int oid) { this.DeleteUnusedRecord("CommunicationType", oid); }

		public DataSet GetEntityGroupDataSet(int oid) { return this.GetCodeTableDataSet("EntityGroup", oid, false); }
		public DataSet SetEntityGroupDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "EntityGroup"); }

		/// <summary>
		/// Deletes the group after taking its members out of it.
		/// </summary>
		public void DeleteEntityGroup(int oid)
		{
			this.DeleteUnusedRecord("EntityGroup", oid, "EntityGroupEntityGroups_EntityEntities.EntityGroups");
		}

		public DataSet GetIndustryDataSet(int oid) { return this.GetCodeTableDataSet("Industry", oid, true); }
		public DataSet SetIndustryDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "Industry"); }
		public void DeleteIndustry(int oid) { this.DeleteUnusedRecord("Industry", oid); }

		public DataSet GetOccupationDataSet(int oid) { return this.GetCodeTableDataSet("Occupation", oid, false); }
		public DataSet SetOccupationDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "Occupation"); }
		public void DeleteOccupation(int oid) { this.DeleteUnusedRecord("Occupation", oid); }

		public DataSet GetOrganisationDataSet(int oid) { return this.GetCodeTableDataSet("Organisation", oid, false); }
		public DataSet SetOrganisationDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "Organisation"); }
		public void DeleteOrganisation(int oid) { this.DeleteUnusedRecord("Organisation", oid); }

		public DataSet GetRelationTypeDataSet(int oid) { return this.GetCodeTableDataSet("RelationType", oid, false); }
		public DataSet SetRelationTypeDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "RelationType"); }
		public void DeleteRelationType(int oid) { this.DeleteUnusedRecord("RelationType", oid); }

		public DataSet GetSourceADataSet(int oid) { return this.GetCodeTableDataSet("SourceA", oid, true); }
		public DataSet SetSourceADataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "SourceA"); }
		public void DeleteSourceA(int oid) { this.DeleteUnusedRecord("SourceA", oid); }

		public DataSet GetSourceBDataSet(int oid) { return this.GetCodeTableDataSet("SourceB", oid, false); }
		public DataSet SetSourceBDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "SourceB"); }
		public void DeleteSourceB(int oid) { this.DeleteUnusedRecord("SourceB", oid); }

		public DataSet GetTradingChainDataSet(int oid) { return this.GetCodeTableDataSet("TradingChain", oid, true); }
		public DataSet SetTradingChainDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "TradingChain"); }
		public void DeleteTradingChain(int oid) { this.DeleteUnusedRecord("TradingChain", oid); }

		public DataSet SetCollateralTypeDataSet(DataSet dataSet) { return this.SaveCodeTable(dataSet, "CollateralType"); }

		/// <summary>
		/// The matrix and its lines (by lowest band first).
		/// </summary>
		public DataSet GetMatrixDataSet(bool securityCrud, int oid)
		{
			DataSet dataSet = this.GetCodeTableDataSet("Matrix", oid, securityCrud);
			this.AddQueryTable(dataSet, "MatrixLine", "SELECT * FROM MatrixLine WHERE Matrix = @p0 ORDER BY BandMinimumAmount, Oid", oid);
			return dataSet;
		}

		public DataSet SetMatrixDataSet(DataSet dataSet)
		{
			this.SaveCodeTable(dataSet, "Matrix");
			SetParentOid(dataSet, "MatrixLine", "Matrix", new MatrixDR(dataSet.Tables["Matrix"].Rows[0]).Oid);
			return this.SaveEntityTables(dataSet, "MatrixLine");
		}

		public void DeleteMatrix(int oid)
		{
			this.DeleteUnusedRecord("Matrix", oid, "MatrixLine.Matrix");
		}

		#endregion

		#region Currency

		/// <summary>
		/// The currency and its exchange rates (newest first).
		/// </summary>
		public DataSet GetCurrencyDataSet(int oid)
		{
			DataSet dataSet = this.GetCodeTableDataSet("Currency", oid, true);
			this.AddQueryTable(dataSet, "CurrencyExchangeRate", "SELECT * FROM CurrencyExchangeRate WHERE Currency = @p0 ORDER BY [Date] DESC, Oid", oid);
			return dataSet;
		}

		/// <summary>
		/// The currency of that code, as GetCurrencyDataSet(oid); its Currency table is empty when no
		/// currency has the code.
		/// </summary>
		public DataSet GetCurrencyDataSet(string code)
		{
			object oid = this.GetScalar("SELECT Oid FROM Currency WHERE Code = @p0", code);
			return this.GetCurrencyDataSet(oid == null || oid == DBNull.Value ? 0 : Convert.ToInt32(oid));
		}

		public DataSet SetCurrencyDataSet(DataSet dataSet)
		{
			this.SaveCodeTable(dataSet, "Currency");
			SetParentOid(dataSet, "CurrencyExchangeRate", "Currency", new CurrencyDR(dataSet.Tables["Currency"].Rows[0]).Oid);
			return this.SaveEntityTables(dataSet, "CurrencyExchangeRate");
		}

		public void DeleteCurrency(int oid)
		{
			if (oid == this.GetDatabaseManagerDR().DefaultCurrency)
			{
				throw new Exception("The default currency of the database cannot be deleted");
			}
			this.DeleteUnusedRecord("Currency", oid, "CurrencyExchangeRate.Currency");
		}

		/// <summary>
		/// The currency's rate on the date: the latest rate dated on or before it. The database's
		/// own currency (and no currency) is 1; a currency without a rate by then is refused.
		/// </summary>
		public decimal GetCurrencyExchangeRate(int currencyOid, DateTime date)
		{
			if (currencyOid <= 0 || currencyOid == this.GetDatabaseManagerDR().DefaultCurrency)
			{
				return 1m;
			}
			object rate = this.GetScalar("SELECT TOP 1 Rate FROM CurrencyExchangeRate WHERE Currency = @p0 AND [Date] <= @p1 ORDER BY [Date] DESC, Oid DESC", currencyOid, date);
			if (rate == null || rate == DBNull.Value || Convert.ToDecimal(rate) == 0m)
			{
				throw new Exception("No exchange rate is set for the currency " + this.GetStringFromSql("SELECT Code FROM Currency WHERE Oid = @p0", currencyOid) + " on or before " + date.ToString("dd-MMM-yyyy"));
			}
			return Convert.ToDecimal(rate);
		}

		/// <summary>
		/// The amount in the database's own currency (foreign amount divided by today's rate), null
		/// when the currency has no rate.
		/// </summary>
		public decimal? GetLocalCurrencyAmount(int currencyOid, decimal amount)
		{
			try
			{
				return Math.Round(amount / this.GetCurrencyExchangeRate(currencyOid, DateTime.Now), 2);
			}
			catch (Exception)
			{
				return null;
			}
		}

		#endregion

		#region Contact points and people

		/// <summary>
		/// Adds the display columns of a ContactPoint table and fills them, the table left unchanged.
		/// </summary>
		private static void FillContactPointDisplayColumns(DataTable table)
		{
			ContactPointDR.AddNonDBColumnsToTable(table);
			foreach (DataRow row in table.Rows)
			{
				new ContactPointDR(row).SetAddressRow();
			}
			table.AcceptChanges();
		}

		public DataSet GetContactPointDataSet(bool securityCrud, int oid)
		{
			DataSet dataSet = this.GetCodeTableDataSet("ContactPoint", oid, securityCrud);
			FillContactPointDisplayColumns(dataSet.Tables["ContactPoint"]);
			return dataSet;
		}

		public DataSet SetContactPointDataSet(DataSet dataSet)
		{
			return this.SaveEntityTables(dataSet, "ContactPoint");
		}

		/// <summary>
		/// The person and, when asked for, the contact points that are the person's.
		/// </summary>
		public DataSet GetPersonDataSet(int oid, bool contactPoints)
		{
			DataSet dataSet = this.GetRecordDataSet("Person", oid);
			if (contactPoints)
			{
				FillContactPointDisplayColumns(this.AddQueryTable(dataSet, "ContactPoint", "SELECT * FROM ContactPoint WHERE Person = @p0 ORDER BY Oid", oid));
			}
			return dataSet;
		}

		/// <summary>
		/// Saves the person, then its contact points (new ones become the person's).
		/// </summary>
		public DataSet SetPersonDataSet(DataSet dataSet)
		{
			PersonDR personDR = new PersonDR(dataSet);
			if (personDR.Row.RowState != DataRowState.Deleted && personDR.GivenName.Trim().Length == 0 && personDR.FamilyName.Trim().Length == 0)
			{
				throw new Exception("A person must have a given name or a family name");
			}
			this.SaveEntityTables(dataSet, "Person");
			SetParentOid(dataSet, "ContactPoint", "Person", personDR.Oid);
			return this.SaveEntityTables(dataSet, "ContactPoint");
		}

		#endregion


		#region Communications

		public CommunicationManagerDR GetCommunicationManagerDR()
		{
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM CommunicationManager ORDER BY Oid");
			table.TableName = "CommunicationManager";
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no CommunicationManager row");
			}
			return new CommunicationManagerDR(table.Rows[0]);
		}

		/// <summary>
		/// The folder an appSetting names, made absolute and created where it is missing.
		/// </summary>
		private static string GetSettingFolder(string setting)
		{
			string folder = ConfigurationManager.AppSettings[setting];
			if (string.IsNullOrEmpty(folder))
			{
				throw new Exception("The appSetting " + setting + " is not set");
			}
			folder = Path.GetFullPath(folder);
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// The communication with its attachments, its incoming e-mail or PPSR vehicle search where it was one, the names
		/// of its type and staff, and its SecurityCrud table when asked for.
		/// </summary>
		public DataSet GetCommunicationDataSet(bool securityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.AddQueryTable(dataSet, "Communication",
				"SELECT C.*, CT.Description AS TypeDescription, S.Description AS StaffDescription,"
				+ " ES.Description AS EnteredByStaffDescription, OS.Description AS OwnedByStaffDescription"
				+ " FROM Communication C LEFT JOIN CommunicationType CT ON CT.Oid = C.CommunicationType LEFT JOIN Staff S ON S.Oid = C.Staff"
				+ " LEFT JOIN Staff ES ON ES.Oid = C.EnteredByStaff LEFT JOIN Staff OS ON OS.Oid = C.OwnedByStaff WHERE C.Oid = @p0", oid);
			if (table.Rows.Count == 0)
			{
				throw new Exception("Communication " + oid + " not found");
			}
			this.AddRecordTable(dataSet, "CommunicationAttachment", "Communication", oid);
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM IncomingEmail WHERE Communication = @p0", oid)) > 0)
			{
				this.AddRecordTable(dataSet, "IncomingEmail", "Communication", oid);
			}
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM PPSRVehicleSearch WHERE Communication = @p0", oid)) > 0)
			{
				this.AddRecordTable(dataSet, "PPSRVehicleSearch", "Communication", oid);
			}
			if (securityCrud)
			{
				this.AddEntitySecurityCrudTable(dataSet);
			}
			return dataSet;
		}

		/// <summary>
		/// Saves the communication, then its attachments (their files copied into the document
		/// folder), its incoming e-mail and its PPSR vehicle search, and lists it with its entity. Refuses a communication
		/// without a description or type.
		/// </summary>
		public DataSet SetCommunicationDataSet(DataSet dataSet)
		{
			CommunicationDR communicationDR = new CommunicationDR(dataSet);
			if (communicationDR.Row.RowState != DataRowState.Deleted)
			{
				if (communicationDR.Description.Trim().Length == 0)
				{
					throw new Exception("Communication Description must be entered");
				}
				if (communicationDR.CommunicationType == 0)
				{
					throw new Exception("Communication Type must be entered");
				}
			}
			this.SaveEntityTables(dataSet, "Communication");
			int oid = communicationDR.Oid;
			SetParentOid(dataSet, "CommunicationAttachment", "Communication", oid);
			SetParentOid(dataSet, "IncomingEmail", "Communication", oid);
			SetParentOid(dataSet, "PPSRVehicleSearch", "Communication", oid);
			DataTable attachments = dataSet.Tables["CommunicationAttachment"];
			if (attachments != null)
			{
				foreach (DataRow row in attachments.Rows)
				{
					if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
					{
						CommunicationAttachmentDR attachmentDR = new CommunicationAttachmentDR(row);
						attachmentDR.PathAndFilename = this.KeepDocument(oid, attachmentDR.PathAndFilename);
					}
				}
			}
			this.SaveEntityTables(dataSet, "CommunicationAttachment", "IncomingEmail", "PPSRVehicleSearch");
			if (communicationDR.Entity > 0)
			{
				this.ExecuteSql("INSERT INTO CommunicationEntityTransport (Communication, Entity) SELECT @p0, @p1"
					+ " WHERE NOT EXISTS (SELECT Oid FROM CommunicationEntityTransport WHERE Communication = @p0 AND Entity = @p1)", oid, communicationDR.Entity);
			}
			return dataSet;
		}

		/// <summary>
		/// The path of the file's copy in the communication's folder under the document folder,
		/// copying it there unless it is already in the document folder.
		/// </summary>
		private string KeepDocument(int communicationOid, string pathAndFilename)
		{
			if (string.IsNullOrEmpty(pathAndFilename))
			{
				throw new Exception("An attachment must name a file");
			}
			string documents = GetSettingFolder("DocumentFolder");
			string full = Path.GetFullPath(pathAndFilename);
			if (full.StartsWith(documents + Path.DirectorySeparatorChar))
			{
				return full;
			}
			if (!File.Exists(full))
			{
				throw new Exception("Attachment " + pathAndFilename + " not found");
			}
			string folder = Path.Combine(documents, "Communication", communicationOid.ToString());
			Directory.CreateDirectory(folder);
			string kept = Path.Combine(folder, Path.GetFileName(full));
			File.Copy(full, kept, true);
			return kept;
		}

		public void DeleteCommunication(int oid)
		{
			this.ExecuteSql("DELETE FROM CommunicationAttachment WHERE Communication = @p0", oid);
			this.ExecuteSql("DELETE FROM IncomingEmail WHERE Communication = @p0", oid);
			this.ExecuteSql("DELETE FROM CommunicationEntityTransport WHERE Communication = @p0", oid);
			this.ExecuteSql("DELETE FROM PPSRVehicleSearch WHERE Communication = @p0", oid);
			this.DeleteRecord("Communication", oid);
		}

		/// <summary>
		/// Deletes the communications whose delete date has passed.
		/// </summary>
		public void DeleteOldCommunications()
		{
			foreach (DataRow row in this.GetDataTableFromSql("SELECT Oid FROM Communication WHERE DeleteDate IS NOT NULL AND DeleteDate < @p0", DateTime.Today).Rows)
			{
				this.DeleteCommunication(Convert.ToInt32(row["Oid"]));
			}
		}

		/// <summary>
		/// Sends an e-mail through the SMTP pickup folder that the appSetting EmailPickupFolder names
		/// (addresses separated by ";" or ","; the attachment, cc and bcc may be null).
		/// </summary>
		public void SendEmail(string fromAddress, string fromName, string toAddresses, string toName, string subject, string body,
			string attachmentPathAndFilename, string ccAddresses, string bccAddresses)
		{
			this.SendEmail(fromAddress, fromName, toAddresses, toName, subject, body,
				string.IsNullOrEmpty(attachmentPathAndFilename) ? new string[0] : new string[] { attachmentPathAndFilename }, ccAddresses, bccAddresses);
		}

		private void SendEmail(string fromAddress, string fromName, string toAddresses, string toName, string subject, string body,
			IEnumerable<string> attachments, string ccAddresses, string bccAddresses)
		{
			if (string.IsNullOrEmpty(fromAddress))
			{
				CommunicationManagerDR managerDR = this.GetCommunicationManagerDR();
				fromAddress = managerDR.DefaultFromEmailAddress;
				fromName = managerDR.DefaultFromEmailDescription;
			}
			if (string.IsNullOrEmpty(fromAddress))
			{
				throw new Exception("No address to send the e-mail from");
			}
			using (MailMessage message = new MailMessage())
			{
				message.From = new MailAddress(fromAddress, fromName ?? "");
				string[] to = SplitAddresses(toAddresses);
				if (to.Length == 0)
				{
					throw new Exception("No address to send the e-mail to");
				}
				foreach (string address in to)
				{
					message.To.Add(to.Length == 1 && !string.IsNullOrEmpty(toName) ? new MailAddress(address, toName) : new MailAddress(address));
				}
				foreach (string address in SplitAddresses(ccAddresses))
				{
					message.CC.Add(address);
				}
				foreach (string address in SplitAddresses(bccAddresses))
				{
					message.Bcc.Add(address);
				}
				message.Subject = subject ?? "";
				message.Body = body ?? "";
				foreach (string attachment in attachments)
				{
					if (!File.Exists(attachment))
					{
						throw new Exception("Attachment " + attachment + " not found");
					}
					message.Attachments.Add(new Attachment(attachment));
				}
				SmtpClient client = new SmtpClient();
				client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				client.PickupDirectoryLocation = GetSettingFolder("EmailPickupFolder");
				client.Send(message);
			}
		}

		private static string[] SplitAddresses(string addresses)
		{
			List<string> list = new List<string>();
			foreach (string address in (addresses ?? "").Split(';', ','))
			{
				if (address.Trim().Length > 0)
				{
					list.Add(address.Trim());
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// E-mails the communication to its transport addresses with its attachments, from the
		/// address given (the communication manager's where none is), and stamps it sent.
		/// </summary>
		public void EmailCommunication(int oid, string fromAddress, string fromDescription)
		{
			DataSet dataSet = this.GetCommunicationDataSet(false, oid);
			CommunicationDR communicationDR = new CommunicationDR(dataSet);
			List<string> attachments = new List<string>();
			foreach (DataRow row in dataSet.Tables["CommunicationAttachment"].Rows)
			{
				attachments.Add(new CommunicationAttachmentDR(row).PathAndFilename);
			}
			this.SendEmail(fromAddress, fromDescription, communicationDR.TransportAddress, null, communicationDR.Description, communicationDR.BodyNotes, attachments, null, null);
			communicationDR.TransportDateTime = DateTime.Now;
			this.SaveEntityTables(dataSet, "Communication");
		}

		/// <summary>
		/// A new communication of the outbound type from the staff member, tied to the entity,
		/// account and person given (0 for none), with copies of the files attached; e-mailed at
		/// once to its transport address when asked. Returns its Oid.
		/// </summary>
		private int MakeCommunication(int staffOid, int communicationType, string description, string body, IEnumerable<string> files,
			int entityOid, int accountOid, int personOid, enumCommunicationTransportMethod transportMethod, string transportAddress)
		{
			DataSet dataSet = CommunicationDR.ConstructDataSet(null, null, null, null);
			CommunicationDR communicationDR = new CommunicationDR(dataSet);
			communicationDR.CommunicationType = communicationType;
			communicationDR.Description = description;
			communicationDR.BodyNotes = body;
			communicationDR.Staff = staffOid;
			communicationDR.EnteredByStaff = staffOid;
			communicationDR.OwnedByStaff = staffOid;
			communicationDR.Account = accountOid;
			communicationDR.Person = personOid;
			if (entityOid == 0 && accountOid > 0)
			{
				string mainEntity = this.GetStringFromSql("SELECT MainEntity FROM Account WHERE Oid = @p0", accountOid);
				entityOid = mainEntity.Length > 0 ? Convert.ToInt32(mainEntity) : 0;
			}
			communicationDR.Entity = entityOid;
			communicationDR.TransportMethod = transportMethod;
			communicationDR.TransportAddress = transportAddress;
			DataTable attachments = dataSet.Tables["CommunicationAttachment"];
			foreach (string file in files)
			{
				DataRow row = attachments.NewRow();
				new CommunicationAttachmentDR(row).PathAndFilename = file;
				attachments.Rows.Add(row);
			}
			this.SetCommunicationDataSet(dataSet);
			return communicationDR.Oid;
		}

		public int MakeCommunicationWithAttachments(int staffOid, string description, string body, List<string> files, int entityOid, int accountOid, int personOid, bool email)
		{
			int oid = this.MakeCommunication(staffOid, this.GetCommunicationManagerDR().OutboundCommunicationType, description, body, files, entityOid, accountOid, personOid,
				email ? enumCommunicationTransportMethod.Email : enumCommunicationTransportMethod.DoNotSend, null);
			if (email)
			{
				this.EmailCommunication(oid, null, null);
			}
			return oid;
		}

		/// <summary>
		/// Keeps the PDF as the attachment of a new communication with the account and e-mails it to
		/// the e-mail contact point given. A contact point that is not an e-mail address is refused
		/// when the contact point is forced; otherwise the communication is kept unsent.
		/// </summary>
		public int MakePdfCommunicationAndSend(int staffOid, string subject, string message, byte[] pdf, int invoiceOid, int accountOid, int contactPointOid, bool forceOnContactPoint)
		{
			string address = null;
			if (contactPointOid > 0)
			{
				ContactPointDR contactPointDR = new ContactPointDR(this.GetContactPointDataSet(false, contactPointOid));
				if (contactPointDR.Type == enumContactPointType.Email && contactPointDR.DeliveryAddress.Contains("@"))
				{
					address = contactPointDR.DeliveryAddress;
				}
			}
			if (address == null && forceOnContactPoint)
			{
				throw new Exception("The contact point to send to is not an e-mail address");
			}
			string folder = Path.Combine(GetSettingFolder("DocumentFolder"), "Pdf");
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, string.Concat(subject.Split(Path.GetInvalidFileNameChars())) + " " + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".pdf");
			File.WriteAllBytes(file, pdf ?? new byte[0]);
			int oid = this.MakeCommunication(staffOid, this.GetCommunicationManagerDR().OutboundCommunicationType, subject, message, new string[] { file }, 0, accountOid, 0,
				address == null ? enumCommunicationTransportMethod.DoNotSend : enumCommunicationTransportMethod.Email, address);
			if (address != null)
			{
				this.EmailCommunication(oid, null, null);
			}
			return oid;
		}

		public void PrintCommunication(int oid)
		{
			MemoReport memoReport = new MemoReport();
			memoReport.Initialise(this.GetCommunicationDataSet(false, oid));
			memoReport.Print();
		}

		public void PreviewCommunication(int oid)
		{
			MemoReport memoReport = new MemoReport();
			memoReport.Initialise(this.GetCommunicationDataSet(false, oid));
			memoReport.ShowPreview();
		}

		/// <summary>
		/// Prints the attached file: a copy goes to the print folder (the printer's stand-in).
		/// </summary>
		public void PrintCommunicationAttachment(string pathAndFilename)
		{
			if (string.IsNullOrEmpty(pathAndFilename) || !File.Exists(pathAndFilename))
			{
				throw new Exception("Attachment " + pathAndFilename + " not found");
			}
			string printed = Path.Combine(GetSettingFolder("PrintFolder"), DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + " " + Path.GetFileName(pathAndFilename));
			File.Copy(pathAndFilename, printed, true);
		}

		/// <summary>
		/// Opens the attached file with the program the desktop gives its kind of file.
		/// </summary>
		public void PreviewCommunicationAttachment(string pathAndFilename)
		{
			if (string.IsNullOrEmpty(pathAndFilename) || !File.Exists(pathAndFilename))
			{
				throw new Exception("Attachment " + pathAndFilename + " not found");
			}
			ProcessStartInfo startInfo = new ProcessStartInfo(Path.GetFullPath(pathAndFilename));
			startInfo.UseShellExecute = true;
			Process.Start(startInfo);
		}

		#endregion


		#region Letters and incoming e-mail

		/// <summary>
		/// The letter master with its documents (and the code of each document's company).
		/// </summary>
		public DataSet GetLetterMasterDataSet(int oid)
		{
			DataSet dataSet = this.GetCodeTableDataSet("LetterMaster", oid, true);
			this.AddQueryTable(dataSet, "LetterMasterDoc",
				"SELECT LetterMasterDoc.*, Company.Code AS CompanyCode FROM LetterMasterDoc LEFT JOIN Company ON Company.Oid = LetterMasterDoc.Company"
				+ " WHERE LetterMasterDoc.LetterMaster = @p0 ORDER BY Company.Code", oid);
			return dataSet;
		}

		public DataSet SetLetterMasterDataSet(DataSet dataSet)
		{
			this.SaveCodeTable(dataSet, "LetterMaster");
			SetParentOid(dataSet, "LetterMasterDoc", "LetterMaster", new LetterMasterDR(dataSet.Tables["LetterMaster"].Rows[0]).Oid);
			return this.SaveEntityTables(dataSet, "LetterMasterDoc");
		}

		public void DeleteLetterMaster(int oid)
		{
			this.DeleteUnusedRecord("LetterMaster", oid, "LetterMasterDoc.LetterMaster");
		}

		/// <summary>
		/// Makes the letter master's letter for the entity (or the account's main entity): its
		/// document for the entity's company (the first document where there is none) is filled in
		/// and kept as the attachment of a new communication of the letter master's type. In the
		/// document each [[Name]] is replaced: Name is a column of the entity, Date, ActualAddress,
		/// PostalAddress, ContactName, Salutation, StaffName, or a key of the extra replacements.
		/// Returns the communication's Oid.
		/// </summary>
		public int CreateCommunicationFromLetterMaster(int letterMasterOid, Dictionary<string, string> extraReplacements, int accountOid, int entityOid, int personOid,
			int staffOid, int communicationTypeOid, string transportAddress, enumCommunicationTransportMethod transportMethod)
		{
			DataSet letterMasterDataSet = this.GetLetterMasterDataSet(letterMasterOid);
			if (letterMasterDataSet.Tables["LetterMaster"].Rows.Count == 0)
			{
				throw new Exception("Letter Master " + letterMasterOid + " not found");
			}
			LetterMasterDR letterMasterDR = new LetterMasterDR(letterMasterDataSet.Tables["LetterMaster"].Rows[0]);
			if (entityOid == 0 && accountOid > 0)
			{
				string mainEntity = this.GetStringFromSql("SELECT MainEntity FROM Account WHERE Oid = @p0", accountOid);
				entityOid = mainEntity.Length > 0 ? Convert.ToInt32(mainEntity) : 0;
			}
			if (entityOid == 0)
			{
				throw new Exception("A letter needs an entity to be written to");
			}
			DataSet entityDataSet = this.GetEntityDataSet(false, entityOid, true, false, false, false, false, false, false, false);
			EntityDR entityDR = new EntityDR(entityDataSet);

			string company = this.GetStringFromSql("SELECT Branch.Company FROM Branch WHERE Branch.Oid = @p0", entityDR.Branch);
			int companyOid = company.Length > 0 ? Convert.ToInt32(company) : this.GetDatabaseManagerDR().DefaultCompany;
			DataRow docRow = null;
			foreach (DataRow row in letterMasterDataSet.Tables["LetterMasterDoc"].Rows)
			{
				if (docRow == null || new LetterMasterDocDR(row).Company == companyOid)
				{
					docRow = row;
				}
			}
			if (docRow == null)
			{
				throw new Exception("Letter Master " + letterMasterDR.Code + " has no document");
			}
			string template = new LetterMasterDocDR(docRow).PathAndFilename;
			if (!Path.IsPathRooted(template))
			{
				template = Path.Combine(GetSettingFolder("DocumentFolder"), template);
			}
			if (!File.Exists(template))
			{
				throw new Exception("Letter Master document " + template + " not found");
			}

			Dictionary<string, string> replacements = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (DataColumn column in entityDR.Row.Table.Columns)
			{
				object value = entityDR.Row[column];
				replacements[column.ColumnName] = value is DateTime ? ((DateTime)value).ToString("d MMMM yyyy") : Convert.ToString(value);
			}
			replacements["Date"] = DateTime.Today.ToString("d MMMM yyyy");
			replacements["ActualAddress"] = entityDR.GetActualAddress(entityDataSet.Tables["ContactPoint"]);
			replacements["PostalAddress"] = entityDR.GetPostalAddress(entityDataSet.Tables["ContactPoint"]);
			int contactOid = personOid > 0 ? personOid : entityDR.PrimaryContact;
			replacements["ContactName"] = "";
			replacements["Salutation"] = "";
			if (contactOid > 0)
			{
				DataTable person = this.GetDataTableFromSql("SELECT * FROM Person WHERE Oid = @p0", contactOid);
				if (person.Rows.Count > 0)
				{
					PersonDR personDR = new PersonDR(person.Rows[0]);
					replacements["ContactName"] = (personDR.Title + " " + personDR.GivenName + " " + personDR.FamilyName).Trim().Replace("  ", " ");
					replacements["Salutation"] = personDR.Salutation.Length > 0 ? personDR.Salutation : personDR.GivenName;
				}
			}
			if (staffOid == 0)
			{
				staffOid = ClientApplicationManager.Instance.StaffOid;
			}
			replacements["StaffName"] = this.GetStringFromSql("SELECT Description FROM Staff WHERE Oid = @p0", staffOid);
			if (extraReplacements != null)
			{
				foreach (KeyValuePair<string, string> pair in extraReplacements)
				{
					replacements[pair.Key] = pair.Value;
				}
			}
			string text = File.ReadAllText(template);
			foreach (KeyValuePair<string, string> pair in replacements)
			{
				text = System.Text.RegularExpressions.Regex.Replace(text, @"\[\[" + System.Text.RegularExpressions.Regex.Escape(pair.Key) + @"\]\]",
					(pair.Value ?? "").Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			}
			string folder = Path.Combine(GetSettingFolder("DocumentFolder"), "Letter");
			Directory.CreateDirectory(folder);
			string letter = Path.Combine(folder, string.Concat((letterMasterDR.Code + "-" + entityDR.Code).Split(Path.GetInvalidFileNameChars()))
				+ "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + Path.GetExtension(template));
			File.WriteAllText(letter, text);

			return this.MakeCommunication(staffOid, communicationTypeOid > 0 ? communicationTypeOid : letterMasterDR.CommunicationType, letterMasterDR.Description, "",
				new string[] { letter }, entityOid, accountOid, personOid, transportMethod, transportAddress);
		}

		/// <summary>
		/// Files the e-mails waiting in the inbox folder (Inbox under the document folder, one
		/// message a .eml file) as incoming e-mail communications, each tied to the entity whose
		/// e-mail contact point is its sender; each file filed moves to Inbox/Done.
		/// </summary>
		public void RetrieveDocumentImportEmails(ProgressDelegate progress)
		{
			CommunicationManagerDR managerDR = this.GetCommunicationManagerDR();
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(managerDR.DocumentImportSecurityRole);
			string inbox = Path.Combine(GetSettingFolder("DocumentFolder"), "Inbox");
			string done = Path.Combine(inbox, "Done");
			Directory.CreateDirectory(done);
			string[] files = Directory.GetFiles(inbox, "*.eml");
			Array.Sort(files);
			progress(files.Length + " e-mails to retrieve");
			foreach (string file in files)
			{
				Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				string[] lines = File.ReadAllText(file).Replace("\r\n", "\n").Split('\n');
				int line = 0;
				string last = null;
				for (; line < lines.Length && lines[line].Length > 0; line++)
				{
					if ((lines[line].StartsWith(" ") || lines[line].StartsWith("\t")) && last != null)
					{
						headers[last] += " " + lines[line].Trim();
					}
					else if (lines[line].Contains(":"))
					{
						last = lines[line].Substring(0, lines[line].IndexOf(':')).Trim();
						headers[last] = lines[line].Substring(lines[line].IndexOf(':') + 1).Trim();
					}
				}
				string body = string.Join("\r\n", lines, Math.Min(line + 1, lines.Length), Math.Max(0, lines.Length - line - 1));
				string from = headers.ContainsKey("From") ? headers["From"] : "";
				string fromAddress = from.Contains("<") ? from.Substring(from.IndexOf('<') + 1).TrimEnd('>', ' ') : from;
				string entity = fromAddress.Length == 0 ? "" : this.GetStringFromSql(
					"SELECT TOP 1 Entity FROM ContactPoint WHERE Entity IS NOT NULL AND Active = 1 AND Type = @p0 AND DeliveryAddress = @p1 ORDER BY Oid",
					(int)enumContactPointType.Email, fromAddress);

				DataSet dataSet = CommunicationDR.ConstructDataSet(managerDR, null, null, null);
				CommunicationDR communicationDR = new CommunicationDR(dataSet);
				communicationDR.CommunicationType = managerDR.IncomingEmailCommunicationType;
				string subject = headers.ContainsKey("Subject") ? headers["Subject"] : "";
				communicationDR.Description = subject.Length > 0 ? subject : "(no subject)";
				communicationDR.BodyNotes = body;
				communicationDR.Entity = entity.Length > 0 ? Convert.ToInt32(entity) : 0;
				DataTable incoming = new DataTable("IncomingEmail");
				VeldazoDR.AddColumnsToTable(incoming, IncomingEmailDR.DBColumnDefinitions);
				dataSet.Tables.Add(incoming);
				IncomingEmailDR incomingDR = new IncomingEmailDR(incoming.NewRow());
				incomingDR.FromAddressString = fromAddress;
				incomingDR.ToAddressString = headers.ContainsKey("To") ? headers["To"] : "";
				incomingDR.CcAddressString = headers.ContainsKey("Cc") ? headers["Cc"] : "";
				incomingDR.ReplyAddressString = headers.ContainsKey("Reply-To") ? headers["Reply-To"] : "";
				DateTime received;
				incomingDR.ReceivedDateTime = headers.ContainsKey("Date") && DateTime.TryParse(headers["Date"], out received) ? received : File.GetLastWriteTime(file);
				incomingDR.Actioned = false;
				incoming.Rows.Add(incomingDR.Row);
				this.SetCommunicationDataSet(dataSet);

				string moved = Path.Combine(done, Path.GetFileName(file));
				if (File.Exists(moved))
				{
					File.Delete(moved);
				}
				File.Move(file, moved);
				progress("Retrieved " + communicationDR.Description + " from " + fromAddress + (communicationDR.Entity > 0 ? "" : " (no entity has this address)"));
			}
		}

		#endregion

		#region Entities

		/// <summary>
		/// The entity and, as asked for, its contact points, people, communications, groups, bank
		/// accounts, accounts, PPSR debtors and the people's records; with its SecurityCrud table
		/// when asked for. Child tables carry the display columns the entity screens show.
		/// </summary>
		public DataSet GetEntityDataSet(bool securityCrud, int oid, bool contactPoints, bool entityXPersons, bool communications, bool entityGroups,
			bool bankAccounts, bool accounts, bool ppsrDebtors, bool persons)
		{
			DataSet dataSet = this.GetRecordDataSet("Entity", oid);
			if (dataSet.Tables["Entity"].Rows.Count == 0 && oid > 0)
			{
				throw new Exception("Entity " + oid + " not found");
			}
			if (securityCrud)
			{
				this.AddEntitySecurityCrudTable(dataSet);
			}
			if (contactPoints)
			{
				FillContactPointDisplayColumns(this.AddQueryTable(dataSet, "ContactPoint",
					"SELECT * FROM ContactPoint WHERE Entity = @p0 ORDER BY Oid", oid));
			}
			if (entityXPersons)
			{
				DataTable table = this.AddQueryTable(dataSet, "EntityXPerson",
					"SELECT EntityXPerson.*, COALESCE(Person.GivenName, '') + ' ' + COALESCE(Person.MiddleNames, '') + ' ' + COALESCE(Person.FamilyName, '') AS Name,"
					+ " CASE WHEN Entity.PrimaryContact = EntityXPerson.Person THEN 1 ELSE 0 END AS PrimaryContact"
					+ " FROM EntityXPerson LEFT JOIN Person ON Person.Oid = EntityXPerson.Person LEFT JOIN Entity ON Entity.Oid = EntityXPerson.Entity"
					+ " WHERE EntityXPerson.Entity = @p0 ORDER BY EntityXPerson.Oid", oid);
				table.Columns.Add("TypeString", typeof(string));
				foreach (DataRow row in table.Rows)
				{
					row["TypeString"] = new EntityXPersonDR(row).Type.ToString();
				}
				table.AcceptChanges();
			}
			if (communications)
			{
				// the column order is the one EntityEdit copies a refreshed row in
				this.AddQueryTable(dataSet, "Communication",
					"SELECT C.Oid AS Oid, CT.Description AS TypeDescription, C.Description, S.Description AS StaffDescription,"
					+ " C.EnteredDateTime, C.DeleteDate, C.Active, C.CommunicationType AS CommunicationType"
					+ " FROM Communication C INNER JOIN CommunicationEntityTransport CET ON C.Oid = CET.Communication"
					+ " LEFT JOIN CommunicationType CT ON C.CommunicationType = CT.Oid LEFT JOIN Staff S ON C.EnteredByStaff = S.Oid"
					+ " WHERE CET.Entity = @p0 ORDER BY C.EnteredDateTime DESC, C.Oid DESC", oid);
			}
			if (entityGroups)
			{
				this.AddQueryTable(dataSet, "EntityGroupEntityGroups_EntityEntities",
					"SELECT N.*, G.Code AS EntityGroupCode, G.Description AS EntityGroupDescription, G.Active AS EntityGroupActive"
					+ " FROM EntityGroupEntityGroups_EntityEntities N LEFT JOIN EntityGroup G ON G.Oid = N.EntityGroups"
					+ " WHERE N.Entities = @p0 ORDER BY G.Code", oid);
			}
			if (bankAccounts)
			{
				this.AddQueryTable(dataSet, "BankAccount",
					"SELECT BankAccount.*, Currency.Code AS CurrencyCode FROM BankAccount LEFT JOIN Currency ON Currency.Oid = BankAccount.Currency"
					+ " WHERE BankAccount.Entity = @p0 ORDER BY BankAccount.Oid", oid);
			}
			if (accounts)
			{
				this.AddQueryTable(dataSet, "AccountXEntity",
					"SELECT X.*, A.Code AS AccountCode, A.Description AS AccountDescription, A.Balance AS AccountBalance, A.InternalNotes AS AccountInternalNotes,"
					+ " A.LastSettlorTransactionDate AS AccountLastSettlorTransactionDate, A.LastSettlorTransactionAmount AS AccountLastSettlorTransactionAmount,"
					+ " A.OpenedDate AS AccountOpenedDate, A.ClosedDate AS AccountClosedDate"
					+ " FROM AccountXEntity X INNER JOIN Account A ON A.Oid = X.Account WHERE X.Entity = @p0 ORDER BY A.Code", oid);
			}
			if (ppsrDebtors)
			{
				this.AddQueryTable(dataSet, "PPSRDebtor",
					"SELECT D.*, F.ActionRequired AS ActionRequiredString, F.StartDate, F.ExpiryDate, F.FinanceStatementId, F.FinanceStatementPin, F.PPSRErrorMessage"
					+ " FROM PPSRDebtor D INNER JOIN PPSRFinanceStatement F ON F.Oid = D.PPSRFinanceStatement WHERE D.Entity = @p0 ORDER BY D.Oid", oid);
			}
			if (persons)
			{
				this.AddQueryTable(dataSet, "Person",
					"SELECT Person.* FROM Person INNER JOIN EntityXPerson ON EntityXPerson.Person = Person.Oid WHERE EntityXPerson.Entity = @p0 ORDER BY Person.Oid", oid);
			}
			return dataSet;
		}

		/// <summary>
		/// Saves the entity, then its contact points, people links and group memberships (new ones
		/// become the entity's); describes an organisation by its name; refuses an entity
		/// without a code or description, or with a code another entity has.
		/// </summary>
		public DataSet SetEntityDataSet(DataSet dataSet)
		{
			EntityDR entityDR = new EntityDR(dataSet);
			if (entityDR.Row.RowState != DataRowState.Deleted)
			{
				if (entityDR.Code.Trim().Length == 0)
				{
					throw new Exception("Entity Code must be entered");
				}
				if (entityDR.Type == enumEntityType.Organisation && entityDR.CompanyOrganisationName.Trim().Length > 0)
				{
					// an organisation is described by its name (no window edits the description)
					entityDR.Description = entityDR.CompanyOrganisationName.Trim();
				}
				else if (entityDR.Description.Trim().Length == 0)
				{
					entityDR.Description = entityDR.TradingName.Trim();
				}
				if (entityDR.Description.Length == 0)
				{
					throw new Exception("Entity Description must be entered");
				}
				object other = this.GetScalar("SELECT TOP 1 Oid FROM Entity WHERE Code = @p0 AND Oid <> @p1", entityDR.Code.Trim(), entityDR.Oid);
				if (other != null && other != DBNull.Value)
				{
					throw new Exception("Another entity already has the code " + entityDR.Code.Trim());
				}
			}
			this.SaveEntityTables(dataSet, "Entity");
			int entityOid = entityDR.Oid;
			SetParentOid(dataSet, "ContactPoint", "Entity", entityOid);
			SetParentOid(dataSet, "EntityXPerson", "Entity", entityOid);
			SetParentOid(dataSet, "EntityGroupEntityGroups_EntityEntities", "Entities", entityOid);
			return this.SaveEntityTables(dataSet, "ContactPoint", "EntityXPerson", "EntityGroupEntityGroups_EntityEntities");
		}

		/// <summary>
		/// Deletes the entity with its contact points, people links and group memberships, unless
		/// an account, communication or other record still refers to it.
		/// </summary>
		public void DeleteEntity(int oid)
		{
			this.DeleteUnusedRecord("Entity", oid, "EntityGroupEntityGroups_EntityEntities.Entities", "EntityXPerson.Entity", "ContactPoint.Entity");
		}

		public string GetEntityDescription(int oid)
		{
			return this.GetStringFromSql("SELECT Description FROM Entity WHERE Oid = @p0", oid);
		}

		/// <summary>
		/// Clears the date every entity signed its trading agreement, so that each must sign again.
		/// </summary>
		public void ResetEntityDateTradingAgreementSigned()
		{
			this.ExecuteSql("UPDATE Entity SET DateTradingAgreementSigned = NULL WHERE DateTradingAgreementSigned IS NOT NULL");
		}

		/// <summary>
		/// A page about the entity: its details, contact points, people, accounts and latest
		/// communications.
		/// </summary>
		public string GetEntitySummaryHtml(int oid)
		{
			DataSet dataSet = this.GetEntityDataSet(false, oid, true, true, true, true, false, true, false, false);
			EntityDR entityDR = new EntityDR(dataSet);
			StringBuilder html = new StringBuilder();
			html.Append("<html><body style=\"font-family: sans-serif\">");
			html.Append("<h2>").Append(Html(entityDR.Code)).Append(" ").Append(Html(entityDR.Description)).Append("</h2>");
			html.Append("<table>");
			SummaryLine(html, "Type", entityDR.Type.ToString());
			SummaryLine(html, "Active", entityDR.Active ? "Yes" : "No");
			SummaryLine(html, "Trading name", entityDR.TradingName);
			SummaryLine(html, "Actual address", entityDR.GetActualAddress(dataSet.Tables["ContactPoint"]));
			SummaryLine(html, "Postal address", entityDR.GetPostalAddress(dataSet.Tables["ContactPoint"]));
			SummaryLine(html, "Trading agreement signed", entityDR.DateTradingAgreementSigned == DateTime.MinValue ? "" : entityDR.DateTradingAgreementSigned.ToString("dd-MMM-yyyy"));
			SummaryLine(html, "Internal notes", entityDR.InternalNotes);
			html.Append("</table>");
			SummaryTable(html, "Contact points", dataSet.Tables["ContactPoint"], "TypeDescription", "Description", "SingleLineAddress");
			SummaryTable(html, "People", dataSet.Tables["EntityXPerson"], "TypeString", "Name");
			SummaryTable(html, "Accounts", dataSet.Tables["AccountXEntity"], "AccountCode", "AccountDescription", "AccountBalance");
			SummaryTable(html, "Groups", dataSet.Tables["EntityGroupEntityGroups_EntityEntities"], "EntityGroupCode", "EntityGroupDescription");
			SummaryTable(html, "Communications", dataSet.Tables["Communication"], "EnteredDateTime", "TypeDescription", "Description");
			html.Append("</body></html>");
			return html.ToString();
		}

		private static string Html(object value)
		{
			return System.Net.WebUtility.HtmlEncode(value == null || value == DBNull.Value ? "" : Convert.ToString(value)).Replace("\r\n", "<br>");
		}

		private static void SummaryLine(StringBuilder html, string label, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				html.Append("<tr><td><b>").Append(Html(label)).Append("</b></td><td>").Append(Html(value)).Append("</td></tr>");
			}
		}

		private static void SummaryTable(StringBuilder html, string title, DataTable table, params string[] columns)
		{
			if (table == null || table.Rows.Count == 0)
			{
				return;
			}
			html.Append("<h3>").Append(Html(title)).Append("</h3><table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
			foreach (DataRow row in table.Rows)
			{
				html.Append("<tr>");
				foreach (string column in columns)
				{
					html.Append("<td>").Append(Html(table.Columns.Contains(column) ? row[column] : null)).Append("</td>");
				}
				html.Append("</tr>");
			}
			html.Append("</table>");
		}

		#endregion
	}
}
