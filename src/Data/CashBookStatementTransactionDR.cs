using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One transaction of a bank account's statement (money in positive), keyed, imported or made
	/// by a till closure or payment run; its CashBookStatementTransactionAnalysis lines say what it
	/// was for and add up to its Amount when it is FullyAnalysed. CashBookStatement is the statement
	/// it was reconciled on.
	/// </summary>
	public class CashBookStatementTransactionDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookStatementTransactionDR));

		public CashBookStatementTransactionDR(DataRow row) : base(row)
		{
		}

		public CashBookStatementTransactionDR(DataSet dataSet) : base(dataSet, "CashBookStatementTransaction")
		{
		}

		public int CashBookBankAccount { get { return this.GetInt("CashBookBankAccount"); } set { this.SetValue("CashBookBankAccount", value); } }
		public DateTime TransactionDate { get { return this.GetDateTime("TransactionDate"); } set { this.SetValue("TransactionDate", value); } }
		public DateTime PresentedDate { get { return this.GetDateTime("PresentedDate"); } set { this.SetValue("PresentedDate", value); } }
		public enumCashBookStatementTransactionBankTransactionType BankTransactionType { get { return (enumCashBookStatementTransactionBankTransactionType)this.GetInt("BankTransactionType"); } set { this.SetValue("BankTransactionType", (int)value); } }
		public string Particulars { get { return this.GetString("Particulars"); } set { this.SetValue("Particulars", value); } }
		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Reference { get { return this.GetString("Reference"); } set { this.SetValue("Reference", value); } }
		public string OtherPartyDescription { get { return this.GetString("OtherPartyDescription"); } set { this.SetValue("OtherPartyDescription", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public bool FullyAnalysed { get { return this.GetBool("FullyAnalysed"); } set { this.SetValue("FullyAnalysed", value); } }
		public int CashBookStatement { get { return this.GetInt("CashBookStatement"); } set { this.SetValue("CashBookStatement", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }

		/// <summary>
		/// The part of the amount no analysis line covers yet, as the browses' SQL works it out.
		/// </summary>
		public decimal StillToAnalyseAmount
		{
			get { return this.GetDecimal("StillToAnalyseAmount"); }
		}

		/// <summary>
		/// Adds an analysis line to the transaction of the set (tables CashBookStatementTransaction
		/// and CashBookStatementTransactionAnalysis) for what is left to analyse of the amount given:
		/// the account's branch, department and company where an account is given, the tax's amounts
		/// worked out from the tax given. The transaction is FullyAnalysed once nothing is left.
		/// </summary>
		public static DataRow AddAnalysisLine(DataSet dataSet, int staffOid, DateTime transactionDate, AccountDR accountDR, int accountTransactionTypeOid,
			int generalLedgerAccountOid, int companyOid, int branchOid, int departmentOid, TaxDR taxDR, decimal amount, string reference,
			string description, int bankAccountOid, string bankReference)
		{
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(dataSet);
			DataTable analysis = dataSet.Tables["CashBookStatementTransactionAnalysis"];
			AddColumnsToTable(analysis, CashBookStatementTransactionAnalysisDR.DBColumnDefinitions);
			CashBookStatementTransactionAnalysisDR.AddNonDBColumnsToTable(analysis);
			decimal analysed = 0;
			foreach (DataRow row in analysis.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					analysed += new CashBookStatementTransactionAnalysisDR(row).Amount;
				}
			}
			decimal remaining = amount - analysed;
			if (remaining == 0)
			{
				throw new Exception("The transaction is already fully analysed");
			}
			if (taxDR == null || taxDR.Oid == 0)
			{
				throw new Exception("A valid tax code must be entered");
			}
			CashBookStatementTransactionAnalysisDR line = new CashBookStatementTransactionAnalysisDR(analysis.NewRow());
			line.CashBookStatementTransaction = transactionDR.Oid;
			line.TransactionDate = transactionDate;
			line.Account = accountDR == null ? 0 : accountDR.Oid;
			line.AccountTransactionType = accountTransactionTypeOid;
			line.GeneralLedgerAccount = accountDR == null ? generalLedgerAccountOid : 0;
			line.Company = accountDR == null ? companyOid : accountDR.Company;
			line.Branch = accountDR == null ? branchOid : accountDR.Branch;
			line.Department = accountDR == null ? departmentOid : accountDR.Department;
			line.Row["AccountDescription"] = accountDR == null ? "" : accountDR.Description;
			line.Amount = remaining;
			line.Reference = reference ?? "";
			line.Description = description ?? "";
			line.BankAccount = bankAccountOid;
			line.BankReference = bankReference ?? "";
			line.EnteredByStaff = staffOid;
			line.EnteredDateTime = DateTime.Now;
			line.Tax = taxDR.Oid;
			decimal net, tax1, tax2, tax3;
			taxDR.CalculateNetTax(remaining, out net, out tax1, out tax2, out tax3);
			line.TaxAmount1 = tax1;
			line.TaxAmount2 = tax2;
			line.TaxAmount3 = tax3;
			line.Posted = false;
			analysis.Rows.Add(line.Row);
			transactionDR.FullyAnalysed = true;
			return line.Row;
		}

		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "StillToAnalyseAmount", typeof(decimal));
			AddColumnToTable(table, "CashBookBankAccountDescription", typeof(string));
		}
	}
}
