/*
 * Lists, for each contract group, the accounts that name it in any of their eight contract group
 * columns. It also shows how many contract lines the group holds.
 */
namespace Veldazo.Report
{
	/// <summary>
	/// The accounts that use each contract group (in any of their eight contract group places),
	/// for one group or all, one branch or all.
	/// </summary>
	public class ReceivableContractGroupReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int ReceivableContractGroupOid { get; set; }
		public int BranchOid { get; set; }

		public void Init()
		{
			// The IN condition is tested once per account row. An account that names the same
			// group in two places still yields a single row. A group that no account uses never
			// appears. ContractLines is counted per group and repeats on each of that group's
			// account rows.
			this.DataSource = new ReceivableReportQuery()
				.And("RCG.Oid = {0}", this.ReceivableContractGroupOid)
				.And("A.Branch = {0}", this.BranchOid)
				.Run("SELECT RCG.Code AS ReceivableContractGroupCode, RCG.Description AS ReceivableContractGroupDescription, " +
					"(SELECT COUNT(*) FROM ReceivableContract RC WHERE RC.ReceivableContractGroup = RCG.Oid) AS ContractLines, " +
					"A.Code AS AccountCode, E.Description AS EntityName, B.Code AS BranchCode " +
					"FROM ReceivableContractGroup RCG INNER JOIN ReceivableAccount RA ON RCG.Oid IN (RA.ReceivableContractGroup, RA.SecondaryReceivableContractGroup, " +
					"RA.ThirdReceivableContractGroup, RA.FourthReceivableContractGroup, RA.FifthReceivableContractGroup, RA.SixthReceivableContractGroup, " +
					"RA.SeventhReceivableContractGroup, RA.EighthReceivableContractGroup) " +
					"INNER JOIN Account A ON A.Oid = RA.Oid LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity LEFT OUTER JOIN Branch B ON B.Oid = A.Branch",
					"ORDER BY RCG.Code, A.Code");
			this.DisplayName = "Receivable Contract Groups";
		}
	}
}
