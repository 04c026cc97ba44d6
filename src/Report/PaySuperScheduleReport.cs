/*
 * Lists the superannuation lines of one pay item, with each staff member's gross, employee and
 * employer contribution, ESCT and the employer's net. The public fields must be set before Init is
 * called. Init runs a single parameterised query. Any date field left at DateTime.MinValue is
 * passed as null through Date, which turns off that bound's condition. Init then reads the pay
 * item's description to build the title.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The superannuation (KiwiSaver and other saver) contributions of the pay item in the pays whose
	/// period end and pay date fall in the ranges: the gross they were worked out on, the employee's
	/// and the employer's contribution and the ESCT withheld from it.
	/// </summary>
	public class PaySuperScheduleReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int PayItemOid;
		public DateTime StartPeriodEndDate;
		public DateTime EndPeriodEndDate;
		public DateTime StartPayDate;
		public DateTime EndPayDate;

		public void Init()
		{
			// A zero pay item would make the query match no lines, so Init stops with an error
			// before running any SQL.
			if (this.PayItemOid == 0)
			{
				throw new Exception("Pay Item must be entered");
			}
			// Lines whose employee and employer amounts are both zero are left out. EmployerNet
			// subtracts the ESCT from the employer's contribution, so a SecondaryAmount of 30.00
			// with an ESCTAmount of 3.15 gives 26.85. Rows are ordered by staff code, then by
			// period end.
			string sql = "SELECT Staff.Code AS StaffCode, Staff.Description AS StaffName, Staff.TaxDepartmentNo, PayDetail.PeriodEndDate, PayDetail.PayDate, "
				+ "PayDetailLine.Quantity AS Gross, PayDetailLine.Rate AS EmployeeRate, PayDetailLine.Amount AS EmployeeContribution, "
				+ "PayDetailLine.SecondaryRate AS EmployerRate, PayDetailLine.SecondaryAmount AS EmployerContribution, PayDetailLine.ESCTAmount AS ESCT, "
				+ "PayDetailLine.SecondaryAmount - PayDetailLine.ESCTAmount AS EmployerNet "
				+ "FROM PayDetailLine INNER JOIN PayDetail ON PayDetail.Oid = PayDetailLine.PayDetail INNER JOIN Staff ON Staff.Oid = PayDetail.Staff "
				+ "WHERE PayDetailLine.PayItem = @p0 AND (PayDetailLine.Amount <> 0 OR PayDetailLine.SecondaryAmount <> 0) "
				+ "AND (@p1 IS NULL OR PayDetail.PeriodEndDate >= @p1) AND (@p2 IS NULL OR PayDetail.PeriodEndDate <= @p2) "
				+ "AND (@p3 IS NULL OR PayDetail.PayDate >= @p3) AND (@p4 IS NULL OR PayDetail.PayDate <= @p4) "
				+ "ORDER BY Staff.Code, PayDetail.PeriodEndDate";
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, this.PayItemOid,
				Date(this.StartPeriodEndDate), Date(this.EndPeriodEndDate), Date(this.StartPayDate), Date(this.EndPayDate));
			string item = ClientApplicationManager.Instance.Factory.GetCommonService().GetStringFromSql("SELECT Description FROM PayItem WHERE Oid = @p0", this.PayItemOid);
			// Only the period-end bounds are named in the title, and each one only when it is set.
			// The pay-date bounds never appear in the title.
			this.DisplayName = "Super Schedule " + item
				+ (this.StartPeriodEndDate != DateTime.MinValue ? " period ends from " + this.StartPeriodEndDate.ToString("dd-MMM-yyyy") : "")
				+ (this.EndPeriodEndDate != DateTime.MinValue ? " to " + this.EndPeriodEndDate.ToString("dd-MMM-yyyy") : "");
		}

		private static object Date(DateTime date)
		{
			// Returning null makes "@pN IS NULL" true, so that bound matches every row.
			return date == DateTime.MinValue ? null : (object)date;
		}
	}
}
