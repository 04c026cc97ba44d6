/*
 * Wraps one Branch row: its code and names, company, contact points, manager and sales order
 * references, label printer and cash book defaults, invoice and statement message overrides and
 * the sender name and address used for receivables. References are held as ints and text as
 * strings, all read and written by column name through the base class. AddNonDBColumnsToTable
 * extends a table with two address text columns that no property here reads.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class BranchDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(BranchDR));

		public BranchDR(DataRow row) : base(row)
		{
		}

		public BranchDR(DataSet dataSet) : base(dataSet, "Branch")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string BranchName { get { return this.GetString("BranchName"); } set { this.SetValue("BranchName", value); } }
		public int Company { get { return this.GetInt("Company"); } set { this.SetValue("Company", value); } }
		public string ContactDetails { get { return this.GetString("ContactDetails"); } set { this.SetValue("ContactDetails", value); } }
		/// <summary>
		/// The actual and postal addresses are held here as two int references; the ActualAddress
		/// and PostalAddress text columns added below sit beside them in the table.
		/// </summary>
		public int ActualAddressContactPoint { get { return this.GetInt("ActualAddressContactPoint"); } set { this.SetValue("ActualAddressContactPoint", value); } }
		public int PostalAddressContactPoint { get { return this.GetInt("PostalAddressContactPoint"); } set { this.SetValue("PostalAddressContactPoint", value); } }
		public int BranchManager { get { return this.GetInt("BranchManager"); } set { this.SetValue("BranchManager", value); } }
		public int SalesOrderPostingBranch { get { return this.GetInt("SalesOrderPostingBranch"); } set { this.SetValue("SalesOrderPostingBranch", value); } }
		public int SalesOrderCoordinatorStaff { get { return this.GetInt("SalesOrderCoordinatorStaff"); } set { this.SetValue("SalesOrderCoordinatorStaff", value); } }
		public int AddressLabelPrinter { get { return this.GetInt("AddressLabelPrinter"); } set { this.SetValue("AddressLabelPrinter", value); } }
		public int DefaultCashBookBankAccount { get { return this.GetInt("DefaultCashBookBankAccount"); } set { this.SetValue("DefaultCashBookBankAccount", value); } }
		/// <summary>
		/// The two override messages are plain strings; nothing in this class falls back to another
		/// message when they are empty.
		/// </summary>
		public string OverrideReceivableInvoiceStandardMessage { get { return this.GetString("OverrideReceivableInvoiceStandardMessage"); } set { this.SetValue("OverrideReceivableInvoiceStandardMessage", value); } }
		public string OverrideReceivableStatementStandardMessage { get { return this.GetString("OverrideReceivableStatementStandardMessage"); } set { this.SetValue("OverrideReceivableStatementStandardMessage", value); } }
		public string AccountsReceivableFromSenderName { get { return this.GetString("AccountsReceivableFromSenderName"); } set { this.SetValue("AccountsReceivableFromSenderName", value); } }
		public string AccountsReceivableFromEmailAddress { get { return this.GetString("AccountsReceivableFromEmailAddress"); } set { this.SetValue("AccountsReceivableFromEmailAddress", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// Each name goes through the base class's AddColumnToTable, and only the given table
			// is changed, so a table built elsewhere lacks these columns unless this is called on
			// it too.
			AddColumnToTable(table, "ActualAddress", typeof(string));
			AddColumnToTable(table, "PostalAddress", typeof(string));
		}
	}
}
