/*
 * Counts and values each branch's received and returned delivery notes for the calendar month that
 * holds the chosen date. The month runs from its first day up to that date. Each note is sorted
 * into the received side or the returned side by its IsGoodsReturn flag.
 */
using System;

namespace Veldazo.Report.Receivable
{
	/// <summary>
	/// Each branch's goods received in and returned on delivery notes in the month that ends on the
	/// chosen date: how many notes and their value.
	/// </summary>
	public class ReceivableBranchPerformanceDeliveryNoteAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int branchOid, DateTime monthEndDate)
		{
			// No date means the month is the current one, up to today.
			DateTime monthEnd = monthEndDate == DateTime.MinValue ? DateTime.Today : monthEndDate.Date;
			// Joining the lines repeats each note once per line, so the counts use
			// COUNT(DISTINCT). The CASE gives NULL for notes of the other kind, and COUNT ignores
			// NULLs. The line values are not rounded here.
			this.DataSource = new ReceivableReportQuery()
				.Between("DN.ReceivedDateTime", new DateTime(monthEnd.Year, monthEnd.Month, 1), monthEnd)
				.And("DN.Branch = {0}", branchOid)
				.Run("SELECT B.Code AS BranchCode, B.Description AS BranchDescription, " +
					"COUNT(DISTINCT CASE WHEN DN.IsGoodsReturn = 1 THEN NULL ELSE DN.Oid END) AS DeliveryNotes, " +
					"SUM(CASE WHEN DN.IsGoodsReturn = 1 THEN 0 ELSE DNL.Quantity * DNL.Price * (100 - ISNULL(DNL.DiscountPercent, 0)) / 100 END) AS ReceivedValue, " +
					"COUNT(DISTINCT CASE WHEN DN.IsGoodsReturn = 1 THEN DN.Oid ELSE NULL END) AS Returns, " +
					"SUM(CASE WHEN DN.IsGoodsReturn = 1 THEN DNL.Quantity * DNL.Price * (100 - ISNULL(DNL.DiscountPercent, 0)) / 100 ELSE 0 END) AS ReturnedValue " +
					"FROM DeliveryNote DN LEFT OUTER JOIN DeliveryNoteLine DNL ON DNL.DeliveryNote = DN.Oid LEFT OUTER JOIN Branch B ON B.Oid = DN.Branch",
					"GROUP BY B.Code, B.Description ORDER BY B.Code");
			this.DisplayName = "Branch Delivery Notes " + monthEnd.ToString("MMM yyyy");
		}
	}
}
