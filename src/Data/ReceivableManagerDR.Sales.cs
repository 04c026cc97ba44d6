/*
 * Adds sales order settings to the receivables manager record: on/off flags for stock, cost, cash
 * sale and screen behaviour, and two int security role columns. Because this is a partial class,
 * these properties belong to the same ReceivableManagerDR type as the other part. The
 * DBColumnDefinitions built from that type, and the row each instance wraps, therefore serve both
 * parts.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The receivables settings that the sales order window reads.
	/// </summary>
	public partial class ReceivableManagerDR
	{
		/// <summary>
		/// Column names are plain strings, so a misspelt one still compiles and only shows up when
		/// the row is used.
		/// </summary>
		public bool SalesOrdersCheckForNegativeStock { get { return this.GetBool("SalesOrdersCheckForNegativeStock"); } set { this.SetValue("SalesOrdersCheckForNegativeStock", value); } }
		public bool AutosavePendingSalesOrders { get { return this.GetBool("AutosavePendingSalesOrders"); } set { this.SetValue("AutosavePendingSalesOrders", value); } }
		public bool CheckForSellingBelowCost { get { return this.GetBool("CheckForSellingBelowCost"); } set { this.SetValue("CheckForSellingBelowCost", value); } }
		public bool CashSalesMustUseCashSalePaymentDetails { get { return this.GetBool("CashSalesMustUseCashSalePaymentDetails"); } set { this.SetValue("CashSalesMustUseCashSalePaymentDetails", value); } }
		public bool AllowCashSalesOnNonCashAccount { get { return this.GetBool("AllowCashSalesOnNonCashAccount"); } set { this.SetValue("AllowCashSalesOnNonCashAccount", value); } }
		public bool CashSalesAllowDirectCredit { get { return this.GetBool("CashSalesAllowDirectCredit"); } set { this.SetValue("CashSalesAllowDirectCredit", value); } }
		public bool CashSalesAllowOnlineCCard { get { return this.GetBool("CashSalesAllowOnlineCCard"); } set { this.SetValue("CashSalesAllowOnlineCCard", value); } }
		public bool SalesOrderIncludeClientReferenceTabStop { get { return this.GetBool("SalesOrderIncludeClientReferenceTabStop"); } set { this.SetValue("SalesOrderIncludeClientReferenceTabStop", value); } }
		public bool SalesOrderIncludeClientNotesTabStop { get { return this.GetBool("SalesOrderIncludeClientNotesTabStop"); } set { this.SetValue("SalesOrderIncludeClientNotesTabStop", value); } }
		public bool HideSalesOrderCopyButton { get { return this.GetBool("HideSalesOrderCopyButton"); } set { this.SetValue("HideSalesOrderCopyButton", value); } }
		/// <summary>
		/// These are held as ints, like the role columns in the other part of this class.
		/// </summary>
		public int SalesOrderPriceAndDiscountSecurityRole { get { return this.GetInt("SalesOrderPriceAndDiscountSecurityRole"); } set { this.SetValue("SalesOrderPriceAndDiscountSecurityRole", value); } }
		public int SalesOrderCostPriceSecurityRole { get { return this.GetInt("SalesOrderCostPriceSecurityRole"); } set { this.SetValue("SalesOrderCostPriceSecurityRole", value); } }
	}
}
