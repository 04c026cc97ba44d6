/*
 * Edits one stock transfer held in DataSet, whose "StockTransfer" table supplies the header from
 * its first row and whose "StockTransferLine" table supplies the lines shown in the grid. The
 * caller must set DataSet before the form loads. Load binds both tables and then enables or locks
 * controls by the transfer's status. Lines are added through the Add Stock group. Confirm Out
 * moves an Open transfer to in transit, and Confirm In moves an in-transit one to received. Every
 * save goes through saveAndContinue, which replaces DataSet with the copy the stock service
 * returns and rebinds the controls to it.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    /// <summary>
    /// This is the Edit form for CLass : StockTransfer
    /// </summary>
    public partial class StockTransferEdit : BaseEditForm
    {
        /// <summary>
        /// Must be filled by the caller before Load runs, with at least one "StockTransfer" row.
        /// saveAndContinue replaces this reference after each successful save, so do not hold on to
        /// the old tables.
        /// </summary>
        public System.Data.DataSet DataSet;

        public StockTransferEdit()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                ClientApplicationManager.Instance.Factory.GetStockService();
            }

            //CONTROL: cmbStatus
            cmbStatus.InitialiseComboUsingEnum(typeof(enumStockTransferStatus), enumStockTransferStatus.StockGoodsReceived);

           
            }

        private void BindDataSet()
        {
            // The header controls follow the binding source's current item, which is the first row
            // of the table after rebinding; the grid shows every line row that is not deleted.
            stockTransferDRBindingSource.DataSource = DataSet.Tables["StockTransfer"];
            grdStockTransferLines.DataSource = DataSet.Tables["StockTransferLine"];
        }

        //Put the Methods for the Load , Accept, Cancel and Delete events of this form here
        private void StockTransferEdit_Load(
            System.Object sender,
            System.EventArgs e)
        {
           
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            // The defaults are applied first and ReadOnly is cleared afterwards, so that
            // SetControlState can then lock single columns by name.
            grdStockTransferLines.SetDefaultsForADataGridView();
            grdStockTransferLines.ReadOnly = false;
            // A handled DataError stops the grid's default error dialog, so a bad cell value only
            // shows a status message.
            grdStockTransferLines.DataError += GrdStockTransferLinesDataError;

            grdStockTransferLines.CellValidated += GrdStockTransferLinesCellValidated;
            grdStockTransferLines.DataSource = DataSet.Tables["StockTransferLine"];

            

            BindDataSet();

            // The header is always row 0, so an empty "StockTransfer" table throws here.
            StockTransferDR stockTransferDR = new StockTransferDR(DataSet.Tables["StockTransfer"].Rows[0]);
            // An Oid of zero or less marks a header that has not yet been saved, so the caption
            // gets " - NEW" and no Oid goes to the status panel.
            if (stockTransferDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - " + stockTransferDR.Code;
                SetStatusPanelOid(stockTransferDR.Oid.ToString());
            }

            SetControlState(stockTransferDR);

        }


        /// <summary>
        /// This is the context menu handler for "Delete Line", which SetControlState adds only for
        /// Open transfers.
        /// </summary>
        void HandleDeleteEventStockTransferLine(object sender, EventArgs e)
        {
            HandleDeleteStockTransferLine();
        }

        /// <summary>
        /// The method first locks every editable control and then unlocks some of them by status.
        /// For Open, it enables the header lookups, Confirm Out, the Quantity and Notes columns and
        /// the Add Stock group. For StockGoodsInTransit, it enables only To Branch, received-by
        /// staff and Confirm In. Any other status stays locked, apart from the price-role step
        /// below. Each call removes the first menu item and, for Open, adds another Delete Line, so
        /// it is meant to run once per form.
        /// </summary>
        private void SetControlState(StockTransferDR stockTransferDR)
        {

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            DatabaseManagerDR databaseManagerDR = new DatabaseManagerDR(commonService.GetDatabaseManagerDataSet().Tables[0].Rows[0]);
            StockManagerDR stockManagerDR = new StockManagerDR(stockService.GetStockManagerDataSet().Tables[0].Rows[0]);


            if ((stockTransferDR != null))
            {
                ContextMenuStrip ctmsTable =
    DataGridViewBase.GetContextMenuStripForADataGridView(this.grdStockTransferLines);
                // The guard keeps RemoveAt from throwing when the menu is empty.
                if (ctmsTable.Items.Count > 0)
                {
                    ctmsTable.Items.RemoveAt(0); // remove the clear option items[0] = "Clear"
                }

                //Set all enabled to false here
                lkupFromBranch.Enabled = false;
                lkupToBranch.Enabled = false;
                lkupRequestedByStaff.Enabled = false;
                lkupTransferInStaff.Enabled = false;
                lkupTransferOutStaff.Enabled = false;
                btnConfirmOut.Enabled = false;
                btnConfirmIn.Enabled = false;
                this.grdStockTransferLines.Columns["Stock"].ReadOnly = true;
                this.grdStockTransferLines.Columns["Quantity"].ReadOnly = true;
                this.grdStockTransferLines.Columns["TransferPrice"].ReadOnly = true;
                this.grdStockTransferLines.Columns["Amount"].ReadOnly = true;
                this.grdStockTransferLines.Columns["Notes"].ReadOnly = true;
                grpBoxAddStockItem.Enabled = false;

                if (stockTransferDR.Status == enumStockTransferStatus.Open) //Open
                {

                    //Add a delete Line Item Option
                    ctmsTable.Items.Add(new ToolStripMenuItem("Delete Line", Image.Clear, HandleDeleteEventStockTransferLine, Keys.F9 | Keys.Shift));

                    grdStockTransferLines.ReadOnly = false;
                    lkupFromBranch.Enabled = true;
                    lkupToBranch.Enabled = true;
                    lkupRequestedByStaff.Enabled = true;
                    lkupTransferInStaff.Enabled = true;
                    lkupTransferOutStaff.Enabled = true;
                    btnConfirmOut.Enabled = true;
                    grdStockTransferLines.Columns["Quantity"].ReadOnly = false;
                    // Transfer price stays locked even for Open transfers. Only the security role
                    // check below can unlock it.
                    grdStockTransferLines.Columns["TransferPrice"].ReadOnly = true;
                    grdStockTransferLines.Columns["Notes"].ReadOnly = false;
                    grpBoxAddStockItem.Enabled = true;
                }
                else if (stockTransferDR.Status == enumStockTransferStatus.StockGoodsInTransit)
                {
                    lkupToBranch.Enabled = true;
                    lkupTransferInStaff.Enabled = true;
                    btnConfirmIn.Enabled = true;
                }

                // When confirmation is tied to the logged-in user, the staff lookups cannot be
                // typed into. For an in-transit transfer, the receiving staff is filled in at once
                // with the current user's staff Oid.
                if (stockManagerDR.StockTransferConfirmByLoggedInUser == true)
                {
                    lkupTransferOutStaff.ReadOnly = true;
                    lkupTransferInStaff.ReadOnly = true;

                    if (stockTransferDR.Status == enumStockTransferStatus.StockGoodsInTransit)
                    {
                        lkupTransferInStaff.IntValue = ClientApplicationManager.Instance.StaffOid;
                    }
                }

                // This runs after the status branches, so it can reopen the grid, TransferPrice
                // and Notes for any status except Cancelled, including received transfers.
                if (stockTransferDR.Status != enumStockTransferStatus.Cancelled)
                {
                    try
                    {
                        if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(stockManagerDR.StockTransferPriceUpdateSecurityRole))
                        {
                            grdStockTransferLines.ReadOnly = false;
                            grdStockTransferLines.Columns["TransferPrice"].ReadOnly = false;
                            grdStockTransferLines.Columns["Notes"].ReadOnly = false;
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failing role lookup only leaves the price column locked; the form
                        // still opens.
                        StatusStripText = ex.Message;
                    }
                }

                btnPreview.Enabled = true;
            }
        }

        /// <summary>
        /// The handler assigns the row's Quantity back to itself through StockTransferLineDR.
        /// Whatever the wrapper's Quantity setter does therefore runs again after every validated
        /// cell edit.
        /// </summary>
        private void GrdStockTransferLinesCellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dataGridViewRow = grdStockTransferLines.Rows[e.RowIndex];
            DataRow dataRow = ((DataRowView)dataGridViewRow.DataBoundItem).Row;
            StockTransferLineDR stockTransferLineDR = new StockTransferLineDR(dataRow);
            stockTransferLineDR.Quantity = stockTransferLineDR.Quantity;
        }

        void GrdStockTransferLinesDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            StatusStripText = "Value entered invalid for that column.";
        }

        /// <summary>
        /// Errors here, such as having no highlighted row, appear in the status bar instead of
        /// being raised.
        /// </summary>
        private void HandleDeleteStockTransferLine()
        {
            try
            {
                DataRow dataRow = grdStockTransferLines.GetHighlightedDataRowFromDataGridView();

                // Delete marks a saved row as Deleted so the service can see it. A row added since
                // the last save and not yet accepted is removed outright.
                dataRow.Delete();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// The caller's AcceptHandler only receives the DataSet returned by a successful save. On
        /// failure it is not called and false is returned.
        /// </summary>
        public override bool HandleAccept()
        {
            bool success = saveAndContinue();

            if (success == true)
            {
                if (this.AcceptHandler != null)
                {
                    AcceptHandler(DataSet);
                }
            }
           
            return success;
        }

        private bool saveAndContinue()
        {
            bool success = false;
            // EndEdit commits any pending edit on the bound header row before the DataSet is sent.
            stockTransferDRBindingSource.EndEdit();

            try
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                // The service returns a separate DataSet. AcceptChanges then marks all its rows as
                // unchanged, so the next save starts from a clean state.
                System.Data.DataSet newDataSet = stockService.SetStockTransferDataSet(DataSet);
                newDataSet.AcceptChanges(); //This will clear the current rows stats to unchanged
                this.DataSet = newDataSet;

                // Both bindings must be pointed at the new tables. Otherwise the controls would
                // keep editing the discarded DataSet.
                grdStockTransferLines.DataSource = DataSet.Tables["StockTransferLine"];
                stockTransferDRBindingSource.DataSource = DataSet.Tables["StockTransfer"];

                StockTransferDR stockTransferDR = new StockTransferDR(DataSet.Tables["StockTransfer"].Rows[0]);
                success = true;

            }
            catch (Exception ex)
            {
                // On failure, DataSet keeps its old reference and row states, so the user can
                // correct the data and save again.
                StatusStripText = ex.Message;
                success = false;
            }

            return success;
        }


        /// <summary>
        /// Nothing in the try block can throw, so cancel always returns true.
        /// </summary>
        public override bool HandleCancel()
        {
            bool retValue = false;

            try
            {
                retValue = true;
            }
            catch (Exception ex)
            {
                retValue = false;
                StatusStripText = ex.Message;
            }

            return retValue;

        }

        /// <summary>
        /// The branch check runs only when the stock settings ask for branch input security. If
        /// CheckStaffHasBranchInputAccess throws, the exception ends the calling confirm handler in
        /// its catch block.
        /// </summary>
        private void checkUserHasBranchInputSecurity(int branchOid)
        {
          
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();

            if (stockManagerDR.ApplyBranchInputSecurityOnStockTransfers == true)
            {
                ClientApplicationManager.Instance.CheckStaffHasBranchInputAccess(branchOid);
            }
        }

        /// <summary>
        /// The checks run in order, and the first failure is shown in the status bar: both branches
        /// are set and differ, the user has access to the sending branch, the status is Open, and
        /// at least one line is not deleted.
        /// </summary>
        private void btnConfirmOut_Click(object sender, EventArgs e)
        {
            //Sending Branch - sets confirm out

            try
            {
                StockTransferDR stockTransferDR = new StockTransferDR(DataSet.Tables["StockTransfer"].Rows[0]);

                if (stockTransferDR.FromBranch <= 0)
                {
                    throw new Exception("Sending Branch Code not entered");
                }

                if (stockTransferDR.ToBranch <= 0)
                {
                    throw new Exception("Receiving Branch Code not entered");
                }

                if (stockTransferDR.FromBranch == stockTransferDR.ToBranch)
                {
                    throw new Exception("Sending and receiving Branch Code are the same");
                }

                checkUserHasBranchInputSecurity(stockTransferDR.FromBranch);

                if (stockTransferDR.Status != enumStockTransferStatus.Open)
                {
                    throw new Exception("Already Sent - Cannot Send Again");
                }

                if (DataSet.Tables["StockTransferLine"].Rows.Count == 0)
                {
                    throw new Exception("Must Enter Stock Lines to Transfer");
                }

                // Rows.Count includes rows marked Deleted. For example, two lines that were both
                // deleted give a Count of 2 but 0 here, and the transfer is refused.
                int nrLinesToTransfer = 0;
                foreach (DataRow dr in DataSet.Tables["StockTransferLine"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ++nrLinesToTransfer;
                    }
                }

                if (nrLinesToTransfer == 0)
                {
                    throw new Exception("Must Enter Stock Lines to Transfer");
                }

                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                // With confirmation by the logged-in user, the sender is always the current staff
                // member, whatever was chosen in the lookup.
                if (stockManagerDR.StockTransferConfirmByLoggedInUser == true)
                {
                    lkupTransferOutStaff.IntValue = ClientApplicationManager.Instance.StaffOid;
                    stockTransferDR.TransferOutByStaff = ClientApplicationManager.Instance.StaffOid;
                    lkupTransferOutStaff.ReadOnly = true;
                }

                if (stockTransferDR.TransferOutByStaff <= 0)
                {
                    throw new Exception("Sent by staff not entered");
                }

                stockTransferDR.IsValid();
                // The first save stores the lines and header as they are. Only after it succeeds
                // are the out date and in-transit status set through their bound controls and a
                // second save made. If the second save fails, the form stays open showing the new
                // status.
                if (saveAndContinue() == true)
                {
                    
                    this.edtTransferOutDate.DateTimeValue = System.DateTime.Today;
                    
                    this.cmbStatus.SelectedValue = enumStockTransferStatus.StockGoodsInTransit;

                    if (saveAndContinue() == true)
                    {

                        if (this.AcceptHandler != null)
                        {
                            AcceptHandler(DataSet);
                        }

                        //Print Out Transfer
                        stockTransferDR = new StockTransferDR(DataSet);

                        Report.StockTransferReport stockTransferReport = new Report.StockTransferReport();
                        stockTransferReport.Init(stockTransferDR.Oid);
                        stockTransferReport.Print();
                        Close();
                    }

                }


            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// The receiving side mirrors Confirm Out. It checks both branches, access to the receiving
        /// branch and the in-transit status before it stamps today's date and the received status.
        /// </summary>
        private void btnConfirmIn_Click(object sender, EventArgs e)
        {
            //Receiving Branch

            try
            {
                StockTransferDR stockTransferDR = new StockTransferDR(DataSet.Tables["StockTransfer"].Rows[0]);

                if (stockTransferDR.FromBranch <= 0)
                {
                    throw new Exception("Sending branch code not entered");
                }

                if (stockTransferDR.ToBranch <= 0)
                {
                    throw new Exception("Receiving branch code not entered");
                }

                if (stockTransferDR.FromBranch == stockTransferDR.ToBranch)
                {
                    throw new Exception("Sending and receiving Branch Code are the same");
                }

                checkUserHasBranchInputSecurity(stockTransferDR.ToBranch);

                if (stockTransferDR.Status != enumStockTransferStatus.StockGoodsInTransit)
                {
                    throw new Exception("Can Only Receive In Goods In Transit");
                }

                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                // With confirmation by the logged-in user, the receiver is always the current
                // staff member.
                if (stockManagerDR.StockTransferConfirmByLoggedInUser == true)
                {
                    lkupTransferInStaff.IntValue = ClientApplicationManager.Instance.StaffOid;
                    stockTransferDR.TransferInByStaff = ClientApplicationManager.Instance.StaffOid;
                    lkupTransferInStaff.ReadOnly = true;
                }

                if (stockTransferDR.TransferInByStaff <= 0 && stockTransferDR.TransferInByStaff <= 0)
                {
                    throw new Exception("Received in by staff not entered");
                }


                this.edtTransferInDate.DateTimeValue = System.DateTime.Today;
                this.cmbStatus.SelectedValue = enumStockTransferStatus.StockGoodsReceived;
                stockTransferDR.IsValid();

                // HandleAccept makes one save and notifies the caller. The form is closed only if
                // it succeeds, and it is marked as a close the program requires.
                if (HandleAccept() == true)
                {
                    this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// The method validates the inputs, optionally warns about low stock at the sending branch,
        /// builds a new line row and clears the inputs for the next item. Only a quantity of
        /// exactly zero is rejected here, so negative quantities pass this check.
        /// </summary>
        private void btnAddStock_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lkupFromBranch.IntValue <= 0)
                {
                    this.lkupFromBranch.Focus();
                    throw new Exception("Sending branch code not entered");
                }

                if (this.lkupStock.IntValue <= 0)
                {
                    this.lkupStock.Focus();
                    throw new Exception("Stock record is not entered");
                }

                if (this.edtQuantity.DecimalValue == 0)
                {
                    this.edtQuantity.Focus();
                    throw new Exception("Quantity required must be entered");
                }
                
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                // Both lookups take the first returned row, so an unknown branch or stock Oid
                // throws here and the message goes to the status bar.
                BranchDR branchDR = new BranchDR(commonService.GetBranchDataSet(false, lkupFromBranch.IntValue).Tables[0].Rows[0]);
                System.Data.DataSet stockDataSet = stockService.GetStockDataSet(false, this.lkupStock.IntValue, false, false, false, false, true, false, false, false);
                StockDR stockDR = new StockDR(stockDataSet.Tables["Stock"].Rows[0]);
                decimal quantity = this.edtQuantity.DecimalValue;

                // The on-hand check is skipped for misc stock and kits.
                if (branchDR != null && stockDR != null && !stockDR.IsMiscStock && !stockDR.IsKit)
                {
                    StockManagerDR stockManagerDR = new StockManagerDR(stockService.GetStockManagerDataSet().Tables[0].Rows[0]);

                    if (stockManagerDR.StockTransferCheckForNegativeStock == true)
                    {
                        decimal onHand = stockService.GetOnHandQuantityForABranch(stockDR.Oid, branchDR.Oid);

                        // Example: with 3 on hand and 5 requested, 3 - 5 = -2, so the warning is
                        // shown. The same request with 8 on hand passes silently.
                        if (onHand - quantity < 0)
                        {
                            //No stock at branch
                            string warningMessage = stockDR.FullDescription + " at " + branchDR.Description + " On Hand " + onHand.ToString("n1");

                            //Build info for the user of stock at other branches
                            foreach (DataRow branchStockRow in stockDataSet.Tables["StockBranch"].Rows)
                            {
                                StockBranchDR stockBranchDR = new StockBranchDR(branchStockRow);
                                // The sending branch is left out of the list, because its figure
                                // is already in the first line of the warning.
                                if (stockBranchDR.Branch != branchDR.Oid)
                                {
                                    BranchDR otherBranchDR = new BranchDR(commonService.GetBranchDataSet(false, stockBranchDR.Branch).Tables[0].Rows[0]);
                                    warningMessage = HelperString.AddLine(warningMessage, otherBranchDR.Description + "  " + stockBranchDR.OnHand.ToString("n0"));
                                }
                            }

                            warningMessage = HelperString.AddLine(warningMessage, "Choose another stock item?");
                            // No is the default button. Answering Yes clears the stock and
                            // quantity and adds nothing, while No goes on to add the line despite
                            // the shortfall.
                            if (MessageBox.Show(warningMessage, "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                this.lkupStock.IntValue = 0;
                                this.edtQuantity.DecimalValue = 0;
                                this.lkupStock.Focus();
                                return;
                            }
                        }

                    }

                   
                }


                StockTransferDR stockTransferDR =
                new StockTransferDR(DataSet.Tables["StockTransfer"].Rows[0]);


                // NewRow gives a row with the table's schema that is not yet in the table, so
                // nothing appears in the grid until Rows.Add below.
                StockTransferLineDR stockTransferLineDR = new StockTransferLineDR(DataSet.Tables["StockTransferLine"].NewRow());

                stockTransferLineDR.Stock = stockDR.Oid;
                stockTransferLineDR.Quantity = this.edtQuantity.DecimalValue;
                stockTransferLineDR.Notes = edtAddStockNotes.Text;
                //Set defaults for this line
                stockTransferLineDR.SetStock(stockDR);
                // Normal stock takes its transfer price from the service's cost price at the
                // sending branch and keeps a copy as SystemTransferPrice. Misc stock uses the
                // typed price and a system price of 0.
                if (!stockDR.IsMiscStock)
                {
                    stockTransferLineDR.TransferPrice = stockService.GetCostPriceStockTransfer(stockDR.Oid, branchDR.Oid);
                    stockTransferLineDR.SystemTransferPrice = stockTransferLineDR.TransferPrice;
                }
                else
                {
                    stockTransferLineDR.TransferPrice = this.edtPrice.DecimalValue;
                    stockTransferLineDR.SystemTransferPrice = 0;
                }

                stockTransferLineDR.SetStock(stockDR);
                //Check we got a valid row
                stockTransferLineDR.IsValid();

                // The row is added only after IsValid, so a failing line never reaches the table.
                DataSet.Tables["StockTransferLine"].Rows.Add(stockTransferLineDR.Row);

                // The inputs are reset so the next item starts from an empty stock and zero
                // quantity and price.
                this.edtQuantity.DecimalValue = 0;
                this.edtPrice.DecimalValue = 0;
                this.edtAddStockNotes.Text = "";
                this.lkupStock.IntValue = 0;
                this.lkupStock.Focus();


            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {

            try
            {
                // The save result is not checked, so the preview runs on whatever header row
                // DataSet holds afterwards.
                saveAndContinue();

                Report.StockTransferReport stockTransferReport = new Report.StockTransferReport();

                StockTransferDR stockTransferDR =
                    new StockTransferDR(DataSet.Tables["StockTransfer"].Rows[0]);

                // The report is loaded by header Oid, so it shows what the database holds for that
                // transfer.
                stockTransferReport.Init(stockTransferDR.Oid);
                stockTransferReport.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// The Leave handler does nothing while InHandleBrowse is set or when no stock is chosen.
        /// Misc stock enables the price box and moves focus to the notes. Any other stock disables
        /// the price and clears the price and notes, so Add Stock falls back to the service's cost
        /// price.
        /// </summary>
        private void lkupStock_Leave(object sender, EventArgs e)
        {
            if (!lkupStock.InHandleBrowse)
            {
                try
                {
                    if (lkupStock.IntValue > 0)
                    {
                         StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
           
                         StockDR stockDR = new StockDR(stockService.GetStockDataSet(false, this.lkupStock.IntValue, false,
                                            false, false, false, false, false, false, false).Tables[0].Rows[0]);

                         if (stockDR != null && stockDR.IsMiscStock) //Need to enter price here
                         {
                             edtPrice.Enabled = true;
                             edtAddStockNotes.Focus();
                         }
                         else
                         {
                             edtPrice.Enabled = false;
                             edtAddStockNotes.Text = "";
                             edtPrice.DecimalValue = 0;
                         }
                    }
                }
                catch (Exception ex)
                {
                    // Focus goes back to the stock lookup so the user can correct an Oid that
                    // fails to load.
                    StatusStripText = ex.Message;
                    lkupStock.Focus();
                }
            }
        }
    }


}
