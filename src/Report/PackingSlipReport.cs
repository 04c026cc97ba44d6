using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The printed packing slips: each line of the listed slips under its order code, slip number,
	/// customer and dispatch details.
	/// </summary>
	public class PackingSlipReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Reads the slips; holdText (why delivery is held) is printed on each line when given;
		/// copy marks a reprint; quantitiesOnly leaves the prices out.
		/// </summary>
		public void Init(List<int> packingSlipOids, bool copy, string holdText, bool quantitiesOnly, bool suppressBranchDetails)
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			List<string> names = new List<string>();
			foreach (int oid in packingSlipOids)
			{
				names.Add(query.Value(oid));
			}
			query.AndIf(true, names.Count == 0 ? "1 = 0" : "PS.Oid IN (" + string.Join(", ", names.ToArray()) + ")");
			DataTable table = query.Run("SELECT SO.Code + '-' + CAST(PS.PackingSlipNo AS varchar(10)) AS PackingSlipNo, PS.DispatchedDateTime, PS.TakenBy, " +
				(suppressBranchDetails ? "" : "B.Description AS Branch, ") + "A.Code AS AccountCode, E.Description AS EntityName, PS.PackingSlipNotes, " +
				"S.Code AS StockCode, S.FullDescription, PSL.Quantity" + (quantitiesOnly ? "" : ", SOL.Price, SOL.DiscountPercent") +
				" FROM PackingSlip PS INNER JOIN SalesOrder SO ON SO.Oid = PS.SalesOrder INNER JOIN Account A ON A.Oid = SO.ReceivableAccount " +
				"LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity LEFT OUTER JOIN Branch B ON B.Oid = PS.Branch " +
				"LEFT OUTER JOIN PackingSlipLine PSL ON PSL.PackingSlip = PS.Oid LEFT OUTER JOIN SalesOrderLine SOL ON SOL.Oid = PSL.SalesOrderLine " +
				"LEFT OUTER JOIN Stock S ON S.Oid = PSL.Stock", "ORDER BY PS.Oid, PSL.Oid");
			if (!string.IsNullOrEmpty(holdText))
			{
				table.Columns.Add("Hold", typeof(string));
				foreach (DataRow row in table.Rows)
				{
					row["Hold"] = holdText;
				}
			}
			this.DataSource = table;
			this.DisplayName = (copy ? "Copy " : "") + "Packing Slip";
		}

		/// <summary>
		/// The report as a document (its title and rows as text).
		/// </summary>
		public byte[] GetPDF()
		{
			return ReceivableReportQuery.GetText(this.DisplayName, (DataTable)this.DataSource);
		}
	}
}
