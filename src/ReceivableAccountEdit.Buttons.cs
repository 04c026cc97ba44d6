/*
 * Click and change handlers for the receivable account edit form, each reading the account from
 * the first row of the form's DataSet tables. Most handlers check that the account Oid is
 * non-zero, validate user input, call the receivable service, and report errors on the status
 * strip or through DisplayException instead of letting them escape. The contract import handlers
 * call LoadReceivableContracts in a finally block so the list is refreshed even after a failure.
 * Invoice creation and sending select rows with SQL built from the account Oid and enum codes,
 * then loop over the results, while filterGrid turns the date and column criteria into a binding
 * source filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using VeldazoAbstractClientServices;
using DevExpress.XtraPrinting.Preview;
using Veldazo.Report;
using System.IO;

namespace Veldazo
{
    public partial class ReceivableAccountEdit : BaseEditForm 
    {
        /// <summary>
        /// Imports a contract CSV for the account. The path must have a .csv extension, compared
        /// through ToUpper so ".Csv" also passes. The file is read into a DataTable on the client,
        /// and the service loads it against the account Oid. Errors that the service reports inside
        /// the returned DataSet appear in a modal dialog, not on the status strip.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable table = DataSet.Tables["Account"];
                AccountDR accountDR = new AccountDR(table.Rows[0]);
                // An Oid of zero means the account row has no saved identity, so contracts cannot
                // be attached to it.
                if (accountDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Load Failed");
                }

                //Client side open file and check for issues.....(errors can be returned from Web service....) 
                string pathFilename = pathFilenameEdit_NewContractCsvFilename.Text;

                FileInfo fi = new FileInfo(pathFilename);
                // FileInfo.Extension is empty for a name with no dot, such as "contracts", which
                // gets its own message before the .csv comparison.
                if (string.IsNullOrEmpty(fi.Extension))
                {
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }

                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only CSV file extensions are supported.  If you have been working with a Microsoft Office Excel Workbook Spreadsheets make sure it is saved in CSV format.");
                }

                //Load into a table for easier usage....
                DataTable csvData = HelperImport.LoadTableFromCSV(pathFilename, "TableName");

                //Load into the agreement....
                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet ds = rService.LoadReceivableContractForReceivableAccount(accountDR.Oid, csvData);

                // 4. Display
                if (LLErrorDR.DataSetContainsErrors(ds))
                {
                    LLErrorDisplayDialog llErrorDialog = new LLErrorDisplayDialog();
                    llErrorDialog.Init(ds);
                    llErrorDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                // Runs in finally so the contract list is reloaded even when validation or the
                // import throws.
                LoadReceivableContracts();
            }
        }

        /// <summary>
        /// Invoices each qualifying sales order of this account, one at a time, after a security
        /// role check. The SQL keeps orders whose packing slips are complete with something
        /// outstanding, that are not locked by staff, not awaiting margin approval, not cancelled
        /// on the sales side and not set to never invoice. The enum values are cast to int so they
        /// compare with the stored codes, and rows are ordered by Oid.
        /// </summary>
        private void button_CreateInvoices_Click(object sender, EventArgs e)
        {
            try
            {
                rService.GetReceivableManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.ReceivableManagerDR.AccountCreateInvoiceSecurityRole);

                DataTable table = DataSet.Tables["Account"];
                AccountDR accountDR = new AccountDR(table.Rows[0]);

                if (accountDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Cannot create invoices");
                }

                // 1. setup SQL
                string sql = "SELECT * FROM SalesOrder ";
                sql += " WHERE OID is not null ";

                // 1.B setup SQL - filter by account
                sql += " AND ReceivableAccount = " + accountDR.Oid;

                //   6.	Invoice Creation Trigger = MarkPackingSlipsCompleted
                sql += " AND PackingSlipStatus = " + (int)enumOrderPackingSlipStatus.CompleteAndSomethingOutstanding;

                //   8.	LockedBy Staff = null
                sql += " AND LockedByStaff is null ";

                //   5.	Margin check <> Pending
                sql += " AND MarginStatus  <> " + (int)enumOrderMarginStatus.ApprovalPending;

                //   4.	Status <> CancelledSalesSide
                sql += " AND Status <> " + (int)enumOrderStatus.CancelledSalesSide;

                //   3.	TimeofInvoiceCreation <> Never
                sql += " AND InvoiceCreateTime <> " + (int)enumInvoiceCreateTime.Never;

                // 2. setup result order of loop.
                sql += " ORDER BY SalesOrder.Oid ";

                // 3. execute SQL
                DataSet dataSet = cService.GetDataSetFromSql(sql);

                int intProcessed = 0;
                DataTable sOrders = dataSet.Tables[0];

                // Each order is invoiced in its own try block, so a failure is reported through
                // DisplayException and the loop moves on to the next order.
                foreach (DataRow dataRow in sOrders.Rows)
                {
                    SalesOrderDR salesOrder = new SalesOrderDR(dataRow);

                    intProcessed++;
                    // The counter is incremented first, so with 3 rows the messages run from
                    // "Invoicing 1 of 3" to "Invoicing 3 of 3".
                    DisplayProgress("Invoicing " + intProcessed + " of " + sOrders.Rows.Count + " Orders.  Sales order " + salesOrder.Code);

                    //Create the invoices the sales order.
                    try
                    {
                        rService.SalesOrderInvoiceOutstandingPackingSlips(salesOrder.Oid, "", 0,
                            DateTime.MinValue);
                    }
                    catch (Exception exception)
                    {
                        DisplayException(exception);
                    }
                }

                // sOrders.Rows.Count counts every selected order, whether or not its invoicing
                // call succeeded.
                DisplayProgress("Created " + sOrders.Rows.Count + " Invoices from sales orders");
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }

        /// <summary>
        /// Sends or prints every invoice of this account that has no delivered time. The user needs
        /// both the create-invoice and print/send roles, which are checked together as a list. The
        /// wait cursor set here is restored in finally, even on error.
        /// </summary>
        private void button_TransportInvoices_Click(object sender, System.EventArgs e)
        {
            try
            {
                ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();

                List<int> roleOidList = new List<int>();
                roleOidList.Add(receivableManagerDR.AccountCreateInvoiceSecurityRole);
                roleOidList.Add(receivableManagerDR.PrintSendInvoiceSecurityRole);

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(roleOidList);

                this.Cursor = Cursors.WaitCursor;

                ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(DataSet.Tables["ReceivableAccount"].Rows[0]);
                AccountDR accountDR = new AccountDR(DataSet.Tables["Account"].Rows[0]);
                // The account's invoice contact point decides, in SendOrPrint, whether invoices
                // are printed here or handed to the service.
                int contactPointOid = receivableAccountDR.InvoiceContactPoint;


                StatusStripText = "Sending / printing invoices for account " + accountDR.Code;

                // 1. setup SQL
                string sql = "SELECT ReceivableInvoice.Oid ";
                sql += " FROM ReceivableInvoice ";
                sql += " INNER JOIN AccountTransaction on AccountTransaction.Oid = ReceivableInvoice.AccountTransaction ";
                sql += " INNER JOIN Account on Account.Oid = AccountTransaction.Account ";
                sql += " WHERE ReceivableInvoice.OID is not null ";

                //   1	Delivered DateTime is Null
                sql += " AND InvoiceDeliveredDateTime is Null ";

                // 1.B setup SQL - filter by account
                sql += " AND AccountTransaction.Account = " + accountDR.Oid;

                // 2. execute SQL
                DataSet dataSet = cService.GetDataSetFromSql(sql);

                //Loop through on API and Post Process it... 
                DataTable receivableInvoices = dataSet.Tables[0];
                List<int> oidList = new List<int>();
                // The query selects only the Oid column, so each row is wrapped just to read its
                // Oid into the list.
                foreach (DataRow dataRow in receivableInvoices.Rows)
                {
                    ReceivableInvoiceDR receivableInvoiceDR = new ReceivableInvoiceDR(dataRow);
                    oidList.Add(receivableInvoiceDR.Oid);
                }

                SendOrPrint(contactPointOid, oidList, "");
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Chooses the delivery path. A contact point Oid of 0, or a contact point whose Type is
        /// not Printer, Email or PdfDirectory, prints the invoices locally and then marks them
        /// sent. The three listed types go to the service, which sends and marks them in one call.
        /// For example, Oid 0 prints directly without querying ContactPoint at all.
        /// </summary>
        private void SendOrPrint(int contactPointOid, List<int> invoiceOidList, string watermarkText)
        {
            bool printDirect = false;
            if (contactPointOid == 0)
            {
                printDirect = true;
            }
            else
            {
                DataSet ds1 = cService.GetDataSetFromSql("SELECT * FROM ContactPoint WHERE Oid = " + contactPointOid);
                // Reads the first row of the lookup, so the Oid must match an existing
                // ContactPoint row.
                ContactPointDR contactPointDR = new ContactPointDR(ds1.Tables[0].Rows[0]);

                if (contactPointDR.Type == enumContactPointType.Printer || contactPointDR.Type == enumContactPointType.Email ||
                    contactPointDR.Type == enumContactPointType.PdfDirectory)
                {
                    printDirect = false;
                }
                else
                {
                    printDirect = true;
                }
            }
            //Print direct if no contact point or an unsupported contact point type
            if (printDirect)
            {
                Veldazo.Report.ReceivableInvoiceReport invoiceReport = new Veldazo.Report.ReceivableInvoiceReport();
                invoiceReport.Init(invoiceOidList, false, "");
                // Marking comes after Print, so an exception from printing leaves the invoices
                // unmarked.
                invoiceReport.Print();
                rService.MarkInvoicesAsSent(invoiceOidList);
            }
            else
            {
                rService.SendInvoicesAndMarkAsSent(contactPointOid, invoiceOidList, watermarkText);
            }

        }

        /// <summary>
        /// Selecting the allocation tab reloads settlors and instigators and recalculates the
        /// allocation totals, and any error goes to the status strip.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab == tabPage_Allocation)
                {
                    accountTransactionAllocateUserControl1.LoadSettlorsAndInstigatorsAndRecalculateTotals();
                }

                if (tabControl1.SelectedTab == tabPage_Points)
                {
                    int count = accountPointsUserControl1.contactPointLookUp_PointsStatement.DataBindings.Count;
                    int value = accountPointsUserControl1.contactPointLookUp_PointsStatement.IntValue;
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens a preview of the contract report for the account, with the Oid assigned before
        /// Init and ShowPreview are called.
        /// </summary>
        private void button_PrintContractDetails_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = DataSet.Tables["Account"];
                AccountDR accountDR = new AccountDR(table.Rows[0]);
                if (accountDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Cannot Print Contract Details");
                }

                ReceivableContractReport report = new ReceivableContractReport();
                report.ReceivableAccountOid = accountDR.Oid;
                report.Init();
                report.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Exports stock details for the account. The service returns a string for the selected
        /// export selection and a fixed file format, and that string is written to the entered path
        /// and confirmed in a message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(pathFilenameEdit_StockExport.Text))
                {
                    throw new Exception("Export path and filename must be entered");
                }

                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();

                DataTable table = DataSet.Tables["Account"];
                AccountDR accountDR = new AccountDR(table.Rows[0]);

                if (accountDR.Oid == 0)
                {
                    throw new Exception("Invalid receivable account.  Cannot create stock file details");
                }

                DataTable table1 = DataSet.Tables["ReceivableAccount"];
                ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(table1.Rows[0]);

                string xml;
                // SelectedValue is unboxed straight to the enum, so a null selection throws, and
                // the message ends up on the status strip.
                xml = rService.GetReceivableAccountStockFileDetails(accountDR.Oid, (enumStockFileExportSelection)baseCombo_StockFileExportSelection.SelectedValue,
                    enumReceivableAccountStockFileFormat.FressnapfStyle); 

                HelperIO.WriteToTextFile(pathFilenameEdit_StockExport.Text, xml, true);

                MessageBox.Show("File [" + pathFilenameEdit_StockExport.Text + "] Created ");
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Exports the account's contracts to the CSV path after the same Oid and extension checks
        /// as the import. The path is passed to the service together with the account Oid.
        /// </summary>
        private void button_ExportContract_Click(object sender, EventArgs e)
        {

            try
            {
                DataTable table = DataSet.Tables["Account"];
                AccountDR accountDR = new AccountDR(table.Rows[0]);
                if (accountDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Load Failed");
                }

                //Client side open file and check for issues.....(errors can be returned from Web service....) 
                string fullPathFilename = pathFilenameEdit_NewContractCsvFilename.Text;

                FileInfo fi = new FileInfo(fullPathFilename);
                if (string.IsNullOrEmpty(fi.Extension))
                {
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }

                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only CSV file extensions are supported.");
                }

                //Send the Oid of the Receivable Account and variable and the filename
                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                rService.ReceivableContractExportAsCsv(accountDR.Oid, 0, null, fullPathFilename);

                StatusStripText = "Saved contract details to [" + fullPathFilename + "]";

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens the delivery address browser as a sibling MDI child, filtered to active addresses
        /// of this account. This form does not reload those addresses, so its embedded grid is
        /// hidden and the label tells the user to save and reload.
        /// </summary>
        private void button_EditDeliveryAddresses_Click(object sender, EventArgs e)
        {
            try
            {
                ReceivableAccountDeliveryAddressBrowse browse = new ReceivableAccountDeliveryAddressBrowse();
                browse.switchEdit_Active.Checked = true;

                // Built from the whole DataSet rather than from a table row, unlike the other
                // handlers here.
                ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(DataSet);
                browse.receivableAccountLookUp1.IntValue = receivableAccountDR.Oid;

                browse.MdiParent = this.MdiParent;
                browse.Show();

                dataGridViewBase_DeliveryAddress.Visible = false;
                label_DeliveryAddress.Text =
                    "Delivery Addresses no longer current as details may have changed.  To redisplay Delivery Address details save and reload the Receivable Account.";

            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }





        /// <summary>
        /// Imports contracts from the CSV path through the service after the Oid and extension
        /// checks. The finally block reloads the contract list whether or not the import succeeded.
        /// </summary>
        private void button_LoadContracts_Click(object sender, EventArgs e)
        {
            try
            {

                DataTable table = DataSet.Tables["Account"];
                AccountDR accountDR = new AccountDR(table.Rows[0]);
                if (accountDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Load Failed");
                }

                //Client side open file and check for issues.....(errors can be returned from Web service....) 
                string fullPathFilename = pathFilenameEdit_NewContractCsvFilename.Text;

                FileInfo fi = new FileInfo(fullPathFilename);
                if (string.IsNullOrEmpty(fi.Extension))
                {
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }

                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only CSV file extensions are supported.");
                }

                //Load into the agreement....
                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                rService.ReceivableContractImportFromCsv(fullPathFilename, true, accountDR.Oid, 0, false, null);

                StatusStripText = "Loaded contract details from [" + fullPathFilename + "]";
                


            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                LoadReceivableContracts();
            }


        }

        /// <summary>
        /// Opens the direct debit browser fixed to this account. The lookup is set to the Oid and
        /// disabled so the account cannot be changed there, and form defaults are turned off.
        /// </summary>
        private void button_ViewNotifiedDirectDebits_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = DataSet.Tables["Account"];
                AccountDR accountDR = new AccountDR(table.Rows[0]);
                if (accountDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Load Failed");
                }

                DirectDebitBrowse edit = new DirectDebitBrowse();
                edit.DefaultsArePermittedOnForm = false;
                edit.MdiParent = this.MdiParent;
                edit.MaximiseWidth = true;
                edit.MaximiseHeight = true;
                edit.accountLookup1.IntValue = accountDR.Oid;
                edit.accountLookup1.Enabled = false;
                edit.Show();
                


            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }


        /// <summary>
        /// Re-filtering on Leave means the filter updates once when the user leaves the date field,
        /// not on each keystroke.
        /// </summary>
        private void dateEdit_EffectiveDate_Leave(object sender, EventArgs e)
        {
            filterGrid();
        }

        private void dateEdit_ExpiryDate_Leave(object sender, EventArgs e)
        {
            filterGrid();
        }

        private void comboBox_ColumnName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ColumnName.ToString() != "System.Data.DataRowView")
            {
                filterGrid();
            }
        }

        private void upperCaseEdit_ColumnCodeContains_TextChanged(object sender, EventArgs e)
        {
            string criteria = upperCaseEdit_ColumnCodeContains.Text.Trim();
            // Skips filtering for a single character or for any quote, percent sign or asterisk.
            // An empty box still filters, so clearing it resets the column match.
            if (criteria.Length == 1 || criteria.Contains("'") || criteria.Contains("\"") || criteria.Contains("%") || criteria.Contains("*"))
            {
                return;
            }
            filterGrid();
        }

        enum enumCurrentLineProcessing
        {
            Unknown,
            DiscountGroup,
            StockGroup,
            Stock,
        }

        /// <summary>
        /// Builds a filter for the contract grid from up to three conditions joined with AND: an
        /// effective date on or after the chosen date, an expiry date on or before the chosen date,
        /// and a LIKE match on the chosen column. A row with a null date always passes that date
        /// condition, and DateTime.MinValue in an editor means that date is not filtered.
        /// </summary>
        private void filterGrid()
        {
            // 1. Setup the add with and 
            string filterString = "";

            // 2. Setup by effective date
            DateTime effectiveDate = dateEdit_EffectiveDate.DateTimeValue;
            if (effectiveDate != DateTime.MinValue)
            {
                filterString = HelperString.AddWithAnd("(EffectiveDate IS NULL or EffectiveDate >= '" + effectiveDate.ToShortDateString() + "')", filterString);
            }

            // 3. Setup by expiry date
            DateTime expiryDate = dateEdit_ExpiryDate.DateTimeValue;
            if (expiryDate != DateTime.MinValue)
            {
                filterString = HelperString.AddWithAnd("(ExpiryDate IS NULL or ExpiryDate <= '" + expiryDate.ToShortDateString() + "')", filterString);
            }

            // 4. Setup by column and match
            string columnName = "All";
            if (comboBox_ColumnName.SelectedItem != null)
            {
                columnName = comboBox_ColumnName.SelectedValue.ToString();
            }

            if (columnName != "All")
            {
                // Single quotes are doubled for the filter syntax, so O'B becomes O''B inside
                // '%O''B%'.
                string codeContains = upperCaseEdit_ColumnCodeContains.Text.Replace("'", "''");
                string otherFilter = columnName + " LIKE '%" + codeContains + "%'";

                //Include adding powerbase for stock string
                if (columnName == "StockString")
                {
                    // For StockString the powerbase code is searched as well, so entering AB
                    // combines StockPowerbaseCode LIKE '%AB%' with StockString LIKE '%AB%' through
                    // AddWithOr, wrapped in parentheses before the AND.
                    otherFilter = HelperString.AddWithOr(
                        "StockPowerbaseCode LIKE '%" + codeContains + "%'", otherFilter);
                }

                filterString = HelperString.AddWithAnd("(" + otherFilter + ")", filterString);
            }

            // 5. Filter the grid
            if (string.IsNullOrEmpty(filterString) || filterString.Contains("System.Data.DataRowView"))
            {
                // With no conditions the filter is removed, so every contract is shown.
                bindingSource_ReceivableContract.RemoveFilter();
            }
            else
            {
                bindingSource_ReceivableContract.Filter = filterString;
            }
        }
    }
}
