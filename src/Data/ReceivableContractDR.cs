/*
 * Wraps one contract price row for a receivable account, opened either from a single DataRow or
 * from a DataSet through the table name ReceivableContract. Each property reads or writes its own
 * column by name through the base class. The string in each getter and setter must therefore match
 * the column exactly; the compiler cannot check it.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableContractDR : VeldazoDR
	{
		/// <summary>
		/// Static readonly, so it is built once, when the class is first used, and shared by every
		/// instance.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableContractDR));

		public ReceivableContractDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// The table name given to the base must match the name of the table the set was built
		/// with; it is spelt only here.
		/// </summary>
		public ReceivableContractDR(DataSet dataSet) : base(dataSet, "ReceivableContract")
		{
		}

		/// <summary>
		/// Six int columns follow, each holding another record's key; they are plain numbers here,
		/// and nothing in this class checks that the key exists.
		/// </summary>
		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public int ReceivableContractGroup { get { return this.GetInt("ReceivableContractGroup"); } set { this.SetValue("ReceivableContractGroup", value); } }
		public int DiscountGroup { get { return this.GetInt("DiscountGroup"); } set { this.SetValue("DiscountGroup", value); } }
		public int StockCategory { get { return this.GetInt("StockCategory"); } set { this.SetValue("StockCategory", value); } }
		public int StockGroup { get { return this.GetInt("StockGroup"); } set { this.SetValue("StockGroup", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public string ContractRef { get { return this.GetString("ContractRef"); } set { this.SetValue("ContractRef", value); } }
		public string SupplierContractRef { get { return this.GetString("SupplierContractRef"); } set { this.SetValue("SupplierContractRef", value); } }
		public string PricingReference { get { return this.GetString("PricingReference"); } set { this.SetValue("PricingReference", value); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); } }
		public decimal CostPlusMargin { get { return this.GetDecimal("CostPlusMargin"); } set { this.SetValue("CostPlusMargin", value); } }
		public decimal MarginProtectionClaimPercent { get { return this.GetDecimal("MarginProtectionClaimPercent"); } set { this.SetValue("MarginProtectionClaimPercent", value); } }
		public decimal MinimumInvoiceQuantity { get { return this.GetDecimal("MinimumInvoiceQuantity"); } set { this.SetValue("MinimumInvoiceQuantity", value); } }
		/// <summary>
		/// The two dates are independent columns; nothing in this class ties EffectiveDate to
		/// ExpiryDate.
		/// </summary>
		public DateTime EffectiveDate { get { return this.GetDateTime("EffectiveDate"); } set { this.SetValue("EffectiveDate", value); } }
		public DateTime ExpiryDate { get { return this.GetDateTime("ExpiryDate"); } set { this.SetValue("ExpiryDate", value); } }
	}
}
