using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Reads the account summary set that AccountService.GetAccountSummaryDataSet returns: the
	/// account and its transactions falling due (table AccountTransactionDue).
	/// </summary>
	public class AccountSummaryDR
	{
		/// <summary>
		/// The sum of the due transactions' unallocated amounts less their disputed amounts.
		/// </summary>
		public static decimal GetTransactionUnallocatedAmountLessDisputedAmount(DataSet accountSummaryDataSet)
		{
			decimal total = 0;
			foreach (DataRow row in accountSummaryDataSet.Tables["AccountTransactionDue"].Rows)
			{
				AccountTransactionDR transaction = new AccountTransactionDR(row);
				total += transaction.UnallocatedAmount - transaction.DisputedAmount;
			}
			return total;
		}

		/// <summary>
		/// One account to pay, as the payment list shows it.
		/// </summary>
		public class AccountToPay
		{
			public DataSet DataSet;
			public AccountDR AccountDR;
			public AccountTypeDR AccountTypeDR;
			public VeldazoDR EntityDR;
			private decimal amountDue;

			public void SetDetails(DataSet accountSummaryDataSet, AccountDR accountDR, AccountTypeDR accountTypeDR, VeldazoDR entityDR)
			{
				this.DataSet = accountSummaryDataSet;
				this.AccountDR = accountDR;
				this.AccountTypeDR = accountTypeDR;
				this.EntityDR = entityDR;
				this.amountDue = GetTransactionUnallocatedAmountLessDisputedAmount(accountSummaryDataSet);
			}

			public decimal AmountDue { get { return this.amountDue; } }
			public string Code { get { return this.AccountDR.Code; } }
			public string Description { get { return Convert.ToString(this.EntityDR.Row["Description"]) + " " + this.AccountDR.Description; } }
			public string AccountTypeCode { get { return this.AccountTypeDR.Code; } }
			public string EntityCode { get { return Convert.ToString(this.EntityDR.Row["Code"]); } }
		}
	}
}
