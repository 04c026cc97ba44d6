/*
 * Wraps one recurring invoice row: the account, branch, department and ledger account keys, its
 * text, quantity and price, how often it repeats, its next date, and how many payments remain.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableRecurringInvoiceDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableRecurringInvoiceDR));

		public ReceivableRecurringInvoiceDR(DataRow row) : base(row)
		{
		}

		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public string Reference { get { return this.GetString("Reference"); } set { this.SetValue("Reference", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string ClientNotes { get { return this.GetString("ClientNotes"); } set { this.SetValue("ClientNotes", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); } }
		/// <summary>
		/// enumFrequency is stored as an int, the same enum ReportListDR uses. The cast back is not
		/// checked, so an unknown number reads as an unnamed value.
		/// </summary>
		public enumFrequency Frequency { get { return (enumFrequency)this.GetInt("Frequency"); } set { this.SetValue("Frequency", (int)value); } }
		/// <summary>
		/// NextDate and RemainingPayments are plain columns; nothing here moves NextDate on by
		/// Frequency or counts RemainingPayments down.
		/// </summary>
		public DateTime NextDate { get { return this.GetDateTime("NextDate"); } set { this.SetValue("NextDate", value); } }
		public int RemainingPayments { get { return this.GetInt("RemainingPayments"); } set { this.SetValue("RemainingPayments", value); } }
	}
}
