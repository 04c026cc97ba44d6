/*
 * Wraps one StockTransfer data row with typed properties keyed by column name, including a status
 * held as an integer and cast to enumStockTransferStatus. The row records who requested and
 * entered the transfer, who sent it out and took it in and when, and whether it has been posted to
 * a general ledger journal. IsValid is the only rule here: it checks the two branches and reports
 * failure only by throwing.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A transfer of stock from one branch to another.
	/// </summary>
	public class StockTransferDR : VeldazoDR
	{
		/// <summary>
		/// Computed once, when the class is first used, from this type's definition.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockTransferDR));

		public StockTransferDR(DataRow row) : base(row)
		{
		}

		public StockTransferDR(DataSet dataSet) : base(dataSet, "StockTransfer")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		/// <summary>
		/// The getter casts the stored int with no range check, so an integer with no named member
		/// comes back as that raw enum value.
		/// </summary>
		public enumStockTransferStatus Status { get { return (enumStockTransferStatus)this.GetInt("Status"); } set { this.SetValue("Status", (int)value); } }
		public int FromBranch { get { return this.GetInt("FromBranch"); } set { this.SetValue("FromBranch", value); } }
		public int ToBranch { get { return this.GetInt("ToBranch"); } set { this.SetValue("ToBranch", value); } }
		public int RequestedByStaff { get { return this.GetInt("RequestedByStaff"); } set { this.SetValue("RequestedByStaff", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public int TransferOutByStaff { get { return this.GetInt("TransferOutByStaff"); } set { this.SetValue("TransferOutByStaff", value); } }
		public DateTime TransferOutDate { get { return this.GetDateTime("TransferOutDate"); } set { this.SetValue("TransferOutDate", value); } }
		public int TransferInByStaff { get { return this.GetInt("TransferInByStaff"); } set { this.SetValue("TransferInByStaff", value); } }
		public DateTime TransferInDate { get { return this.GetDateTime("TransferInDate"); } set { this.SetValue("TransferInDate", value); } }
		public string Notes { get { return this.GetString("Notes"); } set { this.SetValue("Notes", value); } }
		public bool PostedToGeneralLedger { get { return this.GetBool("PostedToGeneralLedger"); } set { this.SetValue("PostedToGeneralLedger", value); } }
		public int GeneralLedgerJournal { get { return this.GetInt("GeneralLedgerJournal"); } set { this.SetValue("GeneralLedgerJournal", value); } }
		/// <summary>
		/// Throws unless both branches are entered and differ.
		/// </summary>
		public void IsValid()
		{
			// Zero and negative values both count as not entered; for example, FromBranch 0 throws
			// here before ToBranch is looked at.
			if (this.FromBranch <= 0)
			{
				throw new Exception("From branch must be entered");
			}
			if (this.ToBranch <= 0)
			{
				throw new Exception("To branch must be entered");
			}
			// Checked last, so FromBranch 3 and ToBranch 3 pass both entry checks and fail only
			// here.
			if (this.FromBranch == this.ToBranch)
			{
				throw new Exception("From and to branch must differ");
			}
		}
	}
}
