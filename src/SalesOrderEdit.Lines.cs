/*
 * Handles the line-level actions of a sales order edit form. These are deleting or un-delivering
 * the highlighted line, opening related packing slips, invoices and purchase orders in MDI child
 * windows, and adding stock lines with an optional negative-stock warning. A new line flows from
 * button_AddSupplied_Click to CheckAndAccumulateOrAddStockToOrder, which either merges the
 * quantity into a matching line or calls AddStockToOrder and makeSalesOrderLine to build a new row
 * from the form fields and the pricing helper. All of it reads and writes the form's shared
 * DataSet, mainly its "SalesOrderLine" and "PackingSlip" tables. Child editors report back through
 * accept callbacks that return at once if this form has already been disposed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json;

using Veldazo.ClientServices;

using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public partial class SalesOrderEdit : BaseEditForm
    {
        #region Event Handlers
        /// <summary>
        /// Deletes the line highlighted in the lines grid. If quantity is still on back order, it
        /// first lists the linked purchase orders and asks for confirmation. An unsaved row is
        /// removed from the table. A saved row that already appears on a packing slip is kept but
        /// zeroed and reversed. Any other saved row is marked deleted. An exception at any step is
        /// shown as status strip text.
        /// </summary>
        private void HandleDeleteSalesOrderLine()
        {
            try
            {
                System.Data.DataRow oSalesOrderLineDataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase_Lines);
                SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(oSalesOrderLineDataRow);
                // Only a line with outstanding quantity can still have an open purchase order
                // allocation, so the query is skipped otherwise.
                if (salesOrderLineDR.NotYetSuppliedQuantity > 0)
                {
                    string purchaseOrderStatements = string.Empty;
                    // Returns each distinct purchase order number whose allocation to this line
                    // still has required quantity above supplied quantity. The line Oid is passed
                    // as the @Oid parameter value of sp_executesql.
                    string sqlPurchaseOrderBackOrderStatementLines
                        = @"
                    EXEC sp_executesql N'SELECT DISTINCT PO.PurchaseOrderNo
                    FROM PurchaseOrderLineAllocation POLA 
                    INNER JOIN PurchaseOrderLine POL ON POLA.PurchaseOrderLine = POL.Oid 
                    INNER JOIN PurchaseOrder PO On POL.PurchaseOrder = PO.Oid
                    WHERE POLA.SalesOrderLineQuantityRequired - POLA.SalesOrderLineQuantitySupplied > 0
                    AND POLA.SalesOrderLine =  @Oid',N'@Oid int',"
                                + salesOrderLineDR.Oid;

                    System.Data.DataSet purchaseOrderDataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(sqlPurchaseOrderBackOrderStatementLines);
                    // A null data set or an empty result means there is no open allocation, so the
                    // delete goes ahead without a prompt.
                    if (purchaseOrderDataSet != null && purchaseOrderDataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow purchaseOrderRow in purchaseOrderDataSet.Tables[0].Rows)
                        {
                            // Each purchase order number is appended with
                            // HelperString.AddWithComma, so several orders appear as one list in
                            // the message.
                            purchaseOrderStatements = HelperString.AddWithComma(purchaseOrderStatements, HelperObject.ObjectToString(purchaseOrderRow[0]));
                        }
                        if (!string.IsNullOrEmpty(purchaseOrderStatements))
                        {
                            // The back-order quantity is formatted with "#0.0", so 3 shows as
                            // "3.0" and 12.25 as "12.3".
                            DialogResult deleteAnswer = MessageBox.Show("This line has " + salesOrderLineDR.NotYetSuppliedQuantity.ToString("#0.0") + " on Back Order.\r\nPlease refer to Purchase Order " + purchaseOrderStatements + ".\r\nIf you proceed it will also break the link to the Purchase Order.\r\nThe goods will still be on order from the Supplier unless you edit the Purchase Order.",
                                "Proceed with delete and break of Purchase Order link?",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation);
                            // Answering No returns before anything is changed, so neither the line
                            // nor the totals are touched.
                            if (deleteAnswer == DialogResult.No) return;
                        }
                    }
                }

                // A row in the Added state has never been saved, so nothing on the server refers
                // to it and it can simply leave the table.
                if (oSalesOrderLineDataRow.RowState == System.Data.DataRowState.Added)
                {
                    System.Data.DataTable oSalesOrderLineDataTable = this.DataSet.Tables["SalesOrderLine"];
                    oSalesOrderLineDataTable.Rows.Remove(oSalesOrderLineDataRow);
                    oSalesOrderLineDataRow.Delete();
                }
                else
                {
                    // A saved line may already be referenced by packing slip lines. Counting those
                    // references decides between a reversing edit and a real delete.
                    SalesOrderLineDR existingSalesOrderLineDR = new SalesOrderLineDR(oSalesOrderLineDataRow);
                    int count = 0;

                    string sqlPSL = "EXEC sp_executesql N'select count(*) from PackingSlipLine ";
                    sqlPSL += " inner join SalesOrderLine On PackingSlipLine.SalesOrderLine = SalesOrderLine.Oid ";
                    sqlPSL += " where SalesOrderLine.oid = @Oid',N'@Oid int',"
                        + existingSalesOrderLineDR.Oid;

                    System.Data.DataSet PSLSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(sqlPSL);
                    // SELECT count(*) always yields exactly one row with one column, so Rows[0][0]
                    // is the count.
                    count = HelperObject.ObjectToInt(PSLSet.Tables[0].Rows[0][0]);
                    if (count > 0)
                    {
                        // The row is kept because packing slips reference it. Quantity and
                        // outstanding quantity become 0, and DeliveredToday is set to minus the
                        // supplied quantity. For example, supplied 5 gives DeliveredToday -5,
                        // which reverses what was supplied.
                        existingSalesOrderLineDR.Quantity = 0;
                        existingSalesOrderLineDR.DeliveredToday = -existingSalesOrderLineDR.SuppliedQuantity;
                        existingSalesOrderLineDR.NotYetSuppliedQuantity = 0;
                    }
                    else
                    {
                        // With no packing slip references, the row is marked Deleted. The loops
                        // elsewhere in this file skip it from then on.
                        oSalesOrderLineDataRow.Delete();
                    }
                }
                // Totals are recalculated after either path. This is skipped when the user
                // answered No or when an exception was caught.
                redisplaySalesOrderTotals();
            }
            catch (Exception exceptionObject)
            {
                this.StatusStripText = exceptionObject.Message;
            }
            return;
        }

        /// <summary>
        /// Reverses delivery on the highlighted line while keeping the line. DeliveredToday becomes
        /// minus SuppliedQuantity and the whole Quantity becomes outstanding again. For example,
        /// quantity 10 with 4 supplied gives DeliveredToday -4 and NotYetSuppliedQuantity 10.
        /// Totals are not redisplayed here, and errors go to the status strip.
        /// </summary>
        private void HandleSetNotDeliveredSalesOrderLine()
        {
            try
            {
                System.Data.DataRow oSalesOrderLineDataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase_Lines);
                SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(oSalesOrderLineDataRow);
                salesOrderLineDR.DeliveredToday = -salesOrderLineDR.SuppliedQuantity;
                salesOrderLineDR.NotYetSuppliedQuantity = salesOrderLineDR.Quantity;
            }
            catch (Exception exceptionObject)
            {
                this.StatusStripText = exceptionObject.Message;
            }
            return;
        }

        // Display a PackingSlip

        void HandleEditEventPackingSlip(System.Object sender, System.EventArgs e)
        {
            this.HandleEditPackingSlip();
        }

        /// <summary>
        /// Event wrapper that lets a grid or menu event open the highlighted receivable invoice.
        /// </summary>
        void HandleEditEventReceivableInvoice(System.Object sender, System.EventArgs e)
        {
            this.HandleEditReceivableInvoice();
        }

        /// <summary>
        /// Accept callback given to PackingSlipEdit. It copies the edited packing slip row into the
        /// row of this form's "PackingSlip" table that has the same Oid, then scrolls that row into
        /// view. If no local row matches, nothing changes. It returns at once when this form was
        /// closed while the editor was still open.
        /// </summary>
        private void AcceptCallbackPackingSlip(object objRow)
        {
            if (this.IsDisposed) return;

            DataRow dRow = objRow as DataRow;
            PackingSlipDR packingSlipDR = new PackingSlipDR(dRow);

            foreach (System.Data.DataRow localRow
                in DataSet.Tables["PackingSlip"].Rows)
            {
                PackingSlipDR localPackingSlipDR = new PackingSlipDR(localRow);

                // Only the Oid is compared. The first match is updated and the search stops.
                if (localPackingSlipDR.Oid == packingSlipDR.Oid)
                {
                    VeldazoDR.CopyFromOneRowToAnotherRow(dRow, localRow);
                    dataGridViewBase_PackingSlips.SetRowVisibleInDataGridView(localRow);
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the packing slip highlighted in the packing slip grid as a non-modal MDI child.
        /// The editor is given a customer name and delivery address block. The name is the order's
        /// override bill-to name when set, otherwise the entity and account descriptions from the
        /// database, otherwise a fixed placeholder.
        /// </summary>
        private void HandleEditPackingSlip()
        {
            try
            {
                System.Data.DataRow highlightedDataRow = this.dataGridViewBase_PackingSlips.GetHighlightedDataRowFromDataGridView();
                string accountName = string.Empty;

                if (!string.IsNullOrEmpty(salesOrderDR.OverrideBillToName))
                {
                    accountName = salesOrderDR.OverrideBillToName;
                }

                // The database is queried only when there is no override name and an account is
                // chosen. ReceivableAccount 0 means no account.
                if (accountName == string.Empty && salesOrderDR.ReceivableAccount != 0)
                {
                    // COALESCE turns each null description into an empty string, so a missing
                    // entity or account description still leaves the other half of the name.
                    System.Data.DataSet accountDataSet =
                        ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(
                            string.Format(@"SELECT coalesce(E.Description,'') +' ' + coalesce(A.Description,'') As Description
										FROM Account A inner join Entity E on A.MainEntity = E.Oid where A.Oid = {0}",
                                            salesOrderDR.ReceivableAccount));
                    accountName = HelperObject.ObjectToString(accountDataSet.Tables[0].Rows[0][0]);
                }

                // An empty result, for example when both descriptions are null, falls back to the
                // placeholder text.
                if (string.IsNullOrEmpty(accountName))
                {
                    accountName = "Customer Name Unknown";
                }

                // The address is the first non-null candidate in this order: the order's override
                // delivery address, the chosen account delivery address, the account's override
                // actual address, the entity's actual address, and the entity's postal address.
                // NULLIF maps a single-space value to NULL so COALESCE moves to the next
                // candidate. Under SQL Server's default null concatenation, any NULL part makes a
                // joined address NULL.
                System.Data.DataSet contactPointDataSet =
                ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(
                    string.Format(@"Select COALESCE( 
					NULLIF(SA.OverrideDeliveryAddress,' ')
					,NULLIF(RADA.Address,' ')
					,NULLIF(OAAACP.DeliveryAddress+ ' '+OAAACP.Street+' '+OAAACP.Suburb+' '+OAAACP.City+' '+OAAACP.PostCode,' ')
					,NULLIF(CPAA.DeliveryAddress+ ' '+CPAA.Street+' '+CPAA.Suburb+' '+CPAA.City+' '+CPAA.PostCode,' ')
					,NULLIF(CPPA.DeliveryAddress+ ' '+CPPA.Street+' '+CPPA.Suburb+' '+CPPA.City+' '+CPPA.PostCode,' ')
				) as Address
				from SalesOrder SA
				inner join Account A on SA.ReceivableAccount=A.oid
				inner join ReceivableAccount RA on A.Oid = RA.Oid
				inner join Entity E on A.MainEntity = E.Oid
				Left Outer join ReceivableAccountDeliveryAddress RADA on SA.DeliveryAddress = RADA.Oid
				Left Outer join Contactpoint CPAA	on E.ActualAddressContactPoint = CPAA.Oid --Actual Address, Postal Address
				Left Outer Join Contactpoint CPPA	on E.PostalAddressContactPoint = CPPA.Oid
				Left outer join ContactPoint OAAACP	on A.OverrideAccountActualAddressContactPoint = OAAACP.Oid
				where SA.Oid = {0}", salesOrderDR.Oid));

                // The query uses inner joins to account, receivable account and entity. If the
                // order lacks one of these, no row is returned, Rows[0] throws, and the message
                // goes to the status strip.
                string address = HelperObject.ObjectToString(contactPointDataSet.Tables[0].Rows[0][0]);

                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                System.Data.DataSet packingSlipDataSet
                    = receivableService.GetPackingSlipDataSet(HelperObject.ObjectToInt(highlightedDataRow["Oid"]));

                PackingSlipEdit packingSlipEdit = new PackingSlipEdit();
                packingSlipEdit.DataSet = packingSlipDataSet;
                // Name and address are separated by a CRLF, so the editor receives two logical
                // lines: the name, then the address.
                packingSlipEdit.CustomerNameAndAddress = accountName + "\r\n" + address;

                packingSlipEdit.MdiParent = this.MdiParent;
                // The editor edits the first PackingSlip row of the freshly loaded data set for
                // the highlighted Oid.
                packingSlipEdit.DataRow = packingSlipDataSet.Tables["PackingSlip"].Rows[0];
                // Registering the callback lets the saved packing slip flow back into this form's
                // packing slip grid.
                packingSlipEdit.AcceptHandler = AcceptCallbackPackingSlip;
                packingSlipEdit.Show();
            }
            catch (Exception exceptionObject)
            {
                this.StatusStripText = exceptionObject.Message;
            }
        }

        /// <summary>
        /// Opens the invoice highlighted in the invoices grid as an MDI child, reading its Oid from
        /// column 0 of the grid row. No accept callback is set, so this form's invoice grid is not
        /// refreshed afterwards.
        /// </summary>
        private void HandleEditReceivableInvoice()
        {
            try
            {
                System.Data.DataRow highlightedDataRow = this.dataGridViewBase_Invoices.GetHighlightedDataRowFromDataGridView();

                System.Data.DataSet receivableInvoiceDataSet =
                 cService.GetDataSetFromSql(
                     "EXEC sp_executesql N'SELECT * FROM ReceivableInvoice WHERE Oid = @Oid',N'@Oid int',"
                         + HelperObject.ObjectToInt(highlightedDataRow[0]));

                ReceivableInvoiceEdit oReceivableInvoiceEdit = new ReceivableInvoiceEdit();

                oReceivableInvoiceEdit.DataSet = receivableInvoiceDataSet;
                oReceivableInvoiceEdit.MdiParent = this.MdiParent;
                oReceivableInvoiceEdit.Show();
            }
            catch (Exception exceptionObject)
            {
                this.StatusStripText = exceptionObject.Message;
            }
        }
        /// <summary>
        /// Event wrapper that opens the purchase order highlighted in the associated purchase
        /// orders grid.
        /// </summary>
        void HandleEditEventPurchaseOrder(System.Object sender, System.EventArgs e)
        {
            this.HandleEditPurchaseOrder();
        }

        /// <summary>
        /// Accept callback given to PurchaseOrderEdit. Instead of copying a row, it reloads the
        /// whole associated purchase order list, and it does nothing if this form is disposed.
        /// </summary>
        private void AcceptCallbackPurchaseOrder(object objRow)
        {
            if (this.IsDisposed) return;

            RefreshAssociatedPurchaseOrders();
        }
        /// <summary>
        /// Loads the highlighted associated purchase order through the payable service and shows it
        /// in a maximised-height MDI child. The callback refreshes this form's list when the editor
        /// accepts.
        /// </summary>
        private void HandleEditPurchaseOrder()
        {
            try
            {
                System.Data.DataRow highlightedDataRow =
                    DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase_AssociatedPurchaseOrders);
                // A missing selection becomes an exception, and its message appears in the status
                // strip.
                if (highlightedDataRow == null)
                    throw new System.Exception("No Purchase Order selected to edit");

                string accountName = string.Empty;
                if (!string.IsNullOrEmpty(salesOrderDR.OverrideBillToName))
                {
                    accountName = salesOrderDR.OverrideBillToName;
                }

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                System.Data.DataSet purchaseOrderSet = payableService.GetPurchaseOrderDataSet(HelperObject.ObjectToInt(highlightedDataRow["Oid"]));
                PurchaseOrderEdit purchaseOrderEdit = new PurchaseOrderEdit();
                purchaseOrderEdit.DataSet = purchaseOrderSet;
                purchaseOrderEdit.MdiParent = this.MdiParent;
                purchaseOrderEdit.MaximiseHeight = true;
                purchaseOrderEdit.AcceptHandler = AcceptCallbackPurchaseOrder;
                purchaseOrderEdit.Show();
            }
            catch (Exception exceptionObject)
            {
                this.StatusStripText = exceptionObject.Message;
            }
        }

        /// <summary>
        /// Add button handler. It validates branch, stock and quantity, optionally warns when the
        /// branch would go below zero stock, then merges or adds the line as supplied and updates
        /// the cash-sale button state. Errors are shown through DisplayException. Totals are
        /// redisplayed after success or error, but not when the user chooses another stock item.
        /// </summary>
        private void button_AddSupplied_Click(System.Object sender, System.EventArgs e)
        {
            lastActionTime = System.DateTime.Now;
            try
            {
                // Moving focus to the button first lets the control being left run its Leave
                // handling, such as branchLookUp_Branch_Leave loading BranchDR, before the values
                // are read.
                this.button_AddSupplied.Focus();

                if (this.BranchDR == null || BranchDR.Oid == 0)
                {
                    this.branchLookUp_Branch.Focus();
                    throw new Exception("Branch must be entered");
                }

                int branchOid = this.BranchDR.Oid;
                // Stock is counted at the branch's sales order posting branch when one is set. A
                // value of 0 means the branch is used itself.
                if (this.BranchDR.SalesOrderPostingBranch != 0) branchOid = this.BranchDR.SalesOrderPostingBranch;

                int stockOid = this.stockLookUp_Stock.IntValue;

                if (stockOid == 0)
                {
                    this.stockLookUp_Stock.Focus();
                    throw new Exception("Stock must be entered");
                }

                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                // Only the stock record is needed here, so every optional flag is false.
                System.Data.DataSet stockDataSet =
                stockService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);

                if (stockDataSet == null)
                    throw new System.Exception("Stock not found");

                // The first Stock row is used. A data set without rows throws here, and
                // DisplayException shows it.
                StockDR stockDR = new StockDR(stockDataSet.Tables["Stock"].Rows[0]);

                decimal localQuantity = (decimal)this.quantityEdit_Quantity.Value;
                // The accepted range is -1000000 to 1000000 inclusive, and a value outside it
                // returns focus to the quantity field.
                if (localQuantity > 1000000 || localQuantity < -1000000)
                {
                    this.quantityEdit_Quantity.Focus(); throw new Exception("Quantity must not be more than one million units");
                }

                // The negative-stock check applies only to normally controlled, non-kit items, and
                // only when the receivable manager setting SalesOrdersCheckForNegativeStock is on.
                if (stockDR.StockControl == enumStockControl.Normal && stockDR.IsKit == false)
                {
                    if (this.receivableManagerDR.SalesOrdersCheckForNegativeStock == true)
                    {
                        decimal CurrentStockQuantity = stockService.GetStockOnHandQuantity(stockOid, branchOid);
                        // For example, on hand 3 and adding 5 gives -2, so the warning appears,
                        // while adding 3 gives 0 and passes. A negative quantity raises the result
                        // and never warns.
                        if (CurrentStockQuantity - localQuantity < 0)
                        {
                            // Lists the same stock's on-hand quantity at every other branch,
                            // excluding the posting branch already checked, so the user can see
                            // where stock exists.
                            string dataSetString = "select B.Oid as BranchOid, COALESCE(B.BranchName,B.Description,'Branch') As BranchName, SB.OnHand from StockBranch SB			";
                            dataSetString += "				inner join Branch B on SB.Branch = B.Oid ";
                            dataSetString += "				Where Stock = " + stockDR.Oid
                                + " and B.oid <> "
                                + branchOid;

                            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                            System.Data.DataTable stockBranchTable = commonService.GetDataTableFromSql(dataSetString);

                            string scrip = stockDR.FullDescription + " On Hand: " + CurrentStockQuantity.ToString("n1");

                            if (stockBranchTable != null && stockBranchTable.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow stockBranchRow in stockBranchTable.Rows)
                                {
                                    decimal currentStockBranchQuantity = HelperObject.ObjectToDecimal(stockBranchRow["OnHand"]);
                                    // Only branches with positive stock are added, one line each,
                                    // formatted to one decimal place.
                                    if (currentStockBranchQuantity > 0)
                                    {
                                        scrip = HelperString.AddLine(scrip, HelperObject.ObjectToString(stockBranchRow["BranchName"]) + "  " + currentStockBranchQuantity.ToString("n1"));
                                    }
                                }
                            }
                            scrip = HelperString.AddLine(scrip, "Choose another stock item?");
                            // MessageBoxDefaultButton.Button2 makes No the default, so pressing
                            // Enter keeps the item and goes on to add the line.
                            DialogResult result = MessageBox.Show(scrip
                                , "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button2);

                            if (result == DialogResult.Yes)
                            {
                                // Yes clears the stock and quantity and returns without adding a
                                // line. Because the return is inside try, the totals redisplay
                                // below is skipped too.
                                this.stockLookUp_Stock.IntValue = 0;
                                this.quantityEdit_Quantity.DecimalValue = 0;
                                this.stockLookUp_Stock.Focus();
                                return;
                            }
                        }
                    }
                }
                // Passes true for supplied, so the quantity counts as delivered today. The price,
                // discount and margin arguments are zero, and the new-line path takes pricing from
                // stockAndGarleRixLineHelper.
                CheckAndAccumulateOrAddStockToOrder(stockDR, this.nameEdit_CopyLineClientNotes.Text, localQuantity, 0, this.upperCaseEdit_LineOrderNo.Text, 0, 0, true);
                this.nameEdit_CopyLineClientNotes.TabStop = false;
                disableCashSave();
            }
            catch (Exception exceptionObject)
            {
                BaseForm.DisplayException(exceptionObject);
            }
            redisplaySalesOrderTotals();
        }

        /// <summary>
        /// Adds the quantity to an existing line for the same stock when the client order numbers
        /// are compatible, otherwise creates a new line. Misc and temporary stock items always get
        /// a new line. Throws, with focus moved to the field at fault, when the stock is null or
        /// the quantity is zero.
        /// </summary>
        private void CheckAndAccumulateOrAddStockToOrder(StockDR stockDR, string notes, decimal quantity, decimal price, string clientOrderNo, decimal discountPercent, decimal costPriceMarginReport, bool supplied)
        {
            if (stockDR == null)
            {
                this.stockLookUp_Stock.Focus();
                throw new Exception("Stock code must be entered");
            }
            if (quantity == 0)
            {
                this.quantityEdit_Quantity.Focus();
                throw new Exception("Quantity must be entered");
            }

            if (stockDR.IsMiscStock || stockDR.IsTempStockItem)
            {
                AddStockToOrder(supplied);
            }

            else
            {
                // Scans non-deleted lines in table order. The first line with the same stock and a
                // compatible order number receives the quantity.
                foreach (System.Data.DataRow lineRow in DataSet.Tables["SalesOrderLine"].Rows)
                {
                    if (lineRow.RowState == System.Data.DataRowState.Deleted) continue;
                    SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(lineRow);
                    if (salesOrderLineDR.Stock == stockDR.Oid)
                    {
                        // The three checks allow a merge only when both order numbers are empty or
                        // both are equal. For example, existing "A1" with new "A1" merges, while
                        // existing "A1" with new "" or "B2" creates a new line.
                        bool incrementalAccumulate = true;
                        if (incrementalAccumulate && string.IsNullOrEmpty(salesOrderLineDR.OverrideClientOrderNo) && !string.IsNullOrEmpty(clientOrderNo))
                        {
                            incrementalAccumulate = false;
                        }
                        if (incrementalAccumulate && !string.IsNullOrEmpty(salesOrderLineDR.OverrideClientOrderNo) && string.IsNullOrEmpty(clientOrderNo))
                        {
                            incrementalAccumulate = false;
                        }
                        if (incrementalAccumulate && !string.IsNullOrEmpty(salesOrderLineDR.OverrideClientOrderNo) && !string.IsNullOrEmpty(clientOrderNo) && salesOrderLineDR.OverrideClientOrderNo != clientOrderNo)
                        {
                            incrementalAccumulate = false;
                        }

                        if (incrementalAccumulate)
                        {
                            salesOrderLineDR.Quantity += quantity;
                            if (supplied) salesOrderLineDR.DeliveredToday += quantity;
                            // Outstanding quantity is recomputed from the new totals. For example,
                            // quantity 4, supplied 1 and delivered today 0, plus 2 supplied, gives
                            // quantity 6, delivered today 2 and outstanding 3.
                            salesOrderLineDR.NotYetSuppliedQuantity = salesOrderLineDR.Quantity - salesOrderLineDR.SuppliedQuantity - salesOrderLineDR.DeliveredToday;

                            // The merge path resets the inputs and returns. It skips the margin
                            // warning, margin approval reset and line editor that AddStockToOrder
                            // applies to new lines.
                            this.ResetForNextStockItem();
                            return;
                        }

                    }
                }
                AddStockToOrder(supplied);
            }
        }

        /// <summary>
        /// Creates a SalesOrderLine row, adds it to the table, then fills it from the form and from
        /// stockAndGarleRixLineHelper. It requires a branch, a receivable account and loaded stock,
        /// throwing and focusing the missing field otherwise. The new line's SortOrder follows the
        /// highlighted line, and make-temp stock may be swapped for a generated stock record before
        /// the fields are set.
        /// </summary>
        private SalesOrderLineDR makeSalesOrderLine(bool supplied)
        {
            System.Data.DataTable oSalesOrderLineDataTable = this.DataSet.Tables["SalesOrderLine"];

            if (this.branchLookUp_Branch.IntValue == 0)
            {
                this.branchLookUp_Branch.Focus();
                throw new Exception("Branch must be entered");
            }
            if (this.receivableAccountLookUp_ReceivableAccount.IntValue == 0)
            {
                this.receivableAccountLookUp_ReceivableAccount.Focus();
                throw new Exception("Receivable Account must be entered");
            }
            if (stockAndGarleRixLineHelper.StockDS == null)
            {
                this.stockLookUp_Stock.Focus();
                throw new Exception("Stock Code must be entered");
            }
            // The line is priced for the customer on the form, entered before or after the stock.
            stockAndGarleRixLineHelper.SetReceivableAccount(this.receivableAccountLookUp_ReceivableAccount.IntValue);
            stockAndGarleRixLineHelper.SetQuantity(this.quantityEdit_Quantity.DecimalValue);
            System.Data.DataRow oldSalesLineDataRow = null;
            // When no line is highlighted or the grid lookup throws, the error is swallowed. The
            // new line then keeps its default sort order and inherits no client order number.
            try
            {
                oldSalesLineDataRow = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
            }
            catch { }
            // The highlighted row is captured before this row is added, so it still refers to the
            // line the user had selected.
            System.Data.DataRow oSalesOrderLineDataRow = oSalesOrderLineDataTable.NewRow();
            oSalesOrderLineDataTable.Rows.Add(oSalesOrderLineDataRow);
            SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(oSalesOrderLineDataRow);
            SalesOrderLineDR oldsalesOrderLineDR = null;
            if (oldSalesLineDataRow != null)
            {
                oldsalesOrderLineDR = new SalesOrderLineDR(oldSalesLineDataRow);
                salesOrderLineDR.SortOrder = oldsalesOrderLineDR.SortOrder + 1;
            }

            StockDR stockDR = stockAndGarleRixLineHelper.StockDR;

            // For make-temp stock, the stock service returns the Oid of a stock record matching
            // the notes, unit description, customer price, supplier and replacement code. When
            // that Oid differs, the helper is reloaded with that record, keeping the rebate
            // supplier's Oid, and the notes field is cleared.
            if (stockDR.MakeTempStockItem)
            {
                int overridePayableAccountoid = stockAndGarleRixLineHelper.PayableAccountOid;
                string replacementCode = "";
                GarleRixDR garleRixDR = stockAndGarleRixLineHelper.GarleRixDR;
                if (garleRixDR != null) replacementCode = garleRixDR.Code;
                int overrideStockOid = sService.GetStockOidGivenNonStockDetails(stockDR.Oid,
                    this.nameEdit_CopyLineClientNotes.Text,
                     this.generalTextEdit_UnitDescription.Text,
                    stockAndGarleRixLineHelper.ReceivableAccountPrice,
                    0,
                    overridePayableAccountoid,
                    replacementCode);

                if (overrideStockOid != stockDR.Oid)
                {
                    System.Data.DataSet stockDataSet = sService.GetStockDataSet(
                        false, overrideStockOid, true, false, true, true, true, false, false, false);
                    int basePayableAccountoid = 0;
                    if (stockAndGarleRixLineHelper.SupplierRebateDR != null)
                        basePayableAccountoid = stockAndGarleRixLineHelper.SupplierRebateDR.Oid;

                    stockAndGarleRixLineHelper.SetStock(stockDataSet, basePayableAccountoid);
                    this.nameEdit_CopyLineClientNotes.Text = "";
                }
            }

            // Read after any SetStock above, so a swapped temporary stock record is what the line
            // refers to.
            int stockOid = stockAndGarleRixLineHelper.StockOid;

            int receivableAccountOid = receivableAccountLookUp_ReceivableAccount.IntValue;
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            System.Data.DataSet receivableAccountDataSet = accountService.GetAccountDataSet(receivableAccountOid);
            // Tax comes from the first V7Tax row of the customer's account data set, so the tax
            // always matches the account on the form.
            TaxDR taxDR = new TaxDR(receivableAccountDataSet.Tables["V7Tax"].Rows[0]);
            salesOrderLineDR.SetTax(taxDR);

            salesOrderLineDR.Stock = stockOid;
            salesOrderLineDR.Quantity = this.quantityEdit_Quantity.DecimalValue;
            salesOrderLineDR.ClientNotes = this.nameEdit_CopyLineClientNotes.Text;
            salesOrderLineDR.Price = stockAndGarleRixLineHelper.ReceivableAccountPrice;
            salesOrderLineDR.DiscountPercent = stockAndGarleRixLineHelper.ReceivableAccountDiscountPercent;
            salesOrderLineDR.PricingReference = stockAndGarleRixLineHelper.ReceivableAccountPriceReference;
            salesOrderLineDR.ReferencePrice = stockAndGarleRixLineHelper.ReceivableAccountDiscountedPrice;
            // SetStock receives the helper's stock data set, the customer account Oid and the
            // GarleRix row, if any.
            salesOrderLineDR.SetStock(stockAndGarleRixLineHelper.StockDS, stockAndGarleRixLineHelper.ReceivableAccountDR.Oid, stockAndGarleRixLineHelper.GarleRixDR, false);

            salesOrderLineDR.SalesQuoteSupplierContractRef = stockAndGarleRixLineHelper.PayableAccountSupplierContractRef; // PayableAccountSupplierContractRef
            salesOrderLineDR.SupplierOverrideDiscountPercent = stockAndGarleRixLineHelper.PayableAccountDiscountPercent;
            salesOrderLineDR.SupplierOverridePrice = stockAndGarleRixLineHelper.PayableAccountCostPriceContractRef;
            salesOrderLineDR.SalesQuoteSupplierPayableAccount = stockAndGarleRixLineHelper.PayableAccountOid;
            salesOrderLineDR.CostPriceMarginReport = stockAndGarleRixLineHelper.PayableAccountCostPriceMarginReport;
            if (stockAndGarleRixLineHelper.SupplierRebateDR != null)
                salesOrderLineDR.SupplierRebate = stockAndGarleRixLineHelper.SupplierRebateDR.Oid;
            // Margin is computed after price, discount and every supplier cost field are set.
            // AddStockToOrder compares this Margin with the low-margin threshold.
            salesOrderLineDR.SetMargin();

            // A new line starts with nothing supplied. With supplied true, the whole quantity is
            // delivered today and outstanding is 0. Otherwise outstanding equals the quantity, for
            // example 5 for a quantity of 5.
            salesOrderLineDR.DeliveredToday = 0;
            salesOrderLineDR.SuppliedQuantity = 0;
            if (supplied)
                salesOrderLineDR.DeliveredToday = salesOrderLineDR.Quantity;

            salesOrderLineDR.NotYetSuppliedQuantity = salesOrderLineDR.Quantity - salesOrderLineDR.SuppliedQuantity - salesOrderLineDR.DeliveredToday;

            // The order number typed on the form wins. Failing that, the line inherits the
            // highlighted line's client order number, so a line inserted under another keeps its
            // reference.
            string thisOrderNo = this.upperCaseEdit_LineOrderNo.Text;
            if (!string.IsNullOrEmpty(thisOrderNo))
                salesOrderLineDR.OverrideClientOrderNo = thisOrderNo;
            if (oldsalesOrderLineDR != null && string.IsNullOrEmpty(salesOrderLineDR.OverrideClientOrderNo))
                salesOrderLineDR.OverrideClientOrderNo = oldsalesOrderLineDR.OverrideClientOrderNo;

            this.dataGridViewBase_Lines.SetRowVisibleInDataGridView(oSalesOrderLineDataRow);
            return salesOrderLineDR;
        }

        /// <summary>
        /// Adds a new line through makeSalesOrderLine, clears the order's margin approval,
        /// renumbers sort orders, warns on low margin and resets the inputs. For misc or temporary
        /// stock it then opens a modal line editor on the new row.
        /// </summary>
        private void AddStockToOrder(bool supplied)
        {
            SalesOrderLineDR salesOrderLineDR = makeSalesOrderLine(supplied);
            // Any new line sets MarginApprovedBy back to 0, since the order's margin has changed.
            salesOrderDR.MarginApprovedBy = 0;

            SetSortOrderOnExistingOrder();

            decimal lowMarginThreshold = stockAndGarleRixLineHelper.LowMarginThreshold;
            // A threshold of 0 turns the warning off. For example, threshold 15 and margin 12
            // shows the message, while margin 15 does not.
            if (stockAndGarleRixLineHelper.LowMarginThreshold != 0 && salesOrderLineDR.Margin < lowMarginThreshold)
            {
                MessageBox.Show("Discounted Price " + salesOrderLineDR.DiscountedPrice.ToString("n2") + " Selling Below Normal Margin Limit " + lowMarginThreshold.ToString("n2"), "WARNING");
            }

            Application.DoEvents();  //As it takes too long to add the master detail stock item

            ResetForNextStockItem();

            StockDR stockDR = stockAndGarleRixLineHelper.StockDR;

            // Garlerix lines priced by an RC[ or CP[ reference with a positive margin-report
            // cost return early, before the line editor would open.
            if (stockAndGarleRixLineHelper.GarleRixDR != null
                && stockAndGarleRixLineHelper.PayableAccountCostPriceMarginReport > 0
                && (
                stockAndGarleRixLineHelper.ReceivableAccountPriceReference.StartsWith("RC[")
                || stockAndGarleRixLineHelper.ReceivableAccountPriceReference.StartsWith("CP[")
                )
                ) return;

            // Misc and temporary items open SalesOrderLineEdit modally on this form's DataSet and
            // the new row. AcceptCallbackSalesOrderLine handles the accepted edit.
            if (stockDR.IsMiscStock || stockDR.IsTempStockItem)
            {
                SalesOrderLineEdit salesOrderLineEdit = new SalesOrderLineEdit();
                salesOrderLineEdit.DataSet = this.DataSet;

                salesOrderLineEdit.DataRowPassed = salesOrderLineDR.Row;
                salesOrderLineEdit.AcceptHandler = AcceptCallbackSalesOrderLine;
                salesOrderLineEdit.StartPosition = FormStartPosition.CenterScreen;

                salesOrderLineEdit.ShowDialog();
            }
        }
        /// <summary>
        /// Clears quantity, notes and stock, and locks and blanks the unit description, so the next
        /// entry starts from the stock lookup, which receives focus.
        /// </summary>
        private void ResetForNextStockItem()
        {
            this.quantityEdit_Quantity.DecimalValue = 0;
            this.nameEdit_CopyLineClientNotes.Text = "";
            this.stockLookUp_Stock.IntValue = 0;

            generalTextEdit_UnitDescription.ReadOnly = true;
            generalTextEdit_UnitDescription.Text = "";
            generalTextEdit_UnitDescription.TabStop = false;

            this.stockLookUp_Stock.Focus();
        }

        /// <summary>
        /// Returns true and disables the accept, invoice-and-print and consolidate-invoice buttons
        /// when all of these hold: the account is a cash sale account, autosave of pending orders
        /// is off, cash-sale payment details are required, and something is delivered today or the
        /// order is all supplied. Otherwise all three buttons are enabled and it returns false.
        /// Throws when no receivable account can be loaded. The local salesOrderDR is built from
        /// DataSet.
        /// </summary>
        private bool disableCashSave()
        {
            this.CheckAndLoadReceivableAccountDR();
            SalesOrderDR salesOrderDR = new SalesOrderDR(DataSet);
            if (this.ReceivableAccountDR == null)
                throw new Exception("Receivable Account not entered");

            bool someDeliveredToday = GetSomeDeliveredToday();

            if (this.ReceivableAccountDR != null && ReceivableAccountDR.CashSaleAccount && !this.receivableManagerDR.AutosavePendingSalesOrders
              && this.receivableManagerDR.CashSalesMustUseCashSalePaymentDetails
               && (someDeliveredToday || salesOrderDR.PackingSlipStatus == enumSalesOrderPackingSlipStatus.ALLSUPPLIED)
                )
            {
                this.button_Accept.Enabled = false;
                this.button_Accept.TabStop = false;

                this.button_InvoiceAndPrint.Enabled = false;
                this.button_InvoiceAndPrint.TabStop = false;

                this.button_SavePrintConsolidatePackingSlipCreateInvoice.Enabled = false;
                this.button_SavePrintConsolidatePackingSlipCreateInvoice.TabStop = false;

                return true;
            }
            this.button_Accept.Enabled = true;
            this.button_Accept.TabStop = true;

            this.button_InvoiceAndPrint.Enabled = true;
            this.button_InvoiceAndPrint.TabStop = true;

            this.button_SavePrintConsolidatePackingSlipCreateInvoice.Enabled = true;
            this.button_SavePrintConsolidatePackingSlipCreateInvoice.TabStop = true;

            return false;
        }

        /// <summary>
        /// True as soon as any non-deleted line has a non-zero DeliveredToday, including the
        /// negative values left by a delete or set-not-delivered. Returns false for an empty table.
        /// </summary>
        private bool GetSomeDeliveredToday()
        {
            System.Data.DataTable fromDataTable = DataSet.Tables["SalesOrderLine"];
            foreach (System.Data.DataRow dataRow in fromDataTable.Rows)
            {
                if (dataRow.RowState == System.Data.DataRowState.Deleted) continue;
                SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dataRow);
                if (salesOrderLineDR.DeliveredToday != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns one text line per problem found on lines not yet invoiced, so an empty string
        /// means all lines are valid. The inclusive ranges are quantity -100000 to 100000, price 0
        /// to 1000000 and discount 0 to 100. One line can add up to three messages, and invoiced
        /// lines are not checked.
        /// </summary>
        private string checkAllLinesAreValid()
        {
            System.Text.StringBuilder returnMessage = new System.Text.StringBuilder();
            System.Data.DataTable fromDataTable = DataSet.Tables["SalesOrderLine"];
            foreach (System.Data.DataRow dataRow in fromDataTable.Rows)
            {
                if (dataRow.RowState == System.Data.DataRowState.Deleted) continue;
                SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dataRow);
                if (!salesOrderLineDR.SomeInvoiced)
                {
                    if (salesOrderLineDR.Quantity < -100000 || salesOrderLineDR.Quantity > 100000)
                    {
                        returnMessage.AppendLine(salesOrderLineDR.StockCode + " Invalid Quantity " + salesOrderLineDR.Quantity.ToString("n1"));
                    }
                    if (salesOrderLineDR.Price < 0 || salesOrderLineDR.Price > 1000000)
                    {
                        returnMessage.AppendLine(salesOrderLineDR.StockCode + " Invalid Price " + salesOrderLineDR.Price.ToString("n3"));
                    }
                    if (salesOrderLineDR.DiscountPercent < 0 || salesOrderLineDR.DiscountPercent > 100)
                    {
                        returnMessage.AppendLine(salesOrderLineDR.StockCode + " Invalid Discount Percent " + salesOrderLineDR.DiscountPercent.ToString("n1"));
                    }
                }
            }
            return returnMessage.ToString();
        }
        /// <summary>
        /// When the branch lookup loses focus and its browse is not open, BranchDR is reloaded. Any
        /// error goes to the status strip.
        /// </summary>
        private void branchLookUp_Branch_Leave(object sender, System.EventArgs e)
        {
            if (!this.branchLookUp_Branch.InHandleBrowse)
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                try
                {
                    int branchOid = this.branchLookUp_Branch.IntValue;
                    CheckAndLoadBranchDR();
                }
                catch (Exception exceptionObject) { this.StatusStripText = exceptionObject.Message; }
            }
        }
        /// <summary>
        /// Sums ExcludingTaxAmount over non-deleted lines. An empty table gives 0.
        /// </summary>
        private decimal ExcludingTaxAmountTotal()
        {
            decimal total = 0;
            foreach (System.Data.DataRow lineRow in DataSet.Tables["SalesOrderLine"].Rows)
            {
                if (lineRow.RowState == System.Data.DataRowState.Deleted) continue;
                SalesOrderLineDR lineDR = new SalesOrderLineDR(lineRow);
                total += lineDR.ExcludingTaxAmount;
            }
            return total;
        }
        /// <summary>
        /// Sums each non-deleted line's IncludingTaxAmount while feeding its tax code and amounts
        /// to a TaxArrayAssistant. The assistant's total of all variances is added once at the end.
        /// </summary>
        private decimal IncludingTaxAmountTotal()
        {
            TaxArrayAssistant taxArrayAssistant = new TaxArrayAssistant();
            decimal totalIncludingTaxAmount = 0;
            foreach (System.Data.DataRow lineRow in DataSet.Tables["SalesOrderLine"].Rows)
            {
                if (lineRow.RowState == System.Data.DataRowState.Deleted) continue;
                SalesOrderLineDR lineDR = new SalesOrderLineDR(lineRow);
                totalIncludingTaxAmount += lineDR.IncludingTaxAmount;
                taxArrayAssistant.AddTaxDetails(lineDR.Tax, lineDR.ExcludingTaxAmount, lineDR.TaxAmount1, lineDR.TaxAmount2, lineDR.TaxAmount3);
            }
            totalIncludingTaxAmount += taxArrayAssistant.GetTotalOfAllVariances();
            return totalIncludingTaxAmount;
        }
        /// <summary>
        /// Computes the amount a cash sale is expected to cover. This is the value of today's
        /// deliveries plus the value of packing slips for this order that are not yet invoiced.
        /// Each part uses a scratch copy of the line row with Quantity set to the delivered amount,
        /// so the amounts are computed for that quantity. The tax variance is added once, over both
        /// parts together.
        /// </summary>
        private decimal ExpectedCashSaleTotal()
        {
            //First the UpToToday Packing Slips

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            TaxArrayAssistant taxArrayAssistant = new TaxArrayAssistant();
            decimal totalIncludingTaxAmount = 0;

            System.Data.DataTable fromDataTable = DataSet.Tables["SalesOrderLine"];

            foreach (System.Data.DataRow lineRow in fromDataTable.Rows)
            {
                if (lineRow.RowState != System.Data.DataRowState.Deleted)
                {
                    SalesOrderLineDR lineDR = new SalesOrderLineDR(lineRow);

                    // NewRow gives a detached row with the table's columns. The copy keeps price,
                    // tax and discount, and changing its quantity leaves the real line untouched.
                    // For example, a line of 10 with 4 delivered today is valued at 4 units.
                    DataRow dRow = new SalesOrderLineDR(fromDataTable.NewRow()).Row;
                    VeldazoDR.CopyFromOneRowToAnotherRow(lineRow, dRow);
                    SalesOrderLineDR localSalesOrderLineDR = new SalesOrderLineDR(dRow);
                    localSalesOrderLineDR.DeliveredToday = lineDR.DeliveredToday;

                    localSalesOrderLineDR.Quantity = lineDR.DeliveredToday;
                    taxArrayAssistant.AddTaxDetails(localSalesOrderLineDR.Tax, localSalesOrderLineDR.ExcludingTaxAmount, localSalesOrderLineDR.TaxAmount1, localSalesOrderLineDR.TaxAmount2, localSalesOrderLineDR.TaxAmount3);
                    totalIncludingTaxAmount += localSalesOrderLineDR.IncludingTaxAmount;
                }
            }


            // Now Packing Slips already created

            SalesOrderDR soDR = new SalesOrderDR(DataSet);
            string sqlPSL = "EXEC sp_executesql N'Select * from PackingSlipLine ";
            sqlPSL += " INNER JOIN PackingSlip on PackingSlip.Oid = PackingSlipLine.PackingSlip ";
            sqlPSL += " INNER JOIN SalesOrderLine on SalesOrderLine.Oid = PackingSlipLine.SalesOrderLine ";
            // Restricts the query to packing slips with no receivable invoice, for lines belonging
            // to this sales order.
            sqlPSL += " WHERE PackingSlip.ReceivableInvoice is null ";

            sqlPSL += " AND SalesOrderLine.SalesOrder=@Oid',N'@Oid int',"
            + soDR.Oid;

            System.Data.DataSet PSLSet = commonService.GetDataSetFromSql(sqlPSL);
            System.Data.DataTable fromPackingSlipLineDataTable = PSLSet.Tables[0];

            foreach (System.Data.DataRow PSlineRow in fromPackingSlipLineDataTable.Rows)
            {
                PackingSlipLineDR packingSlipLineDR = new PackingSlipLineDR(PSlineRow);
                // Each packing slip line is matched to its order line by Oid. A slip line whose
                // order line is deleted locally, or is absent from the table, adds nothing.
                foreach (System.Data.DataRow lineRow in fromDataTable.Rows)
                {
                    if (lineRow.RowState != System.Data.DataRowState.Deleted)
                    {
                        SalesOrderLineDR lineDR = new SalesOrderLineDR(lineRow);
                        if (packingSlipLineDR.SalesOrderLine == lineDR.Oid)
                        {
                            SalesOrderLineDR localSalesOrderLineDR = new SalesOrderLineDR(fromDataTable.NewRow());
                            VeldazoDR.CopyFromOneRowToAnotherRow(lineDR.Row, localSalesOrderLineDR.Row);
                            // The slip quantity replaces the line quantity. For example, a slip
                            // for 3 units of a 10-unit line adds the value of 3 units.
                            localSalesOrderLineDR.DeliveredToday = packingSlipLineDR.Quantity;
                            localSalesOrderLineDR.Quantity = packingSlipLineDR.Quantity;
                            taxArrayAssistant.AddTaxDetails(localSalesOrderLineDR.Tax, localSalesOrderLineDR.ExcludingTaxAmount, localSalesOrderLineDR.TaxAmount1, localSalesOrderLineDR.TaxAmount2, localSalesOrderLineDR.TaxAmount3);
                            totalIncludingTaxAmount += localSalesOrderLineDR.IncludingTaxAmount;
                        }
                    }
                }
            }

            totalIncludingTaxAmount += taxArrayAssistant.GetTotalOfAllVariances();
            return totalIncludingTaxAmount;
        }
        #endregion
    }
}
