/*
 * Lists every journal line posted with one tax between optional dates, and sets the tax recorded
 * on each line beside what the tax's rates give on its amount. A total row closes the list. Init
 * must run after the public fields are set. It reads the tax through TaxDR, queries the lines and
 * fills the two added columns row by row. It then sorts by variance if asked, adds the totals and
 * binds the table as DataSource.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The journal lines that carried the tax chosen, dated in the range (of the instigator chosen):
	/// each line's amount before tax, the tax recorded with it, the tax its rates give on that amount
	/// and the variance (recorded less worked out), with totals.
	/// </summary>
	public class GeneralLedgerJournalTaxVarianceReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			None = 0,
			JournalDate = 1,
			Account = 2,
			Variance = 3
		}

		/// <summary>
		/// None and Variance both make the query order by journal and line. The Variance sort is
		/// applied later in memory, because that column only exists after the loop.
		/// </summary>
		public enumReportOrder ReportOrder;
		public int TaxOid;
		public enumGeneralLedgerJournalInstigatorSelector Instigator = enumGeneralLedgerJournalInstigatorSelector.All;
		public DateTime JournalBeginDate;
		public DateTime JournalEndDate;

		public void Init()
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			TaxDR taxDR = new TaxDR(commonService.GetTaxDataSet(false, this.TaxOid));
			string sql = @"SELECT J.Oid AS Journal, J.JournalDate, J.Code, A.Code AS Account, L.Description, L.CurrencyAmount AS Amount, L.TaxAmount AS TaxRecorded
FROM GeneralLedgerJournalLine L INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal
LEFT OUTER JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount
WHERE L.Tax = @p0 AND (J.JournalDate >= @p1 OR @p1 IS NULL) AND (J.JournalDate < @p2 OR @p2 IS NULL)";
			if (this.Instigator != enumGeneralLedgerJournalInstigatorSelector.All && this.Instigator != enumGeneralLedgerJournalInstigatorSelector.Undefined)
			{
				sql += " AND COALESCE(J.Instigator, 0) = @p3";
			}
			sql += " ORDER BY " + (this.ReportOrder == enumReportOrder.JournalDate ? "J.JournalDate, J.Oid, L.Oid"
				: this.ReportOrder == enumReportOrder.Account ? "A.Code, J.JournalDate, L.Oid" : "J.Oid, L.Oid");
			// A DateTime.MinValue bound becomes NULL, which makes its OR ... IS NULL test true and
			// leaves that end open. The end date gets a day added and is compared with <, so lines
			// timed at any hour of the end day are kept. @p3 is always passed but is read only
			// when the instigator clause was added.
			DataTable table = commonService.GetDataTableFromSql(sql, this.TaxOid, this.JournalBeginDate == DateTime.MinValue ? (object)null : this.JournalBeginDate.Date,
				this.JournalEndDate == DateTime.MinValue ? (object)null : this.JournalEndDate.Date.AddDays(1), (int)this.Instigator);
			table.Columns.Add("TaxWorkedOut", typeof(decimal));
			table.Columns.Add("Variance", typeof(decimal));
			decimal amount = 0, recorded = 0, workedOut = 0;
			foreach (DataRow row in table.Rows)
			{
				decimal tax1, tax2, tax3;
				taxDR.CalculateTax(LedgerWork.Dec(row["Amount"]), out tax1, out tax2, out tax3);
				row["TaxRecorded"] = LedgerWork.Dec(row["TaxRecorded"]);
				row["TaxWorkedOut"] = tax1 + tax2 + tax3;
				// Variance is recorded less worked out: 15.00 recorded against 14.95 from the
				// rates gives 0.05.
				row["Variance"] = LedgerWork.Dec(row["TaxRecorded"]) - (tax1 + tax2 + tax3);
				amount += LedgerWork.Dec(row["Amount"]);
				recorded += LedgerWork.Dec(row["TaxRecorded"]);
				workedOut += tax1 + tax2 + tax3;
			}
			if (this.ReportOrder == enumReportOrder.Variance)
			{
				DataView view = new DataView(table);
				view.Sort = "Variance DESC";
				table = view.ToTable();
			}
			// The total row is added after any sort, so it always stays last, and its Variance is
			// the difference of the totals.
			DataRow total = table.NewRow();
			total["Description"] = "Total";
			total["Amount"] = amount;
			total["TaxRecorded"] = recorded;
			total["TaxWorkedOut"] = workedOut;
			total["Variance"] = recorded - workedOut;
			table.Rows.Add(total);
			this.DataSource = table;
			this.DisplayName = "General Ledger Journal Tax Variance " + taxDR.Code;
		}
	}
}
