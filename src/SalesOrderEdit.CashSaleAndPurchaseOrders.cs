/*
 * Runs the cash-sale checkout and the purchase-order creation steps of the sales order editor. The
 * cash-sale button checks the payment entries, picks the account to invoice, saves the order, asks
 * the receivable service for packing slips and an invoice, records up to two till receipts through
 * CheckAndCreateReceipt, then prints and closes the form. recalculateAndDisplayAmounts keeps the
 * payment fields in step with the chosen method and rounds cash totals to ten cents. In the
 * to-order grid the user marks lines reviewed and sets suppliers. The create button then checks
 * those lines, drops unreviewed rows, copies purchase costs back to the sales lines and adds lines
 * to purchase orders before saving the order.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class SalesOrderEdit : BaseEditForm
    {
        /// <summary>
        /// Completes a cash sale in one click. The steps are: check the entries, save the order,
        /// create packing slips, invoice them, record receipts, print and close. Any exception
        /// stops the chain and shows its message in the status strip. Once the receipts exist,
        /// invoiceCreated makes the form close even if a later step fails.
        /// </summary>
        private void button_SavePrintInvoiceRecordReceipt_Click_1(object sender, EventArgs e)
        {
            ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

            // Commits pending edits in the bound controls to the order and line rows, so the
            // checks below read what the user typed rather than stale row values.
            bindingSource_SalesOrder.EndEdit();
            bindingSource_SalesOrderLines.EndEdit();

            SetSortOrderOnExistingOrder();

            // Stays false until both receipts are recorded. The catch block uses it to tell a
            // failure before anything was posted (the form stays open for correction) from a
            // failure in printing or the accept callback (the form still closes).
            bool invoiceCreated = false;

            try
            {
                if (staffLookup_PackingSlipStaff.IntValue == 0)
                {
                    throw new Exception("Packing Slip Staff has not been entered");
                }

                int userOid = ClientApplicationManager.Instance.UserOid;

                // The invoiced account is chosen in order: the order's override bill-to account,
                // else the ordering account's own bill-to account, else the ordering account
                // itself. For example, override 0, bill-to 57 and order account 12 invoice account
                // 57; override 0 and bill-to 0 fall back to 12.
                int invoiceReceivableAccount = this.salesOrderDR.OverrideBillToReceivableAccount;

                if (this.salesOrderDR.ReceivableAccount == 0)
                {
                    throw new Exception("Account has not been entered");
                }

                // The ordering account's data set is loaded here. It supplies the bill-to fallback
                // and the account type row, and the status calculation below needs both.
                DataSet receivableAccountDataSet = rService.GetReceivableAccountDataSet(false, this.salesOrderDR.ReceivableAccount, false, false);
                this.ReceivableAccountDR = new ReceivableAccountDR(receivableAccountDataSet);
                ReceivableAccountTypeDR receivableAccountTypeDR = new ReceivableAccountTypeDR(receivableAccountDataSet.Tables["ReceivableAccountType"].Rows[0]);

                if (invoiceReceivableAccount == 0)
                {
                    invoiceReceivableAccount = this.ReceivableAccountDR.BillToReceivableAccount;
                }

                if (invoiceReceivableAccount == 0)
                {
                    invoiceReceivableAccount = this.salesOrderDR.ReceivableAccount;
                }

                // Payment rules and receipts use the invoiced account, which may differ from the
                // ordering account when a bill-to is in force.
                DataSet invoiceReceivableAccountDataSet = rService.GetReceivableAccountDataSet(false, invoiceReceivableAccount, false, false);
                ReceivableAccountDR invoiceReceivableAccountDR = new ReceivableAccountDR(invoiceReceivableAccountDataSet);

                // The invoiced account must be flagged as a cash sale account unless the
                // receivable manager setting allows cash sales on ordinary accounts.
                if (!this.receivableManagerDR.AllowCashSalesOnNonCashAccount)
                {
                    if (!invoiceReceivableAccountDR.CashSaleAccount)
                    {
                        throw new Exception("Account is not a cash sales account");
                    }
                }

                enumPaymentMethod primaryPaymentMethod = (enumPaymentMethod)baseCombo_CashSalePaymentMethod.SelectedValue;
                if (primaryPaymentMethod == enumPaymentMethod.Unknown)
                {
                    throw new Exception("A payment method must be entered");
                }

                // The primary amount is what remains of the adjusted total after the secondary
                // payment. For example, a total of 100.00 with 30.00 paid by the secondary method
                // leaves 70.00 for the primary method.
                decimal primaryPaymentAmount = this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue;

                decimal secondaryPaymentAmount = this.moneyEdit_SecondaryPaymentAmount.DecimalValue;

                primaryPaymentAmount = primaryPaymentAmount - secondaryPaymentAmount;

                // A zero primary amount is accepted only when the adjusted total is also zero. If
                // the secondary amount alone covers a non-zero total, the sale is refused.
                if ((primaryPaymentAmount == 0) && (this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue != 0))
                {
                    throw new Exception("Primary receipt amount has not been entered");
                }

                if (secondaryPaymentAmount < 0)
                {
                    throw new Exception("Secondary receipt amount cannot be negative");
                }

                // Credit on account and charity must carry the whole amount, so a secondary
                // receipt is refused for either method.
                if (primaryPaymentMethod == enumPaymentMethod.CreditOnAccount)		//Credit On Account
                {
                    if (secondaryPaymentAmount != 0)
                        throw new Exception("Secondary receipt amount cannot be entered");
                }

                if (primaryPaymentMethod == enumPaymentMethod.Charity)		//Charity
                {
                    if (secondaryPaymentAmount != 0)
                        throw new Exception("Secondary receipt amount cannot be entered");
                }

                if (this.moneyEdit_ChangeAmount.DecimalValue < 0)
                {
                    throw new Exception("Cannot have cash change as negative amount");
                }

                // Focus moves to the missing cheque field before the exception, so the user lands
                // on the field that needs input.
                if (primaryPaymentMethod == enumPaymentMethod.Cheque)
                {
                    if (string.IsNullOrEmpty(this.upperCaseEdit_ChequeBank.Text))
                    {
                        this.upperCaseEdit_ChequeBank.Focus();
                        throw new Exception("Bank must be entered for a cheque");
                    }

                    if (string.IsNullOrEmpty(this.upperCaseEdit_ChequeDrawer.Text))
                    {
                        this.upperCaseEdit_ChequeDrawer.Focus();
                        throw new Exception("Drawer (name on cheque) must be entered for a cheque");
                    }
                }

                // This is called before MarginStatus is read below, so the approval check sees
                // whatever status this call sets for the order, account and account type.
                SalesOrderDR.SetAllStatusDetails(this.DataSet, this.receivableManagerDR, this.ReceivableAccountDR, receivableAccountTypeDR);

                if (this.salesOrderDR.MarginStatus == enumSalesOrderMarginStatus.NotApproved)
                {
                    throw new Exception("Sales Order has not been approved.  Invoice will not be created");
                }

                // The secondary method is checked only when a positive secondary amount exists;
                // with zero it is ignored. Cheque is refused because the secondary receipt is
                // recorded with empty bank, branch and drawer fields.
                enumPaymentMethod secondaryPaymentMethod = (enumPaymentMethod)this.baseCombo_CashSaleSecondaryPaymentMethod.SelectedValue;
                if (secondaryPaymentAmount > 0)
                {
                    bool ok = true;
                    if (secondaryPaymentMethod == enumPaymentMethod.Cheque)
                    {
                        ok = false;
                    }

                    if (secondaryPaymentMethod == enumPaymentMethod.Unknown)
                    {
                        ok = false;
                    }
                    if (!ok)
                    {
                        throw new Exception("Secondary receipt method cannot be Cheque, Unknown");
                    }

                }

                // Builds the payment text stored on the order and passed to the invoice. For
                // example, 70 primary and 30 secondary give "Paid by <primary method> Amount 70.00
                // (Plus <secondary method> Amount 30.00)". The bracketed part is added only when
                // the secondary amount is non-zero.
                string paidDescription = "Paid by " + HelperString.ExplodePascalCaseString(primaryPaymentMethod.ToString()) + " Amount " + primaryPaymentAmount.ToString("n2");

                if (secondaryPaymentAmount != 0)
                {
                    paidDescription = paidDescription + " (Plus " + HelperString.ExplodePascalCaseString(secondaryPaymentMethod.ToString()) + " Amount " + secondaryPaymentAmount.ToString("n2") + ")";
                }

                salesOrderDR.LastCashSalePaymentDetails = paidDescription;

                // The description was written straight to the row, so EndEdit runs again to commit
                // it before the order is saved.
                this.bindingSource_SalesOrder.EndEdit();

                SaveSalesOrderAndResetDataSources(true);

                // Packing slips are created from the saved order. The returned list is kept so the
                // same slips can be printed or sent after the receipts are recorded.
                ArrayList packingSlips = rService.SalesOrderCreatePackingSlipsIfRequired(ClientApplicationManager.Instance.UserOid, this.DataSet, true);

                // The difference between the adjusted total and the expected total goes to the
                // invoice run under the name comment. For example, an expected 12.36 rounded for
                // cash to 12.40 gives 0.04.
                decimal comment = this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue - this.moneyEdit_ExpectedInvoiceTotal.DecimalValue;

                ArrayList invoices = rService.SalesOrderInvoiceOutstandingPackingSlips(this.salesOrderDR.Oid, paidDescription, comment, System.DateTime.Today);
                int accountTransactionOid = 0;
                // The first invoice id is used unless it is zero, in which case the second is
                // tried. With no invoices, accountTransactionOid stays 0 and the receipts carry no
                // transaction link.
                if (invoices.Count > 0)
                {
                    int invoiceOid = (int)invoices[0];
                    if (invoiceOid == 0)
                    {
                        if (invoices.Count > 1)
                        {
                            invoiceOid = (int)invoices[1];
                        }
                    }
                    // Only the invoice's AccountTransaction is needed, so the invoice row is
                    // fetched by id to pass that transaction to the receipts.
                    DataSet invoiceDataSet = cService.GetDataSetFromSql("EXEC sp_executesql N'SELECT * FROM ReceivableInvoice WHERE Oid = @Oid',N'@Oid int'," + invoiceOid.ToString());
                    ReceivableInvoiceDR ReceivableInvoiceDR = new ReceivableInvoiceDR(invoiceDataSet);

                    accountTransactionOid = ReceivableInvoiceDR.AccountTransaction;
                }

                // Both receipts go against the invoiced account and the order's branch.
                // CheckAndCreateReceipt skips zero amounts, so a sale with no secondary payment
                // records one receipt.
                CheckAndCreateReceipt(invoiceReceivableAccountDR, this.salesOrderDR.Branch, primaryPaymentAmount, accountTransactionOid, primaryPaymentMethod, this.upperCaseEdit_ChequeBank.Text, this.upperCaseEdit_ChequeBranch.Text, this.upperCaseEdit_ChequeDrawer.Text);
                CheckAndCreateReceipt(invoiceReceivableAccountDR, this.salesOrderDR.Branch, secondaryPaymentAmount, accountTransactionOid, secondaryPaymentMethod, "", "", "");

                // From here on the invoice and receipts are posted. Later failures must not leave
                // the form open, or the user could post the sale again.
                invoiceCreated = true;

                PrintOrSendPackingSlipsIfRequired(packingSlips);
                PrintOrSendInvoicesIfRequired(invoices);

                // The accept callback gets the order's DataSet, so the opener can refresh before
                // the form closes.
                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(this.DataSet);
                }

                // The close is marked as program-requested before Close is called, which lets
                // BaseForm handle it as a forced close.
                FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                this.Close();
            }
            catch (Exception ex)
            {
                // Every failure shows its message in the status strip. Before invoiceCreated is
                // set, nothing more happens, so the user can correct the entry and press the
                // button again.
                StatusStripText = ex.Message;

                if (invoiceCreated)
                {
                    // Errors from the callback are swallowed here so the form still closes after a
                    // posted sale.
                    try
                    {
                        if (this.AcceptHandler != null)
                        {
                            this.AcceptHandler(this.DataSet);
                        }
                    }
                    catch
                    {
                    }

                    FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Records one till receipt for a sale payment and saves it through the cash book service.
        /// Zero amounts and charity never produce a receipt. Credit on account produces one only
        /// when the receivable manager's CashSalesDirectCreditMakesTillReceipt is set.
        /// </summary>
        private void CheckAndCreateReceipt(ReceivableAccountDR receivableAccountDR, int branchOid, decimal amount, int accountTransactionOid, enumPaymentMethod paymentMethod, string chequeBank, string chequeBranch, string chequeDrawer)
        {
            CashBookService cbService = ClientApplicationManager.Instance.Factory.GetCashBookService();
            AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();

            if (amount == 0)
            {
                return;
            }

            if (paymentMethod == enumPaymentMethod.Charity)	//Charity
            {
                return;
            }

            ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            if (paymentMethod == enumPaymentMethod.CreditOnAccount)	//Credit On Account
            {
                if (!this.receivableManagerDR.CashSalesDirectCreditMakesTillReceipt)
                {
                    return;
                }
            }

            // The account's type group supplies the default cash book bank account that the
            // receipt is posted to. The group row is read from the first row of its table.
            DataSet accountDataSet = aService.GetAccountDataSet(receivableAccountDR.Oid);
            AccountTypeDR accountTypeDR = new AccountTypeDR(accountDataSet.Tables["AccountType"].Rows[0]);
            AccountTypeGroupDR accountTypeGroupDR = new AccountTypeGroupDR(accountDataSet.Tables["AccountTypeGroup"].Rows[0]);

            // A new empty receipt data set is built and filled field by field. Its entry time is
            // the current moment, and its receipt date is today with no time part.
            DataSet dataSet = CashBookTillReceiptDR.ConstructDataSet();
            CashBookTillReceiptDR cashBookTillReceiptDR = new CashBookTillReceiptDR(dataSet);

            cashBookTillReceiptDR.Account = receivableAccountDR.Oid;
            cashBookTillReceiptDR.AccountTransaction = accountTransactionOid;
            cashBookTillReceiptDR.Amount = amount;
            cashBookTillReceiptDR.Branch = branchOid;
            cashBookTillReceiptDR.CashBookBankAccount = accountTypeGroupDR.DefaultCashBookBankAccount;
            cashBookTillReceiptDR.ChequeBank = chequeBank;
            cashBookTillReceiptDR.ChequeBranch = chequeBranch;
            cashBookTillReceiptDR.ChequeDrawer = chequeDrawer;
            cashBookTillReceiptDR.EnteredDateTime = System.DateTime.Now;
            cashBookTillReceiptDR.PaymentMethod = paymentMethod;
            cashBookTillReceiptDR.ReceiptDate = System.DateTime.Today;
            // The person recorded as entering the receipt is the order's packing slip staff, which
            // the checkout requires to be non-zero before it reaches this point.
            cashBookTillReceiptDR.EnteredByStaff = this.salesOrderDR.ThisPackingSlipStaff;

            // Saving the whole one-row data set creates the receipt. Nothing is returned, so
            // failures surface only as exceptions to the checkout handler.
            cbService.SetCashBookTillReceiptDataSet(dataSet);
        }

        /// <summary>
        /// Reruns the payment amounts whenever the method changes, then moves focus to the next
        /// field the method needs: amount tendered for cash, bank for cheque. It does nothing until
        /// the form's DataSet is set.
        /// </summary>
        private void baseCombo_CashSalePaymentMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.DataSet != null)
            {
                recalculateAndDisplayAmounts();

                enumPaymentMethod selectedValue = (enumPaymentMethod)this.baseCombo_CashSalePaymentMethod.SelectedValue;
                if (selectedValue == enumPaymentMethod.Cash)
                {
                    this.moneyEdit_AmountTendered.Focus();
                }

                if (selectedValue == enumPaymentMethod.Cheque)
                {
                    this.upperCaseEdit_ChequeBank.Focus();
                }

            }
        }

        /// <summary>
        /// Resets the payment fields from the expected total for the selected method. Tendered and
        /// change are cleared, and tendered is editable only for cash. Cash totals are rounded to
        /// ten cents, and the primary amount is the adjusted total less the secondary amount.
        /// </summary>
        private void recalculateAndDisplayAmounts()
        {
            enumPaymentMethod paymentMethod = (enumPaymentMethod)this.baseCombo_CashSalePaymentMethod.SelectedValue;

            moneyEdit_AmountTendered.DecimalValue = 0;
            moneyEdit_AmountTendered.ReadOnly = true;
            moneyEdit_ChangeAmount.DecimalValue = 0;

            decimal invoiceTotal = this.ExpectedCashSaleTotal();
            this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue = invoiceTotal;
            // Both fields start equal. They differ only after cash rounding, and the checkout
            // passes that difference to the invoice.
            this.moneyEdit_ExpectedInvoiceTotal.Value = invoiceTotal;

            // Cash is rounded to the nearest ten cents, with hundredths of 5 or less rounding
            // toward zero. For example, 12.34 gives 12.3, 12.35 gives floor(123.9)/10 = 12.3, and
            // 12.36 gives floor(124.0)/10 = 12.4.
            if (paymentMethod == enumPaymentMethod.Cash)
            {
                decimal cash = this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue;
                if (cash > 0)
                {
                    cash = Math.Floor((cash + 0.04m) * 10) / 10;
                }
                else
                {
                    cash = Math.Ceiling((cash - 0.04m) * 10) / 10;
                }

                this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue = cash;

                moneyEdit_AmountTendered.ReadOnly = false;
            }

            // The primary amount shown follows the rounded total, so a secondary amount entered
            // earlier still reduces it.
            this.moneyEdit_PrimaryPaymentAmount.DecimalValue = this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue - this.moneyEdit_SecondaryPaymentAmount.DecimalValue;
        }

        /// <summary>
        /// A click in the review check box column of a reviewed row clears its Reviewed flag.
        /// Clicks elsewhere, and clicks on unreviewed rows, change nothing here.
        /// </summary>
        private void dataGridViewBase_ToOrder_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = this.dataGridViewBase_ToOrder.GetHighlightedDataRowFromDataGridView();
                DataGridViewCell dataGridViewCell = this.dataGridViewBase_ToOrder.CurrentCell;

                if (dataGridViewCell.ColumnIndex == this.ColReviewCheckBokColumn.Index)
                {
                    if ((bool)dataRow["Reviewed"])
                    {
                        dataRow["Reviewed"] = false;
                    }
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens the purchase line editor for the double-clicked to-order row. It looks for the
        /// sales order line named by the row's SalesOrderLineOid, skipping deleted lines. A stock
        /// item on Stop Purchase raises an exception before the editor opens, and an overstock
        /// warning is checked first.
        /// </summary>
        private void dataGridViewBase_ToOrder_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = this.dataGridViewBase_ToOrder.GetHighlightedDataRowFromDataGridView();

                PurchaseOrderLineDR passedPurchaseOrderLineDR = new PurchaseOrderLineDR(dataRow);

                SalesOrderLineDR salesOrderLineDR = null;
                foreach (DataRow dataRow1 in this.DataSet.Tables["SalesOrderLine"].Rows)
                {
                    if (dataRow1.RowState != DataRowState.Deleted)
                    {
                        salesOrderLineDR = new SalesOrderLineDR(dataRow1);
                        if (salesOrderLineDR.Oid == (int)passedPurchaseOrderLineDR.Row["SalesOrderLineOid"])
                        {
                            break;
                        }
                    }
                }

                if (salesOrderLineDR != null)
                {
                    // The stock record is loaded only to read its purchase control, so most
                    // optional parts are requested off.
                    DataSet dataSet = this.sService.GetStockDataSet(false, salesOrderLineDR.Stock, false, false, false, false, false, false, false, false);
                    StockDR stockDR = new StockDR(dataSet);
                    if (stockDR.PurchaseControl == enumStockPurchaseControl.StopPurchase)
                    {
                        throw new Exception("Item is on Stop Purchase");
                    }

                    StockOverstockWarningForm.CheckAndDisplayIfOverStocked(salesOrderLineDR.Stock);
                }

                // The editor gets a new SalesOrderDR over this form's DataSet and the same
                // purchase line row. It is shown without waiting, as a child of the same MDI
                // parent.
                SalesOrderPurchaseLineEdit salesOrderPurchaseLineEdit = new SalesOrderPurchaseLineEdit();
                salesOrderPurchaseLineEdit.SalesOrderDR = new SalesOrderDR(this.DataSet);
                salesOrderPurchaseLineEdit.SalesOrderLineDR = salesOrderLineDR;
                salesOrderPurchaseLineEdit.PurchaseOrderLineDR = passedPurchaseOrderLineDR;
                salesOrderPurchaseLineEdit.MdiParent = base.MdiParent;
                salesOrderPurchaseLineEdit.Show();

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Sets the supplier typed in the lookup on every selected to-order row. It stores the
        /// supplier id and a description made of the entity description and the account
        /// description, then applies the supplier's tax to each row.
        /// </summary>
        private void button_SetSupplier_Click_1(object sender, EventArgs e)
        {
            try
            {
                int proposedSupplierAccountOid = this.payableAccountLookUp_POPayableAccount.IntValue;

                if (proposedSupplierAccountOid == 0)
                {
                    this.payableAccountLookUp_POPayableAccount.Focus();
                    throw new Exception("Supplier account must be entered before");
                }

                ArrayList selectedHighlightedRows = this.dataGridViewBase_ToOrder.GetSelectedDataRows();

                // The tax comes from the first row of the account's V7Tax table when that table
                // exists and has rows. Otherwise SetTax receives null.
                DataSet accountDataSet = this.aService.GetAccountDataSet(proposedSupplierAccountOid);
                AccountDR supplierAccountDR = new AccountDR(accountDataSet);
                TaxDR supplierTaxDR = null;
                if (accountDataSet.Tables.Contains("V7Tax"))
                {
                    DataTable dataTable = accountDataSet.Tables["V7Tax"];
                    if (dataTable.Rows.Count > 0)
                    {
                        supplierTaxDR = new TaxDR(dataTable.Rows[0]);
                    }
                }

                DataSet entityDataSet = this.cService.GetEntityDataSet(false, supplierAccountDR.MainEntity, false, false, false, false, false, false, false, false);
                EntityDR entityDR = new EntityDR(entityDataSet);

                foreach (DataRow dataRow in selectedHighlightedRows)
                {
                    PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(dataRow);
                    dataRow["ProposedSupplierAccountOid"] = proposedSupplierAccountOid;
                    dataRow["ProposedSupplierAccountDescription"] = entityDR.Description + " " + supplierAccountDR.Description;
                    purchaseOrderLineDR.SetTax(supplierTaxDR);
                }

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Clears Reviewed on every selected row, whatever its current value, so those rows are
        /// left out of the next purchase order run.
        /// </summary>
        private void button_ResetReviewedStatus_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList selectedHighlightedRows = this.dataGridViewBase_ToOrder.GetSelectedDataRows();
                foreach (DataRow dataRow in selectedHighlightedRows)
                {
                    dataRow["Reviewed"] = false;
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Creates purchase orders from the reviewed to-order rows. All checks run before the grid
        /// table is changed, so a failed check leaves every row in place. After RemoveNotReviewed,
        /// only reviewed rows reach the cost update and the two purchase-order steps. The order is
        /// then saved and the lines tab is shown sorted.
        /// </summary>
        private void button_CreatePurchaseOrders_Click(object sender, EventArgs e)
        {
            try
            {
                // When the account requires an Ordered By name, an empty name stops the run and
                // moves focus to that field.
                if (this.ReceivableAccountDR.SalesOrderOrderedByRequired)
                {
                    if (string.IsNullOrEmpty(this.nameEdit_OrderedBy.Text))
                    {
                        this.nameEdit_OrderedBy.Focus();
                        throw new Exception("Ordered By is required for this Account");
                    }
                }

                CheckIsAccountOverCreditAndNewPositiveSalesOrderLines();

                // The grid's table is edited in place, so unreviewed rows removed below also
                // disappear from the grid.
                DataTable toOrderTable = this.dataGridViewBase_ToOrder.DataSource as DataTable;

                DataTable salesOrderLineDT = DataSet.Tables["SalesOrderLine"];

                CheckAllValidToCreate(toOrderTable);

                RemoveNotReviewed(toOrderTable);

                UpdateCostPriceOnSalesOrderLines(toOrderTable, salesOrderLineDT);

                AddLinesToExistingPurchaseOrders(toOrderTable);

                CreateOtherPurchaseOrders(toOrderTable, salesOrderDR.Branch);

                SaveSalesOrderAndResetDataSources(true);
                this.dataGridViewBase_Lines.Sort(this.colSort, System.ComponentModel.ListSortDirection.Ascending);
                this.tabControl1.SelectedTab = this.tabPage_SalesOrder;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Checks only reviewed rows and throws on the first one that fails. Each reviewed row
        /// needs a supplier, and a price when the payable manager requires priced orders. When the
        /// order's receivable account is stopped, rows with a positive quantity are refused, while
        /// zero and negative quantities pass.
        /// </summary>
        private void CheckAllValidToCreate(DataTable toOrderTable)
        {
            AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
            DataSet accountDataSet = aService.GetAccountDataSet(salesOrderDR.ReceivableAccount);
            AccountDR accountDR = new AccountDR(accountDataSet);

            PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = pService.GetPayableManagerDR();

            foreach (DataRow dataRow in toOrderTable.Rows)
            {
                PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(dataRow);

                if ((bool)dataRow["Reviewed"])
                {
                    if ((int)dataRow["ProposedSupplierAccountOid"] == 0)
                    {
                        throw new Exception("Some lines approved to order do not have a supplier.  Please correct");
                    }

                    if (payableManagerDR.PurchaseOrdersMustBePriced)
                    {
                        if (purchaseOrderLineDR.Price == 0)
                        {
                            throw new Exception("Some lines have been approved but no price entered.  Please correct");
                        }
                    }

                    if (accountDR.AccountStopped)
                    {
                        if (purchaseOrderLineDR.Quantity > 0)
                        {
                            throw new Exception("Ordering new or extra goods is not permitted as account [" + accountDR.Code + "] is on Account STOPPED");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every row whose Reviewed flag is false. The loop walks backward because each
        /// removal shifts later rows down. For example, with rows A, B, C where B is unreviewed,
        /// indexes 2, 1, 0 remove B at 1 and still visit A at 0.
        /// </summary>
        private void RemoveNotReviewed(DataTable toOrderTable)
        {
            int index = toOrderTable.Rows.Count;

            while (index > 0)
            {
                index--;

                DataRow dataRow = toOrderTable.Rows[index];
                if (!(bool)dataRow["Reviewed"])
                {
                    toOrderTable.Rows.Remove(dataRow);
                }
            }
        }

        /// <summary>
        /// Runs only when the receivable manager takes invoice margin cost from the linked purchase
        /// order. For each to-order row it finds the sales line with the same Oid, skipping deleted
        /// lines. It works out a cost from the purchase price and discount, optionally reduced by a
        /// rebate, and copies the supplier contract, supplier account and rebate onto that line.
        /// </summary>
        private void UpdateCostPriceOnSalesOrderLines(DataTable toOrderTable, DataTable salesOrderLineDT)
        {
            ReceivableManagerDR receivableManagerDR = this.rService.GetReceivableManagerDR();
            if (receivableManagerDR.GetInvoiceMarginCostFromLinkedPurchaseOrder)
            {
                foreach (DataRow dataRow in toOrderTable.Rows)
                {
                    PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(dataRow);
                    int salesOrderLineOid = (int)dataRow["SalesOrderLineOid"];
                    foreach (DataRow dataRow1 in salesOrderLineDT.Rows)
                    {
                        if (dataRow1.RowState != DataRowState.Deleted)
                        {
                            SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dataRow1);
                            if (salesOrderLineDR.Oid == salesOrderLineOid)
                            {
                                decimal chargePriceNextTime = HelperMath.GetDiscountedPrice(purchaseOrderLineDR.Price, purchaseOrderLineDR.DiscountPercent);

                                // The payable manager is fetched inside the loop, once for each
                                // matched line.
                                PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
                                PayableManagerDR payableManagerDR = pService.GetPayableManagerDR();

                                // Rebates are applied only under the purchase-order-plus-rebate
                                // cost method and only to a positive cost. The line's own rebate
                                // record is used first. Without one, the stock item's rebate for
                                // the proposed supplier is used, when a supplier is set.
                                if ((payableManagerDR.PayableInvoiceCostAdjustmentMethod == enumPayableInvoiceCostAdjustmentMethod.UsePurchaseOrderPlusRebateAsActualCostAndAdjustSalesPricesOnInvoiceRun) && (chargePriceNextTime > 0))
                                {
                                    if (purchaseOrderLineDR.Rebate > 0)
                                    {
                                        DataSet rebateDataSet = pService.GetRebateDataSet(purchaseOrderLineDR.Rebate);
                                        RebateDR rebateDR = new RebateDR(rebateDataSet);
                                        if (rebateDR.RebatePercent > 0)
                                        {
                                            // The rebate is applied with the extra argument 3,
                                            // while the first discount above uses the default
                                            // call.
                                            chargePriceNextTime = HelperMath.GetDiscountedPrice(chargePriceNextTime, rebateDR.RebatePercent, 3);
                                        }
                                    }
                                    else
                                    {
                                        //The PurchaseOrderLine dataRow might not have a Rebate but the Stock Item may
                                        int proposedSupplierAccountOid = (int)dataRow["ProposedSupplierAccountOid"];
                                        if (proposedSupplierAccountOid > 0)
                                        {
                                            DataSet stockDataSet = this.sService.GetStockDataSet(false, purchaseOrderLineDR.Stock, true, false, true, true, true, false, false, false);
                                            StockAndGarleRixLineHelper stockAndGarleRixLineHelper = new StockAndGarleRixLineHelper();
                                            stockAndGarleRixLineHelper.SetPayableAccount(proposedSupplierAccountOid);
                                            stockAndGarleRixLineHelper.SetStock(stockDataSet, salesOrderLineDR.SupplierRebate);
                                            if (stockAndGarleRixLineHelper.StockRebatePercent > 0)
                                            {
                                                chargePriceNextTime = HelperMath.GetDiscountedPrice(chargePriceNextTime, stockAndGarleRixLineHelper.StockRebatePercent, 3);
                                            }
                                        }
                                    }
                                }

                                    // Only a positive cost replaces the margin cost, and only when
                                    // it differs. The change is added to the internal notes at
                                    // three decimals. For example, a line at 8.5 moving to 9 gains
                                    // "at P/O Creation Cost Price 8.500->9.000".
                                    if (chargePriceNextTime > 0)
                                    {

                                        if (salesOrderLineDR.CostPriceMarginReport != chargePriceNextTime)
                                        {
                                            salesOrderLineDR.InternalNotes = HelperString.AddWithComma(salesOrderLineDR.InternalNotes, "at P/O Creation Cost Price " + salesOrderLineDR.CostPriceMarginReport.ToString("n3") + "->" + chargePriceNextTime.ToString("n3"));
                                            salesOrderLineDR.CostPriceMarginReport = chargePriceNextTime;
                                        }
                                    }

                                    // The supplier details are copied even when no cost changed,
                                    // so the line always records the supplier it was ordered from.
                                    salesOrderLineDR.SalesQuoteSupplierContractRef = purchaseOrderLineDR.SupplierContractRef;
                                    salesOrderLineDR.SalesQuoteSupplierPayableAccount = (int)dataRow["ProposedSupplierAccountOid"];
                                    salesOrderLineDR.SupplierRebate = purchaseOrderLineDR.Rebate;

                                    // Each to-order row updates at most one sales line, the first
                                    // that matches.
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one to-order row to an existing purchase order and saves it. If the order already
        /// has a line for the same stock item and the row's stock control is Normal, that line is
        /// topped up and allocated. Otherwise the row is copied in as a new line with its own
        /// allocation.
        /// </summary>
        private void AddLineToPurchaseOrder(SalesOrderDR salesOrderDR, PurchaseOrderLineDR passedPurchaseOrderLineDR, int purchaseOrderOid)
        {
            #region DataSet Stuff

            DataSet dataSet = this.pService.GetPurchaseOrderDataSet(purchaseOrderOid);
            DataTable poLineDataTable = dataSet.Tables["PurchaseOrderLine"];
            DataTable polaDataTable = dataSet.Tables["PurchaseOrderLineAllocation"];

            #endregion

            // The proposed minimum order quantity is read from the to-order row and applies to
            // both the topped-up line and a new line.
            decimal minimumOrderQty = HelperObject.ObjectToDecimal(passedPurchaseOrderLineDR.Row["ProposedMinimumOrderQuantity"]);

            foreach (DataRow dataRow in poLineDataTable.Rows)
            {
                PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(dataRow);
                if ((passedPurchaseOrderLineDR.Stock == purchaseOrderLineDR.Stock) && (passedPurchaseOrderLineDR.StockStockControl == enumStockControl.Normal))
                {
                    // The free quantity is the line quantity less what its allocations still need
                    // for receivables and sales order lines. For example, a line of 10 with 6
                    // still owed to allocations has 4 free.
                    decimal calcledPOQty = purchaseOrderLineDR.Quantity;
                    foreach (DataRow dataRow1 in polaDataTable.Rows)
                    {
                        PurchaseOrderLineAllocationDR polAllocDR = new PurchaseOrderLineAllocationDR(dataRow1);
                        if (polAllocDR.PurchaseOrderLine == purchaseOrderLineDR.Oid)
                        {
                            calcledPOQty = calcledPOQty - (polAllocDR.ReceivableQuantityRequired - polAllocDR.ReceivableQuantitySupplied);
                            calcledPOQty = calcledPOQty - (polAllocDR.SalesOrderLineQuantityRequired - polAllocDR.SalesOrderLineQuantitySupplied);
                        }
                    }

                    // The line grows only by the shortfall. With 4 free and 7 wanted the
                    // difference is 3, so 10 becomes 13. When enough is free, the quantity is left
                    // alone.
                    decimal diff = passedPurchaseOrderLineDR.Quantity - calcledPOQty;
                    if (diff > 0)
                    {
                        purchaseOrderLineDR.Quantity = purchaseOrderLineDR.Quantity + diff;
                    }

                    // A positive quantity below the minimum is raised to the minimum. For example,
                    // 3 with a minimum of 5 becomes 5, while zero or negative quantities are
                    // untouched.
                    if ((purchaseOrderLineDR.Quantity > 0) && (purchaseOrderLineDR.Quantity < minimumOrderQty))
                    {
                        purchaseOrderLineDR.Quantity = minimumOrderQty;
                    }

                    // For a positive order quantity, the incoming row's price terms replace the
                    // line's when its discounted price is lower. Contract ref, price, discount and
                    // rebate move together, so the line keeps one consistent set of terms.
                    if (passedPurchaseOrderLineDR.Quantity > 0)
                    {
                        if (purchaseOrderLineDR.DiscountedPrice > passedPurchaseOrderLineDR.DiscountedPrice)
                        {
                            purchaseOrderLineDR.SupplierContractRef = passedPurchaseOrderLineDR.SupplierContractRef;
                            purchaseOrderLineDR.Price = passedPurchaseOrderLineDR.Price;
                            purchaseOrderLineDR.DiscountPercent = passedPurchaseOrderLineDR.DiscountPercent;
                            purchaseOrderLineDR.Rebate = passedPurchaseOrderLineDR.Rebate;
                        }
                    }

                    // The requested quantity is added to an existing allocation for the same sales
                    // order line. If none exists, a new allocation is created with nothing
                    // supplied, so each sales line keeps a single allocation on this purchase
                    // line.
                    bool found = false;

                    foreach (DataRow dataRow1 in polaDataTable.Rows)
                    {
                        PurchaseOrderLineAllocationDR polaDR = new PurchaseOrderLineAllocationDR(dataRow1);
                        if (polaDR.PurchaseOrderLine == purchaseOrderLineDR.Oid)
                        {
                            int salesOrderLineOid = HelperObject.ObjectToInt(passedPurchaseOrderLineDR.Row["SalesOrderLineOid"]);
                            if (salesOrderLineOid == polaDR.SalesOrderLine)
                            {
                                polaDR.SalesOrderLineQuantityRequired = polaDR.SalesOrderLineQuantityRequired + passedPurchaseOrderLineDR.Quantity;
                                found = true;
                                break;
                            }
                        }
                    }


                    if (!found)
                    {
                        DataRow newPolaRow = polaDataTable.NewRow();
                        polaDataTable.Rows.Add(newPolaRow);
                        PurchaseOrderLineAllocationDR polaDR = new PurchaseOrderLineAllocationDR(newPolaRow);
                        polaDR.PurchaseOrderLine = purchaseOrderLineDR.Oid;
                        polaDR.SetSalesOrderLine(salesOrderDR, (int)passedPurchaseOrderLineDR.Row["SalesOrderLineOid"]);
                        polaDR.SalesOrderLineQuantityRequired = passedPurchaseOrderLineDR.Quantity;
                        polaDR.SalesOrderLineQuantitySupplied = 0;
                    }

                    this.pService.SetPurchaseOrderDataSet(dataSet);

                    // Only the first matching line is used. Once the order is saved, the method
                    // stops so no new line is added.
                    return;
                }
            }

            #region New Purchase Order Line Stuff

            DataRow dataRow2 = poLineDataTable.NewRow();
            poLineDataTable.Rows.Add(dataRow2);
            PurchaseOrderLineDR purchaseOrderLineDR1 = new PurchaseOrderLineDR(dataRow2);
            // The new line starts as a full copy of the to-order row. Its Oid is then set to -1,
            // and the new allocation below points at -1, which ties the two unsaved rows together
            // in the saved data set.
            VeldazoDR.CopyFromOneRowToAnotherRow(passedPurchaseOrderLineDR.Row, dataRow2);

            dataRow2["Oid"] = -1;

            // The same minimum rule applies to the new line. A positive quantity below the minimum
            // is raised, while the allocation keeps the quantity actually wanted from the sales
            // line.
            if ((passedPurchaseOrderLineDR.Quantity > 0) && (passedPurchaseOrderLineDR.Quantity < minimumOrderQty))
            {
                dataRow2["Quantity"] = minimumOrderQty;
            }

            DataRow newAllocationRow = polaDataTable.NewRow();
            polaDataTable.Rows.Add(newAllocationRow);
            PurchaseOrderLineAllocationDR polaDR2 = new PurchaseOrderLineAllocationDR(newAllocationRow);
            polaDR2.PurchaseOrderLine = -1;
            polaDR2.SetSalesOrderLine(salesOrderDR, (int)passedPurchaseOrderLineDR.Row["SalesOrderLineOid"]);
            polaDR2.SalesOrderLineQuantityRequired = passedPurchaseOrderLineDR.Quantity;
            polaDR2.SalesOrderLineQuantitySupplied = 0;

            this.pService.SetPurchaseOrderDataSet(dataSet);

            #endregion
        }
    }
}
