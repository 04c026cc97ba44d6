/*
 * Edits one stock group row that the caller supplies in DataSet, and next to it shows the payable
 * contracts and receivable contract groups for that group. Load binds the row to the designer
 * controls, then uses the user's security roles to hide or lock the rebate and the two grids. It
 * also fetches the rebate percent and fills the grids. Choosing a payable row refills the
 * receivable grid, with margins computed from that contract's discount and the rebate. Accept,
 * Cancel and the supplier button all save through the stock service.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class StockGroupEdit : BaseEditForm
    {
        /// <summary>
        /// Must be set before Load or Show run; both expect a "StockGroup" table whose first row is
        /// the group being edited, and Show also reads an optional "SecurityCrud" table.
        /// </summary>
        public DataSet DataSet;
        /// <summary>
        /// Assigned only by the payable grid's selection handler; it is null until a payable row
        /// has been highlighted.
        /// </summary>
        DataSet bestPayableContractForStockGroupDS;
        /// <summary>
        /// Set during Load and reused whenever the payable selection changes, so every margin uses
        /// the same rebate.
        /// </summary>
        decimal rebatePercent;
        DataTable receivableContractDT;

        public StockGroupEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the rebate percent and any selected payable contract must be known
        /// before the receivable grid is loaded.
        /// </summary>
        private void StockGroupEdit_Load_1(object sender, EventArgs e)
        {
            // Load Data
            bindingSource1.DataSource = DataSet.Tables["StockGroup"];

            // 'Grid Properties
            dataGridViewBase_Payable.SetDefaultsForADataGridView();
            dataGridViewBase_Receivable.SetDefaultsForADataGridView();

            // Changes after loading 
            StockGroupDR stockGroupDR = new StockGroupDR(DataSet.Tables["StockGroup"].Rows[0]);
            // An Oid of zero or less means an unsaved group, so there are no contracts to list and
            // both grids stay hidden.
            if (stockGroupDR.Oid <= 0)
            {
                this.Text += " - NEW";

                label_Payable.Visible = false;
                dataGridViewBase_Payable.Visible = false;

                label_Receivable.Visible = false;
                dataGridViewBase_Receivable.Visible = false;

            }
            else
            {
                this.Text += " - " + stockGroupDR.Description;
                // Saved groups get their Oid in the status panel.
                SetStatusPanelOid(stockGroupDR.Oid.ToString());
            }
            
            // Is the user allowed to view or maintain rebates
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

            // Users without the rebate maintenance role see the rebate but cannot change it.
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payableManagerDR.RebateMaintenanceSecurityRole))
            {
                payableRebateLookup1.ReadOnly = true;
                label_Rebate.Visible = true;
            }

            // This check runs after the read-only one, so a user with neither role has the rebate
            // hidden and not just locked.
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payableManagerDR.RebateViewSecurityRole) &&
                    !ClientApplicationManager.Instance.DoesUserContainSecurityRole(payableManagerDR.RebateMaintenanceSecurityRole))
            {
                // Hide the control if the user cannot view and cannot edit                    
                payableRebateLookup1.Visible = false;
                label_Rebate.Visible = false;
            }

            if (stockGroupDR.Oid > 0)
            {
                StockGroupDR readStockGroupDR = new StockGroupDR(DataSet);
                
                rebatePercent = 0;
                // The rebate is read only when one is set and the user may see it; otherwise
                // rebatePercent stays 0, and the margins then ignore rebates.
                if (readStockGroupDR.Rebate > 0 && payableRebateLookup1.Visible)
                {                
                    // Get the rebate percent
                    DataSet rebateDS = payableService.GetRebateDataSet(readStockGroupDR.Rebate);
                    RebateDR rebateDR = new RebateDR(rebateDS);
                    if (rebateDR.RebatePercent > 0)
                    {
                        rebatePercent = rebateDR.RebatePercent;
                    }
                }

                // Show Payable Contracts related to this Stock Group
                if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(payableManagerDR.ContractViewSecurityRole) ||
                    ClientApplicationManager.Instance.DoesUserContainSecurityRole(payableManagerDR.ContractMaintenanceSecurityRole))
                {
                    // Binding the grid here may raise its SelectionChanged event, which in turn
                    // loads the receivable grid for the highlighted payable contract.
                    loadPayableContracts(stockGroupDR.Oid);
                }
                else
                {
                    // Users without payable contract rights lose both grids, because the
                    // receivable margins depend on the payable contract.
                    label_Payable.Visible = false;
                    dataGridViewBase_Payable.Visible = false;
                    label_Receivable.Visible = false;
                    dataGridViewBase_Receivable.Visible = false;
                }
                              
                // Show Receivable Contract related to this Stock Group and to the best margin Payable Contract
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();


                if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.ContractGroupViewSecurityRole) ||
                    ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.ContractGroupMaintenanceSecurityRole))
                {
                    decimal payableContractDiscountPercent = 0;
                    // Only the selection handler assigns this field, so it has a value here only
                    // if that handler already ran, such as while the payable grid was bound;
                    // otherwise the margin is computed with a payable discount of 0.
                    if (bestPayableContractForStockGroupDS != null && bestPayableContractForStockGroupDS.Tables[0].Rows.Count > 0)
                    {   //Need to get the payable contract id from the best margin payable contract
                        PayableContractDR payableContractDR = new PayableContractDR(bestPayableContractForStockGroupDS.Tables[0].Rows[0]);
                        payableContractDiscountPercent = payableContractDR.DiscountPercent;
                    }
                    
                    // When loading up the receivable contract groups, need to pass in the best margin payable discount percent and the rebate discount percent
                    loadReceivableContractGroups(stockGroupDR.Oid, payableContractDiscountPercent, rebatePercent);
                }
                else
                {
                    label_Receivable.Visible = false;
                    dataGridViewBase_Receivable.Visible = false;
                }

            }
        }

        /// <summary>
        /// Because this hides the base Show with new, the checks run only when the call is made
        /// through a StockGroupEdit reference.
        /// </summary>
        public new void Show()
        {
            // ReadOnly - Show Form as ReadOnly if Security Restrictions apply
            DataTable securityCrudDT = null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                securityCrudDT = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(securityCrudDT.Rows[0]);
                // Without read rights the form refuses to open, and the caller receives the
                // exception.
                if (!securityCrudDR.Read)
                {
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                // Without update rights the form still opens, but read-only, with the reason shown
                // in the status strip.
                if (!securityCrudDR.Update)
                {
                    SetFormReadOnly();
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }

            // Do the actual showing of the form
            base.Show();
        }

        /// <summary>
        /// EndEdit first pushes any pending control edit into the bound row; without it, the value
        /// being typed would not be saved.
        /// </summary>
        public override bool HandleAccept()
        {
            // Returns false if the the Controller should not close the form
            bindingSource1.EndEdit();
            try
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                DataSet ds = stockService.SetStockGroupDataSet(true, DataSet);

                // The saved DataSet from the service goes to AcceptHandler, not the form's own
                // DataSet.
                if (AcceptHandler != null)
                {
                    AcceptHandler(ds);
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failed save keeps the form open and shows the message in the status strip.
                StatusStripText = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Returning true lets the controller close the form. With no changed details it closes at
        /// once; otherwise the user chooses between saving, discarding and staying.
        /// </summary>
        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();
            string changedDetails = HelperDataSet.GetMemberChangedDetails(DataSet);
            if (!string.IsNullOrEmpty(changedDetails))
            {
                string s = changedDetails + "\r\n\r\nSave Changes?";
                DialogResult result = MessageBox.Show(s, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    // Yes saves first, and the form closes only if the save succeeded.
                    if (HandleAccept())
                    {
                        return true; // Close
                    }
                    return false; // Don't Close
                }
                if (result == DialogResult.Cancel)
                {
                    return false; // Don't Close
                }

                // Last option: no - therefore drop throw 
                if (result == DialogResult.No)
                {
                    // No throws the edits away; CancelHandler receives the unsaved DataSet.
                    if (CancelHandler != null)
                    {
                        CancelHandler(DataSet);
                    }
                    return true; // Close
                }
            }
            return true; // Close
        }

        /// <summary>
        /// The group is saved first so that it has an Oid, and a new group gets one this way. The
        /// supplier is then applied to the group's stock items.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Save this form first
            try
            {
                this.bindingSource1.EndEdit();
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                DataSet ds = stockService.SetStockGroupDataSet(true, DataSet);
                // The returned DataSet replaces the form's one and is rebound, so later saves and
                // cancels start from the saved state.
                ds.AcceptChanges();
                this.DataSet = ds;
                this.bindingSource1.DataSource = DataSet.Tables["StockGroup"];

                // Applies to the group item                
                stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                // The first table is taken as the stock group table, so the Oid used is that of
                // the saved row.
                StockGroupDR sgDR = new StockGroupDR(DataSet.Tables[0].Rows[0]);
                // The supplier lookup is not data-bound, so its IntValue is passed directly and is
                // never stored on the group row.
                stockService.SetStockPrimarySupplierForStockGroup(payableAccountLookUp1.IntValue, sgDR.Oid);
                StatusStripText = "Completed";
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }      

        private void button_Audit_Click(object sender, EventArgs e)
        {
            try
            {
                StockGroupDR stockGroupDR = new StockGroupDR(this.DataSet.Tables[0].Rows[0]);
                // An Audit of 0 means no audit record is linked, and the exception is shown in the
                // catch.
                if (stockGroupDR.Audit == 0)
                {
                    throw new Exception("No audit details to display");
                }
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = commonService.GetAuditDataSet(stockGroupDR.Audit);

                // The audit view opens under the same MDI parent instead of as a modal dialog.
                AuditEdit auditEdit = new AuditEdit();
                auditEdit.MdiParent = this.MdiParent;
                auditEdit.DataSet = ds;
                auditEdit.Show();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        /// <summary>
        /// Lists current stock-group contracts of type 100, best discount first, and leaves the
        /// grid empty when there are none.
        /// </summary>
        void loadPayableContracts(int stockGroupOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            
            // InvariantCulture keeps numbers formatted the same in the SQL text whatever the
            // user's culture is.
            string sql = string.Format(CultureInfo.InvariantCulture,
            @" 
SELECT 
*,
Branch.Code As BranchCode
FROM
PayableContract 
left join Branch on PayableContract.Branch = Branch.Oid
WHERE PayableContractType = 100
AND StockGroup = {0}
AND (EffectiveDate IS NULL OR EffectiveDate <= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
AND (ExpiryDate IS NULL OR ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
--AND Branch IS NULL
ORDER By DiscountPercent DESC
"
            , stockGroupOid);

            // The DATEADD/DATEDIFF pair cuts GETDATE() to midnight, so a contract that expires
            // today still counts as current.
            DataTable dt = commonService.GetDataTableFromSql(sql);
            if (dt != null && dt.Rows.Count >= 1)
            {
                this.dataGridViewBase_Payable.DataSource = dt;
            }
            else
            {
                this.dataGridViewBase_Payable.DataSource = null;
            }
        }

        // We load up all the receivable contract ids based on the stock group id
        // We need to tie this up with the best payable margin id, so we need to pass the payable discount percent
        // We need to bind in the rebate percent since the rebate is applied to the stock cost price that has the payable contract discount applied, BEFORE the rebate percent 
        void loadReceivableContractGroups(int stockGroupOid, decimal payableContractDiscountPercent, decimal rebateDiscountPercent)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            // Example for the margin: sale discount 20, payable discount 30, rebate 10 give a cost
            // of (70 × 90) / 100 = 63 and a sale price of 80. The margin is then (80 − 63) / 80 ×
            // 100 = 21.25.
            string sql = string.Format(CultureInfo.InvariantCulture,
            @"
SELECT 
RC.Oid,
RC.DiscountPercent,
RCG.Code As ContractGroupCode,
ROUND(((100 - RC.DiscountPercent) - (100 - {1})*(100 - {2})/100) /(100 - RC.DiscountPercent) * 100,2) As Margin --rebate is applied to Cost after discount
FROM
ReceivableContract RC
INNER JOIN ReceivableContractGroup RCG On RC.ReceivableContractGroup = RCG.Oid
WHERE 
RC.StockGroup = {0}
AND ReceivableAccount IS NULL
AND (ExpiryDate IS NULL OR ExpiryDate >= DATEADD(D, 0, DATEDIFF(D, 0, GETDATE())))
ORDER BY RC.DiscountPercent Desc, RCG.Code
"
            , stockGroupOid, payableContractDiscountPercent,rebateDiscountPercent);

            // The result is also kept in receivableContractDT, and an empty result leaves the grid
            // unbound.
            receivableContractDT = commonService.GetDataTableFromSql(sql);
            if (receivableContractDT != null && receivableContractDT.Rows.Count > 0)
            {
                this.dataGridViewBase_Receivable.DataSource = receivableContractDT;
            }
            else
            {
                this.dataGridViewBase_Receivable.DataSource = null;
            }
        }

        // When the user selects a Payable Contract
        private void dataGridViewBase_Payable_SelectionChanged(object sender, EventArgs e)
        {
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

            DataRow dr = dataGridViewBase_Payable.GetHighlightedDataRowFromDataGridView();
            if (dr != null)
            {
                bestPayableContractForStockGroupDS = payableService.GetPayableContractDataSet(HelperObject.ObjectToInt(dr["Oid"]));

                if (bestPayableContractForStockGroupDS != null && bestPayableContractForStockGroupDS.Tables[0].Rows.Count > 0)
                {
                    PayableContractDR payableContractDR = new PayableContractDR(bestPayableContractForStockGroupDS.Tables[0].Rows[0]);
                    StockGroupDR sgDR = new StockGroupDR(this.DataSet.Tables["StockGroup"].Rows[0]);
                    loadReceivableContractGroups(sgDR.Oid, payableContractDR.DiscountPercent, rebatePercent);
                }
            }
            else
            {
                // Clearing the field makes the next Load-time check use a payable discount of 0.
                bestPayableContractForStockGroupDS = null;
            }
        }

        // Handle any callback after a successful edit
        void PayableContractEditCompleteCallback(object callbackObject)
        {
            // The callback can arrive after this form has closed, so a disposed form does nothing.
            if (this.IsDisposed) return;
            try
            {
                StockGroupDR sgDR = new StockGroupDR(DataSet.Tables["StockGroup"].Rows[0]);
                loadPayableContracts(sgDR.Oid);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        // For the Payable contracts, opens up the Contract edit similar to a 'browse' form
        private void dataGridViewBase_Payable_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataRow dr = dataGridViewBase_Payable.GetHighlightedDataRowFromDataGridView();
                PayableContractDR selected = new PayableContractDR(dr);
                if (selected == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = selected.Oid;

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                DataSet ds = payableService.GetPayableContractDataSet(oid);

                PayableContractEdit payableContractEdit = new PayableContractEdit();
                payableContractEdit.MdiParent = this.MdiParent;
                payableContractEdit.DataSet = ds;
                // Accepting the contract, or moving on to the next one, refreshes this form's
                // payable grid.
                payableContractEdit.AcceptHandler = PayableContractEditCompleteCallback;
                payableContractEdit.MoveNextAndEditHandler = PayableContractEditCompleteCallback;
                payableContractEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        // For the Receivable contracts group, opens up the Contract edit similar to a 'browse' form
        private void dataGridViewBase_Receivable_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataRow dr = dataGridViewBase_Receivable.GetHighlightedDataRowFromDataGridView();
                ReceivableContractDR selected = new ReceivableContractDR(dr);
                if (selected == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = selected.Oid;

                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet ds = receivableService.GetReceivableContractDataSet(oid);

                ReceivableContractEdit receivableContractEdit = new ReceivableContractEdit();
                receivableContractEdit.MdiParent = this.MdiParent;
                receivableContractEdit.DataSet = ds;
                receivableContractEdit.AcceptHandler = PayableContractEditCompleteCallback;
                receivableContractEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }




    }
}
