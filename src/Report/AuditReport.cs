using System;
using System.Collections.Generic;
using System.Data;
using Veldazo;

namespace Veldazo.Report
{
	/// <summary>
	/// The audit log: the changes recorded in a period, by a user, to the records of one table, and
	/// only the lines holding one of the word fragments asked for.
	/// </summary>
	public class AuditReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			DateTime = 0,
			User = 1,
			TableName = 2
		}

		/// <summary>A table with an Audit column; empty for every table.</summary>
		public string TableName;
		public DateTime StartDate;
		public DateTime EndDate;
		public int UserOid;
		/// <summary>Word fragments separated by commas; a line is listed when it holds any of them.</summary>
		public string LogContains;
		public enumReportOrder ReportOrder;

		public void Init()
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			List<object> values = new List<object>();
			string sql = "SELECT AuditLog.LogDateTime, [User].Code AS UserCode, AuditLog.Audit, AuditLog.Description FROM AuditLog"
				+ " LEFT JOIN [User] ON [User].Oid = AuditLog.[User] WHERE AuditLog.Oid IS NOT NULL";
			if (!string.IsNullOrEmpty(this.TableName))
			{
				string table = commonService.GetStringFromSql(
					"SELECT TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'Audit' AND TABLE_NAME = @p0", this.TableName);
				if (table.Length == 0)
				{
					throw new Exception("The table " + this.TableName + " keeps no audit trail");
				}
				sql += " AND AuditLog.Audit IN (SELECT [" + table + "].Audit FROM [" + table + "])";
			}
			if (this.StartDate != DateTime.MinValue)
			{
				sql += " AND AuditLog.LogDateTime >= @p" + values.Count;
				values.Add(this.StartDate.Date);
			}
			if (this.EndDate != DateTime.MinValue && this.EndDate.Date != DateTime.MaxValue.Date)
			{
				sql += " AND AuditLog.LogDateTime < @p" + values.Count;
				values.Add(this.EndDate.Date.AddDays(1));
			}
			if (this.UserOid > 0)
			{
				sql += " AND AuditLog.[User] = @p" + values.Count;
				values.Add(this.UserOid);
			}
			List<string> fragments = new List<string>();
			foreach (string fragment in (this.LogContains ?? "").Split(','))
			{
				if (fragment.Trim().Length > 0)
				{
					fragments.Add("AuditLog.Description LIKE @p" + values.Count);
					values.Add("%" + fragment.Trim() + "%");
				}
			}
			if (fragments.Count > 0)
			{
				sql += " AND (" + string.Join(" OR ", fragments.ToArray()) + ")";
			}
			string order = "AuditLog.LogDateTime, AuditLog.Oid";
			if (this.ReportOrder == enumReportOrder.User)
			{
				order = "[User].Code, " + order;
			}
			else if (this.ReportOrder == enumReportOrder.TableName)
			{
				// the log keeps no table name: a line takes the name of the table whose record holds its audit trail
				string tables = "";
				foreach (DataRow row in commonService.GetDataTableFromSql("SELECT DISTINCT TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'Audit' AND TABLE_NAME <> 'AuditLog'").Rows)
				{
					tables += " WHEN AuditLog.Audit IN (SELECT [" + row[0] + "].Audit FROM [" + row[0] + "]) THEN '" + row[0] + "'";
				}
				order = "CASE WHEN AuditLog.Audit IS NULL THEN ''" + tables + " END, " + order;
			}
			sql += " ORDER BY " + order;
			DataTable result = commonService.GetDataTableFromSql(sql, values.ToArray());
			result.TableName = "AuditLog";
			foreach (DataRow row in result.Rows)
			{
				row["Description"] = Convert.ToString(row["Description"]).Replace("<br>", "\r\n");
			}
			this.DataSource = result;
			this.DisplayName = string.IsNullOrEmpty(this.TableName) ? "Audit Report" : "Audit Report - " + this.TableName;
		}
	}
}
