/*
 * Wraps one customer account row as typed properties covering contract groups, pricing, invoicing
 * and packing slip behaviour, email and export settings, and trade and accounting codes. Every
 * property reads or writes its column by name through the base helpers, and the enum properties
 * store their values as ints. The class holds no logic of its own, so rules linking one setting to
 * another are not enforced here.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableAccountDR : VeldazoDR
	{
		/// <summary>
		/// Built once for the type and shared by every instance.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableAccountDR));

		public ReceivableAccountDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Leaves the choice of row within the ReceivableAccount table to the base constructor.
		/// </summary>
		public ReceivableAccountDR(DataSet dataSet) : base(dataSet, "ReceivableAccount")
		{
		}

		/// <summary>
		/// The table's first row.
		/// </summary>
		public ReceivableAccountDR(DataTable table) : base(table.Rows[0])
		{
		}

		/// <summary>
		/// Holds another account number as an int; nothing here checks that it exists or differs
		/// from this account.
		/// </summary>
		public int BillToReceivableAccount { get { return this.GetInt("BillToReceivableAccount"); } set { this.SetValue("BillToReceivableAccount", value); } }
		/// <summary>
		/// The eight contract group slots are separate columns, not a list. Code that walks them
		/// must read each property, and a new slot needs a new column and a new property.
		/// </summary>
		public int ReceivableContractGroup { get { return this.GetInt("ReceivableContractGroup"); } set { this.SetValue("ReceivableContractGroup", value); } }
		public int SecondaryReceivableContractGroup { get { return this.GetInt("SecondaryReceivableContractGroup"); } set { this.SetValue("SecondaryReceivableContractGroup", value); } }
		public int ThirdReceivableContractGroup { get { return this.GetInt("ThirdReceivableContractGroup"); } set { this.SetValue("ThirdReceivableContractGroup", value); } }
		public int FourthReceivableContractGroup { get { return this.GetInt("FourthReceivableContractGroup"); } set { this.SetValue("FourthReceivableContractGroup", value); } }
		public int FifthReceivableContractGroup { get { return this.GetInt("FifthReceivableContractGroup"); } set { this.SetValue("FifthReceivableContractGroup", value); } }
		public int SixthReceivableContractGroup { get { return this.GetInt("SixthReceivableContractGroup"); } set { this.SetValue("SixthReceivableContractGroup", value); } }
		public int SeventhReceivableContractGroup { get { return this.GetInt("SeventhReceivableContractGroup"); } set { this.SetValue("SeventhReceivableContractGroup", value); } }
		public int EighthReceivableContractGroup { get { return this.GetInt("EighthReceivableContractGroup"); } set { this.SetValue("EighthReceivableContractGroup", value); } }
		/// <summary>
		/// The enum casts accept any stored number, so a value outside an enum's members reads back
		/// without error and with no name. A switch over any of these needs a default case.
		/// </summary>
		public enumReceivableAccountPaymentTerms PaymentTerms { get { return (enumReceivableAccountPaymentTerms)this.GetInt("PaymentTerms"); } set { this.SetValue("PaymentTerms", (int)value); } }
		public enumReceivableAccountStockCodeFormat StockCodeFormat { get { return (enumReceivableAccountStockCodeFormat)this.GetInt("StockCodeFormat"); } set { this.SetValue("StockCodeFormat", (int)value); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)this.GetInt("InvoiceCreateTime"); } set { this.SetValue("InvoiceCreateTime", (int)value); } }
		public enumReceivableAccountInvoiceDeliverTime InvoiceDeliverTime { get { return (enumReceivableAccountInvoiceDeliverTime)this.GetInt("InvoiceDeliverTime"); } set { this.SetValue("InvoiceDeliverTime", (int)value); } }
		public enumReceivableAccountPackingSlipTime PackingSlipTime { get { return (enumReceivableAccountPackingSlipTime)this.GetInt("PackingSlipTime"); } set { this.SetValue("PackingSlipTime", (int)value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)this.GetInt("PackingSlipFormat"); } set { this.SetValue("PackingSlipFormat", (int)value); } }
		public enumReceivableAccountExportFileFormat ExportFileFormat { get { return (enumReceivableAccountExportFileFormat)this.GetInt("ExportFileFormat"); } set { this.SetValue("ExportFileFormat", (int)value); } }
		/// <summary>
		/// Percent values are plain decimals. This class does not scale or bound them, so whatever
		/// scale callers write is what they read back.
		/// </summary>
		public decimal DefaultDiscountPercent { get { return this.GetDecimal("DefaultDiscountPercent"); } set { this.SetValue("DefaultDiscountPercent", value); } }
		public decimal PricePercentToAdd { get { return this.GetDecimal("PricePercentToAdd"); } set { this.SetValue("PricePercentToAdd", value); } }
		/// <summary>
		/// Boolean flags go through GetBool and SetValue only, and none of them is checked against
		/// another here.
		/// </summary>
		public bool AdjustDiscountIfPossible { get { return this.GetBool("AdjustDiscountIfPossible"); } set { this.SetValue("AdjustDiscountIfPossible", value); } }
		public bool CashSaleAccount { get { return this.GetBool("CashSaleAccount"); } set { this.SetValue("CashSaleAccount", value); } }
		public bool NoMarginCheck { get { return this.GetBool("NoMarginCheck"); } set { this.SetValue("NoMarginCheck", value); } }
		public bool HasUniqueClientOrderNo { get { return this.GetBool("HasUniqueClientOrderNo"); } set { this.SetValue("HasUniqueClientOrderNo", value); } }
		public bool DoNotExportToCreditWorks { get { return this.GetBool("DoNotExportToCreditWorks"); } set { this.SetValue("DoNotExportToCreditWorks", value); } }
		public bool ExportBoughtStockOnly { get { return this.GetBool("ExportBoughtStockOnly"); } set { this.SetValue("ExportBoughtStockOnly", value); } }
		public bool PriceFileUseSecondaryStockGroup { get { return this.GetBool("PriceFileUseSecondaryStockGroup"); } set { this.SetValue("PriceFileUseSecondaryStockGroup", value); } }
		/// <summary>
		/// These contact point numbers are ints. When they hold ContactPoint Oids,
		/// PersonDR.GetContactPointFromTable can resolve them, and it returns null for 0 or for a
		/// missing row.
		/// </summary>
		public int InvoiceContactPoint { get { return this.GetInt("InvoiceContactPoint"); } set { this.SetValue("InvoiceContactPoint", value); } }
		public int PickListContactPoint { get { return this.GetInt("PickListContactPoint"); } set { this.SetValue("PickListContactPoint", value); } }
		public int PackingSlipCreationEmailContactPoint { get { return this.GetInt("PackingSlipCreationEmailContactPoint"); } set { this.SetValue("PackingSlipCreationEmailContactPoint", value); } }
		/// <summary>
		/// The two send flags are independent columns, so both, either or neither may be set.
		/// </summary>
		public bool PackingSlipCreationSendOnReceiveGoodsIn { get { return this.GetBool("PackingSlipCreationSendOnReceiveGoodsIn"); } set { this.SetValue("PackingSlipCreationSendOnReceiveGoodsIn", value); } }
		public bool PackingSlipCreationSendOnSalesOrderSave { get { return this.GetBool("PackingSlipCreationSendOnSalesOrderSave"); } set { this.SetValue("PackingSlipCreationSendOnSalesOrderSave", value); } }
		public bool SuppressBranchDetailsOnPackingSlip { get { return this.GetBool("SuppressBranchDetailsOnPackingSlip"); } set { this.SetValue("SuppressBranchDetailsOnPackingSlip", value); } }
		/// <summary>
		/// The CSV and PDF attachment flags and the one-email-per-invoice flag are stored
		/// separately; nothing here requires at least one attachment.
		/// </summary>
		public bool AttachCSVtoEmailedInvoice { get { return this.GetBool("AttachCSVtoEmailedInvoice"); } set { this.SetValue("AttachCSVtoEmailedInvoice", value); } }
		public bool AttachPDFtoEmailedInvoice { get { return this.GetBool("AttachPDFtoEmailedInvoice"); } set { this.SetValue("AttachPDFtoEmailedInvoice", value); } }
		public bool CreateOneEmailPerInvoice { get { return this.GetBool("CreateOneEmailPerInvoice"); } set { this.SetValue("CreateOneEmailPerInvoice", value); } }
		public bool SalesOrderOrderedByRequired { get { return this.GetBool("SalesOrderOrderedByRequired"); } set { this.SetValue("SalesOrderOrderedByRequired", value); } }
		public bool SalesOrderReferenceRequired { get { return this.GetBool("SalesOrderReferenceRequired"); } set { this.SetValue("SalesOrderReferenceRequired", value); } }
		public bool SalesOrderTakenByRequired { get { return this.GetBool("SalesOrderTakenByRequired"); } set { this.SetValue("SalesOrderTakenByRequired", value); } }
		/// <summary>
		/// Watermark overrides are path strings stored as given; no check is made here that the
		/// file exists.
		/// </summary>
		public string OverrideInvoiceWatermarkPathAndFilename { get { return this.GetString("OverrideInvoiceWatermarkPathAndFilename"); } set { this.SetValue("OverrideInvoiceWatermarkPathAndFilename", value); } }
		public string OverridePackingSlipWatermarkPathAndFilename { get { return this.GetString("OverridePackingSlipWatermarkPathAndFilename"); } set { this.SetValue("OverridePackingSlipWatermarkPathAndFilename", value); } }
		public string TradeCompanyName { get { return this.GetString("TradeCompanyName"); } set { this.SetValue("TradeCompanyName", value); } }
		/// <summary>
		/// Stored as an int, unlike the code strings that follow it.
		/// </summary>
		public int TradeTax { get { return this.GetInt("TradeTax"); } set { this.SetValue("TradeTax", value); } }
		/// <summary>
		/// The export codes below are free text passed straight to SetValue, and their format is
		/// not checked here.
		/// </summary>
		public string MyobCardID { get { return this.GetString("MyobCardID"); } set { this.SetValue("MyobCardID", value); } }
		public string MyobExpenseGLCode { get { return this.GetString("MyobExpenseGLCode"); } set { this.SetValue("MyobExpenseGLCode", value); } }
		public string MyobGSTCode { get { return this.GetString("MyobGSTCode"); } set { this.SetValue("MyobGSTCode", value); } }
		public string MyobIncomeGLCode { get { return this.GetString("MyobIncomeGLCode"); } set { this.SetValue("MyobIncomeGLCode", value); } }
		public string MyobMiscStockCode { get { return this.GetString("MyobMiscStockCode"); } set { this.SetValue("MyobMiscStockCode", value); } }
		public string XeroExpenseGLCode { get { return this.GetString("XeroExpenseGLCode"); } set { this.SetValue("XeroExpenseGLCode", value); } }
	}
}
