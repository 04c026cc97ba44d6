using System.Collections.Generic;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The price file's discount groups (of one national supplier's items, codes starting with the
	/// text given) with the spread of members' discounts and whether this database has a discount
	/// group of the same code; written to a .csv file too when a path is given.
	/// </summary>
	public class GarleRixDiscountGroupReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int nationalSupplierOid, string codeStartsWith, bool hasLocalDiscountGroup, bool hasNoLocalDiscountGroup, string exportPathAndFilename,
			CommonService garleRixService, CommonService localService)
		{
			DataTable table = new Report.StockReportQuery()
				.And("GarleRixDiscountGroup.Oid IN (SELECT GarleRixDiscountGroup FROM GarleRix WHERE NationalSupplier = {0})", nationalSupplierOid)
				.And("GarleRixDiscountGroup.Code LIKE {0}", string.IsNullOrEmpty(codeStartsWith) ? "" : codeStartsWith + "%")
				.Run("SELECT GarleRixDiscountGroup.Code, GarleRixDiscountGroup.Description, GarleRixDiscountGroup.LowDiscountPercent, GarleRixDiscountGroup.HighDiscountPercent,"
					+ " GarleRixDiscountGroup.MeanDiscountPercent, GarleRixDiscountGroup.ModeDiscountPercent,"
					+ " (SELECT COUNT(*) FROM GarleRix WHERE GarleRix.GarleRixDiscountGroup = GarleRixDiscountGroup.Oid) AS Items FROM GarleRixDiscountGroup",
					"ORDER BY GarleRixDiscountGroup.Code", garleRixService);
			HashSet<string> local = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
			foreach (DataRow row in localService.GetDataTableFromSql("SELECT Code FROM DiscountGroup").Rows)
			{
				local.Add(System.Convert.ToString(row["Code"]));
			}
			table.Columns.Add("HasLocalDiscountGroup", typeof(bool));
			foreach (DataRow row in table.Select())
			{
				bool has = local.Contains(System.Convert.ToString(row["Code"]));
				if ((hasLocalDiscountGroup && !has) || (hasNoLocalDiscountGroup && has))
				{
					table.Rows.Remove(row);
					continue;
				}
				row["HasLocalDiscountGroup"] = has;
			}
			if (!string.IsNullOrEmpty(exportPathAndFilename))
			{
				Report.StockReportQuery.Export(table, exportPathAndFilename);
			}
			this.DataSource = table;
			this.DisplayName = "GarleRix Discount Groups";
		}
	}
}
