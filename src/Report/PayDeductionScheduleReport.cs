using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The deductions taken in the pays of a period end and/or pay date: each deduction line (of the
	/// pay item chosen, else of every item that takes its amount off the net pay and is no payment
	/// of it) with the staff member, reference and amount.
	/// </summary>
	public class PayDeductionScheduleReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int PayItemOid;
		public DateTime PeriodEndDate;
		public DateTime PayDate;

		public void Init()
		{
			string sql = "SELECT PayItem.Code AS PayItemCode, PayItem.Description AS PayItemDescription, Staff.Code AS StaffCode, Staff.Description AS StaffName, "
				+ "PayDetail.PeriodEndDate, PayDetail.PayDate, PayDetailLine.Reference, PayDetailLine.Amount "
				+ "FROM PayDetailLine INNER JOIN PayDetail ON PayDetail.Oid = PayDetailLine.PayDetail INNER JOIN Staff ON Staff.Oid = PayDetail.Staff "
				+ "INNER JOIN PayItem ON PayItem.Oid = PayDetailLine.PayItem "
				+ "WHERE PayDetailLine.Amount <> 0 AND (@p0 IS NULL OR PayDetail.PeriodEndDate = @p0) AND (@p1 IS NULL OR PayDetail.PayDate = @p1) ";
			if (this.PayItemOid != 0)
			{
				sql += "AND PayItem.Oid = @p2 ";
			}
			else
			{
				sql += "AND (PayItem.AddAmountTo1 = @p3 OR PayItem.AddAmountTo2 = @p3 OR PayItem.AddAmountTo3 = @p3) AND PayItem.CalcMethod NOT IN ("
					+ (int)enumPayItemCalcMethod.EmailerEmployer + "," + (int)enumPayItemCalcMethod.DEDUCTION_OTHER + ") ";
			}
			sql += "ORDER BY PayItem.SortOrder, PayItem.Code, Staff.Code";
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql,
				this.PeriodEndDate == DateTime.MinValue ? null : (object)this.PeriodEndDate, this.PayDate == DateTime.MinValue ? null : (object)this.PayDate,
				this.PayItemOid, (int)enumPayItemAdd.NetDeduct);
			this.DisplayName = "Deduction Schedule"
				+ (this.PeriodEndDate != DateTime.MinValue ? " period ending " + this.PeriodEndDate.ToString("dd-MMM-yyyy") : "")
				+ (this.PayDate != DateTime.MinValue ? " paid " + this.PayDate.ToString("dd-MMM-yyyy") : "");
		}
	}
}
