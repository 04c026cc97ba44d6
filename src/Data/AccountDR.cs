/*
 * Maps one ledger account row to typed properties. Each property reads and writes the column of
 * the same name through VeldazoDR's GetString, GetInt, GetBool, GetDecimal, GetDateTime and
 * SetValue. The row comes from a DataRow, from the first row of a DataTable, or from the "Account"
 * table of a DataSet through the base. ConstructDataSet turns a definitions array into a one-row
 * set for a new record. It is shared, so AccountPointRewardDR builds its own set through it. No
 * property here computes anything: balances, aging amounts and dates hold exactly what was set.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// An account of the ledger: a receivable or payable account holds its transactions, balances and aging.
	/// </summary>
	public class AccountDR : VeldazoDR
	{
		/// <summary>
		/// Built once, when the type is first used, from typeof(AccountDR), and shared by every
		/// instance. Each sibling class holds its own array the same way, and such an array is what
		/// ConstructDataSet receives.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountDR));

		public AccountDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Uses only row 0. An empty table throws IndexOutOfRangeException, and further rows are
		/// ignored: a three-row table yields the first account.
		/// </summary>
		public AccountDR(DataTable table) : base(table.Rows[0])
		{
		}

		/// <summary>
		/// Passes the table name "Account" to the base. The set must therefore hold a table of that
		/// name, such as one made by ConstructDataSet("Account", DBColumnDefinitions).
		/// </summary>
		public AccountDR(DataSet dataSet) : base(dataSet, "Account")
		{
		}

		/// <summary>
		/// The string passed to each getter and setter is the column name and matches the property
		/// name. The compiler doesn't check it, so a rename must change both.
		/// </summary>
		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string ClientAccountNo { get { return this.GetString("ClientAccountNo"); } set { this.SetValue("ClientAccountNo", value); } }
		public int AccountType { get { return this.GetInt("AccountType"); } set { this.SetValue("AccountType", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		/// <summary>
		/// MainEntity, Company, Branch and the other int columns up to Audit are stored
		/// independently with no cross-check here. For example, a Branch can be set without a
		/// Company.
		/// </summary>
		public int MainEntity { get { return this.GetInt("MainEntity"); } set { this.SetValue("MainEntity", value); } }
		public int Company { get { return this.GetInt("Company"); } set { this.SetValue("Company", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		public int Currency { get { return this.GetInt("Currency"); } set { this.SetValue("Currency", value); } }
		public int Region { get { return this.GetInt("Region"); } set { this.SetValue("Region", value); } }
		public int Industry { get { return this.GetInt("Industry"); } set { this.SetValue("Industry", value); } }
		public int Channel { get { return this.GetInt("Channel"); } set { this.SetValue("Channel", value); } }
		public int TradingChain { get { return this.GetInt("TradingChain"); } set { this.SetValue("TradingChain", value); } }
		public int Source { get { return this.GetInt("Source"); } set { this.SetValue("Source", value); } }
		public int AccountStaff { get { return this.GetInt("AccountStaff"); } set { this.SetValue("AccountStaff", value); } }
		public int AccountInterestProfile { get { return this.GetInt("AccountInterestProfile"); } set { this.SetValue("AccountInterestProfile", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
		/// <summary>
		/// AccountStopped and AutoAllocateTransactions are only stored. No property in this class
		/// reacts to either flag.
		/// </summary>
		public bool AccountStopped { get { return this.GetBool("AccountStopped"); } set { this.SetValue("AccountStopped", value); } }
		public bool AutoAllocateTransactions { get { return this.GetBool("AutoAllocateTransactions"); } set { this.SetValue("AutoAllocateTransactions", value); } }
		/// <summary>
		/// CreditLimit and CreditRating are not compared with Balance in this class, so a balance
		/// above the limit is accepted.
		/// </summary>
		public decimal CreditLimit { get { return this.GetDecimal("CreditLimit"); } set { this.SetValue("CreditLimit", value); } }
		public int CreditRating { get { return this.GetInt("CreditRating"); } set { this.SetValue("CreditRating", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public string RemittanceAdviceNotes { get { return this.GetString("RemittanceAdviceNotes"); } set { this.SetValue("RemittanceAdviceNotes", value); } }
		/// <summary>
		/// ClosedDate is not tied to Active or OpenedDate. Setting one leaves the others as they
		/// were, so a closed date before the opened date is not rejected here.
		/// </summary>
		public DateTime OpenedDate { get { return this.GetDateTime("OpenedDate"); } set { this.SetValue("OpenedDate", value); } }
		public DateTime ClosedDate { get { return this.GetDateTime("ClosedDate"); } set { this.SetValue("ClosedDate", value); } }
		/// <summary>
		/// Balance, BalanceCurrent and BalanceFuture are three stored decimals. Balance is not
		/// computed as their sum here, and setting one doesn't change the others.
		/// </summary>
		public decimal Balance { get { return this.GetDecimal("Balance"); } set { this.SetValue("Balance", value); } }
		public decimal BalanceCurrent { get { return this.GetDecimal("BalanceCurrent"); } set { this.SetValue("BalanceCurrent", value); } }
		public decimal BalanceFuture { get { return this.GetDecimal("BalanceFuture"); } set { this.SetValue("BalanceFuture", value); } }
		/// <summary>
		/// MonthThis and Month1 to Month6 are seven independent amounts. Nothing in this class
		/// rolls them forward or adds them up.
		/// </summary>
		public decimal MonthThis { get { return this.GetDecimal("MonthThis"); } set { this.SetValue("MonthThis", value); } }
		public decimal Month1 { get { return this.GetDecimal("Month1"); } set { this.SetValue("Month1", value); } }
		public decimal Month2 { get { return this.GetDecimal("Month2"); } set { this.SetValue("Month2", value); } }
		public decimal Month3 { get { return this.GetDecimal("Month3"); } set { this.SetValue("Month3", value); } }
		public decimal Month4 { get { return this.GetDecimal("Month4"); } set { this.SetValue("Month4", value); } }
		public decimal Month5 { get { return this.GetDecimal("Month5"); } set { this.SetValue("Month5", value); } }
		public decimal Month6 { get { return this.GetDecimal("Month6"); } set { this.SetValue("Month6", value); } }
		public decimal Unallocated { get { return this.GetDecimal("Unallocated"); } set { this.SetValue("Unallocated", value); } }
		/// <summary>
		/// Each last-transaction amount has its own date column. Setting the amount leaves the date
		/// unchanged, so both must be set for them to agree.
		/// </summary>
		public decimal LastSettlorTransactionAmount { get { return this.GetDecimal("LastSettlorTransactionAmount"); } set { this.SetValue("LastSettlorTransactionAmount", value); } }
		public DateTime LastSettlorTransactionDate { get { return this.GetDateTime("LastSettlorTransactionDate"); } set { this.SetValue("LastSettlorTransactionDate", value); } }
		public decimal LastPrimaryInitiatorTransactionAmount { get { return this.GetDecimal("LastPrimaryInitiatorTransactionAmount"); } set { this.SetValue("LastPrimaryInitiatorTransactionAmount", value); } }
		public DateTime LastPrimaryInitiatorTransactionDate { get { return this.GetDateTime("LastPrimaryInitiatorTransactionDate"); } set { this.SetValue("LastPrimaryInitiatorTransactionDate", value); } }
		public decimal ApprovedPaymentAmount { get { return this.GetDecimal("ApprovedPaymentAmount"); } set { this.SetValue("ApprovedPaymentAmount", value); } }
		/// <summary>
		/// Setting DirectCreditBankAccount doesn't touch DirectCreditBankAccountChangedDateTime,
		/// and the class keeps no link between the two.
		/// </summary>
		public int DirectCreditBankAccount { get { return this.GetInt("DirectCreditBankAccount"); } set { this.SetValue("DirectCreditBankAccount", value); } }
		public DateTime DirectCreditBankAccountChangedDateTime { get { return this.GetDateTime("DirectCreditBankAccountChangedDateTime"); } set { this.SetValue("DirectCreditBankAccountChangedDateTime", value); } }
		public string DirectCreditBankReference { get { return this.GetString("DirectCreditBankReference"); } set { this.SetValue("DirectCreditBankReference", value); } }
		public int DirectDebitBankAccount { get { return this.GetInt("DirectDebitBankAccount"); } set { this.SetValue("DirectDebitBankAccount", value); } }
		public string DirectDebitBankReference { get { return this.GetString("DirectDebitBankReference"); } set { this.SetValue("DirectDebitBankReference", value); } }
		/// <summary>
		/// The direct-debit columns are stored independently. DirectDebitSuspend blocks nothing
		/// here. DirectDebitNextAmount and DirectDebitNextDate are not derived from the standard
		/// amount, the frequency, or the statement-balance flag and its discount.
		/// </summary>
		public int DirectDebitContactPoint { get { return this.GetInt("DirectDebitContactPoint"); } set { this.SetValue("DirectDebitContactPoint", value); } }
		public int DirectDebitFrequency { get { return this.GetInt("DirectDebitFrequency"); } set { this.SetValue("DirectDebitFrequency", value); } }
		public decimal DirectDebitNextAmount { get { return this.GetDecimal("DirectDebitNextAmount"); } set { this.SetValue("DirectDebitNextAmount", value); } }
		public DateTime DirectDebitNextDate { get { return this.GetDateTime("DirectDebitNextDate"); } set { this.SetValue("DirectDebitNextDate", value); } }
		public decimal DirectDebitStandardAmount { get { return this.GetDecimal("DirectDebitStandardAmount"); } set { this.SetValue("DirectDebitStandardAmount", value); } }
		public DateTime DirectDebitStandardNextDate { get { return this.GetDateTime("DirectDebitStandardNextDate"); } set { this.SetValue("DirectDebitStandardNextDate", value); } }
		public bool DirectDebitStatementBalance { get { return this.GetBool("DirectDebitStatementBalance"); } set { this.SetValue("DirectDebitStatementBalance", value); } }
		public decimal DirectDebitStatementBalanceDiscount { get { return this.GetDecimal("DirectDebitStatementBalanceDiscount"); } set { this.SetValue("DirectDebitStatementBalanceDiscount", value); } }
		public bool DirectDebitSuspend { get { return this.GetBool("DirectDebitSuspend"); } set { this.SetValue("DirectDebitSuspend", value); } }
		/// <summary>
		/// A plain string column with no format check in this class.
		/// </summary>
		public string CreditCardNumber { get { return this.GetString("CreditCardNumber"); } set { this.SetValue("CreditCardNumber", value); } }
		public bool CreditCardStatementBalance { get { return this.GetBool("CreditCardStatementBalance"); } set { this.SetValue("CreditCardStatementBalance", value); } }
		public string ExternalRewardsMemberId { get { return this.GetString("ExternalRewardsMemberId"); } set { this.SetValue("ExternalRewardsMemberId", value); } }
		public int OverrideAccountActualAddressContactPoint { get { return this.GetInt("OverrideAccountActualAddressContactPoint"); } set { this.SetValue("OverrideAccountActualAddressContactPoint", value); } }
		public string OverdueNotes { get { return this.GetString("OverdueNotes"); } set { this.SetValue("OverdueNotes", value); } }
		public DateTime OverdueNextActionDate { get { return this.GetDateTime("OverdueNextActionDate"); } set { this.SetValue("OverdueNextActionDate", value); } }
		public int OverdueCreditStaff { get { return this.GetInt("OverdueCreditStaff"); } set { this.SetValue("OverdueCreditStaff", value); } }
		public int StatementContactPoint { get { return this.GetInt("StatementContactPoint"); } set { this.SetValue("StatementContactPoint", value); } }
		public int StatementFrequency { get { return this.GetInt("StatementFrequency"); } set { this.SetValue("StatementFrequency", value); } }
		/// <summary>
		/// The statement dates, StatementLastNo and the count since the last statement hold what
		/// was set. None is advanced from StatementFrequency here, and
		/// AccountStatementDR.StatementNo is not read.
		/// </summary>
		public DateTime StatementLastDate { get { return this.GetDateTime("StatementLastDate"); } set { this.SetValue("StatementLastDate", value); } }
		public DateTime StatementNextDate { get { return this.GetDateTime("StatementNextDate"); } set { this.SetValue("StatementNextDate", value); } }
		public int StatementLastNo { get { return this.GetInt("StatementLastNo"); } set { this.SetValue("StatementLastNo", value); } }
		public int StatementTransactionCountSinceLastStatement { get { return this.GetInt("StatementTransactionCountSinceLastStatement"); } set { this.SetValue("StatementTransactionCountSinceLastStatement", value); } }
		public bool StatementSubstituteOutstanding { get { return this.GetBool("StatementSubstituteOutstanding"); } set { this.SetValue("StatementSubstituteOutstanding", value); } }
		/// <summary>
		/// PointBalance and PointSecondaryBalance are not summed from AccountPointRewardDR amounts
		/// in this class.
		/// </summary>
		public int PointsType { get { return this.GetInt("PointsType"); } set { this.SetValue("PointsType", value); } }
		public decimal PointBalance { get { return this.GetDecimal("PointBalance"); } set { this.SetValue("PointBalance", value); } }
		public decimal PointSecondaryBalance { get { return this.GetDecimal("PointSecondaryBalance"); } set { this.SetValue("PointSecondaryBalance", value); } }
		public int PointsStatementContactPoint { get { return this.GetInt("PointsStatementContactPoint"); } set { this.SetValue("PointsStatementContactPoint", value); } }
		public DateTime DateRewardAgreementSigned { get { return this.GetDateTime("DateRewardAgreementSigned"); } set { this.SetValue("DateRewardAgreementSigned", value); } }

		/// <summary>
		/// A set holding one table of the record's columns with one new row: its flags false, the rest empty.
		/// </summary>
		internal static DataSet ConstructDataSet(string tableName, DBColumnDefinition[] definitions)
		{
			// A fresh DataSet is made on every call, so two callers never share a table. The table
			// takes the name given, e.g. "AccountPointReward" from AccountPointRewardDR.
			DataSet dataSet = new DataSet();
			DataTable table = dataSet.Tables.Add(tableName);
			AddColumnsToTable(table, definitions);
			DataRow row = table.NewRow();
			// Only columns whose definition type is bool get a value, so a new record starts with
			// every flag false, e.g. an account with Active and AccountStopped both false. Other
			// columns keep what NewRow gave them. The row is indexed by definition name, so each
			// bool definition needs a column of that name from AddColumnsToTable.
			foreach (DBColumnDefinition definition in definitions)
			{
				if (definition.Type == typeof(bool))
				{
					row[definition.Name] = false;
				}
			}
			// The row is added only after its flags are set. Because the set's changes are never
			// accepted here, the row stays in RowState Added, so GetChanges on the set includes it
			// as new.
			table.Rows.Add(row);
			return dataSet;
		}
	}
}
