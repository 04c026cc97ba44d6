/*
 * Builds one staff member's payslip as a report. Init reads the pay and its staff member by
 * PayDetailOid, reads the pay's lines, appends the pay's totals as extra rows in the same table
 * and binds that table. PayDetailOid must therefore be set and Init called before GetPDF renders
 * the report.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A staff member's payslip: the lines of one pay (item, quantity, rate, amount and the notes of
	/// its calculation) and the pay's totals.
	/// </summary>
	public class PayDetailPayslip : DevExpress.XtraReports.UI.XtraReport
	{
		public int PayDetailOid;

		public void Init()
		{
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The staff code and description are read only for the report's title.
			DataTable pay = service.GetDataTableFromSql("SELECT PayDetail.*, Staff.Code AS StaffCode, Staff.Description AS StaffDescription FROM PayDetail "
				+ "INNER JOIN Staff ON Staff.Oid = PayDetail.Staff WHERE PayDetail.Oid = @p0", this.PayDetailOid);
			// A missing pay stops the report with an error instead of printing an empty payslip.
			if (pay.Rows.Count == 0)
			{
				throw new Exception("Pay detail " + this.PayDetailOid + " not found");
			}
			PayDetailDR detail = new PayDetailDR(pay.Rows[0]);
			DataTable table = service.GetDataTableFromSql("SELECT PayItem.Code AS PayItem, PayItem.Description, PayDetailLine.Quantity, PayDetailLine.Rate, "
				+ "PayDetailLine.Amount, PayDetailLine.CalculationNotes AS Notes FROM PayDetailLine INNER JOIN PayItem ON PayItem.Oid = PayDetailLine.PayItem "
				+ "WHERE PayDetailLine.PayDetail = @p0 ORDER BY PayItem.SortOrder, PayDetailLine.Oid", this.PayDetailOid);
			// The totals are added after the selected lines, so they print last. Each carries a
			// code in the PayItem column and leaves Quantity, Rate and Notes empty.
			this.AddTotal(table, "GROSS", "Gross taxable", detail.GrossTaxable);
			this.AddTotal(table, "PAYE", "PAYE", detail.Paye);
			this.AddTotal(table, "KS", "KiwiSaver (employee)", detail.EmployeeKiwiSaver);
			this.AddTotal(table, "KSER", "KiwiSaver (employer, after ESCT)", detail.EmployerKiwiSaver);
			this.AddTotal(table, "NET", "Net pay", detail.NetPay);
			this.AddTotal(table, "HOLBAL", "Holiday days outstanding", detail.HolidayDaysOutstanding);
			this.DataSource = table;
			this.DisplayName = "Payslip " + pay.Rows[0]["StaffCode"] + " " + pay.Rows[0]["StaffDescription"] + " period ending "
				+ detail.PeriodEndDate.ToString("dd-MMM-yyyy") + " paid " + detail.PayDate.ToString("dd-MMM-yyyy");
		}

		private void AddTotal(DataTable table, string code, string description, decimal amount)
		{
			// NewRow takes the columns of the queried table, so a total fits the same layout as a
			// pay line.
			DataRow row = table.NewRow();
			row["PayItem"] = code;
			row["Description"] = description;
			row["Amount"] = amount;
			table.Rows.Add(row);
		}

		/// <summary>
		/// The payslip as the document that is sent.
		/// </summary>
		public byte[] GetPDF()
		{
			// Only Init sets the data source, so it must run first.
			return ReportText.GetBytes(this);
		}
	}
}
