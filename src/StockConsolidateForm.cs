#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace Veldazo
{
    /// <summary>
    /// Consolidates the linked details of one stock item into another and deletes the first
    /// </summary>
    public partial class StockConsolidateForm : BaseEditForm
    {
        /// <summary>
        /// Instantiate a StockConsolidateForm object.
        /// </summary>
        public StockConsolidateForm()
        {
            InitializeComponent();

            // The role check is skipped in the designer, where the service calls cannot run.
            if (!DesignMode)
            {
                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = cs.GetDatabaseManagerDR();
                // This check runs in the constructor, so users without the maintenance role cannot
                // create the form.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
            }
        }

        /// <summary>
        /// HandleAccept is called after the user has pressed the Accept button
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                int deleteId = this.stockLookUp_Delete.IntValue;
                int consolidateId = this.stockLookUp_Consolidate.IntValue;
                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                // The first id is the stock to delete and the second is the stock that receives
                // its linked details; swapping them reverses the merge.
                service.ConsolidateStock( deleteId, consolidateId, DisplayProgress);
                // The delete choice is cleared after success, so the same item cannot be
                // resubmitted by mistake. The target is kept for further merges.
                this.stockLookUp_Delete.IntValue = 0;
                this.stockLookUp_Delete.Focus();
            }
            catch(Exception ex)
            {
                BaseForm.DisplayException( ex );
            }
            // Always false, so the form stays open after each merge or error.
            return false;
        }

        /// <summary>
        /// HandleCancel is called after the user has pressed the Cancel button
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }
    }
}
