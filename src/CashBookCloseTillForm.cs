/*
 * A Windows Forms screen that lists a branch's till receipts not yet attached to a till close,
 * entered up to a chosen close date and time, and closes the till for one payment group at a time.
 * The Load button runs ReloadTillDetails, which queries the receipts into the DataSet field and
 * binds them to the grid. UpdateTotals then sums them per payment group into read-only money
 * boxes. Add, edit and delete go through the cash book service, and add and edit open a separate
 * receipt edit form whose accept callback patches the grid and refreshes the totals. Each close
 * button asks the service to close one group, previews the close report, then reloads the receipts
 * and totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    /// <summary>
    /// Edit form for closing tills. Permission is checked in the constructor and, when a
    /// SecurityCrud table is present, again in Show.
    /// </summary>
    public class CashBookCloseTillForm : BaseEditForm
    {
        /// <summary>
        /// Holds the loaded receipts and stays an empty set until the first load. ReloadTillDetails
        /// replaces it wholesale with the query result, so any other table kept in it is lost on
        /// each load. UpdateTotals, Show and the edit callback all read it.
        /// </summary>
        private System.Data.DataSet DataSet;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Value is cast to int and used as the branch Oid. ReloadTillDetails rejects values of
        /// zero or less.
        /// </summary>
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its Value is cast to DateTime and used both as the receipt cut-off in the query and as
        /// the close date sent to the service.
        /// </summary>
        private DateAndTimeEdit edtCloseDateTime;
        private System.Windows.Forms.Label label2;
        private Button btnLoadTillReceipts;
        private Button btnPrintHighlightedReceipt;
        private MoneyEdit edtCashCheques;
        private MoneyEdit edtEFTPOS;
        private MoneyEdit edtAMEX;
        private System.Windows.Forms.Label label3;
        private MoneyEdit edtCash;
        private MoneyEdit edtCheques;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Button btnClosePrintCash;
        private Button btnClosePrintEft;
        private Button btnClosePrintAmex;
        /// <summary>
        /// Bound to the CashBookTillReceipt table. The highlighted row drives print, add, edit and
        /// delete.
        /// </summary>
        private DataGridViewBase grdTillReceipts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Receipt;
        private System.Windows.Forms.DataGridViewTextBoxColumn EnteredDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Account;
        private System.Windows.Forms.DataGridViewTextBoxColumn OurReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdditionalNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Branch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Drawer;
        private System.Windows.Forms.DataGridViewTextBoxColumn EnteredByStaff;
        private System.Windows.Forms.Label label_DirectCredit;
        private MoneyEdit edtDirectCredit;
        private Button btnClosePrintDirectCredit;

        public CashBookCloseTillForm()
        {
            InitializeComponent();

            // The role check is skipped in design mode so the designer does not call the services.
            // At run time it runs before the DataSet field is created and before Load.
            if (!DesignMode)
            {
                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                CashBookManagerDR manager = cashBookService.GetCashBookManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manager.CloseTillSecurityRole);

            }
            DataSet = new DataSet();
        }

        void CashBookCloseTillForm_Load(object sender, EventArgs e)
        {
            // Shared grid defaults are applied before the grid's context menu is fetched and
            // extended below.
            DataGridViewBase.SetDefaultsForADataGridView(grdTillReceipts);

            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

            // The direct credit close button is disabled unless the receivable settings say
            // direct-credit cash sales make till receipts. The direct credit total is still
            // computed either way.
            if (!receivableManagerDR.CashSalesDirectCreditMakesTillReceipt)
            {
                this.btnClosePrintDirectCredit.Enabled = false;
            }


            int currentStaffOID = ClientApplicationManager.Instance.StaffOid;

            // if no viable staff oid, then don't differentiate - carry on
            if (currentStaffOID != 0)
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                // Only a nonzero staff Oid turns on this restriction on the branch lookup.
                lkupBranch.RestrictStaffInputBranch = true;
            }

            // The default close time is 18:00 on the previous day, except on Monday, when it goes
            // back two days. For example, on a Monday it becomes Saturday 18:00, and on a Thursday
            // it becomes Wednesday 18:00.
            if (DateTime.Today.DayOfWeek == DayOfWeek.Monday)
            {
                edtCloseDateTime.Value = DateTime.Today.AddDays(-2).AddHours(18);
            }
            else
            {
                edtCloseDateTime.Value = DateTime.Today.AddDays(-1).AddHours(18);
            }


            // Adds add, edit and delete entries to the grid's shared context menu. F8 adds, F12
            // edits and Shift+F9 deletes, each routed through the Handle*Event wrappers.
            ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(grdTillReceipts);
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Add Till Receipt", Veldazo.Image.Edit, new EventHandler(HandleAddEvent), Keys.F8));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Till Receipt", Veldazo.Image.Edit, new EventHandler(HandleEditEvent), Keys.F12));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Till Receipt", Veldazo.Image.Edit, new EventHandler(HandleDeleteEvent), Keys.F9|Keys.Shift));

        }

       

        /// <summary>
        /// Hides the base Show with new, so this check runs only when the form is shown through a
        /// reference of this type. If the DataSet holds a SecurityCrud table, its first row decides
        /// access. Without update permission, the form goes read-only and the reason appears in the
        /// status strip.
        /// </summary>
        public new void Show()
        {
            DataTable dataTable = null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                dataTable = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(dataTable.Rows[0]);
                if (!securityCrudDR.Read)
                {
                    // Need to throw Exception as we want the window closed.
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                if (!securityCrudDR.Update)
                {
                    SetFormReadOnly();
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }

            }
            base.Show();
        }

        /// <summary>
        /// Only rows whose Oid is above zero are printed. Any exception from reading the
        /// highlighted row or building the report goes to the status strip.
        /// </summary>
        private void btnPrintHighlightedReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = grdTillReceipts.GetHighlightedDataRowFromDataGridView();
                CashBookTillReceiptDR cashBookTillReceiptDR = new CashBookTillReceiptDR(dataRow);
                if (cashBookTillReceiptDR.Oid > 0)
                {
                    CashBookTillReceiptReport cashBookTillReceiptReport = new CashBookTillReceiptReport();
                    cashBookTillReceiptReport.Init(cashBookTillReceiptDR.Oid);
                    cashBookTillReceiptReport.ShowPreview();
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// ReloadTillDetails must finish before UpdateTotals, which reads the table it builds. A
        /// validation failure in the reload stops both steps and shows its message.
        /// </summary>
        private void btnLoadTillReceipts_Click(object sender, EventArgs e)
        {
            try
            {
                ReloadTillDetails();
                UpdateTotals();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Closes the cash and cheques group for the chosen date and branch. A null result from
        /// CloseTill skips the report and the reload. Otherwise the first row of the first table is
        /// taken as the close record. Errors go to the status strip.
        /// </summary>
        private void btnClosePrintCash_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime closeDate = (DateTime)this.edtCloseDateTime.Value;
                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                DataSet dataSet = cashBookService.CloseTill(closeDate, (int)this.lkupBranch.Value, enumCashBookTillClosureType.CashAndCheques);
                if (dataSet != null)
                {
                    ReportTillClosure(new CashBookTillCloseDR(dataSet.Tables[0].Rows[0]));
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Same flow as the cash close, for the EFTPOS closure type.
        /// </summary>
        private void btnClosePrintEft_Click(object sender, EventArgs e)
        {
            try
            {

                DateTime closeDate = (DateTime)this.edtCloseDateTime.Value;
                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                DataSet dataSet = cashBookService.CloseTill(closeDate, (int)this.lkupBranch.Value, enumCashBookTillClosureType.EFTPOS);
                if (dataSet != null)
                {
                    ReportTillClosure(new CashBookTillCloseDR(dataSet.Tables[0].Rows[0]));
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Same flow as the cash close, for the AMEX closure type.
        /// </summary>
        private void btnClosePrintAmex_Click(object sender, EventArgs e)
        {
            try
            {

                DateTime closeDate = (DateTime)this.edtCloseDateTime.Value;
                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                DataSet dataSet = cashBookService.CloseTill(closeDate, (int)this.lkupBranch.Value, enumCashBookTillClosureType.AMEX);
                if (dataSet != null)
                {
                    ReportTillClosure(new CashBookTillCloseDR(dataSet.Tables[0].Rows[0]));
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Double-clicking the grid edits the highlighted receipt, as the F12 menu entry does.
        /// </summary>
        private void grdTillReceipts_DoubleClick(object sender, EventArgs e)
        {
            HandleEdit();

        }

        #region HandleAccept/Cancel

        /// <summary>
        /// Returns true, since the try body only sets the flag. Nothing is saved here; receipt
        /// changes reach the service through HandleDelete and the edit form instead.
        /// </summary>
        public override bool HandleAccept()
        {
            bool succeeded = false;
            try
            {
                succeeded = true;
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            return succeeded;
        }


        /// <summary>
        /// Likewise returns true without undoing anything.
        /// </summary>
        public override bool HandleCancel()
        {
            bool succeeded = false;
            try
            {
                succeeded = true;
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            return succeeded;
        }
        #endregion HandleAccept/Cancel



        #region Application Specific Private Methods
        /// <summary>
        /// Adapter so the parameterless HandleAdd fits the EventHandler signature of the context
        /// menu item.
        /// </summary>
        private void HandleAddEvent(object sender, EventArgs e)
        {
            HandleAdd();
        }

        /// <summary>
        /// Menu adapter for HandleEdit.
        /// </summary>
        private void HandleEditEvent(object sender, EventArgs e)
        {
            HandleEdit();
        }

        /// <summary>
        /// Menu adapter for HandleDelete.
        /// </summary>
        private void HandleDeleteEvent(object sender, EventArgs e)
        {
            HandleDelete();
        }

        /// <summary>
        /// Fills the display columns of one receipt row. With a nonzero Account, it loads the
        /// account and then its main entity, and writes the entity description, a space and the
        /// account description into EntityDescription. With Account zero, it writes an empty
        /// string. Rows from ReloadTillDetails carry only the entity description there, so edited
        /// or added rows show longer text. Any exception is swallowed, stopping at the failing
        /// step.
        /// </summary>
        private void UpdateAccountDescription(DataRow row)
        {
            try
            {
                CashBookTillReceiptDR tillReceiptDR = new CashBookTillReceiptDR(row);
                if (tillReceiptDR.Account != 0)
                {
                    AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                    DataSet accountDataSet = accountService.GetAccountDataSet(tillReceiptDR.Account);
                    AccountDR accountDR = new AccountDR(accountDataSet);
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet entityDataSet = commonService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
                    EntityDR entityDR = new EntityDR(entityDataSet);
                    row["EntityDescription"] = entityDR.Description + ' ' + accountDR.Description;
                }
                else
                {
                    row["EntityDescription"] = "";
                }
                row["PaymentMethodDescription"] = (enumPaymentMethod)row["PaymentMethod"];
            }
            catch { }
        }

        /// <summary>
        /// Accept handler for the add form. The accepted DataSet gives the new receipt's Oid, and
        /// the receipt is fetched again from the service so the grid gets the stored values. A new
        /// row is then appended to the grid's table, filled by copy and described. A disposed form
        /// or a non-DataSet argument returns early, which also skips the total refresh.
        /// </summary>
        private void AddCompleteCallback(Object callBackObject)
        {
            try
            {
                // If the form is already disposed, just get out of here
                if (IsDisposed)
                {
                    return;
                }
                DataSet dataSet = callBackObject as DataSet;
                if (dataSet == null)
                {
                    return;
                }

                CashBookTillReceiptDR cashBookTillReceiptDR = new CashBookTillReceiptDR(dataSet);
                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                DataSet returnedDataSet = cashBookService.GetCashBookTillReceiptDataSet(cashBookTillReceiptDR.Oid);

                // Before any load, the grid has no DataSource, so this is null, the next line
                // throws and the message goes to the status strip.
                DataTable dataTable = grdTillReceipts.DataSource as DataTable;
                DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
                CashBookTillReceiptDR.CopyFromOneRowToAnotherRow(returnedDataSet.Tables[0].Rows[0], dataRow);
                UpdateAccountDescription(dataRow);
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            // Totals are recalculated even when adding the row failed, once the receipt table is loaded.
            if (DataSet.Tables.Contains("CashBookTillReceipt"))
            {
                UpdateTotals();
            }
        }

        /// <summary>
        /// Opens the receipt edit form non-modally on a fresh, empty receipt DataSet. When a grid
        /// row is highlighted, the new receipt takes that row's bank account and receipt date, and
        /// is stamped with the current staff Oid and the current time. With no highlighted row,
        /// none of these are set. The edit form calls AddCompleteCallback on accept.
        /// </summary>
        private void HandleAdd()
        {
            try
            {

                DataSet dataSet = CashBookTillReceiptDR.ConstructDataSet();
                CashBookTillReceiptDR cashBookTillReceiptDR = new CashBookTillReceiptDR(dataSet);

                DataRow dataRow = null;
                CashBookTillReceiptDR highlightedcashBookTillReceiptDR;
                // A failure to read the highlighted row is ignored, so adding still works with an
                // empty or unloaded grid.
                try
                {
                    dataRow = grdTillReceipts.GetHighlightedDataRowFromDataGridView();
                }
                catch { }

                if (dataRow != null)
                {
                    highlightedcashBookTillReceiptDR = new CashBookTillReceiptDR(dataRow);
                    cashBookTillReceiptDR.CashBookBankAccount = highlightedcashBookTillReceiptDR.CashBookBankAccount;
                    cashBookTillReceiptDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
                    cashBookTillReceiptDR.EnteredDateTime = DateTime.Now;
                    cashBookTillReceiptDR.ReceiptDate = highlightedcashBookTillReceiptDR.ReceiptDate;
                }
                CashBookTillReceiptEdit cashBookTillReceiptEdit = new CashBookTillReceiptEdit();
                cashBookTillReceiptEdit.MdiParent = this.MdiParent;
                cashBookTillReceiptEdit.DataSet = dataSet;
                cashBookTillReceiptEdit.AcceptHandler = this.AddCompleteCallback;
                cashBookTillReceiptEdit.Show();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Accept handler for the edit form. It finds the row with the same Oid in the first table
        /// of DataSet, copies the edited values over it, refreshes its descriptions and stops at
        /// the first match. Totals are then recomputed even when no row matched. Arguments that are
        /// not a DataSet are ignored.
        /// </summary>
        private void ReceiptEditAcceptCallback(object altered)
        {
            if (altered is DataSet)
            {
                DataSet newDataSet = altered as DataSet;
                CashBookTillReceiptDR newCashBookTillReceiptDR = new CashBookTillReceiptDR(newDataSet);
                CashBookTillReceiptDR oldCashBookTillReceiptDR;
                foreach (DataRow dataRow in DataSet.Tables[0].Rows)
                {
                    oldCashBookTillReceiptDR = new CashBookTillReceiptDR(dataRow);
                    if (newCashBookTillReceiptDR.Oid == oldCashBookTillReceiptDR.Oid)
                    {
                        CashBookTillReceiptDR.CopyFromOneRowToAnotherRow(newCashBookTillReceiptDR.Row, oldCashBookTillReceiptDR.Row);
                        UpdateAccountDescription(dataRow);
                        break;
                    }
                }
                UpdateTotals();
            }
        }

        /// <summary>
        /// Edits a fresh copy of the highlighted receipt fetched from the service, not the grid row
        /// itself. ReceiptEditAcceptCallback later merges the accepted values back into the grid by
        /// Oid.
        /// </summary>
        private void HandleEdit()
        {
            try
            {
                DataRow dataRow = grdTillReceipts.GetHighlightedDataRowFromDataGridView();
                CashBookTillReceiptDR cashBookTillReceiptDR = new CashBookTillReceiptDR(dataRow);

                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                DataSet dataSet = cashBookService.GetCashBookTillReceiptDataSet(cashBookTillReceiptDR.Oid);

                CashBookTillReceiptEdit cashBookTillReceiptEdit = new CashBookTillReceiptEdit();
                cashBookTillReceiptEdit.AccountTransactionReference = cashBookTillReceiptDR.GetStringMayNotExist("OurReference");
                cashBookTillReceiptEdit.DataSet = dataSet;
                cashBookTillReceiptEdit.MdiParent = this.MdiParent;
                cashBookTillReceiptEdit.AcceptHandler = this.ReceiptEditAcceptCallback;
                cashBookTillReceiptEdit.Show();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// The service delete runs before the row is removed from the grid. If the service throws,
        /// the row stays visible and the totals are unchanged.
        /// </summary>
        private void HandleDelete()
        {
            try
            {
                DataRow dataRow = grdTillReceipts.GetHighlightedDataRowFromDataGridView();
                CashBookTillReceiptDR cashBookTillReceiptDR = new CashBookTillReceiptDR(dataRow);
                int currentOid = cashBookTillReceiptDR.Oid;

                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                cashBookService.DeleteCashBookTillReceipt(currentOid);

                DataTable dataTable = grdTillReceipts.DataSource as DataTable;
                dataTable.Rows.Remove(dataRow);

                UpdateTotals();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }

        }

        /// <summary>
        /// Previews the close report for the new close record, then reloads receipts and totals so
        /// the grid shows what the service still leaves open. A null record throws, and each close
        /// button shows that message in the status strip.
        /// </summary>
        private void ReportTillClosure(CashBookTillCloseDR tillCloseDR)
        {
            if (tillCloseDR == null)
            {
                throw new Exception("No till transactions to process.  Has till already been closed?");
            }
            CashBookTillReport cashBookTillReport = new CashBookTillReport();
            cashBookTillReport.Init(tillCloseDR.Oid, 0);


            cashBookTillReport.ShowPreview();

            ReloadTillDetails();

            UpdateTotals();

        }

        /// <summary>
        /// Builds and runs the query for open receipts and binds the result to the grid. Both
        /// inputs are validated first, with a message thrown for each, so no query runs with a
        /// blank date or branch. Receipts qualify when they belong to the branch, were entered at
        /// or before the close date and time, and have no CashBookTillClose. The LEFT JOINs keep
        /// receipts that lack a transaction, account or staff, leaving those text columns null.
        /// </summary>
        private void ReloadTillDetails()
        {
            DateTime closeDate = (DateTime)this.edtCloseDateTime.Value;
            if (closeDate == DateTime.MinValue)
            {
                throw new Exception("A valid date time for closing the till must be entered");
            }

            int branchOid = (int)this.lkupBranch.Value;
            if (branchOid <= 0)
            {
                throw new Exception("A valid branch must be entered");
            }



            string SQL = "SELECT CashBookTillReceipt.*, ";
            SQL = SQL + " AccountTransaction.OurReference, ";
            SQL = SQL + " Account.Description AS AccountDescription, ";
            SQL = SQL + " Entity.Description as  EntityDescription, ";
            SQL = SQL + " Staff.Code As StaffCode ";
            SQL = SQL + " FROM CashBookTillReceipt ";
            SQL = SQL + " LEFT JOIN AccountTransaction ON CashBookTillReceipt.AccountTransaction=AccountTransaction.Oid ";
            SQL = SQL + " LEFT JOIN (Account LEFT JOIN  Entity ON Account.MainEntity=Entity.Oid) ON CashBookTillReceipt.Account=Account.Oid ";
            SQL = SQL + " LEFT JOIN Staff ON CashBookTillReceipt.EnteredByStaff = Staff.Oid ";

            SQL = SQL + " WHERE ";
            SQL = SQL + " CashBookTillReceipt.Branch=" + branchOid + " AND ";
            SQL = SQL + " CashBookTillReceipt.EnteredDateTime<=" + HelperDate.SqlSafe(closeDate) + " AND ";
            SQL = SQL + " CashBookTillClose IS NULL ";


            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet = commonService.GetDataSetFromSql(SQL);
            // The result table is renamed so UpdateTotals, AddCompleteCallback's check and the
            // grid binding can find it by name.
            DataSet.Tables[0].TableName = "CashBookTillReceipt";
            // This extra column holds the payment method as text for the grid. It is filled by
            // casting the stored value to enumPaymentMethod, and UpdateAccountDescription keeps it
            // current for added and edited rows.
            DataSet.Tables["CashBookTillReceipt"].Columns.Add("PaymentMethodDescription", typeof(string));

            foreach (DataRow dataRow in DataSet.Tables["CashBookTillReceipt"].Rows)
            {
                dataRow["PaymentMethodDescription"] = (enumPaymentMethod)dataRow["PaymentMethod"];

            }

            grdTillReceipts.DataSource = DataSet.Tables["CashBookTillReceipt"]; ;

            // Grid columns are matched by their designer Name and bound to query columns after the
            // DataSource is set. Some names differ: Receipt shows ReceiptDate, Account shows
            // EntityDescription, and EnteredByStaff shows the joined StaffCode.
            grdTillReceipts.Columns["EnteredDateTime"].DataPropertyName = "EnteredDateTime";
            grdTillReceipts.Columns["Amount"].DataPropertyName = "Amount";
            grdTillReceipts.Columns["AdditionalNotes"].DataPropertyName = "AdditionalNotes";
            grdTillReceipts.Columns["OurReference"].DataPropertyName = "OurReference";
            grdTillReceipts.Columns["Receipt"].DataPropertyName = "ReceiptDate";
            grdTillReceipts.Columns["Bank"].DataPropertyName = "ChequeBank";
            grdTillReceipts.Columns["Branch"].DataPropertyName = "ChequeBranch";
            grdTillReceipts.Columns["Drawer"].DataPropertyName = "ChequeDrawer";

            grdTillReceipts.Columns["Account"].DataPropertyName = "EntityDescription";
            grdTillReceipts.Columns["PaymentMethod"].DataPropertyName = "PaymentMethodDescription";
            grdTillReceipts.Columns["EnteredByStaff"].DataPropertyName = "StaffCode";

            grdTillReceipts.Focus();

        }
        /// <summary>
        /// Sums the loaded receipts into per-group totals and writes them to the read-only boxes.
        /// It needs the CashBookTillReceipt table, so it throws before the first load. Each receipt
        /// counts once, by payment method. Credit_Fuel_Account, EFTPOS, Cash_In_Transit and
        /// Freight_Advance all go into the EFTPOS total, and methods not listed are left out of
        /// every total. For example, cash 100, cheques 50, EFTPOS 30 and Cash_In_Transit 20 give
        /// Cash 100, Cheques 50, Cash &amp; Cheques 150 and EFTPOS 50.
        /// </summary>
        private void UpdateTotals()
        {
            decimal cash = 0;
            decimal cheques = 0;
            decimal amex = 0;
            decimal eftpos = 0;
            decimal directCredit = 0;
            CashBookTillReceiptDR cashBookTillReceiptDR;


            foreach (DataRow dataRow in DataSet.Tables["CashBookTillReceipt"].Rows)
            {

                cashBookTillReceiptDR = new CashBookTillReceiptDR(dataRow);
                if (cashBookTillReceiptDR.PaymentMethod == enumPaymentMethod.AMEX)
                {
                    amex += cashBookTillReceiptDR.Amount;
                    continue;
                }
                if (cashBookTillReceiptDR.PaymentMethod == enumPaymentMethod.Cash)
                {
                    cash += cashBookTillReceiptDR.Amount;
                    continue;
                }
                if (cashBookTillReceiptDR.PaymentMethod == enumPaymentMethod.Cheque)
                {
                    cheques += cashBookTillReceiptDR.Amount;
                    continue;
                }
                if (cashBookTillReceiptDR.PaymentMethod == enumPaymentMethod.DirectCredit)
                {
                    directCredit += cashBookTillReceiptDR.Amount;
                    continue;
                }
                if (cashBookTillReceiptDR.PaymentMethod == enumPaymentMethod.Credit_Fuel_Account)
                {
                    eftpos += cashBookTillReceiptDR.Amount;
                    continue;
                }
                if (cashBookTillReceiptDR.PaymentMethod == enumPaymentMethod.EFTPOS)
                {
                    eftpos += cashBookTillReceiptDR.Amount;
                    continue;
                }
                if (cashBookTillReceiptDR.PaymentMethod == enumPaymentMethod.Cash_In_Transit)
                {
                    eftpos += cashBookTillReceiptDR.Amount;
                    continue;
                }
                if (cashBookTillReceiptDR.PaymentMethod == enumPaymentMethod.Freight_Advance)
                {
                    eftpos += cashBookTillReceiptDR.Amount;
                    continue;
                }

            }
            this.edtEFTPOS.Value = eftpos;
            this.edtAMEX.Value = amex;
            this.edtCash.Value = cash;
            this.edtCheques.Value = cheques;
            this.edtCashCheques.Value = cash + cheques;
            this.edtDirectCredit.Value = directCredit;

        }

        #endregion Application Specific Private Methods

        /// <summary>
        /// Same flow as the cash close, for the direct credit closure type. This button may have
        /// been disabled in the Load handler.
        /// </summary>
        private void btnClosePrintDirectCredit_Click(object sender, EventArgs e)
        {
            try
            {

                DateTime closeDate = (DateTime)this.edtCloseDateTime.Value;
                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                DataSet dataSet = cashBookService.CloseTill(closeDate, (int)this.lkupBranch.Value, enumCashBookTillClosureType.DirectCredit);
                if (dataSet != null)
                {
                    ReportTillClosure(new CashBookTillCloseDR(dataSet.Tables[0].Rows[0]));
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer component container along with the form.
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
        /// Designer layout. The grid column Names set here are the keys ReloadTillDetails uses to
        /// bind columns, so renaming one breaks that binding step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookCloseTillForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.edtCloseDateTime = new Veldazo.DateAndTimeEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLoadTillReceipts = new Veldazo.Button();
            this.btnPrintHighlightedReceipt = new Veldazo.Button();
            this.edtCashCheques = new Veldazo.MoneyEdit();
            this.edtEFTPOS = new Veldazo.MoneyEdit();
            this.edtAMEX = new Veldazo.MoneyEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.edtCash = new Veldazo.MoneyEdit();
            this.edtCheques = new Veldazo.MoneyEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnClosePrintCash = new Veldazo.Button();
            this.btnClosePrintEft = new Veldazo.Button();
            this.btnClosePrintAmex = new Veldazo.Button();
            this.grdTillReceipts = new Veldazo.DataGridViewBase();
            this.Receipt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OurReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdditionalNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Drawer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnteredByStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_DirectCredit = new System.Windows.Forms.Label();
            this.edtDirectCredit = new Veldazo.MoneyEdit();
            this.btnClosePrintDirectCredit = new Veldazo.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdTillReceipts)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(630, 520);
            this.button_Cancel.TabIndex = 10;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(508, 520);
            this.button_Accept.TabIndex = 9;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 25);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(352, 20);
            this.lkupBranch.TabIndex = 1;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Branch";
            // 
            // edtCloseDateTime
            // 
            this.edtCloseDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.edtCloseDateTime.Location = new System.Drawing.Point(12, 64);
            this.edtCloseDateTime.MinimumSize = new System.Drawing.Size(40, 40);
            this.edtCloseDateTime.Name = "edtCloseDateTime";
            this.edtCloseDateTime.Size = new System.Drawing.Size(157, 40);
            this.edtCloseDateTime.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "Close Till Date And Time";
            // 
            // btnLoadTillReceipts
            // 
            this.btnLoadTillReceipts.Location = new System.Drawing.Point(186, 67);
            this.btnLoadTillReceipts.Name = "btnLoadTillReceipts";
            this.btnLoadTillReceipts.Size = new System.Drawing.Size(178, 40);
            this.btnLoadTillReceipts.TabIndex = 3;
            this.btnLoadTillReceipts.Text = "Load Till Receipts";
            this.btnLoadTillReceipts.UseVisualStyleBackColor = true;
            this.btnLoadTillReceipts.Click += new System.EventHandler(this.btnLoadTillReceipts_Click);
            // 
            // btnPrintHighlightedReceipt
            // 
            this.btnPrintHighlightedReceipt.Location = new System.Drawing.Point(12, 113);
            this.btnPrintHighlightedReceipt.Name = "btnPrintHighlightedReceipt";
            this.btnPrintHighlightedReceipt.Size = new System.Drawing.Size(352, 43);
            this.btnPrintHighlightedReceipt.TabIndex = 7;
            this.btnPrintHighlightedReceipt.Text = "Preview / Reprint Highlighted Till Receipt";
            this.btnPrintHighlightedReceipt.UseVisualStyleBackColor = true;
            this.btnPrintHighlightedReceipt.Click += new System.EventHandler(this.btnPrintHighlightedReceipt_Click);
            // 
            // edtCashCheques
            // 
            this.edtCashCheques.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCashCheques.BackColor = System.Drawing.Color.DimGray;
            this.edtCashCheques.ForeColor = System.Drawing.Color.Magenta;
            this.edtCashCheques.Location = new System.Drawing.Point(375, 58);
            this.edtCashCheques.Name = "edtCashCheques";
            this.edtCashCheques.ReadOnly = true;
            this.edtCashCheques.Size = new System.Drawing.Size(110, 20);
            this.edtCashCheques.TabIndex = 999;
            this.edtCashCheques.TabStop = false;
            // 
            // edtEFTPOS
            // 
            this.edtEFTPOS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtEFTPOS.BackColor = System.Drawing.Color.DimGray;
            this.edtEFTPOS.ForeColor = System.Drawing.Color.Magenta;
            this.edtEFTPOS.Location = new System.Drawing.Point(375, 97);
            this.edtEFTPOS.Name = "edtEFTPOS";
            this.edtEFTPOS.ReadOnly = true;
            this.edtEFTPOS.Size = new System.Drawing.Size(110, 20);
            this.edtEFTPOS.TabIndex = 999;
            this.edtEFTPOS.TabStop = false;
            // 
            // edtAMEX
            // 
            this.edtAMEX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtAMEX.BackColor = System.Drawing.Color.DimGray;
            this.edtAMEX.ForeColor = System.Drawing.Color.Magenta;
            this.edtAMEX.Location = new System.Drawing.Point(375, 136);
            this.edtAMEX.Name = "edtAMEX";
            this.edtAMEX.ReadOnly = true;
            this.edtAMEX.Size = new System.Drawing.Size(110, 20);
            this.edtAMEX.TabIndex = 999;
            this.edtAMEX.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(491, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 112;
            this.label3.Text = "Cash";
            // 
            // edtCash
            // 
            this.edtCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCash.BackColor = System.Drawing.Color.DimGray;
            this.edtCash.ForeColor = System.Drawing.Color.Magenta;
            this.edtCash.Location = new System.Drawing.Point(491, 25);
            this.edtCash.Name = "edtCash";
            this.edtCash.ReadOnly = true;
            this.edtCash.Size = new System.Drawing.Size(110, 20);
            this.edtCash.TabIndex = 999;
            this.edtCash.TabStop = false;
            // 
            // edtCheques
            // 
            this.edtCheques.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCheques.BackColor = System.Drawing.Color.DimGray;
            this.edtCheques.ForeColor = System.Drawing.Color.Magenta;
            this.edtCheques.Location = new System.Drawing.Point(624, 25);
            this.edtCheques.Name = "edtCheques";
            this.edtCheques.ReadOnly = true;
            this.edtCheques.Size = new System.Drawing.Size(110, 20);
            this.edtCheques.TabIndex = 999;
            this.edtCheques.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(624, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 115;
            this.label4.Text = "Cheques";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(375, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 116;
            this.label5.Text = "Cash && Cheques";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(375, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 117;
            this.label6.Text = "EFTPOS";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(375, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 118;
            this.label7.Text = "AMEX";
            // 
            // btnClosePrintCash
            // 
            this.btnClosePrintCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClosePrintCash.Location = new System.Drawing.Point(491, 56);
            this.btnClosePrintCash.Name = "btnClosePrintCash";
            this.btnClosePrintCash.Size = new System.Drawing.Size(243, 23);
            this.btnClosePrintCash.TabIndex = 4;
            this.btnClosePrintCash.Text = "Close Till && Print (Cash and Cheques)";
            this.btnClosePrintCash.UseVisualStyleBackColor = true;
            this.btnClosePrintCash.Click += new System.EventHandler(this.btnClosePrintCash_Click);
            // 
            // btnClosePrintEft
            // 
            this.btnClosePrintEft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClosePrintEft.Location = new System.Drawing.Point(491, 95);
            this.btnClosePrintEft.Name = "btnClosePrintEft";
            this.btnClosePrintEft.Size = new System.Drawing.Size(243, 23);
            this.btnClosePrintEft.TabIndex = 5;
            this.btnClosePrintEft.Text = "Close Till && Print (EFTPOS)";
            this.btnClosePrintEft.UseVisualStyleBackColor = true;
            this.btnClosePrintEft.Click += new System.EventHandler(this.btnClosePrintEft_Click);
            // 
            // btnClosePrintAmex
            // 
            this.btnClosePrintAmex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClosePrintAmex.Location = new System.Drawing.Point(491, 136);
            this.btnClosePrintAmex.Name = "btnClosePrintAmex";
            this.btnClosePrintAmex.Size = new System.Drawing.Size(243, 23);
            this.btnClosePrintAmex.TabIndex = 6;
            this.btnClosePrintAmex.Text = "Close Till && Print (AMEX)";
            this.btnClosePrintAmex.UseVisualStyleBackColor = true;
            this.btnClosePrintAmex.Click += new System.EventHandler(this.btnClosePrintAmex_Click);
            // 
            // grdTillReceipts
            // 
            this.grdTillReceipts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTillReceipts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdTillReceipts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTillReceipts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Receipt,
            this.EnteredDateTime,
            this.Account,
            this.OurReference,
            this.PaymentMethod,
            this.Amount,
            this.AdditionalNotes,
            this.Bank,
            this.Branch,
            this.Drawer,
            this.EnteredByStaff});
            this.grdTillReceipts.Location = new System.Drawing.Point(12, 207);
            this.grdTillReceipts.Name = "grdTillReceipts";
            this.grdTillReceipts.Size = new System.Drawing.Size(722, 304);
            this.grdTillReceipts.TabIndex = 4;
            this.grdTillReceipts.DoubleClick += new System.EventHandler(this.grdTillReceipts_DoubleClick);
            // 
            // Receipt
            // 
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            dataGridViewCellStyle1.NullValue = null;
            this.Receipt.DefaultCellStyle = dataGridViewCellStyle1;
            this.Receipt.HeaderText = "Receipt";
            this.Receipt.Name = "Receipt";
            // 
            // EnteredDateTime
            // 
            dataGridViewCellStyle2.Format = "dd-MMM-yy hh:mm:ss";
            dataGridViewCellStyle2.NullValue = null;
            this.EnteredDateTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.EnteredDateTime.HeaderText = "Entered Date Time";
            this.EnteredDateTime.Name = "EnteredDateTime";
            // 
            // Account
            // 
            this.Account.HeaderText = "Account";
            this.Account.Name = "Account";
            // 
            // OurReference
            // 
            this.OurReference.HeaderText = "Our Reference";
            this.OurReference.Name = "OurReference";
            // 
            // PaymentMethod
            // 
            this.PaymentMethod.HeaderText = "Payment Method";
            this.PaymentMethod.Name = "PaymentMethod";
            // 
            // Amount
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle3;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // AdditionalNotes
            // 
            this.AdditionalNotes.HeaderText = "Additional Notes";
            this.AdditionalNotes.Name = "AdditionalNotes";
            // 
            // Bank
            // 
            this.Bank.HeaderText = "Bank";
            this.Bank.Name = "Bank";
            // 
            // Branch
            // 
            this.Branch.HeaderText = "Branch";
            this.Branch.Name = "Branch";
            // 
            // Drawer
            // 
            this.Drawer.HeaderText = "Drawer";
            this.Drawer.Name = "Drawer";
            // 
            // EnteredByStaff
            // 
            this.EnteredByStaff.HeaderText = "Staff";
            this.EnteredByStaff.Name = "EnteredByStaff";
            // 
            // label_DirectCredit
            // 
            this.label_DirectCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_DirectCredit.AutoSize = true;
            this.label_DirectCredit.Location = new System.Drawing.Point(375, 160);
            this.label_DirectCredit.Name = "label_DirectCredit";
            this.label_DirectCredit.Size = new System.Drawing.Size(65, 13);
            this.label_DirectCredit.TabIndex = 1000;
            this.label_DirectCredit.Text = "Direct Credit";
            // 
            // edtDirectCredit
            // 
            this.edtDirectCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtDirectCredit.BackColor = System.Drawing.Color.DimGray;
            this.edtDirectCredit.ForeColor = System.Drawing.Color.Magenta;
            this.edtDirectCredit.Location = new System.Drawing.Point(375, 176);
            this.edtDirectCredit.Name = "edtDirectCredit";
            this.edtDirectCredit.ReadOnly = true;
            this.edtDirectCredit.Size = new System.Drawing.Size(110, 20);
            this.edtDirectCredit.TabIndex = 1001;
            this.edtDirectCredit.TabStop = false;
            // 
            // btnClosePrintDirectCredit
            // 
            this.btnClosePrintDirectCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClosePrintDirectCredit.Location = new System.Drawing.Point(491, 173);
            this.btnClosePrintDirectCredit.Name = "btnClosePrintDirectCredit";
            this.btnClosePrintDirectCredit.Size = new System.Drawing.Size(243, 23);
            this.btnClosePrintDirectCredit.TabIndex = 1002;
            this.btnClosePrintDirectCredit.Text = "Close Till && Print (Direct Credit)";
            this.btnClosePrintDirectCredit.UseVisualStyleBackColor = true;
            this.btnClosePrintDirectCredit.Click += new System.EventHandler(this.btnClosePrintDirectCredit_Click);
            // 
            // CashBookCloseTillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 573);
            this.Controls.Add(this.btnClosePrintDirectCredit);
            this.Controls.Add(this.label_DirectCredit);
            this.Controls.Add(this.edtDirectCredit);
            this.Controls.Add(this.grdTillReceipts);
            this.Controls.Add(this.btnClosePrintAmex);
            this.Controls.Add(this.btnClosePrintEft);
            this.Controls.Add(this.btnClosePrintCash);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtCheques);
            this.Controls.Add(this.edtCash);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtAMEX);
            this.Controls.Add(this.edtEFTPOS);
            this.Controls.Add(this.edtCashCheques);
            this.Controls.Add(this.btnPrintHighlightedReceipt);
            this.Controls.Add(this.btnLoadTillReceipts);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.edtCloseDateTime);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "CashBookCloseTillForm";
            this.Text = "Cash Book Close Till Form";
            this.Load += new System.EventHandler(this.CashBookCloseTillForm_Load);
            this.Controls.SetChildIndex(this.edtCloseDateTime, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnLoadTillReceipts, 0);
            this.Controls.SetChildIndex(this.btnPrintHighlightedReceipt, 0);
            this.Controls.SetChildIndex(this.edtCashCheques, 0);
            this.Controls.SetChildIndex(this.edtEFTPOS, 0);
            this.Controls.SetChildIndex(this.edtAMEX, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtCash, 0);
            this.Controls.SetChildIndex(this.edtCheques, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.btnClosePrintCash, 0);
            this.Controls.SetChildIndex(this.btnClosePrintEft, 0);
            this.Controls.SetChildIndex(this.btnClosePrintAmex, 0);
            this.Controls.SetChildIndex(this.grdTillReceipts, 0);
            this.Controls.SetChildIndex(this.edtDirectCredit, 0);
            this.Controls.SetChildIndex(this.label_DirectCredit, 0);
            this.Controls.SetChildIndex(this.btnClosePrintDirectCredit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdTillReceipts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
