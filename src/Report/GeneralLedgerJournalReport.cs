/*
 * Lists one general ledger journal's lines with account, company, branch, department and
 * reference, splits each amount into debit and credit, and appends a total row. Init(oid) stores
 * the oid as JournalNumber and then runs Init(), which refuses 0 as an unposted journal.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A journal's lines (the journal of JournalNumber, of the instigator chosen where one is), with
	/// its date, code and description, debits and credits and their totals.
	/// </summary>
	public class GeneralLedgerJournalReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int JournalNumber;
		public enumGeneralLedgerJournalInstigatorSelector Instigator = enumGeneralLedgerJournalInstigatorSelector.Undefined;

		public void Init(int generalLedgerJournalOid)
		{
			this.JournalNumber = generalLedgerJournalOid;
			this.Init();
		}

		public void Init()
		{
			if (this.JournalNumber == 0)
			{
				throw new Exception("The journal has not been posted to the general ledger");
			}
			// Positive amounts become debits and negative ones become credits shown as positive
			// numbers: 150 gives a debit of 150, and -40 gives a credit of 40.
			string sql = @"SELECT J.Oid AS Journal, J.JournalDate, J.Code, J.Description AS JournalDescription, A.Code AS Account, A.Description AS AccountDescription,
C.Code AS Company, B.Code AS Branch, D.Code AS Department, L.Reference, L.Description,
CASE WHEN L.Amount > 0 THEN L.Amount ELSE 0 END AS Debit, CASE WHEN L.Amount < 0 THEN -L.Amount ELSE 0 END AS Credit
FROM GeneralLedgerJournal J INNER JOIN GeneralLedgerJournalLine L ON L.GeneralLedgerJournal = J.Oid
LEFT OUTER JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount
LEFT OUTER JOIN Company C ON C.Oid = L.Company
LEFT OUTER JOIN Branch B ON B.Oid = L.Branch
LEFT OUTER JOIN Department D ON D.Oid = L.Department
WHERE J.Oid = @p0";
			// All and Undefined add no instigator condition. The instigator value is still passed
			// as the second parameter, so @p1 exists whenever the condition is added.
			if (this.Instigator != enumGeneralLedgerJournalInstigatorSelector.All && this.Instigator != enumGeneralLedgerJournalInstigatorSelector.Undefined)
			{
				sql += " AND COALESCE(J.Instigator, 0) = @p1";
			}
			DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql + " ORDER BY L.Oid", this.JournalNumber, (int)this.Instigator);
			decimal debit = 0;
			decimal credit = 0;
			foreach (DataRow row in table.Rows)
			{
				debit += LedgerWork.Dec(row["Debit"]);
				credit += LedgerWork.Dec(row["Credit"]);
			}
			// The total row fills only Description, Debit and Credit; every other column stays
			// empty.
			DataRow total = table.NewRow();
			total["Description"] = "Total";
			total["Debit"] = debit;
			total["Credit"] = credit;
			table.Rows.Add(total);
			this.DataSource = table;
			this.DisplayName = "General Ledger Journal " + this.JournalNumber;
		}
	}
}
