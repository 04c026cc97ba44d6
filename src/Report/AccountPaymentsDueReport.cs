/*
 * Copies the caller's list of accounts to pay into an in-memory table with five typed columns, in
 * list order, and makes it the report's data source without querying anything.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The accounts to pay as the payment list holds them: amount due and amount approved.
	/// </summary>
	public class AccountPaymentsDueReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(List<AccountSummaryDR.AccountToPay> accountsToPay)
		{
			DataTable table = new DataTable("PaymentsDue");
			table.Columns.Add("AccountCode", typeof(string));
			table.Columns.Add("Description", typeof(string));
			table.Columns.Add("AccountTypeCode", typeof(string));
			table.Columns.Add("AmountDue", typeof(decimal));
			table.Columns.Add("ApprovedPaymentAmount", typeof(decimal));
			foreach (AccountSummaryDR.AccountToPay accountToPay in accountsToPay)
			{
				// The approved amount comes from each entry's AccountDR, and the other values from
				// the entry itself. An empty list gives an empty table.
				table.Rows.Add(accountToPay.Code, accountToPay.Description, accountToPay.AccountTypeCode, accountToPay.AmountDue, accountToPay.AccountDR.ApprovedPaymentAmount);
			}
			this.DataSource = table;
			this.DisplayName = "Account Payments Due";
		}
	}
}
