/*
 * Runs the payroll from settings to payment, with every role check reading the single PayManager
 * row through GetPayManagerDR. A pay run creates pays from each staff member's standard pay
 * (CreatePayDetail) and works each out (CalculatePayDetail). An approved pay is then processed,
 * which recalculates it once more and carries its figures into the Staff row's balances and stamps
 * ProcessedDateTime. Posting and the direct credit file take only processed pays, and stamp
 * GeneralLedgerJournal or DirectCreditDateTime so that a later run skips them. The Command, Scalar
 * and Execute helpers number parameters @p0, @p1 and so on in the order the values are passed.
 * SaveParentAndChildren saves a pay with its lines so that new lines pick up the pay's new Oid.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// The payroll: its settings, pay items, pay groups, the pays (pay details) with their lines, and
	/// the pay run: creating pays from the staff's standard pay, working them out, processing them
	/// into the staff's balances, posting them to the general ledger, payslips and the direct credit
	/// file.
	/// </summary>
	public partial class PayrollService
	{
		#region Settings and security

		/// <summary>
		/// An empty PayManager table is still returned; reading is always allowed, and only an
		/// administrator may maintain the settings.
		/// </summary>
		public DataSet GetPayManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM PayManager ORDER BY Oid");
			table.TableName = "PayManager";
			dataSet.Tables.Add(table);
			dataSet.Tables.Add(NewSecurityCrudTable(true, ClientApplicationManager.Instance.IsUserAdmin, "the payroll settings"));
			return dataSet;
		}

		/// <summary>
		/// Every role check in this class calls this method, so until the payroll settings exist
		/// all those operations are refused with this exception.
		/// </summary>
		public PayManagerDR GetPayManagerDR()
		{
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM PayManager ORDER BY Oid");
			if (table.Rows.Count == 0)
			{
				throw new Exception("The payroll settings (PayManager) have not been set up");
			}
			return new PayManagerDR(table.Rows[0]);
		}

		public DataSet SetPayManagerDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			SetNullBooleansToFalse(dataSet.Tables["PayManager"]);
			this.SaveDataSet(dataSet, "PayManager");
			// Reads the settings back so the caller gets the saved values, including any identity
			// the save assigned.
			return this.GetPayManagerDataSet();
		}

		/// <summary>
		/// Makes the payroll's security roles that do not exist yet (by code), sets each of the
		/// settings' role columns to its role, gives them to the signed-in user and saves.
		/// </summary>
		public void MakeStandardSecurityRoles()
		{
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			// Each row holds the PayManager column, the role's code and the role's description.
			// The column name is put into the SQL at 296, and comes only from this fixed array.
			string[,] roles = {
				{ "StaffMaintenanceSecurityRole", "PAYSTAFF", "Payroll staff maintenance" },
				{ "PayGroupMaintenanceSecurityRole", "PAYGROUP", "Payroll pay group maintenance" },
				{ "PayItemMaintenanceSecurityRole", "PAYITEM", "Payroll pay item maintenance" },
				{ "PayStandardMaintenanceSecurityRole", "PAYSTANDARD", "Payroll standard pay maintenance" },
				{ "PayDetailCreateSecurityRole", "PAYCREATE", "Payroll create pays" },
				{ "PayDetailLevelOneItemMaintenanceSecurityRole", "PAYLEVEL1", "Payroll pay detail level one" },
				{ "PayDetailLevelTwoItemMaintenanceSecurityRole", "PAYLEVEL2", "Payroll pay detail level two" },
				{ "PayDetailFullMaintenanceSecurityRole", "PAYFULL", "Payroll pay detail full maintenance" },
				{ "PayDetailProcessAndPostSecurityRole", "PAYPROCESS", "Payroll process and post pays" },
				{ "PayMaintainCommunicationSecurityRole", "PAYCOMMS", "Payroll staff communications" },
				{ "ReportSecurityRole", "PAYREPORT", "Payroll reports" } };
			// Read before the transaction opens, to get the Oid of the settings row that is
			// updated for each role.
			PayManagerDR manager = this.GetPayManagerDR();
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				for (int i = 0; i < roles.GetLength(0); i++)
				{
					// An existing role with the same code is reused, so running this again makes
					// no duplicate roles.
					object oid = Scalar(connection, transaction, "SELECT Oid FROM SecurityRole WHERE Code = @p0", roles[i, 1]);
					if (oid == null || oid == DBNull.Value)
					{
						// The insert and SCOPE_IDENTITY run as one batch on the same connection
						// and transaction, which returns the new role's Oid.
						oid = Scalar(connection, transaction, "INSERT INTO SecurityRole (Code, Description, Active) VALUES (@p0, @p1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)",
							roles[i, 1], roles[i, 2]);
					}
					Execute(connection, transaction, "UPDATE PayManager SET [" + roles[i, 0] + "] = @p0 WHERE Oid = @p1", oid, manager.Oid);
					int userOid = ClientApplicationManager.Instance.UserOid;
					// The signed-in user is linked to each role only when not already linked.
					if (Convert.ToInt32(Scalar(connection, transaction, "SELECT COUNT(*) FROM UserXSecurityRole WHERE [User] = @p0 AND SecurityRole = @p1", userOid, oid)) == 0)
					{
						Execute(connection, transaction, "INSERT INTO UserXSecurityRole ([User], SecurityRole) VALUES (@p0, @p1)", userOid, oid);
					}
				}
				// The commit is reached only after every role is done, so nothing is committed if
				// any statement throws.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Adds the standard pay items that are missing (by code): ordinary time, overtime, extra
		/// ordinary time, holiday and sick pay, PAYE, KiwiSaver, child support and the net pay.
		/// </summary>
		public void MakeStandardPayItems()
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayItemMaintenanceSecurityRole);
			// Clone copies the PayItem columns without rows, giving an empty table to which only
			// the missing items are added.
			DataTable table = this.GetTableSchema("PayItem").Clone();
			table.TableName = "PayItem";
			// The sort orders leave gaps of 10, with deductions starting at 100 and net pay at
			// 200, so items can be inserted between them.
			AddStandardItem(table, 10, "ORD", "Ordinary time", enumPayItemCalcMethod.CashTaxEarnExactRate, enumPayUnit.Hours, enumPayItemGet.StaffStandardRate,
				enumPayItemAdd.StandardUnitsInPay, enumPayItemAdd.GrossTaxable, enumPayItemAdd.Net, enumPayItemAdd.HolidayGross);
			AddStandardItem(table, 20, "OVT", "Overtime at time and a half", enumPayItemCalcMethod.CashTaxEarnExactRate, enumPayUnit.Hours, enumPayItemGet.StaffTimeAndAHalfRate,
				enumPayItemAdd.None, enumPayItemAdd.GrossTaxable, enumPayItemAdd.Net, enumPayItemAdd.HolidayGross);
			AddStandardItem(table, 30, "ORDX", "Extra ordinary time", enumPayItemCalcMethod.CashTaxEarnExactRate, enumPayUnit.Hours, enumPayItemGet.StaffStandardRate,
				enumPayItemAdd.StandardUnitsInPay, enumPayItemAdd.GrossTaxable, enumPayItemAdd.Net, enumPayItemAdd.HolidayGross);
			AddStandardItem(table, 40, "HOL", "Holiday pay", enumPayItemCalcMethod.Holidays, enumPayUnit.Days, enumPayItemGet.None,
				enumPayItemAdd.HolidayDaysTaken, enumPayItemAdd.GrossTaxable, enumPayItemAdd.Net, enumPayItemAdd.None);
			AddStandardItem(table, 50, "SICK", "Sick pay", enumPayItemCalcMethod.CashTaxEarnExactRate, enumPayUnit.Days, enumPayItemGet.StaffStandardDayRate,
				enumPayItemAdd.SickDaysTaken, enumPayItemAdd.GrossTaxable, enumPayItemAdd.Net, enumPayItemAdd.None);
			AddStandardItem(table, 100, "PAYE", "PAYE", enumPayItemCalcMethod.CashTaxEarnLookupQuantityBreakdownNetRange, enumPayUnit.Amount, enumPayItemGet.None,
				enumPayItemAdd.None, enumPayItemAdd.NetDeduct, enumPayItemAdd.None, enumPayItemAdd.None);
			AddStandardItem(table, 110, "KS", "KiwiSaver", enumPayItemCalcMethod.WithholdingContributionRateUsingFormulaXValueAndCarryUntilZeroInRunningNet, enumPayUnit.Percentage, enumPayItemGet.None,
				enumPayItemAdd.None, enumPayItemAdd.EmployeeKiwiSaver, enumPayItemAdd.NetDeduct, enumPayItemAdd.None);
			AddStandardItem(table, 120, "CS", "Child support", enumPayItemCalcMethod.CashDeductExactRate, enumPayUnit.Amount, enumPayItemGet.None,
				enumPayItemAdd.None, enumPayItemAdd.ChildSupport, enumPayItemAdd.NetDeduct, enumPayItemAdd.None);
			AddStandardItem(table, 200, "NET", "Net pay", enumPayItemCalcMethod.EmailerEmployer, enumPayUnit.Amount, enumPayItemGet.None,
				enumPayItemAdd.None, enumPayItemAdd.NetDeduct, enumPayItemAdd.None, enumPayItemAdd.None);
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(table);
			// Only items whose codes were missing are in the table; when all exist, the save gets
			// an empty table.
			this.SaveDataSet(dataSet, "PayItem");
		}

		/// <summary>
		/// Each code is looked up in its own query, outside any transaction. The quantity always
		/// comes from the entered figure and is added to one total at most.
		/// </summary>
		private void AddStandardItem(DataTable table, int sortOrder, string code, string description, enumPayItemCalcMethod method, enumPayUnit unit,
			enumPayItemGet getRateFrom, enumPayItemAdd addQuantity, enumPayItemAdd addAmount1, enumPayItemAdd addAmount2, enumPayItemAdd addAmount3)
		{
			if (this.GetDataTableFromSql("SELECT Oid FROM PayItem WHERE Code = @p0", code).Rows.Count > 0)
			{
				return;
			}
			PayItemDR item = new PayItemDR(table.NewRow());
			item.Code = code;
			item.Description = description;
			item.Active = true;
			item.SortOrder = sortOrder;
			item.CalcMethod = method;
			item.Unit = unit;
			item.GetQuantityFrom = enumPayItemGet.Entered;
			item.GetRateFrom = getRateFrom;
			item.AddQuantityTo1 = addQuantity;
			item.AddQuantityTo2 = enumPayItemAdd.None;
			item.AddQuantityTo3 = enumPayItemAdd.None;
			item.AddAmountTo1 = addAmount1;
			item.AddAmountTo2 = addAmount2;
			item.AddAmountTo3 = addAmount3;
			item.AccessLevel = enumPayItemAccessLevel.Normal;
			table.Rows.Add(item.Row);
		}

		/// <summary>
		/// A one-row SecurityCrud table: read as given, create, update and delete when maintain.
		/// </summary>
		private static DataTable NewSecurityCrudTable(bool read, bool maintain, string what)
		{
			DataTable table = new DataTable("SecurityCrud");
			VeldazoDR.AddColumnsToTable(table, SecurityCrudDR.DBColumnDefinitions);
			SecurityCrudDR dr = new SecurityCrudDR(table.NewRow());
			// Maintaining implies reading: with read false and maintain true, Read is still true.
			dr.Read = read || maintain;
			dr.Create = maintain;
			dr.Update = maintain;
			dr.Delete = maintain;
			dr.ReadErrorText = "You may not view " + what;
			// An action's error text is empty exactly when that action is allowed.
			dr.CreateErrorText = maintain ? "" : "You may not add " + what;
			dr.UpdateErrorText = maintain ? "" : "You may not change " + what;
			dr.DeleteErrorText = maintain ? "" : "You may not delete " + what;
			table.Rows.Add(dr.Row);
			// AcceptChanges leaves the row Unchanged, so a later save of the data set does not
			// insert it.
			table.AcceptChanges();
			return table;
		}

		#endregion

		#region Pay items and pay groups

		public DataSet GetPayItemDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("PayItem", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Pay item " + oid + " not found");
			}
			int role = this.GetPayManagerDR().PayItemMaintenanceSecurityRole;
			// Anyone may read a pay item; only holders of the pay item role may create, change or
			// delete one.
			dataSet.Tables.Add(NewSecurityCrudTable(true, ClientApplicationManager.Instance.DoesUserContainSecurityRole(role), "pay items"));
			return dataSet;
		}

		public DataTable GetPayItemNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(this.GetPayManagerDR().PayItemMaintenanceSecurityRole, "pay items");
		}

		public DataSet SetPayItemDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayItemMaintenanceSecurityRole);
			this.CheckCodeAndDescription(dataSet.Tables["PayItem"], "Pay item");
			this.SaveDataSet(dataSet, "PayItem");
			// Returns the data set that was passed in, after the save, rather than reading the
			// record again.
			return dataSet;
		}

		/// <summary>
		/// Deletes a pay item that no pay line or standard pay uses.
		/// </summary>
		public void DeletePayItem(int oid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayItemMaintenanceSecurityRole);
			// One query adds both counts; @p0 is used twice but bound once.
			if (Convert.ToInt32(this.GetScalar("SELECT (SELECT COUNT(*) FROM PayDetailLine WHERE PayItem = @p0) + (SELECT COUNT(*) FROM PayStandard WHERE PayItem = @p0)", oid)) > 0)
			{
				throw new Exception("The pay item is used in pays or standard pays and cannot be deleted; make it inactive instead");
			}
			this.DeleteRecord("PayItem", oid);
		}

		public DataSet GetPayGroupDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("PayGroup", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Pay group " + oid + " not found");
			}
			int role = this.GetPayManagerDR().PayGroupMaintenanceSecurityRole;
			dataSet.Tables.Add(NewSecurityCrudTable(true, ClientApplicationManager.Instance.DoesUserContainSecurityRole(role), "pay groups"));
			return dataSet;
		}

		public DataTable GetPayGroupNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(this.GetPayManagerDR().PayGroupMaintenanceSecurityRole, "pay groups");
		}

		public DataSet SetPayGroupDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayGroupMaintenanceSecurityRole);
			DataTable table = dataSet.Tables["PayGroup"];
			this.CheckCodeAndDescription(table, "Pay group");
			PayGroupDR group = new PayGroupDR(table.Rows[0]);
			// A pay group without a frequency is refused, because creating pays needs the
			// frequency to step the period dates.
			if (group.Frequency == enumFrequency.Null)
			{
				throw new Exception("The pay frequency must be entered");
			}
			this.SaveDataSet(dataSet, "PayGroup");
			return dataSet;
		}

		public void DeletePayGroup(int oid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayGroupMaintenanceSecurityRole);
			// Any staff row pointing at the group blocks the delete, whatever the staff member's
			// Active flag.
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM Staff WHERE PayGroup = @p0", oid)) > 0)
			{
				throw new Exception("Staff are paid in this pay group; move them to another before deleting it");
			}
			this.DeleteRecord("PayGroup", oid);
		}

		/// <summary>
		/// Refuses a record without a code or description, or with the code of another record.
		/// </summary>
		private void CheckCodeAndDescription(DataTable table, string what)
		{
			// Only the first row is checked. The code is trimmed for the checks but saved as
			// entered.
			DataRow row = table.Rows[0];
			string code = Convert.ToString(row["Code"]).Trim();
			if (code.Length == 0)
			{
				throw new Exception(what + " code must be entered");
			}
			if (Convert.ToString(row["Description"]).Trim().Length == 0)
			{
				throw new Exception(what + " description must be entered");
			}
			// A new record has no Oid, and taking it as 0 compares its code against every saved
			// record.
			int oid = row["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(row["Oid"]);
			// The table name goes into the SQL in brackets; it comes from the caller's data set.
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM [" + table.TableName + "] WHERE Code = @p0 AND Oid <> @p1", code, oid)) > 0)
			{
				throw new Exception(what + " code " + code + " is already used");
			}
			// Nulls in the table's boolean columns are set to false here, as a side effect of the
			// check.
			SetNullBooleansToFalse(table);
		}

		#endregion

		#region Pay details

		/// <summary>
		/// A pay (table PayDetail) and its lines (table PayDetailLine, in the pay items' order, with
		/// their item's code, description, unit, method and the branch code), and SecurityCrud: the
		/// pay's own staff member, its approver and full maintenance may read it; its approver and
		/// full maintenance may change it.
		/// </summary>
		public DataSet GetPayDetailDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("PayDetail", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Pay detail " + oid + " not found");
			}
			// The LEFT JOINs keep lines whose item or branch has gone, with null joined columns.
			// CalculatePayDetail relies on this order by item sort order.
			DataTable lines = this.GetDataTableFromSql(
				"SELECT PayDetailLine.*, PayItem.Code AS PayItemCode, PayItem.Description AS PayItemDescription, PayItem.Unit AS PayItemUnit, "
				+ "PayItem.CalcMethod AS PayItemCalcMethod, PayItem.SortOrder AS PayItemSortOrder, Branch.Code AS BranchCode "
				+ "FROM PayDetailLine LEFT JOIN PayItem ON PayItem.Oid = PayDetailLine.PayItem LEFT JOIN Branch ON Branch.Oid = PayDetailLine.Branch "
				+ "WHERE PayDetailLine.PayDetail = @p0 ORDER BY PayItem.SortOrder, PayDetailLine.Oid", oid);
			lines.TableName = "PayDetailLine";
			VeldazoDR.AddColumnsToTable(lines, PayDetailLineDR.DBColumnDefinitions);
			PayDetailLineDR.AddNonDBColumnsToTable(lines);
			foreach (DataRow row in lines.Rows)
			{
				// A null unit is read as 0 and shown as that enum value's name.
				row["PayItemUnitString"] = ((enumPayUnit)HelperObject.ObjectToInt(row["PayItemUnit"])).ToString();
			}
			// AcceptChanges stops the filled-in display column from marking every line as
			// modified.
			lines.AcceptChanges();
			dataSet.Tables.Add(lines);

			PayDetailDR detail = new PayDetailDR(dataSet);
			PayManagerDR manager = this.GetPayManagerDR();
			ClientApplicationManager client = ClientApplicationManager.Instance;
			bool full = client.DoesUserContainSecurityRole(manager.PayDetailFullMaintenanceSecurityRole);
			// A user who is not a staff member (StaffOid 0) is never the approver of a pay, nor
			// its owner.
			bool approver = client.StaffOid != 0 && HelperObject.ObjectToInt(this.GetScalar("SELECT PayApprovalStaff FROM Staff WHERE Oid = @p0", detail.Staff)) == client.StaffOid;
			bool own = client.StaffOid != 0 && client.StaffOid == detail.Staff;
			// The staff member being paid may only read the pay. Approver or full maintenance may
			// read and change it. Anyone else gets Read false.
			dataSet.Tables.Add(NewSecurityCrudTable(own, full || approver, "this pay"));
			return dataSet;
		}

		/// <summary>
		/// Saves a pay and its lines in one transaction (new lines are pointed at the pay). A
		/// processed pay keeps its lines: only its notes and payslip details are saved.
		/// </summary>
		public DataSet SetPayDetailDataSet(DataSet dataSet)
		{
			DataTable table = dataSet.Tables["PayDetail"];
			PayDetailDR detail = new PayDetailDR(table.Rows[0]);
			if (detail.Staff == 0)
			{
				throw new Exception("Staff must be entered");
			}
			if (detail.PeriodEndDate == DateTime.MinValue)
			{
				throw new Exception("Period end date must be entered");
			}
			// GetScalar returns a DateTime only when ProcessedDateTime is set. A processed pay
			// then has only its PayDetail row saved, and its line table is ignored.
			if (detail.Oid > 0 && this.GetScalar("SELECT ProcessedDateTime FROM PayDetail WHERE Oid = @p0", detail.Oid) is DateTime)
			{
				SetNullBooleansToFalse(table);
				this.SaveDataSet(dataSet, "PayDetail");
				return this.GetPayDetailDataSet(detail.Oid);
			}
			// Every line that is not deleted is checked before anything is saved.
			foreach (DataRow row in dataSet.Tables["PayDetailLine"].Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					new PayDetailLineDR(row).CheckValidAndSetLastError();
				}
			}
			SetNullBooleansToFalse(table);
			this.SaveParentAndChildren(dataSet, "PayDetail", "PayDetailLine");
			// A new pay's row holds its saved Oid by now, because SaveParentAndChildren writes it
			// back through the cascade.
			return this.GetPayDetailDataSet(new PayDetailDR(table.Rows[0]).Oid);
		}

		/// <summary>
		/// Deletes a pay that has not been processed, with its lines.
		/// </summary>
		public void DeletePayDetail(int oid)
		{
			PayManagerDR manager = this.GetPayManagerDR();
			List<int> roles = new List<int>();
			roles.Add(manager.PayDetailFullMaintenanceSecurityRole);
			roles.Add(manager.PayDetailCreateSecurityRole);
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(roles);
			if (this.GetScalar("SELECT ProcessedDateTime FROM PayDetail WHERE Oid = @p0", oid) is DateTime)
			{
				throw new Exception("The pay has been processed and cannot be deleted");
			}
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				// The lines are deleted before their pay, in the same transaction, so the pay row
				// is never removed while its lines still point at it.
				Execute(connection, transaction, "DELETE FROM PayDetailLine WHERE PayDetail = @p0", oid);
				Execute(connection, transaction, "DELETE FROM PayDetail WHERE Oid = @p0", oid);
				transaction.Commit();
			}
		}

		/// <summary>
		/// The staff member for the pay staff window: the staff data set (staff, contact points,
		/// branches, standard pay, SecurityCrud) and the staff member's pays (table PayDetail).
		/// </summary>
		public DataSet GetPayStaffDataSet(int staffOid)
		{
			DataSet dataSet = this.Factory.GetCommonService().GetStaffDataSet(true, staffOid, true, true, true);
			DataTable pays = this.GetDataTableFromSql("SELECT PayDetail.*, Approved.Code AS ApprovedByStaffCode FROM PayDetail "
				+ "LEFT JOIN Staff Approved ON Approved.Oid = PayDetail.ApprovedByStaff WHERE PayDetail.Staff = @p0 ORDER BY PayDetail.PeriodEndDate DESC, PayDetail.Oid DESC", staffOid);
			pays.TableName = "PayDetail";
			dataSet.Tables.Add(pays);
			return dataSet;
		}

		#endregion

		#region Creating pays

		/// <summary>
		/// Makes a pay for each active staff member of the pay group who is not terminated and has
		/// no pay yet for the group's next period end, from the staff member's standard pay, works
		/// each out, then moves the group on to its next period.
		/// </summary>
		public void CreatePayDetails(int payGroupOid, ProgressDelegate progress)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayDetailCreateSecurityRole);
			if (payGroupOid == 0)
			{
				throw new Exception("Pay Group Must be entered");
			}
			PayGroupDR group = new PayGroupDR(this.GetRecordDataSet("PayGroup", payGroupOid));
			if (group.NextPeriodEndDate == DateTime.MinValue || group.NextPayDate == DateTime.MinValue)
			{
				throw new Exception("The pay group's next period end and pay dates must be entered");
			}
			// Staff whose termination date falls after the date GetPriorDate gives for the next
			// period end still get a pay. This includes staff who leave during the period.
			DataTable staff = this.GetDataTableFromSql("SELECT Oid, Code, Description FROM Staff WHERE PayGroup = @p0 AND Active = 1 "
				+ "AND (PayTerminationDate IS NULL OR PayTerminationDate > @p1) ORDER BY Code", payGroupOid, HelperDate.GetPriorDate(group.NextPeriodEndDate, group.Frequency));
			Report(progress, "Creating pays for " + group.Description + " period ending " + group.NextPeriodEndDate.ToString("dd-MMM-yyyy") + ": " + staff.Rows.Count + " staff");
			int made = 0;
			foreach (DataRow staffRow in staff.Rows)
			{
				int staffOid = Convert.ToInt32(staffRow["Oid"]);
				// Only a non-correction pay for the same period end counts as existing. A
				// correction pay does not stop the normal one from being made.
				if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM PayDetail WHERE Staff = @p0 AND PeriodEndDate = @p1 AND CorrectionPay = 0", staffOid, group.NextPeriodEndDate)) > 0)
				{
					Report(progress, "Code [" + staffRow["Code"] + "] already has a pay for this period");
					continue;
				}
				// Each pay is saved and then worked out on its own, not in one transaction for the
				// run. If one pay fails, the pays before it stay saved and the group's dates are
				// not moved on.
				int oid = this.CreatePayDetail(staffOid, payGroupOid, group.NextPeriodEndDate, group.NextPayDate, group.Frequency);
				this.CalculatePayDetail(oid);
				made++;
				Report(progress, "Created pay for Code [" + staffRow["Code"] + "] " + staffRow["Description"]);
			}
			// The group moves one frequency step even when no pays were made. Running this again
			// therefore works on the following period.
			this.ExecuteSql("UPDATE PayGroup SET NextPeriodEndDate = @p0, NextPayDate = @p1 WHERE Oid = @p2",
				HelperDate.GetNextDate(group.NextPeriodEndDate, group.Frequency), HelperDate.GetNextDate(group.NextPayDate, group.Frequency), payGroupOid);
			Report(progress, made + " pays created");
		}

		/// <summary>
		/// Makes one pay for a staff member outside the pay run (e.g. a final pay), from the staff
		/// member's standard pay, works it out and returns its Oid.
		/// </summary>
		public int CreateOneOffPayDetails(int staffOid, DateTime periodEndDate, DateTime payDate)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayDetailCreateSecurityRole);
			StaffDR staff = new StaffDR(this.GetRecordDataSet("Staff", staffOid));
			// A staff member with no pay group is paid as weekly, and the pay is saved with
			// PayGroup 0.
			enumFrequency frequency = enumFrequency.Weekly;
			if (staff.PayGroup != 0)
			{
				frequency = new PayGroupDR(this.GetRecordDataSet("PayGroup", staff.PayGroup)).Frequency;
			}
			int oid = this.CreatePayDetail(staffOid, staff.PayGroup, periodEndDate, payDate, frequency);
			this.CalculatePayDetail(oid);
			return oid;
		}

		private int CreatePayDetail(int staffOid, int payGroupOid, DateTime periodEndDate, DateTime payDate, enumFrequency frequency)
		{
			DataSet staffDataSet = this.GetRecordDataSet("Staff", staffOid);
			// Adds the staff member's PayStandard rows to the staff data set, as the table the
			// standard pay lines are copied from.
			this.AddRecordTable(staffDataSet, "PayStandard", "Staff", staffOid);
			StaffDR staff = new StaffDR(staffDataSet);
			DataSet dataSet = new DataSet();
			DataTable table = this.GetTableSchema("PayDetail").Clone();
			table.TableName = "PayDetail";
			dataSet.Tables.Add(table);
			DataTable lines = this.GetTableSchema("PayDetailLine").Clone();
			lines.TableName = "PayDetailLine";
			dataSet.Tables.Add(lines);
			PayDetailDR detail = new PayDetailDR(table.NewRow());
			detail.Staff = staffOid;
			detail.PayGroup = payGroupOid;
			detail.PeriodEndDate = periodEndDate;
			detail.PayDate = payDate;
			detail.NumberOfPayPeriodsInPay = 1;
			// Standard units are units per day times working days in the period. For example, 8 a
			// day weekly gives 8 × 5.00 = 40.00, and monthly gives 8 × 21.67 = 173.36.
			detail.StandardUnitsInPay = Math.Round(staff.PayStandardUnitsPerDay * WorkingDaysPerPeriod(frequency), 2);
			detail.ExtraIndicator = enumPayExtraIndicator.None;
			// A commencement date is kept on the pay only when it falls after the prior period
			// date, that is, when the staff member started within this pay's period.
			if (staff.CommencementDate > HelperDate.GetPriorDate(periodEndDate, frequency))
			{
				detail.CommencementDate = staff.CommencementDate;
			}
			// A termination date on or before the period end is copied to the pay, which
			// ProcessPayDetail then carries back to the staff member.
			if (staff.PayTerminationDate != DateTime.MinValue && staff.PayTerminationDate <= periodEndDate)
			{
				detail.TerminationDate = staff.PayTerminationDate;
			}
			table.Rows.Add(detail.Row);
			// Each standard pay row becomes one line holding only entered figures; the line
			// amounts are filled in by CalculatePayDetail.
			foreach (DataRow standardRow in staffDataSet.Tables["PayStandard"].Rows)
			{
				PayStandardDR standard = new PayStandardDR(standardRow);
				PayDetailLineDR line = new PayDetailLineDR(lines.NewRow());
				line.PayItem = standard.PayItem;
				line.Branch = standard.Branch;
				line.GeneralLedgerAccount = standard.GeneralLedgerAccount;
				line.BankAccount = standard.BankAccount;
				line.Reference = standard.Reference;
				line.EnteredQuantity = standard.Quantity;
				line.EnteredRate = standard.Rate;
				line.SecondaryRate = standard.SecondaryRate;
				lines.Rows.Add(line.Row);
			}
			this.SaveParentAndChildren(dataSet, "PayDetail", "PayDetailLine");
			// The save has written the new Oid into the row, so detail.Oid is the saved pay's Oid.
			return detail.Oid;
		}

		private static decimal PeriodsPerYear(enumFrequency frequency)
		{
			switch (frequency)
			{
				case enumFrequency.Weekly: return 52;
				case enumFrequency.Fortnightly: return 26;
				case enumFrequency.TwoMonthly: return 6;
				case enumFrequency.Quarterly: return 4;
				case enumFrequency.SixMonthly: return 2;
				case enumFrequency.Annually: return 1;
				// Monthly, and any frequency not listed above, counts as 12 periods a year.
				default: return 12;
			}
		}

		private static decimal WorkingDaysPerPeriod(enumFrequency frequency)
		{
			// 260 divided by the periods per year, rounded to 2 places. For example, weekly gives
			// 5.00, fortnightly 10.00, monthly 21.67 and quarterly 65.00.
			return Math.Round(260m / PeriodsPerYear(frequency), 2);
		}

		#endregion

		#region Working out a pay

		/// <summary>
		/// Works out a pay that has not been processed: each line in its pay item's order takes its
		/// quantity and rate (entered, or from where the item says), works out its amount by the
		/// item's calculation method, and adds its quantity and amount to the totals the item names;
		/// then the pay's totals and holiday figures are saved with the lines, in one transaction.
		/// </summary>
		public void CalculatePayDetail(int payDetailOid)
		{
			// Loaded through GetPayDetailDataSet, so the lines arrive sorted by their items' sort
			// order.
			DataSet dataSet = this.GetPayDetailDataSet(payDetailOid);
			PayDetailDR detail = new PayDetailDR(dataSet);
			if (detail.ProcessedDateTime != DateTime.MinValue)
			{
				throw new Exception("The pay has been processed and cannot be worked out again");
			}
			StaffDR staff = new StaffDR(this.GetRecordDataSet("Staff", detail.Staff));
			enumFrequency frequency = enumFrequency.Weekly;
			// The pay's own group comes first, then the staff member's group, and weekly is used
			// when neither is set.
			if (detail.PayGroup != 0 || staff.PayGroup != 0)
			{
				frequency = new PayGroupDR(this.GetRecordDataSet("PayGroup", detail.PayGroup != 0 ? detail.PayGroup : staff.PayGroup)).Frequency;
			}
			Dictionary<int, PayItemDR> items = new Dictionary<int, PayItemDR>();
			// All items are loaded, inactive ones too, so lines on items made inactive are still
			// worked out.
			foreach (DataRow itemRow in this.GetDataTableFromSql("SELECT * FROM PayItem").Rows)
			{
				PayItemDR item = new PayItemDR(itemRow);
				items[item.Oid] = item;
			}
			PayCalculation calculation = new PayCalculation(detail, staff, PeriodsPerYear(frequency));
			List<DataRow> lines = new List<DataRow>();
			foreach (DataRow row in dataSet.Tables["PayDetailLine"].Rows)
			{
				lines.Add(row);
			}
			// The lines come in the items' sort order; the totals-adding units are counted afresh
			// only where an item adds to them.
			foreach (DataRow row in lines)
			{
				PayItemDR item;
				// A line whose item no longer exists is skipped and keeps its saved figures.
				if (items.TryGetValue(new PayDetailLineDR(row).PayItem, out item))
				{
					calculation.Calculate(new PayDetailLineDR(row), item);
				}
			}
			calculation.Finish();
			SetNullBooleansToFalse(dataSet.Tables["PayDetail"]);
			// Lines and pay are saved together, so a pay is never left with totals that do not
			// match its lines.
			this.SaveDataSet(dataSet, "PayDetail", "PayDetailLine");
		}

		/// <summary>
		/// A warning when the sick days of the pay are more than the staff member has available
		/// (outstanding less taken this year); empty when they are not.
		/// </summary>
		public string CheckPayDetail_SickPayNotExceeded(int payDetailOid)
		{
			// The inner join gives no row for an unknown pay or staff member, and that returns no
			// warning.
			DataTable table = this.GetDataTableFromSql("SELECT PayDetail.SickDaysTaken, Staff.PaySickDaysOutstanding, Staff.PaySickDaysTakenThisYear, Staff.Description "
				+ "FROM PayDetail INNER JOIN Staff ON Staff.Oid = PayDetail.Staff WHERE PayDetail.Oid = @p0", payDetailOid);
			if (table.Rows.Count == 0)
			{
				return "";
			}
			DataRow row = table.Rows[0];
			decimal taken = HelperObject.ObjectToDecimal(row["SickDaysTaken"]);
			// For example, 10 days outstanding less 4 taken this year leaves 6 available, so a pay
			// with 7 sick days warns. A pay with no sick days never warns.
			decimal available = HelperObject.ObjectToDecimal(row["PaySickDaysOutstanding"]) - HelperObject.ObjectToDecimal(row["PaySickDaysTakenThisYear"]);
			if (taken > 0 && taken > available)
			{
				return "Sick days taken " + taken.ToString("n2") + " exceed the " + available.ToString("n2") + " days " + row["Description"] + " has available";
			}
			return "";
		}

		#endregion

		#region Processing and posting

		/// <summary>
		/// Processes an approved pay: works it out a last time, marks it processed and carries it
		/// into the staff member's balances (holiday and sick days, holiday and tax year totals,
		/// rolling them over at the anniversary and the tax year end), in one transaction.
		/// </summary>
		public void ProcessPayDetail(int payDetailOid, ProgressDelegate progress)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayDetailProcessAndPostSecurityRole);
			PayDetailDR check = new PayDetailDR(this.GetRecordDataSet("PayDetail", payDetailOid));
			if (check.ProcessedDateTime != DateTime.MinValue)
			{
				throw new Exception("The pay has already been processed");
			}
			if (check.ApprovedByStaff == 0)
			{
				throw new Exception("The pay has not been approved");
			}
			// The pay is worked out and saved before the balances are read. If a later step fails,
			// the pay is left recalculated but unprocessed.
			this.CalculatePayDetail(payDetailOid);
			DataSet detailSet = this.GetRecordDataSet("PayDetail", payDetailOid);
			PayDetailDR detail = new PayDetailDR(detailSet);
			DataSet staffSet = this.GetRecordDataSet("Staff", detail.Staff);
			StaffDR staff = new StaffDR(staffSet);

			// Days taken beyond the balance move into days taken in advance. For example, 3
			// outstanding and 5 taken give -2, which becomes 2 in advance and 0 outstanding.
			staff.PayHolidayDaysOutstanding -= detail.HolidayDaysTaken;
			if (staff.PayHolidayDaysOutstanding < 0)
			{
				staff.PayHolidayDaysTakenInAdvance += -staff.PayHolidayDaysOutstanding;
				staff.PayHolidayDaysOutstanding = 0;
			}
			// These running totals include this pay before any rollover below, so a rollover moves
			// this pay's figures into last year's totals.
			staff.PayHolidayGrossTaxableThisYear += detail.HolidayGross;
			staff.PayHolidayUnitsWorkedThisYear += detail.StandardUnitsInPay;
			staff.PaySickDaysTakenThisYear += detail.SickDaysTaken;
			staff.PayGrossTaxable31MarThisYear += detail.GrossTaxable;
			staff.PayEmployerSuper31MarThisYear += detail.EmployerKiwiSaver + detail.EmployerOtherSaver;
			staff.PayStudentLoanCommissionerRemainingAmount -= detail.StudentLoanCommissioner;
			staff.PayArrearsCommissionerRemainingAmount -= detail.ArrearsCommissioner;
			// Each anniversary on or before the period end adds a year's days, less any advance it
			// repays. For example, 20 days a year with 2 in advance adds 18 and clears the
			// advance. The loop catches up several years when several anniversaries have passed,
			// and an unset anniversary is skipped.
			while (staff.PayHolidayAnniversaryDate != DateTime.MinValue && detail.PeriodEndDate >= staff.PayHolidayAnniversaryDate)
			{
				decimal advance = Math.Min(staff.PayHolidayDaysTakenInAdvance, staff.PayHolidayDaysPerYear);
				staff.PayHolidayDaysOutstanding += staff.PayHolidayDaysPerYear - advance;
				staff.PayHolidayDaysTakenInAdvance -= advance;
				staff.PayHolidayGrossTaxableLastYear = staff.PayHolidayGrossTaxableThisYear;
				staff.PayHolidayGrossTaxableThisYear = 0;
				staff.PayHolidayUnitsWorkedLastYear = staff.PayHolidayUnitsWorkedThisYear;
				staff.PayHolidayUnitsWorkedThisYear = 0;
				staff.PayHolidayAnniversaryDate = HelperDate.GetNextDate(staff.PayHolidayAnniversaryDate, enumFrequency.Yearly);
			}
			while (staff.PaySickAnniversaryDate != DateTime.MinValue && detail.PeriodEndDate >= staff.PaySickAnniversaryDate)
			{
				// Unused sick days carry forward. For example, 10 outstanding, 4 taken and 5 a
				// year give 11.
				staff.PaySickDaysOutstanding = staff.PaySickDaysOutstanding - staff.PaySickDaysTakenThisYear + staff.PaySickDaysPerYear;
				staff.PaySickDaysTakenThisYear = 0;
				staff.PaySickAnniversaryDate = HelperDate.GetNextDate(staff.PaySickAnniversaryDate, enumFrequency.Yearly);
			}
			// The tax year rolls on the pay date, strictly after the year end, whereas the
			// anniversaries above roll on the period end date, including the date itself.
			while (staff.PayTaxYearEndDate != DateTime.MinValue && detail.PayDate > staff.PayTaxYearEndDate)
			{
				staff.PayGrossTaxable31MarLastYear = staff.PayGrossTaxable31MarThisYear;
				staff.PayGrossTaxable31MarThisYear = 0;
				staff.PayEmployerSuper31MarLastYear = staff.PayEmployerSuper31MarThisYear;
				staff.PayEmployerSuper31MarThisYear = 0;
				staff.PayTaxYearEndDate = HelperDate.GetNextDate(staff.PayTaxYearEndDate, enumFrequency.Yearly);
			}
			// Applied after the rollovers, so a terminating pay always leaves the staff member
			// with no holiday days outstanding or in advance.
			if (detail.TerminationDate != DateTime.MinValue)
			{
				staff.PayTerminationDate = detail.TerminationDate;
				staff.PayHolidayDaysOutstanding = 0;
				staff.PayHolidayDaysTakenInAdvance = 0;
			}
			// The pay keeps a copy of the staff member's holiday balances as they stand after
			// processing.
			detail.HolidayDaysOutstanding = staff.PayHolidayDaysOutstanding;
			detail.HolidayDaysTakenInAdvance = staff.PayHolidayDaysTakenInAdvance;
			detail.ProcessedDateTime = DateTime.Now;
			SetNullBooleansToFalse(detailSet.Tables[0]);
			SetNullBooleansToFalse(staffSet.Tables[0]);
			// Merging both data sets lets one save write the pay and the staff member together.
			DataSet both = new DataSet();
			both.Merge(detailSet);
			both.Merge(staffSet);
			this.SaveDataSet(both, "PayDetail", "Staff");
			Report(progress, "Processed pay of " + staff.Code + " " + staff.Description + " net " + detail.NetPay.ToString("n2"));
		}

		/// <summary>
		/// Posts the processed pays of the pay group and period end that are not posted yet to one
		/// general ledger journal: earnings debit their pay item's account, deductions and payments
		/// credit theirs, employer contributions and ESCT debit and credit their secondary and ESCT
		/// accounts, each line for the branch's company and the default department. Each pay must
		/// balance (its net paid out in full). In one transaction.
		/// </summary>
		public void PostPayDetails(int payGroupOid, DateTime periodEndDate, ProgressDelegate progress)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayDetailProcessAndPostSecurityRole);
			// Pays are picked by the staff member's current pay group, not by the pay's own
			// PayGroup column. Only processed pays that are not yet on a journal are picked.
			DataTable pays = this.GetDataTableFromSql("SELECT PayDetail.Oid, Staff.Code AS StaffCode, Staff.Branch AS StaffBranch FROM PayDetail "
				+ "INNER JOIN Staff ON Staff.Oid = PayDetail.Staff WHERE PayDetail.ProcessedDateTime IS NOT NULL AND PayDetail.GeneralLedgerJournal IS NULL "
				+ "AND PayDetail.PeriodEndDate = @p0 AND Staff.PayGroup = @p1", periodEndDate, payGroupOid);
			if (pays.Rows.Count == 0)
			{
				Report(progress, "No processed pays to post");
				return;
			}
			Dictionary<int, PayItemDR> items = new Dictionary<int, PayItemDR>();
			foreach (DataRow itemRow in this.GetDataTableFromSql("SELECT * FROM PayItem").Rows)
			{
				PayItemDR item = new PayItemDR(itemRow);
				items[item.Oid] = item;
			}
			// account, branch -> amount (debit positive)
			Dictionary<string, decimal> postings = new Dictionary<string, decimal>();
			List<int> posted = new List<int>();
			foreach (DataRow pay in pays.Rows)
			{
				int payOid = Convert.ToInt32(pay["Oid"]);
				int staffBranch = HelperObject.ObjectToInt(pay["StaffBranch"]);
				decimal balance = 0;
				foreach (DataRow lineRow in this.GetDataTableFromSql("SELECT * FROM PayDetailLine WHERE PayDetail = @p0", payOid).Rows)
				{
					PayDetailLineDR line = new PayDetailLineDR(lineRow);
					PayItemDR item;
					if (!items.TryGetValue(line.PayItem, out item))
					{
						continue;
					}
					// A line without a branch posts to the staff member's branch.
					int branch = line.Branch != 0 ? line.Branch : staffBranch;
					// Signed amounts are summed per pay, and that sum must come to zero; lines
					// that sum to zero leave the pay balanced.
					decimal amount = line.Amount * item.NetSign;
					if (amount != 0)
					{
						AddPosting(postings, line.GeneralLedgerAccount != 0 ? line.GeneralLedgerAccount : item.GeneralLedgerAccount, branch, amount, item.Code);
						balance += amount;
					}
					// The secondary and ESCT amounts post equal and opposite entries, so they
					// never change the pay's balance.
					if (line.SecondaryAmount != 0)
					{
						AddPosting(postings, item.SecondaryExpenseGeneralLedgerAccount, branch, line.SecondaryAmount, item.Code + " secondary");
						AddPosting(postings, item.SecondaryClearingGeneralLedgerAccount, branch, -line.SecondaryAmount, item.Code + " secondary clearing");
					}
					if (line.ESCTAmount != 0)
					{
						AddPosting(postings, item.ESCTGeneralLedgerAccount, branch, line.ESCTAmount, item.Code + " ESCT");
						AddPosting(postings, item.ESCTClearingGeneralLedgerAccount, branch, -line.ESCTAmount, item.Code + " ESCT clearing");
					}
				}
				// One unbalanced pay refuses the whole run before the journal or any line is
				// written.
				if (balance != 0)
				{
					throw new Exception("The pay of Code [" + pay["StaffCode"] + "] leaves " + balance.ToString("n2") + " of its net unpaid: it needs a net pay line");
				}
				posted.Add(payOid);
			}
			PayGroupDR group = new PayGroupDR(this.GetRecordDataSet("PayGroup", payGroupOid));
			DatabaseManagerDR databaseManager = this.Factory.GetCommonService().GetDatabaseManagerDR();
			int department = databaseManager.DefaultDepartment;
			int currency = databaseManager.DefaultCurrency;
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				// The journal code is "PAY" plus the period end date, so every group posted for
				// the same period end gets the same code.
				int journal = Convert.ToInt32(Scalar(connection, transaction,
					"INSERT INTO GeneralLedgerJournal (Code, Description, JournalDate, EnterByStaff, EnteredDateTime) VALUES (@p0, @p1, @p2, @p3, @p4); SELECT CAST(SCOPE_IDENTITY() AS int)",
					"PAY" + periodEndDate.ToString("yyyyMMdd"), "Pays of " + group.Description + " period ending " + periodEndDate.ToString("dd-MMM-yyyy"),
					periodEndDate, ClientApplicationManager.Instance.StaffOid, DateTime.Now));
				foreach (KeyValuePair<string, decimal> posting in postings)
				{
					// A key whose amounts netted to zero writes no line.
					if (posting.Value == 0)
					{
						continue;
					}
					string[] key = posting.Key.Split('|');
					int branch = Convert.ToInt32(key[1]);
					// Branch 0 leaves the company and the branch null; otherwise the company comes
					// from the branch row, read inside the same transaction.
					object company = branch == 0 ? null : Scalar(connection, transaction, "SELECT Company FROM Branch WHERE Oid = @p0", branch);
					// @p6 fills both Amount and CurrencyAmount, so the currency amount always
					// equals the amount. A zero department or currency is stored as null.
					Execute(connection, transaction, "INSERT INTO GeneralLedgerJournalLine (GeneralLedgerJournal, GeneralLedgerAccount, Company, Branch, Department, Currency, Amount, "
						+ "CurrencyAmount, Reference, Description) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p6, @p7, @p8)", journal, Convert.ToInt32(key[0]),
						company == DBNull.Value ? null : company, branch == 0 ? null : (object)branch, department == 0 ? null : (object)department,
						currency == 0 ? null : (object)currency, posting.Value, "PAY" + periodEndDate.ToString("yyyyMMdd"), key[2]);
				}
				foreach (int payOid in posted)
				{
					// The journal Oid stamped on each pay keeps it out of the next posting run.
					Execute(connection, transaction, "UPDATE PayDetail SET GeneralLedgerJournal = @p0 WHERE Oid = @p1", journal, payOid);
				}
				transaction.Commit();
			}
			Report(progress, posted.Count + " pays posted to the general ledger");
		}

		/// <summary>
		/// Refuses a posting with no account, then adds the amount into the running total for its
		/// account, branch and description key. For example, two 100.00 postings to the same key
		/// become 200.00.
		/// </summary>
		private static void AddPosting(Dictionary<string, decimal> postings, int account, int branch, decimal amount, string what)
		{
			if (account == 0)
			{
				throw new Exception("Pay item " + what + " has no general ledger account to post to");
			}
			string key = account + "|" + branch + "|" + what;
			decimal total;
			postings.TryGetValue(key, out total);
			postings[key] = total + amount;
		}

		#endregion

		#region Payslips and direct credits

		/// <summary>
		/// Sends the payslip of a processed pay to the staff member's payslip contact point (or
		/// e-mail) when that is an e-mail address, else prints it; then marks it sent.
		/// </summary>
		public void TransportPayslip(int payDetailOid)
		{
			PayDetailDR detail = new PayDetailDR(this.GetRecordDataSet("PayDetail", payDetailOid));
			if (detail.ProcessedDateTime == DateTime.MinValue)
			{
				throw new Exception("The pay has not been processed: no payslip yet");
			}
			Veldazo.Report.PayDetailPayslip payslip = new Veldazo.Report.PayDetailPayslip();
			payslip.PayDetailOid = payDetailOid;
			// Init runs after PayDetailOid is set, so the report is built for this pay.
			payslip.Init();
			// The payslip contact point is used, or the e-mail contact point when that is null.
			// The inner join gives no row when neither is set, and the payslip is then printed.
			DataTable address = this.GetDataTableFromSql("SELECT ContactPoint.Type, ContactPoint.DeliveryAddress FROM Staff "
				+ "INNER JOIN ContactPoint ON ContactPoint.Oid = COALESCE(Staff.PaySlipContactPoint, Staff.EmailContactPoint) WHERE Staff.Oid = @p0", detail.Staff);
			// Exactly one row, of type Email, with an "@" in the address, is needed for the
			// payslip to be e-mailed.
			if (address.Rows.Count == 1 && (enumContactPointType)HelperObject.ObjectToInt(address.Rows[0]["Type"]) == enumContactPointType.Email
				&& HelperObject.ObjectToString(address.Rows[0]["DeliveryAddress"]).Contains("@"))
			{
				AccountService.SendMail(HelperObject.ObjectToString(address.Rows[0]["DeliveryAddress"]), payslip.DisplayName,
					"Your payslip is attached.", "Payslip.txt", payslip.GetPDF());
			}
			else
			{
				payslip.Print();
			}
			// The pay is marked sent whether it was e-mailed or printed, and sending again is not
			// refused.
			this.ExecuteSql("UPDATE PayDetail SET PayslipSent = 1 WHERE Oid = @p0", payDetailOid);
		}

		/// <summary>
		/// Writes the direct credit file of the processed pays of the pay group and period end not
		/// yet paid: one line a payment line (net pay and other payments to bank accounts) drawn on
		/// the cash book bank account, to its payment export folder (else ExportFolder); then marks
		/// the pays paid. Returns the file's path.
		/// </summary>
		public string CreateDirectCreditBatch(int payGroupOid, DateTime periodEndDate, int cashBookBankAccountOid, ProgressDelegate progress)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetPayManagerDR().PayDetailProcessAndPostSecurityRole);
			if (payGroupOid == 0)
			{
				throw new Exception("Pay Group Must be entered");
			}
			if (periodEndDate == DateTime.MinValue)
			{
				throw new Exception("Pay Period Must be entered");
			}
			if (cashBookBankAccountOid == 0)
			{
				throw new Exception("The cash book bank account for direct credits must be set in the pay manager");
			}
			// The LEFT JOIN keeps the cash book account even without a bank account; its numbers
			// then come back empty.
			DataTable bank = this.GetDataTableFromSql("SELECT CashBookBankAccount.Code, CashBookBankAccount.PaymentFileExportPath, BankAccount.BankNo, BankAccount.BranchNo, "
				+ "BankAccount.AccountNo, BankAccount.SuffixNo FROM CashBookBankAccount LEFT JOIN BankAccount ON BankAccount.Oid = CashBookBankAccount.BankAccount "
				+ "WHERE CashBookBankAccount.Oid = @p0", cashBookBankAccountOid);
			if (bank.Rows.Count == 0)
			{
				throw new Exception("Cash book bank account " + cashBookBankAccountOid + " not found");
			}
			// Only non-zero lines of processed pays not yet paid are read, ordered by staff code
			// and then item order, which is the order of the file's records.
			DataTable payments = this.GetDataTableFromSql("SELECT PayDetail.Oid AS PayDetail, Staff.Oid AS StaffOid, Staff.Code AS StaffCode, Staff.Description AS StaffDescription, "
				+ "PayDetailLine.BankAccount, PayDetailLine.Reference, PayDetailLine.Amount, PayItem.Code AS PayItemCode, PayItem.CalcMethod "
				+ "FROM PayDetail INNER JOIN Staff ON Staff.Oid = PayDetail.Staff INNER JOIN PayDetailLine ON PayDetailLine.PayDetail = PayDetail.Oid "
				+ "INNER JOIN PayItem ON PayItem.Oid = PayDetailLine.PayItem WHERE PayDetail.ProcessedDateTime IS NOT NULL AND PayDetail.DirectCreditDateTime IS NULL "
				+ "AND PayDetail.PeriodEndDate = @p0 AND Staff.PayGroup = @p1 AND PayDetailLine.Amount <> 0 ORDER BY Staff.Code, PayItem.SortOrder", periodEndDate, payGroupOid);
			DataRow from = bank.Rows[0];
			StringBuilder file = new StringBuilder();
			// Record 1 is the paying account, the period end and today's date, each date in
			// yyyyMMdd form.
			file.AppendLine("1," + BankAccountText(from) + "," + periodEndDate.ToString("yyyyMMdd") + "," + DateTime.Today.ToString("yyyyMMdd"));
			List<int> paid = new List<int>();
			decimal total = 0;
			int count = 0;
			foreach (DataRow payment in payments.Rows)
			{
				// Lines of items whose calculation method is not a payment are left out of the
				// file.
				if (!PayCalculation.IsPayment((enumPayItemCalcMethod)HelperObject.ObjectToInt(payment["CalcMethod"])))
				{
					continue;
				}
				int bankAccount = HelperObject.ObjectToInt(payment["BankAccount"]);
				// The line's own bank account is used, or else the staff member's lowest-Oid bank
				// account.
				DataTable to = this.GetDataTableFromSql(bankAccount != 0
					? "SELECT BankNo, BranchNo, AccountNo, SuffixNo, AccountName FROM BankAccount WHERE Oid = @p0"
					: "SELECT TOP 1 BankNo, BranchNo, AccountNo, SuffixNo, AccountName FROM BankAccount WHERE Staff = @p0 ORDER BY Oid",
					bankAccount != 0 ? bankAccount : payment["StaffOid"]);
				if (to.Rows.Count == 0)
				{
					throw new Exception("Code [" + payment["StaffCode"] + "] has no bank account to pay " + payment["PayItemCode"] + " into");
				}
				decimal amount = HelperObject.ObjectToDecimal(payment["Amount"]);
				// Record 2 uses the invariant culture, so 1234.5 is written as 1234.50 without a
				// group separator.
				file.AppendLine("2," + BankAccountText(to.Rows[0]) + "," + amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ","
					+ CsvText(payment["StaffDescription"]) + "," + CsvText(payment["Reference"]) + "," + CsvText(payment["PayItemCode"]) + ",PAY" + periodEndDate.ToString("yyyyMMdd"));
				total += amount;
				count++;
				int payOid = Convert.ToInt32(payment["PayDetail"]);
				// A pay is listed once, however many of its lines are paid.
				if (!paid.Contains(payOid))
				{
					paid.Add(payOid);
				}
				Report(progress, "Code [" + payment["StaffCode"] + "] " + amount.ToString("n2"));
			}
			// Nothing is written when no payment line qualified.
			if (count == 0)
			{
				throw new Exception("No processed pays of the pay group and period are waiting to be paid");
			}
			// Record 3 holds the total and the number of records written as type 2.
			file.AppendLine("3," + total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "," + count);
			// The cash book account's export path comes first, then the ExportFolder app setting.
			string folder = HelperObject.ObjectToString(from["PaymentFileExportPath"]);
			if (string.IsNullOrEmpty(folder))
			{
				folder = ConfigurationManager.AppSettings["ExportFolder"];
			}
			if (string.IsNullOrEmpty(folder))
			{
				throw new Exception("No folder to write the direct credit file to: set the bank account's payment export path or the appSetting ExportFolder");
			}
			Directory.CreateDirectory(folder);
			// The name is to the second, and WriteAllText replaces a file of the same name.
			string path = Path.Combine(folder, "DirectCredit-" + HelperObject.ObjectToString(from["Code"]) + "-" + periodEndDate.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("HHmmss") + ".csv");
			File.WriteAllText(path, file.ToString());
			// The pays are stamped only after the file is on disk.
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				foreach (int payOid in paid)
				{
					Execute(connection, transaction, "UPDATE PayDetail SET DirectCreditDateTime = @p0 WHERE Oid = @p1", DateTime.Now, payOid);
				}
				transaction.Commit();
			}
			Report(progress, count + " payments of " + total.ToString("n2") + " written to " + path);
			return path;
		}

		/// <summary>
		/// Joins bank, branch, account and suffix with dashes, then trims outer dashes. For
		/// example, "01","0002","0000003","04" gives "01-0002-0000003-04", and all-empty parts give
		/// "".
		/// </summary>
		private static string BankAccountText(DataRow row)
		{
			return (HelperObject.ObjectToString(row["BankNo"]) + "-" + HelperObject.ObjectToString(row["BranchNo"]) + "-"
				+ HelperObject.ObjectToString(row["AccountNo"]) + "-" + HelperObject.ObjectToString(row["SuffixNo"])).Trim('-');
		}

		private static string CsvText(object value)
		{
			// Commas and line breaks become spaces so that a text field cannot split a record;
			// quotes are left as they are.
			return HelperObject.ObjectToString(value).Replace(",", " ").Replace("\r", " ").Replace("\n", " ");
		}

		#endregion

		#region Helpers

		private static void Report(ProgressDelegate progress, string text)
		{
			// A null progress delegate means no reporting.
			if (progress != null)
			{
				progress(text);
			}
		}

		/// <summary>
		/// Saves the first row of the parent table and the rows of the child table in one
		/// transaction; child rows point at the parent through the column named after it, so a new
		/// parent's children take its new Oid as it is inserted.
		/// </summary>
		private void SaveParentAndChildren(DataSet dataSet, string parentTableName, string childTableName)
		{
			DataTable parent = dataSet.Tables[parentTableName];
			DataTable child = dataSet.Tables[childTableName];
			DataRow parentRow = parent.Rows[0];
			// A new parent gets -1 as its Oid until the save, so its children can point at it.
			if (parentRow["Oid"] == DBNull.Value || Convert.ToInt32(parentRow["Oid"]) <= 0)
			{
				parentRow["Oid"] = -1;
			}
			VeldazoDR.AddColumnToTable(child, parentTableName, typeof(int));
			foreach (DataRow row in child.Rows)
			{
				// Each child that is not deleted is pointed at the parent's current Oid; deleted
				// rows cannot be read and are skipped.
				if (row.RowState != DataRowState.Deleted && (row[parentTableName] == DBNull.Value || !object.Equals(Convert.ToInt32(row[parentTableName]), parentRow["Oid"])))
				{
					row[parentTableName] = parentRow["Oid"];
				}
			}
			// The cascade on update makes the children follow when the save replaces the parent's
			// -1 with the inserted Oid. Deletes and AcceptChanges do not cascade.
			ForeignKeyConstraint cascade = new ForeignKeyConstraint(parent.Columns["Oid"], child.Columns[parentTableName]);
			cascade.UpdateRule = Rule.Cascade;
			cascade.DeleteRule = Rule.None;
			cascade.AcceptRejectRule = AcceptRejectRule.None;
			child.Constraints.Add(cascade);
			bool enforce = dataSet.EnforceConstraints;
			// Constraints must be on for the cascade to fire; the finally block removes the
			// constraint and restores the setting even if the save throws.
			dataSet.EnforceConstraints = true;
			try
			{
				this.SaveDataSet(dataSet, parentTableName, childTableName);
			}
			finally
			{
				child.Constraints.Remove(cascade);
				dataSet.EnforceConstraints = enforce;
			}
		}

		private static void SetNullBooleansToFalse(DataTable table)
		{
			foreach (DataColumn column in table.Columns)
			{
				if (column.DataType != typeof(bool))
				{
					continue;
				}
				foreach (DataRow row in table.Rows)
				{
					// Deleted rows are skipped because their values cannot be read or written.
					if (row.RowState != DataRowState.Deleted && row[column] == DBNull.Value)
					{
						row[column] = false;
					}
				}
			}
		}

		private static DbCommand Command(DbConnection connection, DbTransaction transaction, string sql, object[] values)
		{
			DbCommand command = connection.CreateCommand();
			command.Transaction = transaction;
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i;
				parameter.Value = values[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		private static object Scalar(DbConnection connection, DbTransaction transaction, string sql, params object[] values)
		{
			// Returns the first column of the first row, or null when the query returns no rows.
			return Command(connection, transaction, sql, values).ExecuteScalar();
		}

		private static void Execute(DbConnection connection, DbTransaction transaction, string sql, params object[] values)
		{
			Command(connection, transaction, sql, values).ExecuteNonQuery();
		}

		#endregion
	}
}
