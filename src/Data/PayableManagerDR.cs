/*
 * Exposes the payables settings row as typed properties, each reading or writing its own column by
 * name through the base class helpers. Dates, account links, flags and role numbers are stored as
 * plain values, and the cost adjustment method is held as an int and cast to and from its enum.
 * Nothing here validates a value or ties one setting to another, so any such rule has to be kept
 * by the code that sets them.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The payables settings row: the month being closed, the security roles that guard the module's jobs and how purchasing behaves.
	/// </summary>
	public class PayableManagerDR : VeldazoDR
	{
		/// <summary>
		/// Shared by every instance, since a static readonly field is set once when the type is
		/// first used.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayableManagerDR));

		public PayableManagerDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Leaves the choice of row within the PayableManager table to the base constructor.
		/// </summary>
		public PayableManagerDR(DataSet dataSet) : base(dataSet, "PayableManager")
		{
		}

		public DateTime MonthEndingDate { get { return this.GetDateTime("MonthEndingDate"); } set { this.SetValue("MonthEndingDate", value); } }
		public int AccountTypeGroup { get { return this.GetInt("AccountTypeGroup"); } set { this.SetValue("AccountTypeGroup", value); } }
		public int CashBookBankAccount { get { return this.GetInt("CashBookBankAccount"); } set { this.SetValue("CashBookBankAccount", value); } }
		public string AccountsPayableFromEmailAddress { get { return this.GetString("AccountsPayableFromEmailAddress"); } set { this.SetValue("AccountsPayableFromEmailAddress", value); } }
		/// <summary>
		/// The cast accepts any stored number: a column holding 9 reads back as
		/// (enumPayableInvoiceCostAdjustmentMethod)9 even if no member has that value, so a switch
		/// over it needs a default case.
		/// </summary>
		public enumPayableInvoiceCostAdjustmentMethod PayableInvoiceCostAdjustmentMethod { get { return (enumPayableInvoiceCostAdjustmentMethod)this.GetInt("PayableInvoiceCostAdjustmentMethod"); } set { this.SetValue("PayableInvoiceCostAdjustmentMethod", (int)value); } }
		/// <summary>
		/// Flags are read through GetBool, so what an empty column yields depends on that helper
		/// and not on this property.
		/// </summary>
		public bool AllowOutOfBranchPayableContracts { get { return this.GetBool("AllowOutOfBranchPayableContracts"); } set { this.SetValue("AllowOutOfBranchPayableContracts", value); } }
		public bool AutoApproveBestContractForQuantity { get { return this.GetBool("AutoApproveBestContractForQuantity"); } set { this.SetValue("AutoApproveBestContractForQuantity", value); } }
		public bool PurchaseOrdersMustBePriced { get { return this.GetBool("PurchaseOrdersMustBePriced"); } set { this.SetValue("PurchaseOrdersMustBePriced", value); } }
		public bool ReceiveGoodsInStaffMustBeEntered { get { return this.GetBool("ReceiveGoodsInStaffMustBeEntered"); } set { this.SetValue("ReceiveGoodsInStaffMustBeEntered", value); } }
		public bool ShouldReceivedInPrintPackingSlips { get { return this.GetBool("ShouldReceivedInPrintPackingSlips"); } set { this.SetValue("ShouldReceivedInPrintPackingSlips", value); } }
		public bool ShowBuyingInstructionsOnReceiveGoodsIn { get { return this.GetBool("ShowBuyingInstructionsOnReceiveGoodsIn"); } set { this.SetValue("ShowBuyingInstructionsOnReceiveGoodsIn", value); } }
		/// <summary>
		/// The role numbers are passed to SetValue unchecked here, so a zero or unknown role number
		/// is stored just as given.
		/// </summary>
		public int ViewSecurityRole { get { return this.GetInt("ViewSecurityRole"); } set { this.SetValue("ViewSecurityRole", value); } }
		public int MaintenanceSecurityRole { get { return this.GetInt("MaintenanceSecurityRole"); } set { this.SetValue("MaintenanceSecurityRole", value); } }
		public int ReportSecurityRole { get { return this.GetInt("ReportSecurityRole"); } set { this.SetValue("ReportSecurityRole", value); } }
		public int ManagePaymentSecurityRole { get { return this.GetInt("ManagePaymentSecurityRole"); } set { this.SetValue("ManagePaymentSecurityRole", value); } }
		public int ManagePurchaseOrderSecurityRole { get { return this.GetInt("ManagePurchaseOrderSecurityRole"); } set { this.SetValue("ManagePurchaseOrderSecurityRole", value); } }
		public int ContractViewSecurityRole { get { return this.GetInt("ContractViewSecurityRole"); } set { this.SetValue("ContractViewSecurityRole", value); } }
		public int ContractMaintenanceSecurityRole { get { return this.GetInt("ContractMaintenanceSecurityRole"); } set { this.SetValue("ContractMaintenanceSecurityRole", value); } }
		public int RebateViewSecurityRole { get { return this.GetInt("RebateViewSecurityRole"); } set { this.SetValue("RebateViewSecurityRole", value); } }
		public int RebateMaintenanceSecurityRole { get { return this.GetInt("RebateMaintenanceSecurityRole"); } set { this.SetValue("RebateMaintenanceSecurityRole", value); } }
	}
}
