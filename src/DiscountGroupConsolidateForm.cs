using System;

namespace Veldazo
{
	/// <summary>
	/// Form to Consolidate DiscountGroup Maintenance Types
	/// </summary>
	public partial class  DiscountGroupConsolidateForm : BaseEditForm
	{
		/// <summary>
		/// Create a new instance, to allow tables to be consolidated
		/// </summary>
		public DiscountGroupConsolidateForm()
		{
			InitializeComponent();
			if (!DesignMode)
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR dmDR = service.GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dmDR.DatabaseMaintenanceSecurityRole);
			}
		}

		/// <summary>
		/// Event handler activated when user accepts. Consolidates the selected Discount Groups.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				int oidDelete = discountGroupLookUp_delete.IntValue;
				int oidConsolidate = discountGroupLookUp_Consolidate.IntValue;
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Details linked to the group being deleted move to the consolidate group, and
				// progress is reported through DisplayProgress.
				service.ConsolidateDataTableRow("DiscountGroup", oidDelete, oidConsolidate, DisplayProgress);
				// Clearing the delete choice and focusing it readies the form for the next merge
				// without closing.
				discountGroupLookUp_delete.IntValue = 0;
				discountGroupLookUp_delete.Focus();
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
			// Returns false so the form stays open for further merges; errors are shown and
			// nothing else is reported.
			return false;
		}
		/// <summary>
		/// Cancel to close form
		/// </summary>
		public override bool HandleCancel()
		{
			return true;
		}
	}
}
