/*
 * Shows each active receivable account with the code of the group in each of its eight contract
 * group columns. The SELECT and FROM text are grown side by side from one list of column names.
 * Each column gets its own aliased join.
 */
namespace Veldazo.Report
{
	/// <summary>
	/// Each active account with the codes of its eight contract groups.
	/// </summary>
	public class ReceivableAccountContractGroupReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder { None = 0, AccountCode = 1, EntityName = 2 }

		public enumReportOrder ReportOrder { get; set; }

		public void Init()
		{
			string select = "SELECT A.Code AS AccountCode, E.Description AS EntityName";
			string from = " FROM ReceivableAccount RA INNER JOIN Account A ON A.Oid = RA.Oid LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity";
			string[] places = { "ReceivableContractGroup", "SecondaryReceivableContractGroup", "ThirdReceivableContractGroup", "FourthReceivableContractGroup",
				"FifthReceivableContractGroup", "SixthReceivableContractGroup", "SeventhReceivableContractGroup", "EighthReceivableContractGroup" };
			// Each pass adds alias G0 to G7. When i is 1, it adds the column "G1.Code AS
			// SecondaryReceivableContractGroup" and a LEFT OUTER JOIN on
			// RA.SecondaryReceivableContractGroup. An empty place therefore gives a null code and
			// does not drop the account. The array order sets the column order.
			for (int i = 0; i < places.Length; i++)
			{
				select += ", G" + i + ".Code AS " + places[i];
				from += " LEFT OUTER JOIN ReceivableContractGroup G" + i + " ON G" + i + ".Oid = RA." + places[i];
			}
			// None, AccountCode and any other value all sort by account code alone.
			this.DataSource = new ReceivableReportQuery()
				.AndIf(true, "A.Active = 1")
				.Run(select + from, "ORDER BY " + (this.ReportOrder == enumReportOrder.EntityName ? "E.Description, A.Code" : "A.Code"));
			this.DisplayName = "Account Contract Groups";
		}
	}
}
