using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A bank account the cash book keeps: its general ledger account, the bank account it is
	/// (BankAccount, for the numbers), where its statement files are read from and its direct
	/// debit and credit files written to, and the last statement reconciled.
	/// </summary>
	public class CashBookBankAccountDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookBankAccountDR));

		public CashBookBankAccountDR(DataRow row) : base(row)
		{
		}

		public CashBookBankAccountDR(DataSet dataSet) : base(dataSet, "CashBookBankAccount")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int Company { get { return this.GetInt("Company"); } set { this.SetValue("Company", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		public int Currency { get { return this.GetInt("Currency"); } set { this.SetValue("Currency", value); } }
		public int BankAccount { get { return this.GetInt("BankAccount"); } set { this.SetValue("BankAccount", value); } }
		public int LastStatementNo { get { return this.GetInt("LastStatementNo"); } set { this.SetValue("LastStatementNo", value); } }
		public string StatementImportPath { get { return this.GetString("StatementImportPath"); } set { this.SetValue("StatementImportPath", value); } }
		public string PaymentFileExportPath { get { return this.GetString("PaymentFileExportPath"); } set { this.SetValue("PaymentFileExportPath", value); } }
	}
}
