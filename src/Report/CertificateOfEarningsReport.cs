/*
 * Totals each staff member's processed pays with a pay date in a range, one row per staff member.
 * The display name states the range and contact that were given. All four public fields are read
 * once in Init.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// What each staff member (or the one chosen) earned and had deducted in the processed pays paid
	/// in the date range: gross, PAYE, student loan, KiwiSaver, ESCT, child support and net.
	/// </summary>
	public class CertificateOfEarningsReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int StaffOid;
		public string StaffContact;
		public DateTime StartDate;
		public DateTime EndDate;

		public void Init()
		{
			// Only pays with a processed time are counted. A StaffOid of 0 makes @p2 = 0 true, so
			// every staff member is included.
			string sql = "SELECT Staff.Code AS StaffCode, Staff.Description AS StaffName, Staff.TaxDepartmentNo, COUNT(PayDetail.Oid) AS Pays, "
				+ "SUM(PayDetail.GrossTaxable) AS GrossTaxable, SUM(PayDetail.Paye) AS Paye, SUM(PayDetail.StudentLoan) AS StudentLoan, "
				+ "SUM(PayDetail.EmployeeKiwiSaver) AS EmployeeKiwiSaver, SUM(PayDetail.EmployerKiwiSaver) AS EmployerKiwiSaver, SUM(PayDetail.KiwiESCT) AS KiwiESCT, "
				+ "SUM(PayDetail.ChildSupport) AS ChildSupport, SUM(PayDetail.NetPay) AS NetPay "
				+ "FROM PayDetail INNER JOIN Staff ON Staff.Oid = PayDetail.Staff "
				+ "WHERE PayDetail.ProcessedDateTime IS NOT NULL AND PayDetail.PayDate >= @p0 AND PayDetail.PayDate <= @p1 AND (@p2 = 0 OR PayDetail.Staff = @p2) "
				+ "GROUP BY Staff.Code, Staff.Description, Staff.TaxDepartmentNo ORDER BY Staff.Code";
			// An empty end date becomes the latest possible date, so the range has no upper bound.
			// An empty start is passed as MinValue, which admits every earlier pay date.
			DateTime end = this.EndDate == DateTime.MinValue ? DateTime.MaxValue.Date : this.EndDate;
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, this.StartDate, end, this.StaffOid);
			// Each date, and the contact, appears in the name only when it was given.
			this.DisplayName = "Certificate of Earnings"
				+ (this.StartDate != DateTime.MinValue ? " from " + this.StartDate.ToString("dd-MMM-yyyy") : "")
				+ (this.EndDate != DateTime.MinValue ? " to " + this.EndDate.ToString("dd-MMM-yyyy") : "")
				+ (string.IsNullOrEmpty(this.StaffContact) ? "" : " - contact " + this.StaffContact);
		}
	}
}
