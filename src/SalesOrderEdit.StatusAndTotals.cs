/*
 * Builds the figures and state changes behind a sales order edit form: it recalculates margin and
 * totals, toggles hold, lock and on-approval states, works out cash sale rounding and change, and
 * fills delivery and purchase-ordering grids. Several actions first call
 * SaveSalesOrderAndResetDataSources, which sends the order to the receivable service and swaps the
 * form's DataSet, salesOrderDR and binding sources for the returned copy, so anything read
 * afterwards comes from the saved data. Lock and on-approval toggles then accept and close the
 * form. Outstanding quantities flow from NotYetSuppliedQuantity, set after each save, into the
 * supply and to-order calculations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net.Mime;
using Veldazo;
using Veldazo.Reports;

namespace Veldazo
{
    public partial class SalesOrderEdit : BaseEditForm
    {
        /// <summary>
        /// Refreshes the margin and the three total fields from the current DataSet; it is called
        /// after lines change, and after adding a line even when that add failed.
        /// </summary>
        private void redisplaySalesOrderTotals()
        {
            ReceivableService rService = (ReceivableService)ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR receivableManagerDR = (ReceivableManagerDR)rService.GetReceivableManagerDR();
            // The margin is written into the DataSet first, using the receivable manager's freight
            // setting, so the SalesOrderDR built next reads the fresh figure rather than a stale
            // one.
            SalesOrderDR.SetMargin(DataSet, receivableManagerDR.FreightIgnoreInMarginApproval);
            SalesOrderDR so = new SalesOrderDR(DataSet);
            percentEdit_Margin.DecimalValue = so.Margin;
            moneyEdit_TotalExcludingTax.DecimalValue = ExcludingTaxAmountTotal();
            moneyEdit_TotalIncludingTax.DecimalValue = IncludingTaxAmountTotal();
            moneyEdit_ExpectedCashSaleTotal.DecimalValue = ExpectedCashSaleTotal();
        }

        /// <summary>
        /// Toggles the order between held and not held by changing its InvoiceCreateTime, then
        /// shows the new value in both invoice-create-time combos.
        /// </summary>
        private void button_HoldOnOff_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Taking an order off hold is blocked when any line has no price; putting it on
                // hold has no checks.
                if (salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.HoldInvoice)
                {
                    // on hold   
                    // to get off hold make sure all line items have a price
                    foreach (DataRow row in DataSet.Tables["SalesOrderLine"].Rows)
                    {
                        // Deleted rows are skipped because reading their fields would throw.
                        if (row.RowState != DataRowState.Deleted)
                        {
                            SalesOrderLineDR sol = new SalesOrderLineDR(row);
                            // Only lines with a nonzero quantity need a price, so a zero-quantity
                            // line at zero price does not block release.
                            if (sol.Price == 0.00m && sol.Quantity != 0.00m)
                            {
                                throw new Exception("This sales order has items with no price.  It may not be taken off Hold until this is corrected.");
                            }
                        }
                    }
                    // With an account set, the order takes the account's invoice-create timing;
                    // with no account (0) it falls back to creating the invoice on closing the
                    // order.
                    if (salesOrderDR.ReceivableAccount != 0)
                    {
                        CheckAndLoadReceivableAccountDR();
                        if (this.ReceivableAccountDR.CashSaleAccount)
                        {
                            throw new Exception("Cannot take a Cash Sales Order off hold.  If paying for this cash sale use the 'Cash Sale Payment Details' tab");
                        }
                        // If the account's own setting is to hold invoices, copying it would leave
                        // the order still on hold, so OnClosingOrder is used instead.
                        salesOrderDR.InvoiceCreateTime = ReceivableAccountDR.InvoiceCreateTime;
                        if (salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.HoldInvoice)
                        {
                            salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.OnClosingOrder;
                        }
                    }
                    else
                    {
                        salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.OnClosingOrder;
                    }
                }
                else
                {
                    salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.HoldInvoice;
                }
                baseCombo_InvoiceCreateTime.SelectedValue = salesOrderDR.InvoiceCreateTime;
                baseCombo_InvoiceCreateTime1.SelectedValue = salesOrderDR.InvoiceCreateTime;
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Adds the chosen stock item at the entered quantity, or adds to an existing line, via
        /// CheckAndAccumulateOrAddStockToOrder, and records the time of this action.
        /// </summary>
        private void button_AddToFollow_Click_1(object sender, EventArgs e)
        {
            lastActionTime = System.DateTime.Now;
            try
            {
                decimal quantity = (decimal)quantityEdit_Quantity.Value;
                // Quantities from -1,000,000 to 1,000,000 inclusive are allowed; focus moves to
                // the quantity box before the throw so the user lands on the field at fault.
                if (quantity > 1000000.0m || quantity < -1000000.0m)
                {
                    quantityEdit_Quantity.Focus();
                    throw new Exception("Quantity must not be more than one million units");
                }
                int stockOid = stockLookUp_Stock.IntValue;
                StockService sService = (StockService)ClientApplicationManager.Instance.Factory.GetStockService();
                // Only the main stock record is fetched; every optional related-table flag is
                // false.
                DataSet stockDataSet = sService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
                if (stockDataSet == null)
                {
                    throw new Exception("Stock not found");
                }
                StockDR stockDR = new StockDR(stockDataSet.Tables["Stock"].Rows[0]);
                // The two zero amounts and false are passed as fixed arguments; the copy notes and
                // line order number come straight from the edit boxes.
                CheckAndAccumulateOrAddStockToOrder(stockDR, nameEdit_CopyLineClientNotes.Text, quantityEdit_Quantity.DecimalValue, 0.00m, upperCaseEdit_LineOrderNo.Text, 0.00m, 0.00m, false);
                nameEdit_CopyLineClientNotes.TabStop = false;
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
            // Runs outside the try, so totals are refreshed even when the add threw.
            redisplaySalesOrderTotals();
        }

        /// <summary>
        /// Resets the cash sale payment fields from ExpectedCashSaleTotal and, for cash, rounds the
        /// total to 10 cents and unlocks the amount tendered box; the order argument is not read
        /// here.
        /// </summary>
        private void recalculateAndDisplayAmounts(SalesOrderDR order)
        {
            enumPaymentMethod primaryPaymentMethod = (enumPaymentMethod)baseCombo_CashSalePaymentMethod.SelectedValue;
            // Every payment amount box is made read-only and tendered and change are cleared, so
            // only the cash branch below reopens the tendered box.
            moneyEdit_AmountTendered.Value = 0;
            moneyEdit_AmountTendered.ReadOnly = true;
            moneyEdit_CashSaleAdjustedInvoiceTotal.ReadOnly = true;
            moneyEdit_PrimaryPaymentAmount.ReadOnly = true;
            moneyEdit_ChangeAmount.Value = 0;
            moneyEdit_CashSaleAdjustedInvoiceTotal.Value = ExpectedCashSaleTotal();
            moneyEdit_ExpectedInvoiceTotal.Value = ExpectedCashSaleTotal();
            if (primaryPaymentMethod == enumPaymentMethod.Cash)
            {
                // Rounding moves away from zero at .05: 12.36 + 0.04 = 12.40, floor of 124.0 gives
                // 12.40; 12.34 + 0.04 = 12.38, floor of 123.8 gives 12.30; -12.36 - 0.04 = -12.40,
                // ceiling of -124.0 gives -12.40. Zero takes the else branch and stays 0.
                decimal adjustedInvoiceTotal = moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue;
                // round to nearest 10 cents
                if (adjustedInvoiceTotal > 0.00m)
                    adjustedInvoiceTotal = decimal.Floor((adjustedInvoiceTotal + 0.04m) * 10.00m) / 10.00m;
                else
                    adjustedInvoiceTotal = decimal.Ceiling((adjustedInvoiceTotal - 0.04m) * 10.00m) / 10.00m;
                moneyEdit_CashSaleAdjustedInvoiceTotal.Value = adjustedInvoiceTotal;
                moneyEdit_AmountTendered.ReadOnly = false;
            }
            // The primary payment covers whatever the secondary payment does not, for example
            // 12.40 - 5.00 = 7.40.
            moneyEdit_PrimaryPaymentAmount.Value = moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue - moneyEdit_SecondaryPaymentAmount.DecimalValue;
        }

        /// <summary>
        /// Recalculates amounts when the payment method changes, then moves focus to the next field
        /// the user must fill for that method.
        /// </summary>
        private void baseCombo_CashPaymentMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SalesOrderDR order = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
            if (order != null)
            {
                recalculateAndDisplayAmounts(order);
                // on change, force the user to enter an amount tendered, if cash
                enumPaymentMethod primaryPaymentMethod = (enumPaymentMethod)baseCombo_CashSalePaymentMethod.SelectedValue;
                if (primaryPaymentMethod == enumPaymentMethod.Cash)
                {
                    moneyEdit_AmountTendered.Focus();
                }
                if (primaryPaymentMethod == enumPaymentMethod.Cheque)
                {
                    upperCaseEdit_ChequeBank.Focus();
                }
            }
        }

        /// <summary>
        /// Change is tendered minus what the primary payment must cover: tendered 10.00, adjusted
        /// total 12.40, secondary 5.00 gives 10.00 - 12.40 + 5.00 = 2.60.
        /// </summary>
        private void moneyEdit_AmountTendered_TextChanged_1(object sender, EventArgs e)
        {
            decimal change = moneyEdit_AmountTendered.DecimalValue - moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue + moneyEdit_SecondaryPaymentAmount.DecimalValue;
            moneyEdit_ChangeAmount.DecimalValue = change;
        }

        /// <summary>
        /// For cash, leaving the tendered box jumps focus to the save, print invoice and record
        /// receipt button.
        /// </summary>
        private void moneyEdit_AmountTendered_Leave(object sender, EventArgs e)
        {
            enumPaymentMethod primaryPaymentMethod = (enumPaymentMethod)baseCombo_CashSalePaymentMethod.SelectedValue;
            if (primaryPaymentMethod == enumPaymentMethod.Cash)
            {
                // if cash sale, select print & save only
                button_SavePrintInvoiceRecordReceipt.Focus();
            }
        }

        /// <summary>
        /// Keeps the primary amount equal to the adjusted total less the secondary amount whenever
        /// the secondary amount is edited.
        /// </summary>
        private void moneyEdit_SecondaryPaymentAmount_Leave(object sender, EventArgs e)
        {
            SalesOrderDR order = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
            if (order != null)
            {
                moneyEdit_PrimaryPaymentAmount.DecimalValue = moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue - moneyEdit_SecondaryPaymentAmount.DecimalValue;
            }
        }

        /// <summary>
        /// Saves the order, locks it if it is unlocked or unlocks it if it is locked, then accepts
        /// and closes the form; any failure is shown and the form stays open.
        /// </summary>
        private void button_LockOnOff_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The save runs first, so the lock state is read from the DataSet the service
                // returned rather than from unsaved edits.
                SaveSalesOrderAndResetDataSources(false);
                SalesOrderDR order = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
                if (order.LockedByStaff == 0)
                {
                    ConvertToLockedOrder(ClientApplicationManager.Instance.UserOid);
                }
                else
                {
                    ConvertToUnLockedOrder(ClientApplicationManager.Instance.UserOid);
                }
                HandleAccept();
                // Closing is marked as program-requested so the form closes after HandleAccept
                // without further prompting.
                FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                this.Close();         // the save and close
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Locks the order to the logged-on staff member and stamps the time; an order locked by
        /// anyone, including this staff member, cannot be locked again.
        /// </summary>
        public void ConvertToLockedOrder(int user)
        {
            SalesOrderDR order = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
            if (order.LockedByStaff != 0)
            {
                // Looks up the current holder's staff description so the error can name who holds
                // the lock.
                DataSet staff = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("EXEC sp_executesql N'Select Description from Staff where Oid = @Oid',N'@Oid int'," + order.LockedByStaff);
                throw new Exception("Sales order is already locked by " + HelperObject.ObjectToString(staff.Tables[0].Rows[0][0]));
            }
            if (user == 0)
            {
                throw new Exception("No logged on user.  Sales order has not been locked");
            }
            // A logged-on user is not enough; the user must also map to a staff record, because
            // the lock stores a staff Oid, not a user Oid.
            int staffOid = ClientApplicationManager.Instance.StaffOid;
            if (staffOid == 0)
            {
                throw new Exception("Logged on user is not a staff member.  Sales order has not been locked");
            }
            order.LockedByStaff = staffOid;
            order.LockedDateTime = System.DateTime.Now;
        }

        /// <summary>
        /// Clears the lock if the current staff member is allowed to: the one who locked it, a
        /// branch manager or branch administrator of the order's branch, or anyone with the
        /// director/owner role.
        /// </summary>
        public void ConvertToUnLockedOrder(int user)
        {
            SalesOrderDR order = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
            if (user == 0)
            {
                throw new Exception("No logged on user.  Sales order has not been unlocked");
            }
            if (order.LockedByStaff == 0)
            {
                throw new Exception("Sales order is not unlocked");
            }
            int staffOid = ClientApplicationManager.Instance.StaffOid;
            if (staffOid == 0)
            {
                throw new Exception("Logged on user is not a staff member.  Sales order has not been unlocked");
            }
            bool isApproved = false;
            if (staffOid == order.LockedByStaff) isApproved = true;
            // Reads the current staff member's branch; the left join means a staff member with no
            // branch gets a null BranchOid, converted by ObjectToInt.
            DataSet branchDataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("EXEC sp_executesql N'Select S.Description, B.Oid as BranchOid, B.BranchName from Staff S left outer join Branch B\r\n\t\t\t\ton S.Branch = B.Oid where S.Oid =  @Oid',N'@Oid int'," + ClientApplicationManager.Instance.StaffOid);
            int staffBranchOid = HelperObject.ObjectToInt(branchDataSet.Tables[0].Rows[0]["BranchOid"]);
            DatabaseManagerDR dmDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
            // Branch roles count only when the order belongs to the staff member's own branch.
            if (order.Branch == staffBranchOid)
            {
                List<int> roles = new List<int>();
                roles.Add(dmDR.BranchManagerSecurityRole);
                roles.Add(dmDR.BranchAdministratorSecurityRole);
                string message;
                if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(roles, out message))
                {
                    isApproved = true;
                }
            }
            // The director/owner role is checked apart from the branch test, so it approves an
            // unlock on any branch.
            if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(dmDR.DirectorOwnerSecurityRole))
            {
                // can unlock anything
                isApproved = true;
            }
            // When refused, the locker's staff description is looked up so the message can name
            // both people.
            if (!isApproved)
            {
                branchDataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("EXEC sp_executesql N'Select Description from Staff where Oid =  @Oid',N'@Oid int'," + order.LockedByStaff);
                throw new Exception(ClientApplicationManager.Instance.StaffDescription + " does not have authority to unlock a sales order created by " + HelperObject.ObjectToString(branchDataSet.Tables[0].Rows[0][0]));
            }
            // 0 and DateTime.MinValue are the values that mean unlocked; ConvertToLockedOrder
            // checks LockedByStaff against 0.
            order.LockedByStaff = 0;
            order.LockedDateTime = DateTime.MinValue;
        }

        /// <summary>
        /// Saves the order, swaps it between on approval and confirmed, then accepts and closes;
        /// any failure is shown and the form stays open.
        /// </summary>
        private void button_ApproOnOff_Click_1(object sender, EventArgs e)
        {
            // on-Appro method
            try
            {
                SaveSalesOrderAndResetDataSources(false);
                SalesOrderDR order = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
                if (order.Status == enumSalesOrderStatus.OnAppro)
                {
                    ConvertToConfirmedOrder(order);
                }
                else
                {
                    ConvertToOnAppro(order);
                }
                HandleAccept();
                FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                this.Close();         // the save and close
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Puts an order on approval unless any of it has been invoiced, fully or partly.
        /// </summary>
        public void ConvertToOnAppro(SalesOrderDR order)
        {
            if (order.InvoiceStatus == enumSalesOrderInvoiceStatus.FullyInvoiced ||
                order.InvoiceStatus == enumSalesOrderInvoiceStatus.PartiallyInvoiced)
            {
                throw new Exception("Some or all of these items have been invoiced");
            }
            order.Status = enumSalesOrderStatus.OnAppro;
        }

        /// <summary>
        /// Confirms an order: a completed or partially completed order throws, a confirmed one is
        /// left alone, and any other status, on approval included, becomes Confirmed.
        /// </summary>
        public void ConvertToConfirmedOrder(SalesOrderDR order)
        {
            if (order.Status == enumSalesOrderStatus.Completed)
            {
                throw new Exception("This order is already completed");
            }
            if (order.Status == enumSalesOrderStatus.Confirmed)
            {
                return;
            }
            if (order.Status == enumSalesOrderStatus.OnAppro)
            {
                order.Status = enumSalesOrderStatus.Confirmed;
                return;
            }
            if (order.Status == enumSalesOrderStatus.PartiallyCompleted)
            {
                throw new Exception("This order is already partially completed");
            }
            order.Status = enumSalesOrderStatus.Confirmed;        // any other case
        }

        /// <summary>
        /// Moves as much of each line's outstanding quantity into DeliveredToday as the stock on
        /// hand allows, line by line, then refreshes totals.
        /// </summary>
        private void button_SupplyAvailable_Click_1(object sender, EventArgs e)
        {
            StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
            try
            {
                SalesOrderDR order = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
                if (order != null)
                {
                    if (order.Branch == 0)
                    {
                        throw new Exception("Branch must be entered");
                    }
                    DataSet branchDataSet = cService.GetBranchDataSet(false, order.Branch);
                    BranchDR oldBranchDR = new BranchDR(branchDataSet);
                    int branch = order.Branch;
                    // Stock on hand is checked at the current BranchDR's sales order posting
                    // branch when one is set, otherwise at the order's own branch.
                    if (this.BranchDR.SalesOrderPostingBranch != 0)
                    {
                        branch = BranchDR.SalesOrderPostingBranch;
                    }
                     
                    foreach (DataRow row in DataSet.Tables["salesOrderLine"].Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            SalesOrderLineDR obsol = new SalesOrderLineDR(row);
                            // maxQty is the outstanding amount captured before the line changes,
                            // and it is the most that can be moved for this line.
                            decimal maxQty = obsol.NotYetSuppliedQuantity;
                            if (obsol.NotYetSuppliedQuantity != 0)
                            {
                                // available starts at decimal.MaxValue so the first kit component
                                // always lowers it to a real figure.
                                decimal available = decimal.MaxValue;
                                bool isKit = false;
                                DataTable dt = cService.GetDataTableFromSql("SELECT IsKit FROM Stock WHERE Oid = " + obsol.Stock);
                                if (dt != null && dt.Rows.Count == 1)
                                {
                                    isKit = HelperObject.ObjectToBool(dt.Rows[0][0]);
                                }
                                // A kit's availability is the number of whole kits its scarcest
                                // component can make; other stock uses the on-hand quantity
                                // directly.
                                if (isKit)
                                {
                                    decimal quantity = 0.00m;
                                    DataTable dtComponents = cService.GetDataTableFromSql("SELECT * FROM StockComponent WHERE Stock = " + obsol.Stock);
                                    if (dtComponents != null)
                                    {
                                        foreach (DataRow component in dtComponents.Rows)
                                        {
                                            StockComponentDR cdr = new StockComponentDR(component);
                                            quantity = sService.GetStockOnHandQuantity(cdr.Component, branch);
                                            decimal kitComponentQuantity = quantity;
                                            // A component needed once or less per kit counts its
                                            // full on-hand quantity. Example: component A needs 2
                                            // with 10 on hand, giving 5; component B needs 1 with
                                            // 3 on hand, giving 3; the kit has 3 available.
                                            if (cdr.Quantity > 1)
                                            {
                                                kitComponentQuantity = quantity / cdr.Quantity;
                                            }
                                            if (available > kitComponentQuantity)
                                            {
                                                available = kitComponentQuantity;
                                            }
                                        }
                                        // A kit with no component rows would keep MaxValue, so it
                                        // is set to zero and nothing is supplied.
                                        if (available == decimal.MaxValue)
                                        {
                                            available = 0.00m;
                                        }
                                    }
                                }
                                else
                                {
                                    available = sService.GetStockOnHandQuantity(obsol.Stock, branch);
                                }
                                // Enough stock supplies the whole outstanding amount; less
                                // supplies what there is. With 4 outstanding and 3 available,
                                // DeliveredToday rises by 3 and 1 stays outstanding; zero or
                                // negative stock changes nothing.
                                if (available >= maxQty)
                                {
                                    obsol.DeliveredToday = obsol.DeliveredToday + maxQty;
                                    obsol.NotYetSuppliedQuantity = obsol.NotYetSuppliedQuantity - maxQty;
                                }
                                else if (available > 0)
                                {
                                    obsol.DeliveredToday = obsol.DeliveredToday + available;
                                    obsol.NotYetSuppliedQuantity = obsol.NotYetSuppliedQuantity - available;
                                }
                            }
                        }
                    }
                    redisplaySalesOrderTotals();
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("ParentControl", this);
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Checks the margin security role first, then records the current staff member as both
        /// approver and last approver, with the time, and marks the margin approved.
        /// </summary>
        private void confirmMargin()
        {
            ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR rm = (ReceivableManagerDR)rService.GetReceivableManagerDR();
            // The role check runs before any field is set, so if it throws the order's margin
            // fields are left untouched.
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(rm.MarginSecurityRole);
            SalesOrderDR so = new SalesOrderDR(DataSet);
            so.MarginApprovedBy = ClientApplicationManager.Instance.StaffOid;
            so.MarginStatus = enumSalesOrderMarginStatus.Approved;
            so.LastMarginApprovedBy = ClientApplicationManager.Instance.StaffOid;
            so.LastMarginApprovedDateTime = System.DateTime.Now;
            baseCombo_MarginStatus.SelectedValue = so.MarginStatus;
            staffLookup_MarginApprovedBy.IntValue = so.MarginApprovedBy;
        }

        private void button_ConfirmMargin_Click(object sender, EventArgs e)
        {
            try
            {
                confirmMargin();
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Approves the margin as above, then clears any points override so points are calculated
        /// on spend over all items; if approval throws, the points settings stay as they were.
        /// </summary>
        private void button_ConfirmMarginNoPoints_Click(object sender, EventArgs e)
        {
            try
            {
                confirmMargin();
                SalesOrderDR so = new SalesOrderDR(DataSet);
                if (so != null)
                {
                    so.PointsCalculationMethod = enumReceivablePointsCalculationMethod.SpendOnAllItems;
                    so.OverridePointsValue = 0.00m;
                    baseCombo_PointsMethod.SelectedValue = so.PointsCalculationMethod;
                    rateEdit_OverridePointsValue.DecimalValue = so.OverridePointsValue;
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Validates the order, sends it to the receivable service to be saved, and rebinds the
        /// form to the DataSet that comes back.
        /// </summary>
        private void SaveSalesOrderAndResetDataSources(bool cashSale)
        {
            // Ending edits pushes values still being typed in bound controls into the rows, so
            // they are validated and saved.
            bindingSource_SalesOrder.EndEdit();
            bindingSource_SalesOrderLines.EndEdit();
            IsValid(cashSale);
            // The returned DataSet replaces the form's one; salesOrderDR is rebuilt from it below
            // so it does not point at the old rows.
            DataSet newDataSet = rService.SetSalesOrderDataSet(ClientApplicationManager.Instance.UserOid, DataSet);
            DataSet = newDataSet;
            // Accepting changes marks every returned row unchanged, so the next save sends only
            // edits made after this one.
            DataSet.AcceptChanges();
            bindingSource_SalesOrder.DataSource = newDataSet.Tables["SalesOrder"];
            bindingSource_SalesOrderLines.DataSource = newDataSet.Tables["SalesOrderLine"];
            salesOrderDR = new SalesOrderDR(DataSet);
            DataTable dt = DataSet.Tables["SalesOrderLine"];
            foreach (DataRow r in dt.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    SalesOrderLineDR solDR = new SalesOrderLineDR(r);
                    // The outstanding quantity is worked out on the client: ordered 10, supplied
                    // 4, delivered today 2 gives 4 not yet supplied.
                    solDR.NotYetSuppliedQuantity = solDR.Quantity - solDR.SuppliedQuantity - solDR.DeliveredToday;
                }
            }
        }

        /// <summary>
        /// Loads or refreshes each tab's data when it is selected; any error returns the user to
        /// the main sales order tab with the message in the status strip.
        /// </summary>
        private void baseTabControl1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Split out the invoices for PromoPoints
                if (tabControl1.SelectedTab == tabPage_PromotionPointPackingSlipsInvoices && dataGridViewBase_Invoices.DataSource == null)
                {
                    // Lists the invoices raised through packing slips for this order; it is loaded
                    // only once, while the grid has no data source.
                    DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(
                    string.Format("\r\n\t\t\t\t\t\t\tSelect distinct RI.Oid as InvoiceOid, \r\n\t\t\t\t\t\t\tAT.OurReference AS Code,\r\n\t\t\t\t\t\t\tLTRIM(RTRIM(ISNULL(E.Description,'') +' '+ISNULL(A.Description,''))) as BillToAccountName, --XYZ 27Mar12 added ISNULL\r\n\t\t\t\t\t\t\tAT.TransactionDate as TransactionDate, InvoiceDeliveredDateTime\r\n\t\t\t\t\t\t\tFrom ReceivableInvoice RI \r\n\t\t\t\t\t\t\tinner join PackingSlip PS on PS.ReceivableInvoice = RI.Oid\r\n\t\t\t\t\t\t\tinner join SalesOrder SO on PS.SalesOrder = SO.Oid\r\n\t\t\t\t\t\t\tinner join AccountTransaction AT on RI.AccountTransaction = AT.Oid\r\n\t\t\t\t\t\t\tinner join Account A on RI.BillToReceivableAccount = A.Oid\r\n\t\t\t\t\t\t\tinner join Entity E on A.MainEntity = E.Oid\r\n\t\t\t\t\t\t\twhere SO.Oid = {0}", this.salesOrderDR.Oid));
                    if (ds != null)
                    {
                        dataGridViewBase_Invoices.DataSource = ds.Tables[0];
                    }
                    dataGridViewBase_Invoices.Sort(colInvoiceDeliveryDate, ListSortDirection.Descending);
                }

                // The order-goods tab saves first, so lines have Oids and fresh outstanding
                // quantities before purchase orders and quantities to order are worked out.
                if (tabControl1.SelectedTab == tabPage_OrderGoods)
                {
                    SaveSalesOrderAndResetDataSources(false);
                    dataGridViewBase_Lines.Sort(colSort, ListSortDirection.Ascending);
                    RefreshAssociatedPurchaseOrders();
                    GetCollectionOfLinesToOrderAndSetPreferredSupplierDetails();
                }
                // The cash sale tab commits edits and validates as a cash sale, without saving,
                // before working out the payment amounts.
                if (tabControl1.SelectedTab == tabPage_CashSalePaymentDetails)
                {
                    bindingSource_SalesOrder.EndEdit();
                    bindingSource_SalesOrderLines.EndEdit();
                    IsValid(true);
                    recalculateAndDisplayAmounts();
                    baseCombo_CashSalePaymentMethod.Focus();
                }
                // On the margin tab, lines with nothing invoiced have their first cell shown
                // orange; any error while styling is ignored so the tab still opens.
                if (tabControl1.SelectedTab == tabPage_Margin)
                {
                    try
                    {
                        DataGridViewCellStyle orangeCellStyle = new DataGridViewCellStyle(dataGridViewBase_MarginAnalysis.DefaultCellStyle);
                        DataGridViewCellStyle orangeredCellStyle = new DataGridViewCellStyle(dataGridViewBase_MarginAnalysis.DefaultCellStyle);
                        DataGridViewCellStyle redCellStyle = new DataGridViewCellStyle(dataGridViewBase_MarginAnalysis.DefaultCellStyle);
                        orangeCellStyle.BackColor = Color.Orange;
                        orangeredCellStyle.BackColor = Color.OrangeRed;
                        redCellStyle.BackColor = Color.Red;
                        foreach (DataGridViewRow row in dataGridViewBase_MarginAnalysis.Rows)
                        {
                            DataRowView dataRowView = row.DataBoundItem as DataRowView;
                            DataRow columnRow = dataRowView.Row;
                            SalesOrderLineDR lineDR = new SalesOrderLineDR(columnRow);
                            if (lineDR.SomeInvoiced == false)
                            {
                                row.Cells[0].Style = orangeCellStyle;
                            }
                        }
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // A failure in any tab's loading, including the save for the order-goods tab,
                // sends the user back to the main tab.
                tabControl1.SelectedTab = tabPage_SalesOrder;
                base.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Fills the grid of purchase orders that have lines allocated to this sales order's lines;
        /// errors go to the status strip rather than a dialog.
        /// </summary>
        private void RefreshAssociatedPurchaseOrders()
        {
            try
            {
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // With CONCAT_NULL_YIELDS_NULL off, a null code or description joins as empty, so
                // the combined code and account name are not lost to a single null part.
                string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; ";
                // distinct collapses the many line and allocation rows that join back to one
                // purchase order into one row per order.
                sql = sql + " Select distinct PO.Oid as Oid, B.Code+PO.Code+S.Code as Code, ";
                sql = sql + " PO.OrderDate, ";
                sql = sql + " E.Description+' '+A.Description as PayableAccountName, ";
                sql = sql + " PO.PurchaseOrderStatus, '' as PurchaseOrderStatusString,B.Code As BranchCode, S.Code as StaffCode, PO.SupplierNotes, ";
                sql = sql + " PO.InternalNotes ";
                sql = sql + " FROM purchaseOrder PO ";
                sql = sql + " INNER JOIN PurchaseOrderLine POL on PO.Oid = POL.PurchaseOrder ";
                sql = sql + " inner join purchaseOrderLineAllocation POLA on POL.Oid = POLA.PurchaseOrderLine ";
                sql = sql + " inner join SalesOrderLine SOL on SOL.Oid = POLA.SalesOrderLine ";
                sql = sql + " inner join SalesOrder SO on SOL.SalesOrder = SO.Oid ";
                sql = sql + " inner join Branch B on PO.Branch = B.Oid ";
                sql = sql + " inner join Staff S on PO.Staff = S.Oid ";
                sql = sql + " inner join Account A on PO.PayableAccount = A.Oid ";
                sql = sql + " inner join Entity E on A.MainEntity = E.Oid ";
                sql = sql + " where SO.Oid = " + salesOrderDR.Oid;
                DataSet ds = cService.GetDataSetFromSql(sql);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // The numeric status is cast to enumPurchaseOrderStatus and stored in the
                    // placeholder column for display.
                    row["PurchaseOrderStatusString"] = (enumPurchaseOrderStatus)HelperObject.ObjectToInt(row["PurchaseOrderStatus"]);
                }
                dataGridViewBase_AssociatedPurchaseOrders.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                base.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Returns how much of a sales order line is already on order and still to arrive, summed
        /// over its purchase order line allocations.
        /// </summary>
        private decimal GetOnOrderAlready(int salesOrderLineOid)
        {
            // Lines not yet saved have no positive Oid and so cannot have allocations.
            if (salesOrderLineOid <= 0)
            {
                return 0.00m;
            }
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            decimal currentOrder = 0.00m;
            string sql = "EXEC sp_executesql N'SELECT * FROM PurchaseOrderLineAllocation WHERE SalesOrderLine = @Oid',N'@Oid int'," + salesOrderLineOid;
            DataSet polaDataSet = cService.GetDataSetFromSql(sql);
            foreach (DataRow row in polaDataSet.Tables[0].Rows)
            {
                PurchaseOrderLineAllocationDR polaDR = new PurchaseOrderLineAllocationDR(row);
                // Each allocation adds what is still to arrive: allocations of 5 required with 2
                // supplied and 3 required with 0 supplied give 3 + 3 = 6.
                currentOrder = currentOrder + (polaDR.SalesOrderLineQuantityRequired - polaDR.SalesOrderLineQuantitySupplied);
            }
            return currentOrder;
        }

        /// <summary>
        /// Builds the to-order grid with one proposed purchase order line for each sales order line
        /// that still needs stock ordered, choosing supplier, price and tax for each.
        /// </summary>
        private void GetCollectionOfLinesToOrderAndSetPreferredSupplierDetails()
        {
            rService.GetReceivableManagerDR();
            PayableManagerDR payableManagerDR = pService.GetPayableManagerDR();
            DatabaseManagerDR dbManagerDR = cService.GetDatabaseManagerDR();

            // A purchase order line table is used so PurchaseOrderLineDR can set its fields; the
            // extra columns hold proposal details shown in the grid.
            DataTable dt = PurchaseOrderLineDR.ConstructDataTable();
            // add in some of the purchase order columns for the ToOrder grid
            VeldazoDR.AddColumnToTable(dt, "ProposedSupplierAccountOid", typeof(System.Int32));
            VeldazoDR.AddColumnToTable(dt, "ProposedSupplierAccountDescription", typeof(System.String));
            VeldazoDR.AddColumnToTable(dt, "Reviewed", typeof(System.Boolean));
            VeldazoDR.AddColumnToTable(dt, "SalesOrderLineOid", typeof(System.Int32));
            VeldazoDR.AddColumnToTable(dt, "ProposedPurchaseOrderOidToAddTo", typeof(System.Int32));
            VeldazoDR.AddColumnToTable(dt, "ProposedMinimumOrderQuantity", typeof(System.Decimal));

            DataTable salesOrderLines = DataSet.Tables["SalesOrderLine"];
            foreach (DataRow r in salesOrderLines.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    SalesOrderLineDR sol = new SalesOrderLineDR(r);
                    // Lines already fully supplied are skipped before any database work for
                    // on-order quantities is done.
                    if ((sol.Quantity - sol.SuppliedQuantity) > 0.00m)
                    {
                        decimal currentOrder = GetOnOrderAlready(sol.Oid);
                        // Ordered 10, supplied 2, already on order 5, delivered today 1 leaves 2
                        // to order; a result of zero or less adds no row.
                        decimal quantityToOrder = sol.Quantity - sol.SuppliedQuantity - currentOrder - sol.DeliveredToday;
                        if (quantityToOrder <= 0.00m)
                        {
                            quantityToOrder = 0.00m;
                        }
                        if (quantityToOrder > 0.00m)
                        {
                            // The row joins the table before its fields are filled, so
                            // PurchaseOrderLineDR writes into a row the grid will show.
                            DataRow row = dt.NewRow();
                            dt.Rows.Add(row);
                            PurchaseOrderLineDR pol = new PurchaseOrderLineDR(row);
                            DataSet stockDataSet = sService.GetStockDataSet(false, sol.Stock, false, false, false, false, false, false, false, false);
                            StockDR stockDR = new StockDR(stockDataSet);
                            pol.SupplierNotes = sol.ClientNotes;
                            row["Reviewed"] = false;
                            row["SalesOrderLineOid"] = sol.Oid;
                            row["ProposedPurchaseOrderOidToAddTo"] = 0;
                            row["ProposedMinimumOrderQuantity"] = 0.00m;
                            // get the supplier from the quote first
                            int supplierOid = 0;
                            // The supplier from the sales quote wins; the stock's preferred
                            // supplier is used only when the quote named none, and a matching
                            // contract below can replace either.
                            supplierOid = sol.SalesQuoteSupplierPayableAccount;
                            if (supplierOid == 0)
                            {
                                supplierOid = stockDR.PreferredPayableAccount;
                            }
                            // For misc stock the line's supplier override values are always
                            // copied, but the row counts as reviewed only when an override price
                            // was given.
                            if (stockDR.IsMiscStock)
                            {
                                pol.Price = sol.SupplierOverridePrice;
                                pol.DiscountPercent = sol.SupplierOverrideDiscountPercent;
                                pol.SupplierContractRef = sol.SalesQuoteSupplierContractRef;
                                pol.Rebate = sol.SupplierRebate;
                                if (sol.SupplierOverridePrice != 0.00m)
                                {
                                    row["Reviewed"] = true;
                                }
                            }
                            else
                            {
                                // A nonzero override price on normal stock is taken as already
                                // reviewed, and contracts are not looked at.
                                if (sol.SupplierOverridePrice != 0.00m)
                                {
                                    pol.SupplierContractRef = sol.SalesQuoteSupplierContractRef;
                                    pol.Price = sol.SupplierOverridePrice;
                                    pol.DiscountPercent = sol.SupplierOverrideDiscountPercent;
                                    pol.Rebate = sol.SupplierRebate;
                                    row["Reviewed"] = true;
                                }
                                else
                                {
                                    // Without an override the price starts at the expected best
                                    // buy price excluding contracts, with no discount.
                                    pol.SupplierContractRef = sol.SalesQuoteSupplierContractRef;
                                    pol.Price = stockDR.GetExpectedBestBuyPriceExcludingContracts();
                                    pol.DiscountPercent = 0.00m;
                                    pol.Rebate = sol.SupplierRebate;
                                    if (payableManagerDR.AutoApproveBestContractForQuantity)
                                    {
                                        DataSet contractDataSet = pService.GetDataSetOfValidContractsForStock(stockDR.Oid);
                                        // Contracts are matched against the form's branch, or
                                        // against branch 0 when out-of-branch payable contracts
                                        // are allowed.
                                        int branchToCompareWithContract = branchLookUp_Branch.IntValue;
                                        if (payableManagerDR.AllowOutOfBranchPayableContracts)
                                        {
                                            branchToCompareWithContract = 0;
                                        }
                                        // The best contract is picked for the quantity to order
                                        // and the quote's contract reference; when one is found it
                                        // sets the supplier, price, discount and minimum order
                                        // quantity and marks the row reviewed.
                                        PayableContractDR standardPDR = PayableContractDR.GetPayableContractBestStandardOrSpecificForStock(contractDataSet, stockDR, branchToCompareWithContract, quantityToOrder, pol.SupplierContractRef, dbManagerDR);
                                        if (standardPDR != null)
                                        {
                                            supplierOid = standardPDR.PayableAccount;
                                            pol.SupplierContractRef = standardPDR.SupplierContractRef;
                                            pol.Price = standardPDR.Price;
                                            // A contract with a zero price falls back to the
                                            // expected best buy price excluding contracts.
                                            if (pol.Price == 0.00m)
                                            {
                                                pol.Price = stockDR.GetExpectedBestBuyPriceExcludingContracts();
                                            }
                                            pol.DiscountPercent = standardPDR.DiscountPercent;
                                            row["ProposedMinimumOrderQuantity"] = standardPDR.MinimumOrderQuantity;
                                            row["Reviewed"] = true;
                                        }
                                    }
                                }
                            }
                            // taxDR stays null when no supplier was found and is passed to SetTax
                            // as null.
                            TaxDR taxDR = null;
                            row["ProposedSupplierAccountOid"] = supplierOid;
                            if (supplierOid != 0)
                            {
                                DataSet accountDataSet = aService.GetAccountDataSet(supplierOid);
                                AccountDR accountDR = new AccountDR(accountDataSet);
                                // The supplier's tax comes from the V7Tax table of the account
                                // DataSet, and its display name is the entity description followed
                                // by the account description.
                                taxDR = new TaxDR(accountDataSet.Tables["V7Tax"].Rows[0]);
                                DataSet entityDataSet = cService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
                                EntityDR entityDR = new EntityDR(entityDataSet);
                                row["ProposedSupplierAccountDescription"] = entityDR.Description + " " + accountDR.Description;
                            }
                            else
                            {
                                row["ProposedSupplierAccountDescription"] = "";
                            }
                            // The stock and supplier are set before the tax and quantity, and the
                            // quantity is set last.
                            pol.SetStock(stockDataSet, supplierOid);
                            pol.SetTax(taxDR);
                            pol.Quantity = quantityToOrder;
                        }
                    }
                }
            }
            // The table is bound to the grid even when empty, so lines that no longer need
            // ordering disappear from an earlier view.
            dataGridViewBase_ToOrder.DataSource = dt;
        }
    }
}
