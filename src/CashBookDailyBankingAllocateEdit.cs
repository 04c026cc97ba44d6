/*
 * Lists the given account's transactions whose unallocated amount is not zero, lets the user pick
 * the ones a cash receipt settles, and hands the picked rows back as AccountTransactionDR objects.
 * Init must run first: it stores the account and the negated cash amount, takes or creates the
 * allocated list, loads the rows by SQL and then binds the grid. The grid selection is rebuilt
 * from the allocated list whenever binding completes and when the form is first shown. After that,
 * each selection change rebuilds the allocated list and the three totals from the selected rows.
 * The static helper passes each listed transaction to the account service against a settlor
 * transaction.
 */
namespace Veldazo
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Veldazo;

    public partial class CashBookDailyBankingAllocateEdit : BaseEditForm
    {
        /// <summary>
        /// Rows of Tables[0] are the grid's data source, each carrying Oid, UnallocatedAmount and
        /// the other bound columns.
        /// </summary>
        private System.Data.DataSet    UnallocatedTransactions;
        /// <summary>
        /// Holds AccountTransactionDR items; it seeds the selection, and UpdateFormTotals replaces
        /// it with a new list on every call, so after a change the caller gets a different list
        /// object than it passed in.
        /// </summary>
        private System.Collections.ArrayList AllocatedTransactions;
        private System.Int32                 AccountOid;
        private System.Decimal               CashAmountReceived;

        #region Constructors

        public CashBookDailyBankingAllocateEdit()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Main Event Functions

        public void Init(System.Int32 account, System.Collections.ArrayList allocatedTransactions, System.Decimal cashAmountReceived)
        {
            this.AccountOid     = account;
            // Stored negated so that remaining is cash plus allocated: with 100 received it holds
            // -100, and selecting rows whose unallocated amounts add up to 100 shows a remaining
            // of 0.
            this.CashAmountReceived = -cashAmountReceived;

            // A null list becomes an empty one, so no rows start selected and later loops need no
            // null check.
            if (allocatedTransactions != null)
                this.AllocatedTransactions = allocatedTransactions;
            else
                this.AllocatedTransactions = new System.Collections.ArrayList();
            // Loading has to come first, because the bindings read Tables[0] of the loaded data
            // set.
            this.LoadAllUnallocatedTransactions();
            this.InitAndCreateGridBindings();
        }

        private void InitAndCreateGridBindings()
        {
            this.grdAccountTransaction.SetDefaultsForADataGridView();
            // Bind the Data set to the grid
            this.grdAccountTransaction.DataSource = this.UnallocatedTransactions.Tables[0];
            // Set the columns to bind to
            this.grdAccountTransaction.Columns["Trans"].DataPropertyName              = "TransactionDate";
            this.grdAccountTransaction.Columns["Due"].DataPropertyName                = "DueDate";
            this.grdAccountTransaction.Columns["Type"].DataPropertyName               = "Type";
            this.grdAccountTransaction.Columns["OurRef"].DataPropertyName             = "OurReference";
            this.grdAccountTransaction.Columns["YourRef"].DataPropertyName            = "YourReference";
            this.grdAccountTransaction.Columns["Description"].DataPropertyName        = "Description";
            this.grdAccountTransaction.Columns["Disputed"].DataPropertyName           = "DisputedAmount";
            this.grdAccountTransaction.Columns["Transaction"].DataPropertyName        = "Amount";
            this.grdAccountTransaction.Columns["Allocated"].DataPropertyName          = "AllocatedAmount";
            this.grdAccountTransaction.Columns["UnallocatedAmount"].DataPropertyName  = "UnallocatedAmount";
            this.grdAccountTransaction.MultiSelect = true;
            // Binding can complete more than once, and each time the selection is set again from
            // the allocated list.
            this.grdAccountTransaction.DataBindingComplete += delegate
            {
                this.RestoreSelection();
            };
            this.Shown += delegate
            {
                // The flag is set before RestoreSelection runs, so this call is the first one that
                // attaches the selection handler.
                this.isShown = true;
                this.RestoreSelection();
            };
        }

        /// <summary>
        /// False until the Shown event has fired; RestoreSelection attaches the selection handler
        /// only when it is true.
        /// </summary>
        private bool isShown;

        private void RestoreSelection()
        {
            // have to set the selected rows before add the slectionchanged event
            this.grdAccountTransaction.SelectionChanged -= this.GrdAccountTransaction_SelectionChanged;
            this.SetSelectedItemsUsingAllocatedTransactions();
            this.UpdateFormTotals();
            // The handler is detached while the selection is restored and attached again after,
            // so restoring does not rebuild the list midway and only one handler is attached. It is
            // attached only once the window has shown, as the grid binds again and moves its
            // current row while its window is made.
            if (this.isShown)
                this.grdAccountTransaction.SelectionChanged += this.GrdAccountTransaction_SelectionChanged;
        }

        private void GrdAccountTransaction_SelectionChanged(object sender, System.EventArgs e)
        {
            this.UpdateFormTotals();
        }

        private void SetSelectedItemsUsingAllocatedTransactions()
        {
            this.grdAccountTransaction.ClearSelection();
            // Each grid row's bound DataRow is matched by Oid against every allocated transaction;
            // the first match selects the row and ends the inner loop, so duplicate Oids in the
            // list have no further effect.
            for (System.Int32 i = 0; i < this.UnallocatedTransactions.Tables[0].Rows.Count; i++)
            {
                this.grdAccountTransaction.Rows[i].Selected = false;
                System.Windows.Forms.DataGridViewRow row = this.grdAccountTransaction.Rows[i];
                System.Data.DataRow                 dr  = (row.DataBoundItem as DataRowView).Row;
                for (System.Int32 x = 0; x < this.AllocatedTransactions.Count; x++)
                {
                    AccountTransactionDR t = this.AllocatedTransactions[x] as AccountTransactionDR;
                    if (t.Oid == HelperObject.ObjectToInt(dr["Oid"]))
                    {
                        this.grdAccountTransaction.Rows[i].Selected = true;
                        break;
                    }
                }
            }
            // Repaints the grid so the rows selected by code show at once.
            this.grdAccountTransaction.Refresh();
        }

        private void LoadAllUnallocatedTransactions()
        {
            System.String      sqlQuery = "SELECT AccountTransaction.*, ";
            sqlQuery += "AccountTransactionType.Code AS Type ";
            sqlQuery += "FROM AccountTransaction ";
            sqlQuery += "LEFT JOIN AccountTransactionType ON AccountTransaction.AccountTransactionType=AccountTransactionType.Oid ";
            sqlQuery += "WHERE AccountTransaction.OID is not null ";
            // The account id is an Int32 and is written straight into the query text; the query
            // keeps only rows with a nonzero unallocated amount and sorts them by due date.
            sqlQuery +=     "AND AccountTransaction.Account=" + this.AccountOid + " ";
            sqlQuery += "AND AccountTransaction.UnallocatedAmount<>0 ";
            sqlQuery += "ORDER BY AccountTransaction.DueDate " ;
            Veldazo.CommonService commonService = Veldazo.ClientApplicationManager.Instance.Factory.GetCommonService();
            this.UnallocatedTransactions         = commonService.GetDataSetFromSql(sqlQuery);
        }

        /// <summary>
        /// Returns the list built by the last UpdateFormTotals call, or the list from Init if no
        /// totals were computed yet.
        /// </summary>
        public System.Collections.ArrayList GetAllocatedTransactions()
        {
            return this.AllocatedTransactions;
        }

        private void UpdateFormTotals()
        {
            System.Decimal allocatedAmount = 0;
            // A fresh list is started, so the result always reflects exactly the current
            // selection.
            this.AllocatedTransactions = new System.Collections.ArrayList();
            System.Windows.Forms.DataGridViewSelectedRowCollection selectedRows = this.grdAccountTransaction.SelectedRows;
            for (System.Int32 i = 0; i < selectedRows.Count; i++)
            {
                System.Data.DataRow     selectedRow = (selectedRows[i].DataBoundItem as System.Data.DataRowView).Row;
                // The selected rows' unallocated amounts are summed; for example, two rows holding
                // 30 and 70 give an allocated amount of 100.
                allocatedAmount += HelperObject.ObjectToDecimal(selectedRow["UnallocatedAmount"]);
                AccountTransactionDR t      = new AccountTransactionDR(selectedRow);
                this.AllocatedTransactions.Add(t);
            }
            this.edtCashAmount.DecimalValue      = this.CashAmountReceived;
            this.edtAllocatedAmount.DecimalValue = allocatedAmount;
            this.edtRemainingAmount.DecimalValue = this.CashAmountReceived + allocatedAmount;
        }

        #endregion

        #region On Accept/Cancel button

        /// <summary>
        /// Accepting does no work of its own and returns true; the caller reads the result through
        /// GetAllocatedTransactions.
        /// </summary>
        public override System.Boolean HandleAccept()
        {
            System.Boolean ok = false;
            try
            {
                ok = true;
            }
            catch (System.Exception e)
            {
                ok = false;
                this.StatusStripText = e.Message;
            }
            return ok;
        }

        /// <summary>
        /// Cancelling likewise returns true without touching AllocatedTransactions.
        /// </summary>
        public override System.Boolean HandleCancel()
        {
            System.Boolean ok = false;
            try
            {
                ok = true;
            }
            catch (System.Exception e)
            {
                ok = false;
                this.StatusStripText = e.Message;
            }
            return ok;
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Returns without any call when the settlor Oid is zero or negative, or when the list is
        /// null or empty.
        /// </summary>
        public static void AllocateAllAmountsToFirstTransaction(System.Int32 accountTransactionSettlorOid, System.Collections.ArrayList allocatedTransactions)
        {
            if (accountTransactionSettlorOid <= 0)
                return;
            if (allocatedTransactions == null)
                return;
            if (allocatedTransactions.Count <= 0)
                return;
            Veldazo.AccountService accountService = Veldazo.ClientApplicationManager.Instance.Factory.GetAccountService();
            for (System.Int32 i = 0; i < allocatedTransactions.Count; i++)
            {
                AccountTransactionDR t = allocatedTransactions[i] as AccountTransactionDR;
                // Each transaction's unallocated amount is passed negated, so 50 goes in as -50;
                // the calls run one by one, and an exception stops the loop after the earlier ones
                // have already been made.
                accountService.AllocateTransaction(accountTransactionSettlorOid, t.Oid, true, true, -t.UnallocatedAmount, true, true, false);
            }
        }

        #endregion
    }
}
