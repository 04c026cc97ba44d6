/*
 * Wraps the supplier side of an account, loaded from a single row or from a data set by the
 * PayableAccount table name. It holds the payment terms and default delivery type as enums, a link
 * to a national supplier, buying instructions, three freight values and a freight-free minimum.
 * The GarleRix columns are two int overrides and a run of bool switches, each named for the stock
 * field it covers. Every property reads and writes the column of its own name.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A supplier: the payable side of an account, its Oid the Account's.
	/// </summary>
	public class PayableAccountDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayableAccountDR));

		public PayableAccountDR(DataRow row) : base(row)
		{
		}

		public PayableAccountDR(DataSet dataSet) : base(dataSet, "PayableAccount")
		{
		}

		/// <summary>
		/// Both enums are kept as ints and cast on read, so a stored number that matches no member
		/// still casts without error.
		/// </summary>
		public enumPayablePaymentTerms PayablePaymentTerms { get { return (enumPayablePaymentTerms)this.GetInt("PayablePaymentTerms"); } set { this.SetValue("PayablePaymentTerms", (int)value); } }
		public enumPurchaseOrderDeliveryType DefaultPurchaseOrderDeliveryType { get { return (enumPurchaseOrderDeliveryType)this.GetInt("DefaultPurchaseOrderDeliveryType"); } set { this.SetValue("DefaultPurchaseOrderDeliveryType", (int)value); } }
		/// <summary>
		/// NationalSupplier holds the int of a national supplier row.
		/// </summary>
		public int NationalSupplier { get { return this.GetInt("NationalSupplier"); } set { this.SetValue("NationalSupplier", value); } }
		public string SpecialBuyingInstructions { get { return this.GetString("SpecialBuyingInstructions"); } set { this.SetValue("SpecialBuyingInstructions", value); } }
		/// <summary>
		/// FreightValue, UrgentFreightValue and ReceivableExtraFreightValue are separate decimal
		/// amounts; no rule here picks between them or compares them with MinimumValueFreightFree.
		/// </summary>
		public decimal FreightValue { get { return this.GetDecimal("FreightValue"); } set { this.SetValue("FreightValue", value); } }
		public decimal UrgentFreightValue { get { return this.GetDecimal("UrgentFreightValue"); } set { this.SetValue("UrgentFreightValue", value); } }
		public decimal ReceivableExtraFreightValue { get { return this.GetDecimal("ReceivableExtraFreightValue"); } set { this.SetValue("ReceivableExtraFreightValue", value); } }
		public decimal MinimumValueFreightFree { get { return this.GetDecimal("MinimumValueFreightFree"); } set { this.SetValue("MinimumValueFreightFree", value); } }
		/// <summary>
		/// OverrideGarleRix and OverrideDiscountGroupForGarleRixSales are ints, unlike the GarleRix
		/// bool switches that follow.
		/// </summary>
		public int OverrideGarleRix { get { return this.GetInt("OverrideGarleRix"); } set { this.SetValue("OverrideGarleRix", value); } }
		public int OverrideDiscountGroupForGarleRixSales { get { return this.GetInt("OverrideDiscountGroupForGarleRixSales"); } set { this.SetValue("OverrideDiscountGroupForGarleRixSales", value); } }
		/// <summary>
		/// GarleRixOverwriteAlternateCode and GarleRixAlternateCodeUpdateAlternateCode are separate
		/// switches, and this class allows any combination of the two.
		/// </summary>
		public bool GarleRixOverwriteAlternateCode { get { return this.GetBool("GarleRixOverwriteAlternateCode"); } set { this.SetValue("GarleRixOverwriteAlternateCode", value); } }
		public bool GarleRixAlternateCodeUpdateAlternateCode { get { return this.GetBool("GarleRixAlternateCodeUpdateAlternateCode"); } set { this.SetValue("GarleRixAlternateCodeUpdateAlternateCode", value); } }
		/// <summary>
		/// Each GarleRixUpdate switch stands alone, and nothing here ties one to another; adding
		/// another field means one more bool property whose name and column string match.
		/// </summary>
		public bool GarleRixUpdateDiscountGroup { get { return this.GetBool("GarleRixUpdateDiscountGroup"); } set { this.SetValue("GarleRixUpdateDiscountGroup", value); } }
		public bool GarleRixUpdateManufactureMarking { get { return this.GetBool("GarleRixUpdateManufactureMarking"); } set { this.SetValue("GarleRixUpdateManufactureMarking", value); } }
		public bool GarleRixUpdateSecondaryDiscountGroup { get { return this.GetBool("GarleRixUpdateSecondaryDiscountGroup"); } set { this.SetValue("GarleRixUpdateSecondaryDiscountGroup", value); } }
		public bool GarleRixUpdateSecondaryStockGroup { get { return this.GetBool("GarleRixUpdateSecondaryStockGroup"); } set { this.SetValue("GarleRixUpdateSecondaryStockGroup", value); } }
		public bool GarleRixUpdateSellingPrice { get { return this.GetBool("GarleRixUpdateSellingPrice"); } set { this.SetValue("GarleRixUpdateSellingPrice", value); } }
		public bool GarleRixUpdateStandardCostPrice { get { return this.GetBool("GarleRixUpdateStandardCostPrice"); } set { this.SetValue("GarleRixUpdateStandardCostPrice", value); } }
		public bool GarleRixUpdateStockCode { get { return this.GetBool("GarleRixUpdateStockCode"); } set { this.SetValue("GarleRixUpdateStockCode", value); } }
		public bool GarleRixUpdateStockDescription { get { return this.GetBool("GarleRixUpdateStockDescription"); } set { this.SetValue("GarleRixUpdateStockDescription", value); } }
		public bool GarleRixUpdateStockGroup { get { return this.GetBool("GarleRixUpdateStockGroup"); } set { this.SetValue("GarleRixUpdateStockGroup", value); } }
		/// <summary>
		/// GarleRixUpdateStockGroupAndDiscountDescription is a single switch covering two fields
		/// together.
		/// </summary>
		public bool GarleRixUpdateStockGroupAndDiscountDescription { get { return this.GetBool("GarleRixUpdateStockGroupAndDiscountDescription"); } set { this.SetValue("GarleRixUpdateStockGroupAndDiscountDescription", value); } }
	}
}
