using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// The admin module's records: companies, branches, departments, staff and their teams, users,
	/// security roles and groups, printers and paper types, report lists, and the audit trail.
	/// </summary>
	public partial class CommonService
	{
		#region Saving a record with its child rows and its audit trail

		/// <summary>
		/// Saves the record (the first row of the parent table) and its child tables in one
		/// transaction. Each child row points at the record through a column named after the parent
		/// table; a new record's children get its new Oid as it is inserted. Tables that carry an
		/// Audit column get an AuditLog entry telling what changed.
		/// </summary>
		private DataSet SaveRecordAndChildren(DataSet dataSet, string parentTableName, params string[] childTableNames)
		{
			DataTable parent = dataSet.Tables[parentTableName];
			if (parent == null || parent.Rows.Count == 0)
			{
				throw new Exception("There is no " + parentTableName + " to save");
			}
			SetNullBooleansToFalse(parent);
			DataRow parentRow = parent.Rows[0];
			string auditDescription = parent.Columns.Contains("Audit") ? DescribeChanges(parentRow) : null;
			int oid = parentRow["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(parentRow["Oid"]);
			if (oid <= 0)
			{
				// a stand-in key for the children to point at until the insert gives the real one
				oid = -1;
				parentRow["Oid"] = oid;
			}
			List<string> tableNames = new List<string>();
			tableNames.Add(parentTableName);
			List<DataRelation> relations = new List<DataRelation>();
			try
			{
				foreach (string childTableName in childTableNames)
				{
					DataTable child = dataSet.Tables[childTableName];
					if (child == null)
					{
						continue;
					}
					tableNames.Add(childTableName);
					SetNullBooleansToFalse(child);
					VeldazoDR.AddColumnToTable(child, parentTableName, typeof(int));
					foreach (DataRow row in child.Rows)
					{
						if (row.RowState != DataRowState.Deleted && (row[parentTableName] == DBNull.Value || Convert.ToInt32(row[parentTableName]) != oid))
						{
							row[parentTableName] = oid;
						}
					}
					if (child.Columns[parentTableName].DataType == parent.Columns["Oid"].DataType)
					{
						DataRelation relation = new DataRelation(parentTableName + "_" + childTableName, parent.Columns["Oid"], child.Columns[parentTableName], true);
						dataSet.Relations.Add(relation);
						relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
						relation.ChildKeyConstraint.DeleteRule = Rule.None;
						relations.Add(relation);
					}
				}
				this.SaveDataSet(dataSet, tableNames.ToArray());
			}
			finally
			{
				foreach (DataRelation relation in relations)
				{
					DataTable child = relation.ChildTable;
					ForeignKeyConstraint foreignKey = relation.ChildKeyConstraint;
					dataSet.Relations.Remove(relation);
					if (foreignKey != null && child.Constraints.Contains(foreignKey.ConstraintName))
					{
						child.Constraints.Remove(foreignKey);
					}
				}
				// the relation's unique key on the parent goes with it
				for (int i = parent.Constraints.Count - 1; i >= 0; i--)
				{
					if (parent.Constraints[i] is UniqueConstraint && parent.Constraints.CanRemove(parent.Constraints[i]))
					{
						parent.Constraints.RemoveAt(i);
					}
				}
			}
			foreach (string childTableName in childTableNames)
			{
				if (dataSet.Tables[childTableName] != null)
				{
					// the stand-in key is gone; rows that kept it belong to the saved record
					foreach (DataRow row in dataSet.Tables[childTableName].Rows)
					{
						if (row[parentTableName] != DBNull.Value && Convert.ToInt32(row[parentTableName]) != Convert.ToInt32(parentRow["Oid"]))
						{
							row[parentTableName] = parentRow["Oid"];
							row.AcceptChanges();
						}
					}
				}
			}
			if (!string.IsNullOrEmpty(auditDescription))
			{
				this.RecordAudit(parentTableName, parentRow, auditDescription);
			}
			return dataSet;
		}

		/// <summary>
		/// A bit column refuses NULL: a new or changed row's empty booleans are saved as false.
		/// </summary>
		private static void SetNullBooleansToFalse(DataTable table)
		{
			foreach (DataColumn column in table.Columns)
			{
				if (column.DataType != typeof(bool) || column.ReadOnly)
				{
					continue;
				}
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState != DataRowState.Deleted && row[column] == DBNull.Value)
					{
						row[column] = false;
					}
				}
			}
		}

		/// <summary>
		/// What a save changes in the row, for its audit trail: "Added" for a new row, else one line a
		/// changed column with its old and new value; null when nothing changed.
		/// </summary>
		private static string DescribeChanges(DataRow row)
		{
			if (row.RowState == DataRowState.Added)
			{
				return "Added";
			}
			if (row.RowState != DataRowState.Modified)
			{
				return null;
			}
			StringBuilder text = new StringBuilder();
			foreach (DataColumn column in row.Table.Columns)
			{
				if (column.ColumnName == "Oid" || column.ColumnName == "Audit")
				{
					continue;
				}
				object original = row[column, DataRowVersion.Original];
				object current = row[column, DataRowVersion.Current];
				if (!object.Equals(original, current))
				{
					if (text.Length > 0)
					{
						text.Append("<br>");
					}
					text.Append(column.ColumnName + ": " + Convert.ToString(original) + " -> " + Convert.ToString(current));
				}
			}
			return text.Length == 0 ? null : text.ToString();
		}

		/// <summary>
		/// Appends the description to the saved row's audit trail, starting the trail (an Audit row
		/// pointed at by the row's Audit column) on the row's first save.
		/// </summary>
		private void RecordAudit(string tableName, DataRow row, string description)
		{
			DateTime now = DateTime.Now;
			int audit = row["Audit"] == DBNull.Value ? 0 : Convert.ToInt32(row["Audit"]);
			if (audit <= 0)
			{
				audit = Convert.ToInt32(this.GetScalar("INSERT INTO [Audit] ([EnteredDateTime], [LastModifiedDateTime]) VALUES (@p0, @p0); SELECT CAST(SCOPE_IDENTITY() AS int)", now));
				this.ExecuteSql("UPDATE [" + tableName + "] SET [Audit] = @p0 WHERE Oid = @p1", audit, Convert.ToInt32(row["Oid"]));
				row["Audit"] = audit;
				row.AcceptChanges();
			}
			else
			{
				this.ExecuteSql("UPDATE [Audit] SET [LastModifiedDateTime] = @p0 WHERE Oid = @p1", now, audit);
			}
			this.ExecuteSql("INSERT INTO [AuditLog] ([Audit], [LogDateTime], [User], [Description]) VALUES (@p0, @p1, @p2, @p3)",
				audit, now, ClientApplicationManager.Instance.UserOid, description);
		}

		/// <summary>
		/// Throws unless the code is entered and no other record of the table holds it.
		/// </summary>
		private void CheckCodeIsUnique(DataSet dataSet, string tableName)
		{
			DataRow row = dataSet.Tables[tableName].Rows[0];
			string code = Convert.ToString(row["Code"]).Trim();
			if (code.Length == 0)
			{
				throw new Exception("A Code must be entered");
			}
			int oid = row["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(row["Oid"]);
			string other = this.GetStringFromSql("SELECT Description FROM [" + tableName + "] WHERE Code = @p0 AND Oid <> @p1", code, oid);
			if (other.Length > 0)
			{
				throw new Exception("The code " + code + " is already used by " + other);
			}
		}

		private DataSet GetRecordDataSetOrNew(string tableName, int oid, DBColumnDefinition[] definitions)
		{
			DataSet dataSet = this.GetRecordDataSet(tableName, oid);
			VeldazoDR.AddColumnsToTable(dataSet.Tables[tableName], definitions);
			return dataSet;
		}

		private void AddSecurityCrud(DataSet dataSet, int maintenanceSecurityRole, string recordName)
		{
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(maintenanceSecurityRole, recordName));
		}

		#endregion

		#region Audit

		/// <summary>
		/// The audit trail: the Audit row and its AuditLog rows, newest first, with the user's code.
		/// </summary>
		public DataSet GetAuditDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("Audit", oid);
			DataTable log = this.GetDataTableFromSql(
				"SELECT AuditLog.*, [User].Code AS UserCode FROM AuditLog LEFT JOIN [User] ON [User].Oid = AuditLog.[User]"
				+ " WHERE AuditLog.Audit = @p0 ORDER BY AuditLog.LogDateTime DESC, AuditLog.Oid DESC", oid);
			log.TableName = "AuditLog";
			dataSet.Tables.Add(log);
			return dataSet;
		}

		#endregion

		#region Company

		public DataSet GetCompanyDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = this.GetRecordDataSetOrNew("Company", oid, CompanyDR.DBColumnDefinitions);
			CompanyDR.AddNonDBColumnsToTable(dataSet.Tables["Company"]);
			this.AddContactPoints(dataSet, "Company", oid);
			if (includeSecurityCrud)
			{
				this.AddSecurityCrud(dataSet, this.GetDatabaseManagerDR().BackOfficeAdministratorSecurityRole, "companies");
			}
			return dataSet;
		}

		public DataSet GetCompanyDataSet(string code)
		{
			return this.GetRecordDataSet("Company", "Code", code);
		}

		public DataSet SetCompanyDataSet(DataSet dataSet)
		{
			this.CheckCodeIsUnique(dataSet, "Company");
			return this.SaveRecordAndChildren(dataSet, "Company", "ContactPoint");
		}

		public void DeleteCompany(int oid)
		{
			this.DeleteRecord("Company", oid);
		}

		/// <summary>
		/// Merges one company into another: every reference to the company (columns named Company or
		/// ending in Company) moves to the one kept, then the company goes.
		/// </summary>
		public void ConsolidateCompany(int oidToDelete, int oidToRetain, ProgressDelegate progress)
		{
			this.MoveReferences("Company", oidToDelete, oidToRetain, progress);
			this.ConsolidateDataTableRow("Company", oidToDelete, oidToRetain, progress);
		}

		/// <summary>
		/// Points the columns that end in the table's name but are not named after it alone (such as
		/// DefaultCompany or EnteredByStaff) at the record kept.
		/// </summary>
		private void MoveReferences(string tableName, int oidToDelete, int oidToRetain, ProgressDelegate progress)
		{
			if (oidToDelete <= 0 || oidToRetain <= 0 || oidToDelete == oidToRetain)
			{
				return;
			}
			DataTable references = this.GetDataTableFromSql(
				"SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME LIKE @p0 AND COLUMN_NAME <> @p1 AND DATA_TYPE = 'int' ORDER BY TABLE_NAME",
				"%" + tableName, tableName);
			foreach (DataRow reference in references.Rows)
			{
				string table = Convert.ToString(reference["TABLE_NAME"]);
				string column = Convert.ToString(reference["COLUMN_NAME"]);
				if (progress != null)
				{
					progress("Moving " + table + "." + column);
				}
				this.ExecuteSql("UPDATE [" + table + "] SET [" + column + "] = @p0 WHERE [" + column + "] = @p1", oidToRetain, oidToDelete);
			}
		}

		/// <summary>
		/// The contact points of a company, branch or staff member (the ContactPoint rows whose column
		/// named after the owner's table holds its Oid), with their Address for the grid.
		/// </summary>
		private void AddContactPoints(DataSet dataSet, string ownerTableName, int oid)
		{
			DataTable contactPoints = this.AddRecordTable(dataSet, "ContactPoint", ownerTableName, oid);
			VeldazoDR.AddColumnToTable(contactPoints, "Address", typeof(string));
			DataRow owner = dataSet.Tables[ownerTableName].Rows.Count > 0 ? dataSet.Tables[ownerTableName].Rows[0] : null;
			foreach (DataRow row in contactPoints.Rows)
			{
				row["Address"] = new ContactPointDR(row).Address;
				if (owner != null && owner.Table.Columns.Contains("ActualAddress") && Convert.ToInt32(row["Oid"]).Equals(owner["ActualAddressContactPoint"]))
				{
					owner["ActualAddress"] = row["Address"];
				}
				if (owner != null && owner.Table.Columns.Contains("PostalAddress") && Convert.ToInt32(row["Oid"]).Equals(owner["PostalAddressContactPoint"]))
				{
					owner["PostalAddress"] = row["Address"];
				}
			}
			dataSet.AcceptChanges();
		}

		#endregion

		#region Branch

		public DataSet GetBranchDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = this.GetRecordDataSetOrNew("Branch", oid, BranchDR.DBColumnDefinitions);
			BranchDR.AddNonDBColumnsToTable(dataSet.Tables["Branch"]);
			this.AddContactPoints(dataSet, "Branch", oid);
			if (includeSecurityCrud)
			{
				this.AddSecurityCrud(dataSet, this.GetDatabaseManagerDR().BranchAdministratorSecurityRole, "branches");
			}
			return dataSet;
		}

		public DataSet GetBranchDataSet(string code)
		{
			return this.GetRecordDataSet("Branch", "Code", code);
		}

		public DataSet SetBranchDataSet(DataSet dataSet)
		{
			this.CheckCodeIsUnique(dataSet, "Branch");
			BranchDR branchDR = new BranchDR(dataSet);
			if (branchDR.Company <= 0)
			{
				throw new Exception("A Company must be entered for the branch");
			}
			return this.SaveRecordAndChildren(dataSet, "Branch", "ContactPoint");
		}

		public void DeleteBranch(int oid)
		{
			this.DeleteRecord("Branch", oid);
		}

		#endregion

		#region Department

		public DataSet GetDepartmentDataSet(int oid)
		{
			return this.GetRecordDataSetOrNew("Department", oid, DepartmentDR.DBColumnDefinitions);
		}

		public DataSet GetDepartmentDataSet(string code)
		{
			return this.GetRecordDataSet("Department", "Code", code);
		}

		public DataSet SetDepartmentDataSet(DataSet dataSet)
		{
			this.CheckCodeIsUnique(dataSet, "Department");
			return this.SaveRecordAndChildren(dataSet, "Department");
		}

		public void DeleteDepartment(int oid)
		{
			this.DeleteRecord("Department", oid);
		}

		#endregion

		#region Staff

		/// <summary>
		/// A staff member with the EmailAddress of the e-mail contact point; with the contact points and
		/// the input and reporting branches (and the security check and payroll standards) as asked.
		/// </summary>
		public DataSet GetStaffDataSet(bool includeSecurityCrud, int oid, bool includePayStandards, bool includeContactPoints, bool includeStaffBranches)
		{
			DataSet dataSet = new DataSet();
			DataTable staff = this.GetDataTableFromSql(
				"SELECT Staff.*, ContactPoint.DeliveryAddress AS EmailAddress FROM Staff"
				+ " LEFT JOIN ContactPoint ON ContactPoint.Oid = Staff.EmailContactPoint WHERE Staff.Oid = @p0", oid);
			staff.TableName = "Staff";
			VeldazoDR.AddColumnsToTable(staff, StaffDR.DBColumnDefinitions);
			dataSet.Tables.Add(staff);
			if (includeContactPoints)
			{
				this.AddContactPoints(dataSet, "Staff", oid);
			}
			if (includeStaffBranches)
			{
				foreach (string tableName in new string[] { "StaffInputBranch", "StaffReportingBranch" })
				{
					DataTable table = this.GetDataTableFromSql(
						"SELECT " + tableName + ".*, Branch.Code AS BranchCode, Branch.Description AS BranchDescription FROM " + tableName
						+ " LEFT JOIN Branch ON Branch.Oid = " + tableName + ".Branch WHERE " + tableName + ".Staff = @p0 ORDER BY Branch.Code", oid);
					table.TableName = tableName;
					VeldazoDR.AddColumnsToTable(table, StaffInputBranchDR.DBColumnDefinitions);
					StaffInputBranchDR.AddNonDBColumnsToTable(table);
					dataSet.Tables.Add(table);
				}
			}
			if (includePayStandards)
			{
				this.AddRecordTable(dataSet, "PayStandard", "Staff", oid);
			}
			if (includeSecurityCrud)
			{
				this.AddSecurityCrud(dataSet, this.GetDatabaseManagerDR().BackOfficeAdministratorSecurityRole, "staff");
			}
			return dataSet;
		}

		public DataSet SetStaffDataSet(DataSet dataSet)
		{
			this.CheckCodeIsUnique(dataSet, "Staff");
			return this.SaveRecordAndChildren(dataSet, "Staff", "ContactPoint", "StaffInputBranch", "StaffReportingBranch", "PayStandard");
		}

		public void DeleteStaff(int oid)
		{
			this.ExecuteSql("DELETE FROM StaffInputBranch WHERE Staff = @p0", oid);
			this.ExecuteSql("DELETE FROM StaffReportingBranch WHERE Staff = @p0", oid);
			this.DeleteRecord("Staff", oid);
		}

		/// <summary>
		/// Merges one staff member into another: every reference (columns named Staff or ending in
		/// Staff, the branch and team managers) moves to the one kept, branches the kept member
		/// already has are not doubled, then the staff member goes.
		/// </summary>
		public void ConsolidateStaff(int oidToDelete, int oidToRetain, ProgressDelegate progress)
		{
			if (oidToDelete > 0 && oidToRetain > 0 && oidToDelete != oidToRetain)
			{
				foreach (string tableName in new string[] { "StaffInputBranch", "StaffReportingBranch" })
				{
					this.ExecuteSql("DELETE FROM " + tableName + " WHERE Staff = @p0 AND Branch IN (SELECT Branch FROM " + tableName + " WHERE Staff = @p1)", oidToDelete, oidToRetain);
				}
				this.ExecuteSql("UPDATE Branch SET BranchManager = @p0 WHERE BranchManager = @p1", oidToRetain, oidToDelete);
				this.ExecuteSql("UPDATE StaffTeam SET TeamManager = @p0 WHERE TeamManager = @p1", oidToRetain, oidToDelete);
			}
			this.MoveReferences("Staff", oidToDelete, oidToRetain, progress);
			this.ConsolidateDataTableRow("Staff", oidToDelete, oidToRetain, progress);
		}

		#endregion

		#region Staff team

		public DataSet GetStaffTeamDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = this.GetRecordDataSetOrNew("StaffTeam", oid, StaffTeamDR.DBColumnDefinitions);
			if (includeSecurityCrud)
			{
				this.AddSecurityCrud(dataSet, this.GetDatabaseManagerDR().BackOfficeAdministratorSecurityRole, "staff teams");
			}
			return dataSet;
		}

		public DataSet SetStaffTeamDataSet(DataSet dataSet)
		{
			this.CheckCodeIsUnique(dataSet, "StaffTeam");
			return this.SaveRecordAndChildren(dataSet, "StaffTeam");
		}

		public void DeleteStaffTeam(int oid)
		{
			this.DeleteRecord("StaffTeam", oid);
		}

		#endregion

		#region User

		/// <summary>
		/// A user with its security roles, security groups and accounts (each with its code and
		/// description for the grids).
		/// </summary>
		public DataSet GetUserDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			DataTable user = this.GetDataTableFromSql(
				"SELECT [User].*, Staff.Description AS StaffDescription FROM [User] LEFT JOIN Staff ON Staff.Oid = [User].Staff WHERE [User].Oid = @p0", oid);
			user.TableName = "User";
			VeldazoDR.AddColumnsToTable(user, UserDR.DBColumnDefinitions);
			dataSet.Tables.Add(user);
			this.AddUserLinks(dataSet, "UserXSecurityRole", "SecurityRole", "SecurityRole.Code", "SecurityRole.Description", "SecurityRole", oid, UserXSecurityRoleDR.DBColumnDefinitions);
			this.AddUserLinks(dataSet, "UserXSecurityGroup", "SecurityGroup", "SecurityGroup.Code", "SecurityGroup.Description", "SecurityGroup", oid, UserXSecurityGroupDR.DBColumnDefinitions);
			this.AddUserLinks(dataSet, "UserXAccount", "Account", "Account.Code", "Account.Description", "Account", oid, UserXAccountDR.DBColumnDefinitions);
			if (includeSecurityCrud)
			{
				this.AddSecurityCrud(dataSet, this.GetDatabaseManagerDR().UserMaintenanceSecurityRole, "users");
			}
			return dataSet;
		}

		private void AddUserLinks(DataSet dataSet, string tableName, string linkedTable, string codeColumn, string descriptionColumn, string prefix, int oid, DBColumnDefinition[] definitions)
		{
			DataTable table = this.GetDataTableFromSql(
				"SELECT " + tableName + ".*, " + codeColumn + " AS " + prefix + "Code, " + descriptionColumn + " AS " + prefix + "Description FROM " + tableName
				+ " LEFT JOIN " + linkedTable + " ON " + linkedTable + ".Oid = " + tableName + "." + linkedTable
				+ " WHERE " + tableName + ".[User] = @p0 ORDER BY " + codeColumn, oid);
			table.TableName = tableName;
			VeldazoDR.AddColumnsToTable(table, definitions);
			dataSet.Tables.Add(table);
		}

		public DataSet SetUserDataSet(DataSet dataSet)
		{
			this.CheckCodeIsUnique(dataSet, "User");
			UserDR userDR = new UserDR(dataSet.Tables["User"].Rows[0]);
			if (userDR.IsAdmin && !ClientApplicationManager.Instance.IsUserAdmin)
			{
				throw new Exception("Only an administrator may make a user an administrator");
			}
			return this.SaveRecordAndChildren(dataSet, "User", "UserXSecurityRole", "UserXSecurityGroup", "UserXAccount");
		}

		public void DeleteUser(int oid)
		{
			if (oid == ClientApplicationManager.Instance.UserOid)
			{
				throw new Exception("You cannot delete the user you are signed in as");
			}
			this.ExecuteSql("DELETE FROM UserXSecurityRole WHERE [User] = @p0", oid);
			this.ExecuteSql("DELETE FROM UserXSecurityGroup WHERE [User] = @p0", oid);
			this.ExecuteSql("DELETE FROM UserXAccount WHERE [User] = @p0", oid);
			this.DeleteRecord("User", oid);
		}

		#endregion

		#region Security roles and groups

		/// <summary>
		/// A security role with the users given it (UserXSecurityRole).
		/// </summary>
		public DataSet GetSecurityRoleDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSetOrNew("SecurityRole", oid, SecurityRoleDR.DBColumnDefinitions);
			DataTable users = this.AddRecordTable(dataSet, "UserXSecurityRole", "SecurityRole", oid);
			VeldazoDR.AddColumnsToTable(users, UserXSecurityRoleDR.DBColumnDefinitions);
			return dataSet;
		}

		public DataSet SetSecurityRoleDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			this.CheckCodeIsUnique(dataSet, "SecurityRole");
			return this.SaveRecordAndChildren(dataSet, "SecurityRole", "UserXSecurityRole");
		}

		/// <summary>
		/// A security group with its roles (SecurityGroupXSecurityRole, with each role's code and
		/// description).
		/// </summary>
		public DataSet GetSecurityGroupDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSetOrNew("SecurityGroup", oid, SecurityGroupDR.DBColumnDefinitions);
			DataTable roles = this.GetDataTableFromSql(
				"SELECT SecurityGroupXSecurityRole.*, SecurityRole.Code AS SecurityRoleCode, SecurityRole.Description AS SecurityRoleDescription"
				+ " FROM SecurityGroupXSecurityRole LEFT JOIN SecurityRole ON SecurityRole.Oid = SecurityGroupXSecurityRole.SecurityRole"
				+ " WHERE SecurityGroupXSecurityRole.SecurityGroup = @p0 ORDER BY SecurityRole.Code", oid);
			roles.TableName = "SecurityGroupXSecurityRole";
			VeldazoDR.AddColumnsToTable(roles, SecurityGroupXSecurityRoleDR.DBColumnDefinitions);
			dataSet.Tables.Add(roles);
			return dataSet;
		}

		/// <summary>
		/// Who may add a security group: users holding the user maintenance role.
		/// </summary>
		public DataTable GetSecurityGroupNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(this.GetDatabaseManagerDR().UserMaintenanceSecurityRole, "security groups");
		}

		public DataSet SetSecurityGroupDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetDatabaseManagerDR().UserMaintenanceSecurityRole);
			this.CheckCodeIsUnique(dataSet, "SecurityGroup");
			return this.SaveRecordAndChildren(dataSet, "SecurityGroup", "SecurityGroupXSecurityRole");
		}

		public void DeleteSecurityGroup(int oid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetDatabaseManagerDR().UserMaintenanceSecurityRole);
			this.ExecuteSql("DELETE FROM SecurityGroupXSecurityRole WHERE SecurityGroup = @p0", oid);
			this.ExecuteSql("DELETE FROM UserXSecurityGroup WHERE SecurityGroup = @p0", oid);
			this.DeleteRecord("SecurityGroup", oid);
		}

		#endregion

		#region Printers and paper

		public DataSet GetLLPaperTypeDataSet(int oid)
		{
			return this.GetRecordDataSetOrNew("LLPaperType", oid, LLPaperTypeDR.DBColumnDefinitions);
		}

		public DataSet SetLLPaperTypeDataSet(DataSet dataSet)
		{
			if (new LLPaperTypeDR(dataSet.Tables["LLPaperType"].Rows[0]).Description.Trim().Length == 0)
			{
				throw new Exception("A Description must be entered");
			}
			return this.SaveRecordAndChildren(dataSet, "LLPaperType");
		}

		public void DeleteLLPaperType(int oid)
		{
			this.ExecuteSql("UPDATE LLPaperSource SET LLPaperType = NULL WHERE LLPaperType = @p0", oid);
			this.DeleteRecord("LLPaperType", oid);
		}

		/// <summary>
		/// A printer with its paper trays (LLPaperSource, with the paper type's description).
		/// </summary>
		public DataSet GetLLPrinterDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSetOrNew("LLPrinter", oid, LLPrinterDR.DBColumnDefinitions);
			DataTable sources = this.GetDataTableFromSql(
				"SELECT LLPaperSource.*, LLPaperType.Description AS PaperTypeDescription FROM LLPaperSource"
				+ " LEFT JOIN LLPaperType ON LLPaperType.Oid = LLPaperSource.LLPaperType WHERE LLPaperSource.LLPrinter = @p0 ORDER BY LLPaperSource.Oid", oid);
			sources.TableName = "LLPaperSource";
			VeldazoDR.AddColumnsToTable(sources, LLPaperSourceDR.DBColumnDefinitions);
			dataSet.Tables.Add(sources);
			return dataSet;
		}

		public DataSet SetLLPrinterDataSet(DataSet dataSet)
		{
			if (new LLPrinterDR(dataSet.Tables["LLPrinter"].Rows[0]).PrinterName.Trim().Length == 0)
			{
				throw new Exception("A Printer Name must be entered");
			}
			return this.SaveRecordAndChildren(dataSet, "LLPrinter", "LLPaperSource");
		}

		public void DeleteLLPrinter(int oid)
		{
			this.ExecuteSql("DELETE FROM LLPaperSource WHERE LLPrinter = @p0", oid);
			this.DeleteRecord("LLPrinter", oid);
		}

		#endregion

		#region Report lists

		/// <summary>
		/// A report list with its recipients (with the staff member's description, the contact
		/// point's address and the branch's code for the grid).
		/// </summary>
		public DataSet GetReportListDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSetOrNew("ReportList", oid, ReportListDR.DBColumnDefinitions);
			DataTable recipients = this.GetDataTableFromSql(
				"SELECT ReportListRecipient.*, Staff.Description AS StaffDescription, ContactPoint.DeliveryAddress AS ContactPointAddress, Branch.Code AS BranchCode"
				+ " FROM ReportListRecipient LEFT JOIN Staff ON Staff.Oid = ReportListRecipient.Staff"
				+ " LEFT JOIN ContactPoint ON ContactPoint.Oid = ReportListRecipient.ContactPoint"
				+ " LEFT JOIN Branch ON Branch.Oid = ReportListRecipient.Branch"
				+ " WHERE ReportListRecipient.ReportList = @p0 ORDER BY ReportListRecipient.Oid", oid);
			recipients.TableName = "ReportListRecipient";
			VeldazoDR.AddColumnsToTable(recipients, ReportListRecipientDR.DBColumnDefinitions);
			dataSet.Tables.Add(recipients);
			return dataSet;
		}

		public DataSet SetReportListDataSet(DataSet dataSet)
		{
			ReportListDR reportListDR = new ReportListDR(dataSet.Tables["ReportList"].Rows[0]);
			if (reportListDR.Description.Trim().Length == 0)
			{
				throw new Exception("A Description must be entered");
			}
			if (reportListDR.ReportName == enumReportName.Null)
			{
				throw new Exception("A Report must be chosen");
			}
			if (reportListDR.Frequency == enumFrequency.Null)
			{
				throw new Exception("A Frequency must be chosen");
			}
			return this.SaveRecordAndChildren(dataSet, "ReportList", "ReportListRecipient");
		}

		public void DeleteReportList(int oid)
		{
			this.ExecuteSql("DELETE FROM ReportListRecipient WHERE ReportList = @p0", oid);
			this.DeleteRecord("ReportList", oid);
		}

		#endregion

		#region E-mail settings

		public EmailManagerDR GetEmailManagerDR()
		{
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM EmailManager ORDER BY Oid");
			table.TableName = "EmailManager";
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no EmailManager row");
			}
			return new EmailManagerDR(table.Rows[0]);
		}

		#endregion

		#region End of day

		/// <summary>
		/// Marks the end of day as started; refuses when it was already started today.
		/// </summary>
		public void RecordStartEndOfDayProcessing()
		{
			DatabaseManagerDR databaseManagerDR = this.GetDatabaseManagerDR();
			if (databaseManagerDR.EndOfDayStartDateTime.Date == DateTime.Today)
			{
				throw new Exception("End of day was already started today at " + databaseManagerDR.EndOfDayStartDateTime.ToShortTimeString());
			}
			this.ExecuteSql("UPDATE DatabaseManager SET EndOfDayStartDateTime = @p0, EndOfDayStopDateTime = NULL WHERE Oid = @p1", DateTime.Now, databaseManagerDR.Oid);
		}

		public void RecordStopEndOfDayProcessing()
		{
			this.ExecuteSql("UPDATE DatabaseManager SET EndOfDayStopDateTime = @p0 WHERE Oid = @p1", DateTime.Now, this.GetDatabaseManagerDR().Oid);
		}

		/// <summary>
		/// Copies every table of the database, schema and rows, to the file (the settings row's backup
		/// file when none is given) and records when.
		/// </summary>
		public void RunDatabaseBackup(string pathAndFilename)
		{
			DatabaseManagerDR databaseManagerDR = this.GetDatabaseManagerDR();
			if (string.IsNullOrEmpty(pathAndFilename))
			{
				pathAndFilename = databaseManagerDR.BackUpPathAndFilename;
			}
			if (string.IsNullOrEmpty(pathAndFilename))
			{
				throw new Exception("No backup file is set on the Database Manager");
			}
			DataSet backup = new DataSet(databaseManagerDR.Name.Length > 0 ? databaseManagerDR.Name : "Backup");
			foreach (string tableName in this.GetTableNames())
			{
				DataTable table = this.GetDataTableFromSql("SELECT * FROM [" + tableName + "]");
				table.TableName = tableName;
				backup.Tables.Add(table);
			}
			string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(pathAndFilename));
			System.IO.Directory.CreateDirectory(folder);
			backup.WriteXml(pathAndFilename, XmlWriteMode.WriteSchema);
			this.ExecuteSql("UPDATE DatabaseManager SET LastBackupDatetime = @p0 WHERE Oid = @p1", DateTime.Now, databaseManagerDR.Oid);
		}

		private List<string> GetTableNames()
		{
			List<string> names = new List<string>();
			foreach (DataRow row in this.GetDataTableFromSql("SELECT DISTINCT TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS ORDER BY TABLE_NAME").Rows)
			{
				names.Add(Convert.ToString(row["TABLE_NAME"]));
			}
			return names;
		}

		/// <summary>
		/// Rebuilds the indexes of every table.
		/// </summary>
		public void DeFragmentIndexes(ProgressDelegate progress)
		{
			foreach (string tableName in this.GetTableNames())
			{
				if (progress != null)
				{
					progress("Rebuilding the indexes of " + tableName);
				}
				this.ExecuteSql("ALTER INDEX ALL ON [" + tableName + "] REBUILD");
			}
		}

		/// <summary>
		/// Sends each report list that is due (its next date today or before) to its recipients, as a
		/// text file of the report's rows attached to an e-mail, then moves its next date on by its
		/// frequency past today.
		/// </summary>
		public void EndOfDayEmailReports()
		{
			EmailManagerDR emailManagerDR = this.GetEmailManagerDR();
			DataTable due = this.GetDataTableFromSql("SELECT * FROM ReportList WHERE NextDate IS NOT NULL AND NextDate <= @p0 ORDER BY Oid", DateTime.Today);
			foreach (DataRow reportListRow in due.Rows)
			{
				ReportListDR reportListDR = new ReportListDR(reportListRow);
				DataSet dataSet = this.GetReportListDataSet(reportListDR.Oid);
				foreach (DataRow recipientRow in dataSet.Tables["ReportListRecipient"].Rows)
				{
					ReportListRecipientDR recipientDR = new ReportListRecipientDR(recipientRow);
					string address = Convert.ToString(recipientRow["ContactPointAddress"]);
					if (recipientDR.ContactPoint == 0 && recipientDR.Staff != 0)
					{
						address = StaffDR.GetEmailAddress(this.GetStaffDataSet(false, recipientDR.Staff, false, false, false));
					}
					if (string.IsNullOrEmpty(address))
					{
						continue;
					}
					int branch = recipientDR.Branch != 0 ? recipientDR.Branch : reportListDR.Branch;
					string file = this.WriteReportList(reportListDR, branch);
					this.SendEmail(emailManagerDR.DefaultEmailAddress, emailManagerDR.DefaultEmailSenderName, address, Convert.ToString(recipientRow["StaffDescription"]),
						reportListDR.Description, reportListDR.Description + " for " + DateTime.Today.ToShortDateString(), file, null, null);
				}
				DateTime nextDate = reportListDR.NextDate;
				while (nextDate <= DateTime.Today)
				{
					nextDate = NextReportListDate(nextDate, reportListDR.Frequency);
				}
				this.ExecuteSql("UPDATE ReportList SET NextDate = @p0 WHERE Oid = @p1", nextDate, reportListDR.Oid);
			}
		}

		private static DateTime NextReportListDate(DateTime date, enumFrequency frequency)
		{
			switch (frequency)
			{
				case enumFrequency.Weekly: return date.AddDays(7);
				case enumFrequency.Fortnightly: return date.AddDays(14);
				case enumFrequency.TwoMonthly: return date.AddMonths(2);
				case enumFrequency.Quarterly: return date.AddMonths(3);
				case enumFrequency.SixMonthly: return date.AddMonths(6);
				case enumFrequency.Annually: return date.AddYears(1);
				default: return date.AddMonths(1);
			}
		}

		/// <summary>
		/// Runs the report list's report (for the branch, when one is given) and writes its title and
		/// rows, tab separated, to a file in the export folder; gives the file's path.
		/// </summary>
		private string WriteReportList(ReportListDR reportListDR, int branch)
		{
			DevExpress.XtraReports.UI.XtraReport report;
			if (reportListDR.ReportName == enumReportName.StaffReport)
			{
				Veldazo.Report.StaffReport staffReport = new Veldazo.Report.StaffReport();
				staffReport.Init(branch, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, true);
				report = staffReport;
			}
			else if (reportListDR.ReportName == enumReportName.AuditReport)
			{
				Veldazo.Report.AuditReport auditReport = new Veldazo.Report.AuditReport();
				auditReport.StartDate = DateTime.Today.AddDays(-1);
				auditReport.EndDate = DateTime.Today;
				auditReport.Init();
				report = auditReport;
			}
			else
			{
				throw new Exception("The report list " + reportListDR.Description + " names no report");
			}
			DataTable table = (DataTable)report.DataSource;
			StringBuilder text = new StringBuilder();
			text.AppendLine(report.DisplayName);
			List<string> values = new List<string>();
			foreach (DataColumn column in table.Columns)
			{
				values.Add(column.ColumnName);
			}
			text.AppendLine(string.Join("\t", values.ToArray()));
			foreach (DataRow row in table.Rows)
			{
				values.Clear();
				foreach (DataColumn column in table.Columns)
				{
					values.Add(Convert.ToString(row[column]).Replace("\t", " ").Replace("\r\n", " "));
				}
				text.AppendLine(string.Join("\t", values.ToArray()));
			}
			string folder = System.Configuration.ConfigurationManager.AppSettings["ExportFolder"];
			System.IO.Directory.CreateDirectory(string.IsNullOrEmpty(folder) ? "." : folder);
			string file = System.IO.Path.Combine(string.IsNullOrEmpty(folder) ? "." : folder,
				"ReportList" + reportListDR.Oid + "-" + branch + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".txt");
			System.IO.File.WriteAllText(file, text.ToString());
			return file;
		}

		/// <summary>
		/// Empties the communications' temporary folder (its files; folders in it stay).
		/// </summary>
		public void DeleteTempFiles()
		{
			string folder = this.GetStringFromSql("SELECT TOP 1 TempDirectoryPath FROM CommunicationManager ORDER BY Oid");
			if (folder.Length == 0 || !System.IO.Directory.Exists(folder))
			{
				return;
			}
			foreach (string file in System.IO.Directory.GetFiles(folder))
			{
				System.IO.File.Delete(file);
			}
		}

		#endregion

		#region GST change

		/// <summary>
		/// Moves the program to a new GST rate in one transaction: the current sales and purchases
		/// codes are renamed with their old rate (GSTSAL becomes GSTSAL12.5) and made inactive, new
		/// codes under the old names take the new rate, and receivable accounts, general ledger
		/// accounts and the sales order lines not yet supplied move to the new codes; sales orders last
		/// invoiced three months or more ago are locked. Purchase orders keep their rate.
		/// </summary>
		public void ProcessGSTChange(int currentSalesTax, int currentPurchasesTax, decimal newRate, int staff, ProgressDelegate progress)
		{
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			if (currentSalesTax == currentPurchasesTax)
			{
				throw new Exception("The sales and purchases tax rates must be different tax codes");
			}
			using (System.Data.Common.DbConnection connection = this.OpenConnection())
			using (System.Data.Common.DbTransaction transaction = connection.BeginTransaction())
			{
				int newSalesTax = ReplaceTax(connection, transaction, currentSalesTax, newRate, progress);
				int newPurchasesTax = ReplaceTax(connection, transaction, currentPurchasesTax, newRate, progress);
				progress("Receivable accounts: " + Run(connection, transaction, true, "UPDATE ReceivableAccount SET TradeTax = @p0 WHERE TradeTax = @p1", newSalesTax, currentSalesTax));
				progress("General ledger accounts (sales): " + Run(connection, transaction, true, "UPDATE GeneralLedgerAccount SET Tax = @p0 WHERE Tax = @p1", newSalesTax, currentSalesTax));
				progress("General ledger accounts (purchases): " + Run(connection, transaction, true, "UPDATE GeneralLedgerAccount SET Tax = @p0 WHERE Tax = @p1", newPurchasesTax, currentPurchasesTax));
				progress("Cash book cross references: " + Run(connection, transaction, true,
					"UPDATE CashBookCrossReferenceTransactionAnalysis SET Tax = CASE WHEN Tax = @p0 THEN @p1 ELSE @p2 END WHERE Tax IN (@p0, @p3)",
					currentSalesTax, newSalesTax, newPurchasesTax, currentPurchasesTax));
				progress("Sales orders locked: " + Run(connection, transaction, true,
					"UPDATE SalesOrder SET LockedByStaff = @p0, LockedDateTime = @p1 WHERE LastInvoicedDate <= @p2 AND LockedByStaff IS NULL",
					staff, DateTime.Now, DateTime.Today.AddMonths(-3)));
				progress("Sales order lines not yet supplied: " + Run(connection, transaction, true,
					"UPDATE SalesOrderLine SET Tax = @p0 WHERE Tax = @p1 AND NotYetSuppliedQuantity <> 0", newSalesTax, currentSalesTax));
				transaction.Commit();
			}
			progress("GST change completed");
		}

		/// <summary>
		/// Renames the tax code with its rate and makes it inactive; adds a copy under its old code at
		/// the new rate; gives the copy's Oid.
		/// </summary>
		private int ReplaceTax(System.Data.Common.DbConnection connection, System.Data.Common.DbTransaction transaction, int tax, decimal newRate, ProgressDelegate progress)
		{
			DataTable table = new DataTable();
			System.Data.Common.DbDataAdapter adapter = this.Factory.ProviderFactory.CreateDataAdapter();
			adapter.SelectCommand = Command(connection, transaction, "SELECT * FROM V7Tax WHERE Oid = @p0", tax);
			adapter.Fill(table);
			if (table.Rows.Count != 1)
			{
				throw new Exception("The tax code " + tax + " does not exist");
			}
			TaxDR old = new TaxDR(table.Rows[0]);
			string oldCode = old.Code;
			string renamed = oldCode + old.TaxRate1.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
			Run(connection, transaction, false, "UPDATE V7Tax SET Code = @p0, Active = 0 WHERE Oid = @p1", renamed, tax);
			int copy = Convert.ToInt32(Run(connection, transaction, false,
				"INSERT INTO V7Tax (Code, Description, Active, TaxRate1, TaxDecimalPlace1, TaxRate2, TaxDecimalPlace2, Tax2IncludesTax1, TaxRate3, TaxDecimalPlace3,"
				+ " Tax3IncludesTax1, Tax3IncludesTax2, GeneralLedgerAccount) VALUES (@p0, @p1, 1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11); SELECT CAST(SCOPE_IDENTITY() AS int)",
				oldCode, old.Description, newRate, old.TaxDecimalPlace1, old.TaxRate2, old.TaxDecimalPlace2, old.Tax2IncludesTax1, old.TaxRate3, old.TaxDecimalPlace3,
				old.Tax3IncludesTax1, old.Tax3IncludesTax2, old.GeneralLedgerAccount == 0 ? null : (object)old.GeneralLedgerAccount));
			progress("Tax " + oldCode + " is now " + renamed + " (inactive); new " + oldCode + " at " + newRate.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "%");
			return copy;
		}

		private static System.Data.Common.DbCommand Command(System.Data.Common.DbConnection connection, System.Data.Common.DbTransaction transaction, string sql, params object[] values)
		{
			System.Data.Common.DbCommand command = connection.CreateCommand();
			command.Transaction = transaction;
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
			{
				System.Data.Common.DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i;
				parameter.Value = values[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		/// <summary>
		/// Runs the SQL in the transaction: the number of rows changed, or the first column of the
		/// first row.
		/// </summary>
		private static object Run(System.Data.Common.DbConnection connection, System.Data.Common.DbTransaction transaction, bool rowsChanged, string sql, params object[] values)
		{
			System.Data.Common.DbCommand command = Command(connection, transaction, sql, values);
			return rowsChanged ? (object)command.ExecuteNonQuery() : command.ExecuteScalar();
		}

		#endregion
	}
}
