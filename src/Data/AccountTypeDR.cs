/*
 * Wraps one AccountType row with its code, description, active flag and AccountTypeGroup, plus
 * default tax, default cash receipt and cash payment transaction types and a control general
 * ledger account, all held as ints. Rows come from a DataRow or from the AccountType table of a
 * data set through the base class.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountTypeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountTypeDR));

		public AccountTypeDR(DataRow row) : base(row)
		{
		}

		public AccountTypeDR(DataSet dataSet) : base(dataSet, "AccountType")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public int AccountTypeGroup { get { return this.GetInt("AccountTypeGroup"); } set { this.SetValue("AccountTypeGroup", value); } }
		public int DefaultTax { get { return this.GetInt("DefaultTax"); } set { this.SetValue("DefaultTax", value); } }
		/// <summary>
		/// The cash receipt and cash payment defaults are two separate int columns, read and set
		/// independently.
		/// </summary>
		public int DefaultCashReceiptAccountTransactionType { get { return this.GetInt("DefaultCashReceiptAccountTransactionType"); } set { this.SetValue("DefaultCashReceiptAccountTransactionType", value); } }
		public int DefaultCashPaymentAccountTransactionType { get { return this.GetInt("DefaultCashPaymentAccountTransactionType"); } set { this.SetValue("DefaultCashPaymentAccountTransactionType", value); } }
		public int ControlGeneralLedgerAccount { get { return this.GetInt("ControlGeneralLedgerAccount"); } set { this.SetValue("ControlGeneralLedgerAccount", value); } }
	}
}
