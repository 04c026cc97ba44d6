/*
 * Charges our own customers for goods that another company database invoiced to us. When a
 * database is picked, the form finds our receivable account in that database, our payable account
 * for that company, and the tax on that payable account. It then lists that company's unallocated
 * receivable transactions against us from the last 60 days. Accept copies one selected invoice's
 * lines onto a sales order for our customer, raises a supplier invoice in our books and marks the
 * transaction allocated over there. The two buttons only mark selected rows, or mark them after
 * raising supplier invoices. All of these read the account fields filled on database selection, so
 * Load and a database choice must come first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class ChargeOurInterCompanyCustomersForm : BaseEditForm
    {
        private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        private ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        private PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
        private StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
        private AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
        /// <summary>
        /// Filled in Load and filled again at the start of each charge. createPayableInvoice reads
        /// its InterDatabaseRebate and DefaultBranch, so it must not run before Load has succeeded.
        /// </summary>
        private DatabaseManagerDR databaseManagerDR;
        /// <summary>
        /// The row for our account in the other company's books, whose code equals our transfer
        /// prefix. Set by LoadOtherDatabaseAccountsForUs, its code also goes into sales order
        /// internal notes.
        /// </summary>
        private AccountDR otherCompanyReceivableAccountForUsDR;
        /// <summary>
        /// Our payable account for the other company, found by that company's prefix plus "-S". Its
        /// Oid, branch and currency drive every supplier invoice built in createPayableInvoice.
        /// </summary>
        private AccountDR ourPayableAccountForOtherCompanyDR;
        /// <summary>
        /// The item from Receivable Manager that Load checks is set to 'No Stock Control'. Sales
        /// order and supplier invoice lines use it in place of any matched stock item that is not
        /// stock-controlled.
        /// </summary>
        private StockDR interCompanyNonStockItemDR;
        private System.Data.DataSet interCompanyNonStockItemDS;
        /// <summary>
        /// First row of the "V7Tax" table returned with our payable account's data set. It is
        /// applied to every supplier invoice line.
        /// </summary>
        private TaxDR ourPayableTaxDR;
        /// <summary>
        /// Name of the chosen other database. Load sets it to the first listed name and each
        /// database change sets it from the combo. Every query against the other side passes it.
        /// </summary>
        private string otherDatabase;
        private StockManagerDR stockManagerDR;
        /// <summary>
        /// The other database's own transfer prefix without the "-S" suffix. It is only used to
        /// build the "Generated From" internal note on sales orders.
        /// </summary>
        private string otherCompanyInterCompanyPrefix;

        private System.ComponentModel.IContainer components;
        private Button button_MarkAsProcessed;
        private BaseCombo baseCombo_OtherCompanyDatabase;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.Label label2;
        private ReceivableAccountLookUp receivableAccountLookUp2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private SalesOrderLookUp salesOrderLookUp1;
        private System.Windows.Forms.Label label5;
        private UpperCaseEdit upperCaseEdit_OtherBranchPayableAccountForUs;
        private System.Windows.Forms.GroupBox groupBox1;
        private UpperCaseEdit upperCaseEdit_OtherDatabaseReceivableAccountForUs;
        private System.Windows.Forms.Label label1;
        private SalesOrderLookUp salesOrderLookUp_LatestSalesOrderAddedTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private Button button_MarkAsProcessedAndCreatePayableInvoices;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;

        /// <summary>
        /// In design mode the role check is skipped, so the designer can open the form without a
        /// service connection. At run time the user must hold the inter-company charging role named
        /// on Receivable Manager.
        /// </summary>
        public ChargeOurInterCompanyCustomersForm()
        {
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                // Check User Rights
                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.InterCompanyChargingSecurityRole);
            }
        }

        /// <summary>
        /// Any failed check here makes the whole form read-only and puts the reason on the status
        /// strip. For the form to be usable, the inter-company item must be set, it must have no
        /// stock control, and at least one other database name must be configured.
        /// </summary>
        private void ChargeOurInterCompanyCustomersForm_Load(object sender, EventArgs e)
        {
            try
            {
                ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();
                if (receivableManagerDR.InterCompanyNonStockItem == 0)
                {
                    throw new Exception("Inter Company Stock must be set up on Receivable Manager");
                }
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                interCompanyNonStockItemDS = stockService.GetStockDataSet(false, receivableManagerDR.InterCompanyNonStockItem, false, false, false, false, false, false, false, false);
                stockManagerDR = stockService.GetStockManagerDR();
                interCompanyNonStockItemDR = new StockDR(interCompanyNonStockItemDS);
                if (interCompanyNonStockItemDR.StockControl != enumStockControl.NoStockControl)
                {
                    throw new Exception("Inter Company Stock on Receivable Manager must be set to 'No Stock Control'");
                }
                dataGridViewBase1.SetDefaultsForADataGridView();
                dataGridViewBase1.MultiSelect = true;

                databaseManagerDR = cService.GetDatabaseManagerDR();
                string otherDatabaseNames = databaseManagerDR.OtherDatabaseNames;
                if (string.IsNullOrEmpty(otherDatabaseNames))
                {
                    throw new Exception("Other database connection string not set up in database manager");
                }
                // Names are ';'-separated fields. For a list of two names, both go into the combo
                // and the first is remembered as the default.
                for (int i = 0; i < HelperString.FieldCount(otherDatabaseNames, ';'); i++)
                {
                    string dbName = HelperString.Field(otherDatabaseNames, i, ';');
                    baseCombo_OtherCompanyDatabase.Items.Add(dbName);
                    if (i == 0)
                    {
                        otherDatabase = dbName;
                    }
                }
                // Selecting the default name changes the combo's selected value, which raises
                // SelectedValueChanged. That loads the accounts and the transaction grid without
                // further user action.
                baseCombo_OtherCompanyDatabase.SelectedItem = otherDatabase;
            }
            catch (Exception ex)
            {
                SetFormReadOnly();
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Resolves the three records every charge needs, throwing at the first one that is
        /// missing. Our prefix must match exactly one account code in the other database. The other
        /// database's prefix plus "-S" must name an account in ours. That account's data set
        /// supplies the tax. The grid is cleared before the checks, so a failed lookup leaves no
        /// stale rows from another database.
        /// </summary>
        private void LoadOtherDatabaseAccountsForUs()
        {
            DatabaseManagerDR ourDatabaseManagerDR = cService.GetDatabaseManagerDR();
            if (string.IsNullOrEmpty(ourDatabaseManagerDR.ThisDatabaseAccountPrefixForTransfers))
            {
                throw new Exception("This Database Account Prefix for transfers in other databases has not been set up.");
            }
            otherDatabase = baseCombo_OtherCompanyDatabase.SelectedItem as string;
            dataGridViewBase1.DataSource = null;
            if (string.IsNullOrEmpty(otherDatabase))
            {
                baseCombo_OtherCompanyDatabase.Focus();
                throw new Exception("Please choose Other Company database.");
            }

            string otherPrefix = ourDatabaseManagerDR.ThisDatabaseAccountPrefixForTransfers;

            // Quotes in the prefix are doubled before it goes into the SQL literal, so a code like
            // O'B is sent as 'O''B'.
            DataTable ourAccountInOtherCompany = cService.GetDataTableFromSqlInOtherDatabase("SELECT * FROM Account WHERE Code='" + otherPrefix.Replace("'", "''") + "'", otherDatabase);
            if (ourAccountInOtherCompany.Rows.Count != 1)
            {
                throw new Exception("Our Inter Company Receivable account with a code of [" + otherPrefix + "] not found in other database.");
            }
            otherCompanyReceivableAccountForUsDR = new AccountDR(ourAccountInOtherCompany.Rows[0]);
            upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text = otherCompanyReceivableAccountForUsDR.Code;

            DataTable otherSidePrefixDT = cService.GetDataTableFromSqlInOtherDatabase("SELECT ThisDatabaseAccountPrefixForTransfers FROM DatabaseManager", otherDatabase);
            // Reads the first DatabaseManager row of the other database. An empty prefix there
            // stops the load, since the "-S" account code cannot be formed from it.
            string otherSidePrefix = HelperObject.ObjectToString(otherSidePrefixDT.Rows[0]["ThisDatabaseAccountPrefixForTransfers"]);
            if (string.IsNullOrEmpty(otherSidePrefix))
            {
                throw new Exception("Inter Company Prefix not found in Other Company database");
            }
            otherCompanyInterCompanyPrefix = otherSidePrefix;
            // For example, another side prefix of "XY" looks up our account "XY-S".
            otherSidePrefix += "-S";
            // A null data set means no account with that code exists here, which is reported with
            // the code that was searched.
            DataSet ourAccountDataSetInOurDatabaseForPayableForOtherCompany = aService.GetAccountDataSet(otherSidePrefix);
            if (ourAccountDataSetInOurDatabaseForPayableForOtherCompany == null)
            {
                throw new Exception("Our Inter Company Payable Account for Other Company with a code of [" + otherSidePrefix + "] not found in our database.");
            }
            ourPayableAccountForOtherCompanyDR = new AccountDR(ourAccountDataSetInOurDatabaseForPayableForOtherCompany);
            upperCaseEdit_OtherBranchPayableAccountForUs.Text = otherSidePrefix;

            DataTable ourTaxTableInOurCompany = ourAccountDataSetInOurDatabaseForPayableForOtherCompany.Tables["V7Tax"];
            ourPayableTaxDR = new TaxDR(ourTaxTableInOurCompany.Rows[0]);
        }

        /// <summary>
        /// Loads the other database's invoice transactions against the given account code for the
        /// grid. Zero amounts, rows older than the cutoff and rows already marked
        /// OtherSystemAllocated are excluded. After a row is marked by any action it disappears on
        /// the next reload. Each row carries the transaction Oid as "Oid" and the invoice Oid as
        /// "ReceivableInvoice".
        /// </summary>
        private void LoadOtherDatabaseReceivableAccountTransactions(string accountCode)
        {
            string db = baseCombo_OtherCompanyDatabase.SelectedItem as string;

            string sql = "SELECT AccountTransaction.*, ";
            sql += " AccountTransactionType.Code as AccountTransactionTypeCode, ";
            sql += " ReceivableInvoice.Oid As ReceivableInvoice, ReceivableInvoice.PackingSlipNos ";
            sql += " FROM AccountTransaction ";
            sql += " INNER JOIN AccountTransactionType on AccountTransactionType.Oid = AccountTransaction.AccountTransactionType ";
            sql += " INNER JOIN Account on AccountTransaction.Account = Account.Oid";
            sql += " INNER JOIN ReceivableInvoice ON ReceivableInvoice.AccountTransaction = AccountTransaction.Oid";
            sql += " WHERE Account.Code = '" + (accountCode ?? string.Empty).Replace("'", "''") + "'";
            sql += " AND AccountTransaction.Amount <> 0 ";
            // The cutoff is strict, so a transaction dated exactly 60 days before today is not
            // listed.
            sql += " AND TransactionDate > " + HelperDate.SqlSafe(DateTime.Today.AddDays(-60));
            sql += " AND ( OtherSystemAllocated is null or OtherSystemAllocated = 0 ) ";
            sql += " ORDER BY AccountTransaction.TransactionDate ";

            DataTable dt = cService.GetDataTableFromSqlInOtherDatabase(sql, db);

            // An empty Description is filled from the invoice's packing slip numbers through a
            // wrapper on the same row, before the table is bound. The grid's Description column
            // then shows something for each invoice.
            foreach (DataRow dr in dt.Rows)
            {
                AccountTransactionDR tranDR = new AccountTransactionDR(dr);
                if (string.IsNullOrEmpty(tranDR.Description))
                {
                    tranDR.Description = HelperObject.ObjectToString(dr["PackingSlipNos"]);
                }
            }
            dataGridViewBase1.DataSource = dt;
        }

        /// <summary>
        /// Runs both loads in order, because the transaction query uses the receivable account code
        /// that the first load writes into the read-only edit box. A failure only updates the
        /// status strip and leaves the grid empty.
        /// </summary>
        private void baseCombo_OtherCompanyDatabase_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                LoadOtherDatabaseAccountsForUs();
                LoadOtherDatabaseReceivableAccountTransactions(upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Cancel is never blocked here.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary>
        /// Accept works on exactly one selected grid row. It returns false in every case, whether
        /// or not the charge succeeded, and any error only goes to the status strip.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                if (dataGridViewBase1.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
                {
                    throw new Exception("Exactly one row must be selected");
                }
                CheckAndCreateSalesOrderLineAndPayableInvoice();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Builds or extends one of our sales orders from the highlighted other-company invoice and
        /// saves it. It then raises the matching supplier invoice, marks the other side's
        /// transaction, removes the row from the grid and opens the saved order. Any exception
        /// before the order is saved leaves both databases untouched and goes to the status strip.
        /// </summary>
        private void CheckAndCreateSalesOrderLineAndPayableInvoice()
        {
            ReceivableAccountDR ourRABeingChargedDR = null;
            try
            {
                // Either lookup may be left at 0, but not both. With only an account a new order
                // is started. With only an order, the account is taken from that order.
                if (receivableAccountLookUp2.IntValue == 0 && salesOrderLookUp1.IntValue == 0)
                {
                    salesOrderLookUp1.Focus();
                    throw new Exception("At least one of Receivable Account or Sales Order must be entered");
                }
                if (receivableAccountLookUp2.IntValue > 0)
                {
                    DataSet dataSetForRA = rService.GetReceivableAccountDataSet(false, receivableAccountLookUp2.IntValue, false, false);
                    ourRABeingChargedDR = new ReceivableAccountDR(dataSetForRA);
                }
                DataSet salesOrderDataSetInOurCompany = null;
                SalesOrderDR ourSalesOrderDR;
                // The logged-on staff Oid is stamped as packing slip staff on existing orders, and
                // as entry staff as well on new ones.
                int LogonOid = ClientApplicationManager.Instance.StaffOid;

                if (salesOrderLookUp1.IntValue > 0)
                {
                    salesOrderDataSetInOurCompany = rService.GetSalesOrderDataSet(true, salesOrderLookUp1.IntValue);
                    ourSalesOrderDR = new SalesOrderDR(salesOrderDataSetInOurCompany);
                    ourSalesOrderDR.ThisPackingSlipStaff = LogonOid;
                }
                else
                {
                    // A new order starts empty with taken, not dispatched and not invoiced
                    // statuses, and gets the next code from the service. Its account is only
                    // filled below when a receivable account was entered.
                    salesOrderDataSetInOurCompany = SalesOrderDR.ConstructDataSet();
                    ourSalesOrderDR = new SalesOrderDR(salesOrderDataSetInOurCompany);
                    ourSalesOrderDR.EnteredDateTime = DateTime.Now;
                    ourSalesOrderDR.EnteredByStaff = LogonOid;
                    ourSalesOrderDR.ThisPackingSlipStaff = LogonOid;
                    ourSalesOrderDR.EnteredDateTime = DateTime.Now;
                    ourSalesOrderDR.PackingSlipStatus = enumSalesOrderPackingSlipStatus.NotYetPickedOrDispatched;
                    ourSalesOrderDR.Status = enumSalesOrderStatus.OrderTaken;
                    ourSalesOrderDR.InvoiceStatus = enumSalesOrderInvoiceStatus.NotInvoiced;
                    ourSalesOrderDR.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderGetNewCode();
                }
                // If both entered then Receivable Account and Sales Order should match
                if (receivableAccountLookUp2.IntValue > 0 && salesOrderLookUp1.IntValue > 0)
                {
                    // When both lookups are given, the order's own receivable account must equal
                    // the entered account. This stops a charge from landing on another customer's
                    // order.
                    ourSalesOrderDR = new SalesOrderDR(salesOrderDataSetInOurCompany);
                    if (receivableAccountLookUp2.IntValue != ourSalesOrderDR.ReceivableAccount)
                    {
                        throw new Exception("The entered Sales Order must be for the entered Receivable Account");
                    }
                }
                // If Sales Order not entered we must enter new sales order
                if (salesOrderLookUp1.IntValue == 0 && ourRABeingChargedDR != null)
                {
                    // Invoice timing and packing slip format are copied from the customer account
                    // onto the new order.
                    ourSalesOrderDR.ReceivableAccount = ourRABeingChargedDR.Oid;
                    ourSalesOrderDR.InvoiceCreateTime = ourRABeingChargedDR.InvoiceCreateTime;
                    ourSalesOrderDR.PackingSlipFormat = ourRABeingChargedDR.PackingSlipFormat;
                }

                databaseManagerDR = cService.GetDatabaseManagerDR();
                // The tax for sales order lines is the default tax of the general ledger account
                // type behind the order's receivable account. Every line gets that same tax.
                int accountOid = ourSalesOrderDR.ReceivableAccount;
                DataSet acountDSinOurDatabase = aService.GetAccountDataSet(accountOid);
                AccountDR ourAccountDR = new AccountDR(acountDSinOurDatabase);
                AccountTypeDR accountTypeInOurDatabase = new AccountTypeDR(acountDSinOurDatabase.Tables["AccountType"].Rows[0]);
                DataSet dsForOurTaxInOurDatabase = cService.GetTaxDataSet(false, accountTypeInOurDatabase.DefaultTax);
                TaxDR ourConfiguredTaxInOurDatabaseDR = new TaxDR(dsForOurTaxInOurDatabase);
                // Reached when only a sales order was entered. The receivable account is then
                // loaded from the order's account, so later checks such as
                // SalesOrderReferenceRequired always have an account.
                if (ourRABeingChargedDR == null)
                {
                    DataSet ourDSinOurCompany = rService.GetReceivableAccountDataSet(false, accountOid, false, false);
                    ourRABeingChargedDR = new ReceivableAccountDR(ourDSinOurCompany);
                }
                // Branch falls back in two steps, keeping any branch the order has. Otherwise it
                // takes the account's branch, and if that is also 0 the database default.
                if (ourSalesOrderDR.Branch == 0)
                {
                    ourSalesOrderDR.Branch = ourAccountDR.Branch;
                }
                if (ourSalesOrderDR.Branch == 0)
                {
                    ourSalesOrderDR.Branch = databaseManagerDR.DefaultBranch;
                }

                DataRow highlightedOtherCompanyReceivableInvoice = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                // The grid row's "Oid" is the other side's AccountTransaction Oid, which is what
                // getOtherDatabaseInvoiceDT filters on. The first returned row is the invoice
                // header used below.
                DataTable otherInvoiceDT = getOtherDatabaseInvoiceDT(HelperObject.ObjectToInt(highlightedOtherCompanyReceivableInvoice["Oid"]));
                DataSet otherInvoiceDS = new DataSet();
                otherInvoiceDS.Tables.Add(otherInvoiceDT);
                ReceivableInvoiceDR otherInvoiceDR = new ReceivableInvoiceDR(otherInvoiceDS);
                int otherAccountTransactionOid = HelperObject.ObjectToInt(otherInvoiceDT.Rows[0]["AccountTransactionOid"]);
                string otherOurReference = HelperObject.ObjectToString(otherInvoiceDT.Rows[0]["AccountTransactionOurReference"]);
                string otherYourReference = HelperObject.ObjectToString(otherInvoiceDT.Rows[0]["AccountTransactionYourReference"]);
                string OtherBranchDescription = HelperObject.ObjectToString(otherInvoiceDT.Rows[0]["BranchDescription"]);
                string packingSlipNos = HelperObject.ObjectToString(otherInvoiceDT.Rows[0]["PackingSlipNos"]);
                // The other side's "your reference" is split on '/'. For example, "PO123/JOB7"
                // sets ClientOrderNo to "PO123" and ClientOrderReference to "JOB7", while "PO123"
                // sets only the order number. Fields the order already has are kept.
                string[] fields = otherYourReference.Split('/');
                if (fields.Length > 0 && string.IsNullOrEmpty(ourSalesOrderDR.ClientOrderNo))
                {
                    ourSalesOrderDR.ClientOrderNo = fields[0];
                }
                if (fields.Length > 1 && string.IsNullOrEmpty(ourSalesOrderDR.ClientOrderReference))
                {
                    ourSalesOrderDR.ClientOrderReference = fields[1];
                }
                // Accounts that require a sales order reference get the other database's
                // receivable account code when no reference came from the split.
                if (ourRABeingChargedDR.SalesOrderReferenceRequired && string.IsNullOrEmpty(ourSalesOrderDR.ClientOrderReference))
                {
                    ourSalesOrderDR.ClientOrderReference = upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text;
                }
                // These notes are only written when empty, so adding to an existing order keeps
                // its own TakenBy and note text.
                if (string.IsNullOrEmpty(ourSalesOrderDR.TakenBy))
                {
                    ourSalesOrderDR.TakenBy = "Refer " + OtherBranchDescription + " " + otherOurReference;
                }
                if (string.IsNullOrEmpty(ourSalesOrderDR.InternalNotes))
                {
                    ourSalesOrderDR.InternalNotes = "Generated From " + otherCompanyInterCompanyPrefix + "/" + otherCompanyReceivableAccountForUsDR.Code + " " + OtherBranchDescription + " " + otherOurReference + " By " + ClientApplicationManager.Instance.StaffDescription + " " + ourSalesOrderDR.EnteredDateTime;
                }
                if (string.IsNullOrEmpty(ourSalesOrderDR.ClientNotes))
                {
                    ourSalesOrderDR.ClientNotes = "Taken from " + OtherBranchDescription + " " + packingSlipNos;
                }
                DataTable otherSideInvoiceLineDT = getOtherInvoiceLineDT(otherInvoiceDR.Oid);
                // find Sales Order Line SortOrder Maximum
                int largestOurSortOrder = 0;
                foreach (DataRow drSOL in salesOrderDataSetInOurCompany.Tables["SalesOrderLine"].Rows)
                {
                    int thisOurSortOrder = HelperObject.ObjectToInt(drSOL["SortOrder"]);
                    if (largestOurSortOrder < thisOurSortOrder)
                    {
                        largestOurSortOrder = thisOurSortOrder;
                    }
                }
                // Each line of the other company's invoice becomes one sales order line. An
                // exception partway through discards the whole unsaved order, because nothing is
                // saved until all lines are built.
                foreach (DataRow drOSPSL in otherSideInvoiceLineDT.Rows)
                {
                    DataSet dsForStockInOurDatabase = null;
                    ReceivableInvoiceLineDR otherInvoiceLineDR = new ReceivableInvoiceLineDR(drOSPSL);
                    decimal price = otherInvoiceLineDR.Price;
                    decimal discountPercent = otherInvoiceLineDR.DiscountPercent;
                    string specialPricingCode = upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text;
                    string specialPricingCodeDescription = "";

                    // Stock is matched by code between the two databases. A code missing here
                    // stops the whole charge before anything is saved.
                    dsForStockInOurDatabase = sService.GetStockDataSet(HelperObject.ObjectToString(drOSPSL["StockCode"]));
                    if (dsForStockInOurDatabase == null)
                    {
                        throw new Exception("Other Database Stock Code " + HelperObject.ObjectToString(drOSPSL["StockCode"]) + " is missing from our Database");
                    }
                    StockDR ourStockDR = new StockDR(dsForStockInOurDatabase);
                    if (!ourStockDR.IsMiscStock)
                    {
                        // Non-miscellaneous items are re-priced with our own price and discount
                        // for our customer, for a quantity of 1 and today's date. The pricing code
                        // comes back as well. Miscellaneous items keep the other company's price,
                        // discount and the other database account code as pricing reference.
                        rService.ReceivableAccountFindDiscountRateAndPrice(ourSalesOrderDR.ReceivableAccount, System.DateTime.Today, ourStockDR.Oid, 1, out price, out discountPercent, out specialPricingCode, out specialPricingCodeDescription);
                    }
                    // The price the other company charged us after discount becomes the line's
                    // cost for the margin report.
                    decimal shouldBeDiscountedPrice = otherInvoiceLineDR.DiscountedPrice;
                    // Create SO Line
                    DataRow drForSalesOrderLine = salesOrderDataSetInOurCompany.Tables["SalesOrderLine"].NewRow();
                    // The row is added to the table before the wrapper is made, so the line is
                    // saved together with the order data set.
                    salesOrderDataSetInOurCompany.Tables["SalesOrderLine"].Rows.Add(drForSalesOrderLine);
                    SalesOrderLineDR ourSalesOrderLineDR = new SalesOrderLineDR(drForSalesOrderLine);
                    ourSalesOrderLineDR.SalesOrder = ourSalesOrderDR.Oid;
                    largestOurSortOrder += 10;
                    ourSalesOrderLineDR.SortOrder = largestOurSortOrder;
                    if (ourStockDR.StockControl == enumStockControl.Stock)
                    {
                        ourSalesOrderLineDR.Stock = ourStockDR.Oid;  // NB for futures use offshore Stock
                    }
                    else
                    {
                        // Lines whose stock is not stock-controlled go onto the inter-company item
                        // instead. The other line's reference and description are carried in the
                        // client notes so the customer still sees what was supplied.
                        ourSalesOrderLineDR.Stock = interCompanyNonStockItemDR.Oid;
                        ourSalesOrderLineDR.ClientNotes = otherInvoiceLineDR.OurReference + " " + otherInvoiceLineDR.Description;
                    }
                    ourSalesOrderLineDR.OverrideClientOrderNo = "";
                    // The whole quantity counts as delivered today, with nothing left to supply.
                    ourSalesOrderLineDR.Quantity = otherInvoiceLineDR.Quantity;
                    ourSalesOrderLineDR.DeliveredToday = otherInvoiceLineDR.Quantity;
                    ourSalesOrderLineDR.SuppliedQuantity = 0;
                    ourSalesOrderLineDR.NotYetSuppliedQuantity = 0;
                    ourSalesOrderLineDR.Price = price;
                    ourSalesOrderLineDR.CostPriceMarginReport = shouldBeDiscountedPrice;
                    // Miscellaneous lines carry no discount. When the other side also gave no
                    // discount, the price may already be net, so the user is asked to review the
                    // line.
                    if (!ourStockDR.IsMiscStock)
                    {
                        ourSalesOrderLineDR.DiscountPercent = discountPercent;
                    }
                    else
                    {
                        ourSalesOrderLineDR.DiscountPercent = 0;
                        if (discountPercent == 0)
                        {
                            MessageBox.Show(ourSalesOrderLineDR.ClientNotes, "Possible Nett Priced Non Stock Item - Review Sales Order Line", MessageBoxButtons.OK);
                        }
                    }
                    ourSalesOrderLineDR.PricingReference = specialPricingCode;
                    ourSalesOrderLineDR.OverrideSalesGeneralLedgerAccount = 0;
                    ourSalesOrderLineDR.SomeInvoiced = false;
                    // The other line's "your reference" replaces the empty value set above, and
                    // its pricing reference is kept as an internal note.
                    ourSalesOrderLineDR.OverrideClientOrderNo = otherInvoiceLineDR.YourReference;
                    ourSalesOrderLineDR.InternalNotes = otherInvoiceLineDR.PricingReference;
                    ourSalesOrderLineDR.SalesQuoteSupplierContractRef = "";
                    ourSalesOrderLineDR.SalesQuoteSupplierPayableAccount = 0;
                    ourSalesOrderLineDR.SupplierOverridePrice = 0;
                    ourSalesOrderLineDR.SupplierOverrideDiscountPercent = 0;
                    // These run after all the line's fields are set, with the account-type tax
                    // loaded above.
                    ourSalesOrderLineDR.SetStock(dsForStockInOurDatabase, ourRABeingChargedDR.Oid, null, false);
                    ourSalesOrderLineDR.SetMargin();
                    ourSalesOrderLineDR.SetTax(ourConfiguredTaxInOurDatabaseDR);
                }

                {
                    // create SO First to get it's Oid ( PackingSlips will not be created now because there is no Oid in Packing Slip Line )
                    DataSet newSODS = rService.SetSalesOrderDataSet(ClientApplicationManager.Instance.UserOid, salesOrderDataSetInOurCompany);
                    {
                        // Packing slips are made from the saved copy, which carries the order's
                        // Oid.
                        rService.SalesOrderCreatePackingSlipsIfRequired(ClientApplicationManager.Instance.UserOid, newSODS, true);
                    }
                    {
                        SalesOrderDR newSalesOrderDR = new SalesOrderDR(newSODS);
                        // Reload the sales orders so we have all the PSLines and SOLines
                        salesOrderDataSetInOurCompany = rService.GetSalesOrderDataSet(false, newSalesOrderDR.Oid);
                        // The reloaded order is the one reported and opened. Its code goes on the
                        // clipboard and into the "latest order" lookup, and the supplier invoice
                        // takes it as its reference.
                        ourSalesOrderDR = new SalesOrderDR(salesOrderDataSetInOurCompany);
                        salesOrderLookUp_LatestSalesOrderAddedTo.IntValue = ourSalesOrderDR.Oid;
                        Clipboard.SetText(ourSalesOrderDR.Code);
                        // The supplier invoice is raised before the transaction is marked.
                        // createPayableInvoice reports its own errors to the status strip and does
                        // not throw, so the marking follows even if it fails: the sales order is
                        // saved already, and a second Accept would make a second one.
                        createPayableInvoice(otherSideInvoiceLineDT, ourAccountDR.Branch, otherOurReference, ourSalesOrderDR.Code);
                        // Marking uses the transaction Oid read from the invoice query, which is
                        // the same transaction as the highlighted row.
                        aService.AccountTransactionMarkOtherSystemAllocated(otherAccountTransactionOid, otherDatabase);
                        // Deleting the bound row hides it from the grid at once, so the same
                        // invoice cannot be accepted again without a reload.
                        highlightedOtherCompanyReceivableInvoice.Delete();
                        // The saved order opens in its edit form under the same MDI parent, for
                        // checking and changing.
                        SalesOrderEdit salesOrderEdit = new SalesOrderEdit();
                        salesOrderEdit.DataSet = salesOrderDataSetInOurCompany;
                        salesOrderEdit.MaximiseHeight = true;
                        salesOrderEdit.MdiParent = this.MdiParent;
                        salesOrderEdit.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Takes an AccountTransaction Oid, not an invoice Oid, and returns the other database's
        /// invoice posted by that transaction. The row includes branch code and description,
        /// transaction references and amounts under the aliased names that callers read. Callers
        /// use only the first row.
        /// </summary>
        private DataTable getOtherDatabaseInvoiceDT(int accountTransactionOid)
        {

            string sql = "SELECT ";
            sql += " ReceivableInvoice.*, ";
            sql += " Branch.Code As BranchCode, ";
            sql += " Branch.[Description] As BranchDescription, ";
            sql += " AccountTransaction.Oid as AccountTransactionOid, ";
            sql += " AccountTransaction.TransactionDate as AccountTransactionTransactionDate, ";
            sql += " AccountTransaction.OurReference as AccountTransactionOurReference, ";
            sql += " AccountTransaction.YourReference as AccountTransactionYourReference, ";
            sql += " AccountTransaction.Amount as AccountTransactionAmount, ";
            sql += " AccountTransaction.TaxAmount as AccountTransactionTaxAmount, ";
            sql += " AccountTransaction.Amount - AccountTransaction.TaxAmount as AccountTransactionExcludingTaxAmount ";
            sql += " FROM ReceivableInvoice ";
            sql += " INNER JOIN AccountTransaction on AccountTransaction.Oid = ReceivableInvoice.AccountTransaction ";
            sql += " INNER JOIN Account ON AccountTransaction.Account = Account.Oid ";
            sql += " INNER JOIN Branch on ReceivableInvoice.Branch = Branch.Oid  ";
            sql += " WHERE ReceivableInvoice.AccountTransaction = " + accountTransactionOid;

            return cService.GetDataTableFromSqlInOtherDatabase(sql, otherDatabase);
        }

        /// <summary>
        /// Returns every line of one invoice in the other database with its stock code and stock
        /// control. The stock code is the key used to find the same item in our database.
        /// </summary>
        private DataTable getOtherInvoiceLineDT(int otherReceivableInvoiceOid)
        {
            string sql = @"
SELECT 
Stock.Code AS StockCode,
Stock.StockControl,
ReceivableInvoiceLine.* 
FROM ReceivableInvoiceLine
INNER JOIN Stock On ReceivableInvoiceLine.Stock = Stock.Oid
WHERE ReceivableInvoiceLine.ReceivableInvoice = " + otherReceivableInvoiceOid;

            return cService.GetDataTableFromSqlInOtherDatabase(sql, otherDatabase);
        }

        /// <summary>
        /// Builds and saves a supplier invoice on our account for the other company, with one line
        /// per line of the other company's invoice. Errors end on the status strip, and false
        /// tells the caller that no invoice was saved.
        /// </summary>
        private bool createPayableInvoice(DataTable otherInvoiceLineDT, int branchOid, string ourReference, string yourReference)
        {
            try
            {
                DataSet otherSidePayableInvoiceDataSet = new DataSet();
                DataTable otherSidePayableInvoiceDataTable = new DataTable();
                otherSidePayableInvoiceDataTable.TableName = "PayableInvoice";
                VeldazoDR.AddColumnsToTable(otherSidePayableInvoiceDataTable, PayableInvoiceDR.DBColumnDefinitions);
                PayableInvoiceDR.AddNonDBColumnsToTable(otherSidePayableInvoiceDataTable);
                otherSidePayableInvoiceDataSet.Tables.Add(otherSidePayableInvoiceDataTable);
                DataTable otherSidePayableInvoiceLineDataTable = new DataTable();
                otherSidePayableInvoiceLineDataTable.TableName = "PayableInvoiceLine";
                VeldazoDR.AddColumnsToTable(otherSidePayableInvoiceLineDataTable, PayableInvoiceLineDR.DBColumnDefinitions);
                PayableInvoiceLineDR.AddNonDBColumnsToTable(otherSidePayableInvoiceLineDataTable);
                otherSidePayableInvoiceDataSet.Tables.Add(otherSidePayableInvoiceLineDataTable);
                otherSidePayableInvoiceDataTable.Rows.Add(otherSidePayableInvoiceDataTable.NewRow());
                PayableInvoiceDR ourPayableInvoiceDR = new PayableInvoiceDR(otherSidePayableInvoiceDataTable.Rows[0]);
                // Branch starts as the payable account's branch. A positive branchOid overrides
                // it, and the database default is the last fallback. For example, the payable
                // account on branch 0 with branchOid 0 gives the default branch.
                ourPayableInvoiceDR.Branch = ourPayableAccountForOtherCompanyDR.Branch;
                if (branchOid > 0)
                {
                    // This is charge specific customer by entering Sales Order in which case we need to charge specific other branch
                    ourPayableInvoiceDR.Branch = branchOid;
                }
                if (ourPayableInvoiceDR.Branch == 0)
                {
                    ourPayableInvoiceDR.Branch = databaseManagerDR.DefaultBranch;
                }
                ourPayableInvoiceDR.InvoiceDate = System.DateTime.Today;
                ourPayableInvoiceDR.PayableAccount = ourPayableAccountForOtherCompanyDR.Oid;
                // The other company's own reference becomes the supplier invoice number. The
                // invoice is dated today.
                ourPayableInvoiceDR.SupplierInvoiceNo = ourReference;
                int swapLineSortOrder = 0;
                foreach (DataRow drForInvoice in otherInvoiceLineDT.Rows)
                {
                    ReceivableInvoiceLineDR ourInvoiceLineDR = new ReceivableInvoiceLineDR(drForInvoice);
                    DataRow drForPayableInvoiceLine = otherSidePayableInvoiceLineDataTable.NewRow();
                    otherSidePayableInvoiceLineDataTable.Rows.Add(drForPayableInvoiceLine);
                    PayableInvoiceLineDR otherCompanyPayableInvoiceLineDR = new PayableInvoiceLineDR(drForPayableInvoiceLine);
                    otherCompanyPayableInvoiceLineDR.PayableInvoice = ourPayableInvoiceDR.Oid;
                    
                    // Each line finds our stock by the other side's code, as the sales order lines
                    // do. Non-stock items are again mapped to the inter-company item, carrying the
                    // description.
                    DataSet dsForStockInOurDatabase = sService.GetStockDataSet(HelperObject.ObjectToString(drForInvoice["StockCode"]));
                    StockDR ourStockDR = new StockDR(dsForStockInOurDatabase);
                    if (ourStockDR.StockControl == enumStockControl.Stock)
                    {
                        otherCompanyPayableInvoiceLineDR.Stock = ourStockDR.Oid;  // NB for futures use offshore Stock
                    }
                    else
                    {
                        otherCompanyPayableInvoiceLineDR.Stock = interCompanyNonStockItemDR.Oid;
                        otherCompanyPayableInvoiceLineDR.Description = ourInvoiceLineDR.Description;
                    }
                    otherCompanyPayableInvoiceLineDR.Quantity = ourInvoiceLineDR.Quantity;
                    otherCompanyPayableInvoiceLineDR.Price = ourInvoiceLineDR.Price;
                    // Quantity, price and discount are copied unchanged from the other side's
                    // line. The rebate is the fixed inter-database rebate from the database
                    // manager.
                    otherCompanyPayableInvoiceLineDR.Rebate = databaseManagerDR.InterDatabaseRebate;
                    otherCompanyPayableInvoiceLineDR.DiscountPercent = ourInvoiceLineDR.DiscountPercent;
                    otherCompanyPayableInvoiceLineDR.SetTax(ourPayableTaxDR);
                    otherCompanyPayableInvoiceLineDR.SetStock(ourStockDR);
                    // The purchases ledger account comes from our stock item and the stock manager
                    // settings.
                    otherCompanyPayableInvoiceLineDR.GeneralLedgerAccount = StockDR.GetPurchasesGeneralLedgerAccount(dsForStockInOurDatabase, stockManagerDR, null);
                    // sortOrder
                    swapLineSortOrder++;
                    // Lines are numbered 10, 20, 30 in the order of the other side's lines.
                    otherCompanyPayableInvoiceLineDR.SortOrder = swapLineSortOrder * 10;
                }
                {
                    // The rate is for the payable account's currency on today's invoice date, and
                    // is passed to the save.
                    decimal exchangeRate = cService.GetCurrencyExchangeRate(ourPayableAccountForOtherCompanyDR.Currency, ourPayableInvoiceDR.InvoiceDate);
                    pService.SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, otherSidePayableInvoiceDataSet, null, exchangeRate, false, yourReference, ourReference, upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text , DateTime.MinValue, decimal.Zero, "");
                }
                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Shows the other side's packing slips for the highlighted row's invoice, located through
        /// the row's "ReceivableInvoice" column. Sales order notes are only read on the first row,
        /// since the number line added for that row makes the message non-empty afterwards. Each
        /// packing slip adds its number, staff, dispatch time and any non-empty notes.
        /// </summary>
        private void dataGridViewBase1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DataRow highlightedReceivableInvoice = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                string sql = "SELECT PackingSlip.*, Staff.Code As StaffCode, SalesOrder.Code As SalesOrderCode, ";
                sql += " SalesOrder.ClientNotes As SalesOrderClientNotes, ";
                sql += " SalesOrder.InternalNotes As SalesOrderInternalNotes ";
                sql += " FROM PackingSlip INNER JOIN Staff ON PackingSlip.Staff = Staff.OID ";
                sql += " INNER JOIN SalesOrder ON PackingSlip.SalesOrder = SalesOrder.OID ";
                sql += " WHERE PackingSlip.ReceivableInvoice = " + HelperObject.ObjectToInt(highlightedReceivableInvoice["ReceivableInvoice"]);
                DataTable dt = cService.GetDataTableFromSqlInOtherDatabase(sql, otherDatabase);
                string message = "";
                foreach (DataRow dr in dt.Rows)
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        string s = HelperObject.ObjectToString(dr["SalesOrderClientNotes"]);
                        if (!string.IsNullOrEmpty(s))
                        {
                            message = "S/O Client Notes: \r\n" + s;
                        }
                        s = HelperObject.ObjectToString(dr["SalesOrderInternalNotes"]);
                        if (!string.IsNullOrEmpty(s))
                        {
                            message += "\r\nS/O Internal Notes: \r\n" + s;
                        }
                    }
                    PackingSlipDR ourPackingSlipDR = new PackingSlipDR(dr);
                    // The number is shown as sales order code, a dash, then the trimmed packing
                    // slip number.
                    message += "\r\n\r\nNumber: " + HelperObject.ObjectToString(dr["SalesOrderCode"]) + "-" + ourPackingSlipDR.PackingSlipNo.ToString().Trim();
                    message += "\r\nStaff: " + HelperObject.ObjectToString(dr["StaffCode"]);
                    message += "\r\nTime: " + ourPackingSlipDR.DispatchedDateTime.ToString("dd-MMM-yy HH:mm");
                    if (!string.IsNullOrEmpty(ourPackingSlipDR.TakenBy))
                    {
                        message += "\r\nTaken By: " + ourPackingSlipDR.TakenBy;
                    }
                    if (!string.IsNullOrEmpty(ourPackingSlipDR.PackingSlipNotes))
                    {
                        message += "\r\nClient Notes:\r\n" + ourPackingSlipDR.PackingSlipNotes;
                    }
                    if (!string.IsNullOrEmpty(ourPackingSlipDR.InternalNotes))
                    {
                        message += "\r\nInternal Notes:\r\n" + ourPackingSlipDR.InternalNotes;
                    }
                }
                MessageBox.Show(message, "Sales Order And Packing Slip Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Marks every selected row as allocated in the other database without charging anyone or
        /// raising an invoice. It then reloads the grid, where marked rows no longer match the
        /// query.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(otherDatabase))
                {
                    baseCombo_OtherCompanyDatabase.Focus();
                    throw new Exception("Please choose Other Company database.");
                }
                ArrayList ar = dataGridViewBase1.GetSelectedDataRows();
                foreach (DataRow dr in ar)
                {
                    AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dr);
                    // The row wrapper's Oid is the AccountTransaction Oid, the value the marking
                    // call expects.
                    aService.AccountTransactionMarkOtherSystemAllocated(accountTransactionDR.Oid, otherDatabase);
                }
                LoadOtherDatabaseReceivableAccountTransactions(upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Creates a supplier invoice for every selected transaction and marks each one whose
        /// invoice is saved as processed, without making sales orders. Branch 0 lets the supplier
        /// account decide the branch.
        /// </summary>
        private void button_MarkAsProcessedAndCreatePayableInvoices_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(otherDatabase))
                {
                    baseCombo_OtherCompanyDatabase.Focus();
                    throw new Exception("Please choose Other Company database.");
                }
                ArrayList ar = dataGridViewBase1.GetSelectedDataRows();
                foreach (DataRow dr in ar)
                {
                    // Each selected row is handled in turn. An exception from the queries ends the
                    // loop, leaving earlier rows processed and later ones untouched.
                    int accountTransactionOid = HelperObject.ObjectToInt(dr["Oid"]);
                    DataTable otherInvoiceDT = getOtherDatabaseInvoiceDT(accountTransactionOid);
                    string otherOurReference = HelperObject.ObjectToString(otherInvoiceDT.Rows[0]["AccountTransactionOurReference"]);
                    string otherYourReference = HelperObject.ObjectToString(otherInvoiceDT.Rows[0]["AccountTransactionYourReference"]);
                    int receivableInvoiceOid = HelperObject.ObjectToInt(otherInvoiceDT.Rows[0]["Oid"]);
                    DataTable otherInvoiceLineDT = getOtherInvoiceLineDT(receivableInvoiceOid);
                    // When the invoice fails to save, the error stays on the status strip and the
                    // transaction is left unmarked. It therefore remains in the reloaded grid for
                    // another try.
                    if (!createPayableInvoice(otherInvoiceLineDT, 0, otherOurReference, otherYourReference))
                    {
                        continue;
                    }
                    AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dr);
                    aService.AccountTransactionMarkOtherSystemAllocated(accountTransactionDR.Oid, otherDatabase);
                }
                // Reload with the current account code, which drops every row that was marked.
                LoadOtherDatabaseReceivableAccountTransactions(upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the events. Load starts setup, a database choice loads
        /// accounts and rows, a double-click shows packing slip details, and the two buttons run
        /// the marking handlers. The six grid columns bind to TransactionDate,
        /// AccountTransactionTypeCode, OurReference, YourReference, Description and Amount from the
        /// transaction query.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_MarkAsProcessed = new Button();
            this.baseCombo_OtherCompanyDatabase = new BaseCombo();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp2 = new ReceivableAccountLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.salesOrderLookUp1 = new SalesOrderLookUp();
            this.label5 = new System.Windows.Forms.Label();
            this.upperCaseEdit_OtherBranchPayableAccountForUs = new UpperCaseEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.salesOrderLookUp_LatestSalesOrderAddedTo = new SalesOrderLookUp();
            this.button_MarkAsProcessedAndCreatePayableInvoices = new Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(690, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(590, 526);
            // 
            // button_MarkAsProcessed
            // 
            this.button_MarkAsProcessed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_MarkAsProcessed.Location = new System.Drawing.Point(351, 369);
            this.button_MarkAsProcessed.Name = "button_MarkAsProcessed";
            this.button_MarkAsProcessed.Size = new System.Drawing.Size(308, 30);
            this.button_MarkAsProcessed.TabIndex = 108;
            this.button_MarkAsProcessed.TabStop = false;
            this.button_MarkAsProcessed.Text = "Mark Highlighted Transactions as processed\r\n";
            this.button_MarkAsProcessed.UseVisualStyleBackColor = true;
            this.button_MarkAsProcessed.Click += new System.EventHandler(this.button1_Click);
            // 
            // baseCombo_OtherCompanyDatabase
            // 
            this.baseCombo_OtherCompanyDatabase.DataSource = null;
            this.baseCombo_OtherCompanyDatabase.DisplayMember = "";
            this.baseCombo_OtherCompanyDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_OtherCompanyDatabase.Location = new System.Drawing.Point(11, 15);
            this.baseCombo_OtherCompanyDatabase.Name = "baseCombo_OtherCompanyDatabase";
            this.baseCombo_OtherCompanyDatabase.ReadOnly = false;
            this.baseCombo_OtherCompanyDatabase.Size = new System.Drawing.Size(189, 21);
            this.baseCombo_OtherCompanyDatabase.TabIndex = 106;
            this.baseCombo_OtherCompanyDatabase.TabStop = false;
            this.baseCombo_OtherCompanyDatabase.ValueMember = "";
            this.baseCombo_OtherCompanyDatabase.SelectedValueChanged += new System.EventHandler(this.baseCombo_OtherCompanyDatabase_SelectedValueChanged);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridViewBase1.Location = new System.Drawing.Point(3, 48);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(790, 315);
            this.dataGridViewBase1.TabIndex = 107;
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.dataGridViewBase1_DoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Date";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "AccountTransactionTypeCode";
            this.Column2.HeaderText = "Type";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "OurReference";
            this.Column3.HeaderText = "Our Reference";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "YourReference";
            this.Column4.HeaderText = "Your Reference";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Description";
            this.Column5.FillWeight = 200F;
            this.Column5.HeaderText = "Description";
            this.Column5.Name = "Column5";
            this.Column5.Width = 150;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "Amount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column6.HeaderText = "Amount (excl.)";
            this.Column6.Name = "Column6";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(206, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 20);
            this.label2.TabIndex = 103;
            this.label2.Text = "Other Company Receivable A/C";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp2
            // 
            this.receivableAccountLookUp2.IntValue = 0;
            this.receivableAccountLookUp2.Location = new System.Drawing.Point(0, 456);
            this.receivableAccountLookUp2.Name = "receivableAccountLookUp2";
            this.receivableAccountLookUp2.ReadOnly = false;
            this.receivableAccountLookUp2.Size = new System.Drawing.Size(311, 20);
            this.receivableAccountLookUp2.TabIndex = 112;
            this.receivableAccountLookUp2.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 434);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(311, 20);
            this.label4.TabIndex = 111;
            this.label4.Text = "Our Receivable Account to Charge";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 479);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(370, 20);
            this.label3.TabIndex = 113;
            this.label3.Text = "Our Sales Order to Charge";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // salesOrderLookUp1
            // 
            this.salesOrderLookUp1.IntValue = 0;
            this.salesOrderLookUp1.Location = new System.Drawing.Point(0, 502);
            this.salesOrderLookUp1.Name = "salesOrderLookUp1";
            this.salesOrderLookUp1.ReadOnly = false;
            this.salesOrderLookUp1.Size = new System.Drawing.Size(308, 20);
            this.salesOrderLookUp1.TabIndex = 114;
            this.salesOrderLookUp1.Value = 0;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(550, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 20);
            this.label5.TabIndex = 115;
            this.label5.Text = " Our  Payable A/C";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_OtherBranchPayableAccountForUs
            // 
            this.upperCaseEdit_OtherBranchPayableAccountForUs.BackColor = System.Drawing.Color.DimGray;
            this.upperCaseEdit_OtherBranchPayableAccountForUs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_OtherBranchPayableAccountForUs.ForeColor = System.Drawing.Color.Magenta;
            this.upperCaseEdit_OtherBranchPayableAccountForUs.Location = new System.Drawing.Point(651, 15);
            this.upperCaseEdit_OtherBranchPayableAccountForUs.Name = "upperCaseEdit_OtherBranchPayableAccountForUs";
            this.upperCaseEdit_OtherBranchPayableAccountForUs.ReadOnly = true;
            this.upperCaseEdit_OtherBranchPayableAccountForUs.Size = new System.Drawing.Size(131, 20);
            this.upperCaseEdit_OtherBranchPayableAccountForUs.TabIndex = 116;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.upperCaseEdit_OtherDatabaseReceivableAccountForUs);
            this.groupBox1.Controls.Add(this.baseCombo_OtherCompanyDatabase);
            this.groupBox1.Controls.Add(this.upperCaseEdit_OtherBranchPayableAccountForUs);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(3, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(788, 41);
            this.groupBox1.TabIndex = 117;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Other Branch / Company Database";
            // 
            // upperCaseEdit_OtherDatabaseReceivableAccountForUs
            // 
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.BackColor = System.Drawing.Color.DimGray;
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.ForeColor = System.Drawing.Color.Magenta;
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.Location = new System.Drawing.Point(371, 15);
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.Name = "upperCaseEdit_OtherDatabaseReceivableAccountForUs";
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.ReadOnly = true;
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.Size = new System.Drawing.Size(173, 20);
            this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.TabIndex = 118;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(348, 433);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(370, 20);
            this.label1.TabIndex = 118;
            this.label1.Text = "Latest Sales Order added to.  (Also on Clipboard for Paste)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // salesOrderLookUp_LatestSalesOrderAddedTo
            // 
            this.salesOrderLookUp_LatestSalesOrderAddedTo.IntValue = 0;
            this.salesOrderLookUp_LatestSalesOrderAddedTo.Location = new System.Drawing.Point(351, 456);
            this.salesOrderLookUp_LatestSalesOrderAddedTo.Name = "salesOrderLookUp_LatestSalesOrderAddedTo";
            this.salesOrderLookUp_LatestSalesOrderAddedTo.ReadOnly = false;
            this.salesOrderLookUp_LatestSalesOrderAddedTo.Size = new System.Drawing.Size(308, 20);
            this.salesOrderLookUp_LatestSalesOrderAddedTo.TabIndex = 119;
            this.salesOrderLookUp_LatestSalesOrderAddedTo.Value = 0;
            // 
            // button_MarkAsProcessedAndCreatePayableInvoices
            // 
            this.button_MarkAsProcessedAndCreatePayableInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_MarkAsProcessedAndCreatePayableInvoices.Location = new System.Drawing.Point(3, 369);
            this.button_MarkAsProcessedAndCreatePayableInvoices.Name = "button_MarkAsProcessedAndCreatePayableInvoices";
            this.button_MarkAsProcessedAndCreatePayableInvoices.Size = new System.Drawing.Size(308, 30);
            this.button_MarkAsProcessedAndCreatePayableInvoices.TabIndex = 120;
            this.button_MarkAsProcessedAndCreatePayableInvoices.TabStop = false;
            this.button_MarkAsProcessedAndCreatePayableInvoices.Text = "Create Payable Invoices for Highlighted Transactions";
            this.button_MarkAsProcessedAndCreatePayableInvoices.UseVisualStyleBackColor = true;
            this.button_MarkAsProcessedAndCreatePayableInvoices.Click += new System.EventHandler(this.button_MarkAsProcessedAndCreatePayableInvoices_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Info;
            this.label6.Location = new System.Drawing.Point(0, 401);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(311, 16);
            this.label6.TabIndex = 121;
            this.label6.Text = "Do not on charge to Receivables";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Info;
            this.label7.Location = new System.Drawing.Point(348, 401);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(311, 16);
            this.label7.TabIndex = 122;
            this.label7.Text = "Do not on charge to Receivables or create Payable Invoices\r\n";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChargeOurInterCompanyCustomersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button_MarkAsProcessedAndCreatePayableInvoices);
            this.Controls.Add(this.salesOrderLookUp_LatestSalesOrderAddedTo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.salesOrderLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.receivableAccountLookUp2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_MarkAsProcessed);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "ChargeOurInterCompanyCustomersForm";
            this.Text = "Charge Our Inter Company Customers Form";
            this.Load += new System.EventHandler(this.ChargeOurInterCompanyCustomersForm_Load);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_MarkAsProcessed, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.salesOrderLookUp1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.salesOrderLookUp_LatestSalesOrderAddedTo, 0);
            this.Controls.SetChildIndex(this.button_MarkAsProcessedAndCreatePayableInvoices, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
