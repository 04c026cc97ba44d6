using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The account module's records that every module shares: bank accounts and direct debits.
	/// </summary>
	public partial class CommonService
	{
		public DataSet GetBankAccountDataSet(int bankAccountOid)
		{
			return this.GetRecordDataSet("BankAccount", bankAccountOid);
		}

		/// <summary>
		/// Saves the bank account after checking its numbers.
		/// </summary>
		public DataSet SetBankAccountDataSet(DataSet dataSet)
		{
			BankAccountDR dr = new BankAccountDR(dataSet);
			string reason = "";
			if (dr.Row.RowState != DataRowState.Deleted && !dr.IsValid(ref reason))
			{
				throw new Exception(reason);
			}
			if (dr.Row.RowState == DataRowState.Added || dr.Row.RowState == DataRowState.Modified)
			{
				dr.ChangedDateTime = DateTime.Now;
			}
			AccountService.SetEmptyFlagsFalse(dataSet);
			return this.SaveDataSet(dataSet, "BankAccount");
		}

		public void DeleteBankAccount(int bankAccountOid)
		{
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM Account WHERE DirectCreditBankAccount = @p0 OR DirectDebitBankAccount = @p0", bankAccountOid)) > 0)
			{
				throw new Exception("The bank account is used by accounts and cannot be deleted");
			}
			this.DeleteRecord("BankAccount", bankAccountOid);
		}

		public DataSet GetDirectDebitDataSet(int directDebitOid)
		{
			return this.GetRecordDataSet("DirectDebit", directDebitOid);
		}

		/// <summary>
		/// Saves the direct debit: it needs an account, a date and an amount, and a posted one no
		/// longer changes.
		/// </summary>
		public DataSet SetDirectDebitDataSet(DataSet dataSet)
		{
			DirectDebitDR dr = new DirectDebitDR(dataSet);
			if (dr.Account == 0)
			{
				throw new Exception("An account must be entered");
			}
			if (dr.TransactionDate == DateTime.MinValue)
			{
				throw new Exception("A transaction date must be entered");
			}
			if (dr.Amount == 0)
			{
				throw new Exception("An amount must be entered");
			}
			if (dr.Oid > 0 && this.GetScalar("SELECT PostedDateTime FROM DirectDebit WHERE Oid = @p0", dr.Oid) is DateTime)
			{
				throw new Exception("The direct debit has been posted and cannot be changed");
			}
			return this.SaveDataSet(dataSet, "DirectDebit");
		}

		/// <summary>
		/// Whether the user may create direct debits: the database manager's direct debit role.
		/// </summary>
		public DataTable GetDirectDebitNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(this.GetDatabaseManagerDR().DirectDebitSecurityRole, "direct debits");
		}

		public void DeleteDirectDebit(int directDebitOid)
		{
			if (this.GetScalar("SELECT PostedDateTime FROM DirectDebit WHERE Oid = @p0", directDebitOid) is DateTime)
			{
				throw new Exception("The direct debit has been posted and cannot be deleted");
			}
			this.DeleteRecord("DirectDebit", directDebitOid);
		}

		public DataSet GetAccountInterestProfileDataSet(int accountInterestProfileOid)
		{
			return this.Factory.GetAccountService().GetAccountInterestProfileDataSet(accountInterestProfileOid);
		}
	}
}
