/*
 * Gives a fixed asset transaction's row typed properties over a column list written out here.
 * FixedAssetDR.ConstructDataSet uses the same list to shape the empty FixedAssetTransaction table
 * it adds, so both stay in step through this one array.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A movement of a fixed asset's value (opening cost, purchase, a month's depreciation, sale), posted to the general
	/// ledger once.
	/// </summary>
	public class FixedAssetTransactionDR : VeldazoDR
	{
		/// <summary>
		/// Must list every column the properties read, since a table built from it has no others.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("FixedAsset", typeof(int)),
			new DBColumnDefinition("TransactionDate", typeof(DateTime)),
			new DBColumnDefinition("TransactionType", typeof(int)),
			new DBColumnDefinition("Amount", typeof(decimal)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("PostedToGeneralLedger", typeof(bool)),
			new DBColumnDefinition("PostedDateTime", typeof(DateTime))
		};

		/// <summary>
		/// Only a row constructor: rows come from a table already built, such as that one.
		/// </summary>
		public FixedAssetTransactionDR(DataRow row) : base(row)
		{
		}

		public int FixedAsset { get { return this.GetInt("FixedAsset"); } set { this.SetValue("FixedAsset", value); } }
		public DateTime TransactionDate { get { return this.GetDateTime("TransactionDate"); } set { this.SetValue("TransactionDate", value); } }
		/// <summary>
		/// Stored as an int; the enum cast does not check it, so an unknown number passes through
		/// unchanged.
		/// </summary>
		public enumFixedAssetTransactionType TransactionType { get { return (enumFixedAssetTransactionType)this.GetInt("TransactionType"); } set { this.SetValue("TransactionType", (int)value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool PostedToGeneralLedger { get { return this.GetBool("PostedToGeneralLedger"); } set { this.SetValue("PostedToGeneralLedger", value); } }
		public DateTime PostedDateTime { get { return this.GetDateTime("PostedDateTime"); } set { this.SetValue("PostedDateTime", value); } }
	}
}
