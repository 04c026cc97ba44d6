/*
 * Lists one account's transactions in a grid, filters them by allocation state, ledger, date
 * range, row limit and keywords, and shows count and amount totals for the rows returned.
 * LoadSearchDetailsAndUpdateTotals builds a SQL query from the filter controls, binds the
 * resulting table to the grid and sums its rows. Each button that changes transactions through
 * AccountService reloads through that method afterwards. Initialise must run before the control
 * first becomes visible, because the first VisibleChanged searches with the stored account.
 * Changing actions set a shared flag, and when focus leaves the control the account's month totals
 * are recalculated once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;
using Newtonsoft.Json;

namespace Veldazo
{
	public class AccountTransactionUserControl : UserControl
	{
		/// <summary>
		/// Account whose transactions are shown. Set only by Initialise and used by the query's
		/// Account filter, by auto-allocation and by the month-total recalculation on Leave, which
		/// is skipped while it is 0.
		/// </summary>
		private int AccountOid;
		/// <summary>
		/// Selects the receivable security roles on first display and the receivable month-end date
		/// in transfers; passed with IsPayableAccount to the AccountService allocation calls.
		/// </summary>
		private bool IsReceivableAccount;
		/// <summary>
		/// Payable counterpart of IsReceivableAccount; in a transfer it is checked second, so when
		/// both flags are true the payable month-end date is the one applied.
		/// </summary>
		private bool IsPayableAccount;
        /// <summary>
        /// Set after grouping, unallocating, auto-allocating, reversing or transferring, and
        /// cleared by the Leave handler, so several changes in a row cost a single month-total
        /// recalculation.
        /// </summary>
        private bool CalculateAndSaveAccountMonthTotalsRequired;
		/// <summary>
		/// Ensures the first search and the role check run only the first time the control becomes
		/// visible at run time, not on every later show or hide.
		/// </summary>
		private bool loaded;
		/// <summary>
		/// Set in VisibleChanged for users who have the view role but not the maintenance role, and
		/// handed to each AccountTransactionView this control opens.
		/// </summary>
		private bool viewOnly;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Button button_GroupTransactions;
		private Button button_PrintUnallocated;
		private Button button_ViewAnalysis;
		private Button button_Unallocate;
		private Button button_ViewSource;
		private Button button_AutoAllocateAll;
		private Button button_ManagerTransaction;
		private System.Windows.Forms.Label label5;
		private Veldazo.AccountLookup accountLookup1;
		private Button button_TransferHighlighted;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
        private Button button_Search;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private DecimalEdit decimalEdit_Amount;
        private DecimalEdit decimalEdit_Allocated;
        private DecimalEdit decimalEdit_Unallocated;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.Label label10;
        private IntegerEdit integerEdit_Count;
		public Button Button_Reverse;
		public Button Button_Add;
		public Veldazo.DateEdit DateEdit_Start;
		public Veldazo.DateEdit DateEdit_End;
		public Veldazo.IntegerEdit IntegerEdit_Top;
		public Veldazo.SwitchEdit SwitchEdit_Unallocated;
		public Veldazo.BaseCombo BaseCombo_LedgerPlusAll;
		public Veldazo.GeneralTextEdit GeneralTextEdit_Keywords;
		private System.Windows.Forms.DataGridViewTextBoxColumn TransactionDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn AccountType;
		private System.Windows.Forms.DataGridViewTextBoxColumn OurReference;
		private System.Windows.Forms.DataGridViewTextBoxColumn YourReference;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnallocatedAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnteredDateTime;
	#region Constructor

		public AccountTransactionUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Fills the ledger combo from the enum with All preselected; the search casts
			// SelectedValue back to this enum, so the combo must keep holding these values.
			BaseCombo_LedgerPlusAll.InitialiseComboUsingEnum(typeof(enumAccountTransactionLedgerPlusAll),enumAccountTransactionLedgerPlusAll.All);
		}

        /// <summary>
        /// Stores the account and ledger flags before the first display. The Unallocated switch
        /// starts on, so the first search lists only rows with a nonzero UnallocatedAmount, and the
        /// 3000-row default in the search does not apply to it.
        /// </summary>
        public void Initialise(int accountOid, bool isReceivableAccount, bool isPayableAccount)
        {
            AccountOid = accountOid;
            IsReceivableAccount = isReceivableAccount;
            IsPayableAccount = isPayableAccount;

            dataGridViewBase1.SetDefaultsForADataGridView();
            dataGridViewBase1.MultiSelect = true;

            SwitchEdit_Unallocated.Checked = true;

            CalculateAndSaveAccountMonthTotalsRequired = false;
        }

        /// <summary>
        /// Makes the grid read-only without a context menu and enables the search fields, Search,
        /// Print Unallocated and View Source; called for view-only users once the role check
        /// passes.
        /// </summary>
        private void enableControls()
        {
            dataGridViewBase1.Enabled = true;
            dataGridViewBase1.Enabled = true;

            dataGridViewBase1.ReadOnly = true;
            dataGridViewBase1.ContextMenuStrip = null;
            button_Search.Enabled = true;
            SwitchEdit_Unallocated.Enabled = true;
            button_PrintUnallocated.Enabled = true;
            button_ViewSource.Enabled = true;

            DateEdit_Start.Enabled = true;
            DateEdit_Start.ReadOnly = false;
            DateEdit_End.Enabled = true;
            DateEdit_End.ReadOnly = false;
            IntegerEdit_Top.Enabled = true;
            IntegerEdit_Top.ReadOnly = false;
            GeneralTextEdit_Keywords.Enabled = true;
            GeneralTextEdit_Keywords.ReadOnly = false;
        }

		/// <summary>
		/// Runs its body once, the first time the control is shown outside the designer: it loads
		/// the grid and then applies the role check for whichever ledger flags are set.
		/// </summary>
		private void AccountTransactionUserControl_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible && !loaded && !this.DesignMode)
			{
				loaded = true;

				dataGridViewBase1.SetDefaultsForADataGridView();
				dataGridViewBase1.MultiSelect = true;

				LoadSearchDetailsAndUpdateTotals();

                if (IsReceivableAccount)
                {
                    ReceivableManagerDR receivableManagerDR = ClientApplicationManager.Instance.ReceivableManagerDR;

                    // Only a user who has the view role but lacks the maintenance role is switched
                    // to view-only; a user with the maintenance role, or with neither role, leaves
                    // viewOnly false.
                    if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.MaintenanceSecurityRole)
                        && ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.ViewSecurityRole))
                    {
                        enableControls();
                        viewOnly = true;
                    }
                }

				if(IsPayableAccount)
				{
                    PayableManagerDR payableManagerDR = ClientApplicationManager.Instance.PayableManagerDR;

					if(!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payableManagerDR.MaintenanceSecurityRole)
						&& ClientApplicationManager.Instance.DoesUserContainSecurityRole(payableManagerDR.ViewSecurityRole))
					{
						enableControls();
						viewOnly = true;
					}
				}

			}
		}
		#endregion
		#region Load Search Details

		/// <summary>
		/// Rebuilds the grid from the current filters and recomputes the four totals; every refresh
		/// in this control goes through here, so the filter controls always define what the grid
		/// shows.
		/// </summary>
		public void LoadSearchDetailsAndUpdateTotals()
		{
            DateTime searchStartDate = DateEdit_Start.DateTimeValue;
            DateTime searchEndDate = DateEdit_End.DateTimeValue;
		
			// With no dates, no row limit and the Unallocated switch off, the query would return
			// every transaction of the account, so the limit is set to 3000 and written into the
			// control, where it stays for later searches.
			if (searchStartDate == DateTime.MinValue 
				&& searchEndDate == DateTime.MinValue 
				&& IntegerEdit_Top.IntValue == 0
				&& !SwitchEdit_Unallocated.Checked)
			{
				IntegerEdit_Top.IntValue = 3000;
			}

			string sql = "SELECT ";
			// A limit of 0 leaves TOP out; a limit of 50 yields "SELECT TOP 50
			// AccountTransaction.*, ...".
			if (IntegerEdit_Top.IntValue != 0)
			{
				sql +="TOP " + IntegerEdit_Top.IntValue;
			}

			sql += " AccountTransaction.*, ";
			sql += " AccountTransactionType.Description as AccountTransactionTypeString ";
			sql += " FROM AccountTransaction ";
			sql += " LEFT OUTER JOIN AccountTransactionType on AccountTransactionType.Oid = AccountTransaction.AccountTransactionType ";
			// Every later filter is appended with AND to this WHERE clause, and the ORDER BY is
			// added after all of them.
			sql += " WHERE AccountTransaction.OID is not null and Account=" + AccountOid;

            // Keeps only rows not fully allocated; both positive and negative remainders pass.
            if (SwitchEdit_Unallocated.Checked)
            {
                sql += " AND UnallocatedAmount <> 0";
            }

            // Only a specific ledger adds a condition; All leaves every ledger in the result.
            enumAccountTransactionLedgerPlusAll searchLedger = (enumAccountTransactionLedgerPlusAll)BaseCombo_LedgerPlusAll.SelectedValue;
            if (searchLedger != enumAccountTransactionLedgerPlusAll.All)
            {
                sql += " AND AccountTransaction.Ledger = " + (int)searchLedger;
            }

            // Both bounds are inclusive, and either date left at MinValue leaves that side of the
            // range open.
            if (DateEdit_Start.DateTimeValue != DateTime.MinValue)
            {
                sql += " AND TransactionDate >= " + HelperDate.SqlSafe(DateEdit_Start.DateTimeValue);
            }
            if (DateEdit_End.DateTimeValue != DateTime.MinValue)
            {
                sql += " AND TransactionDate <= " + HelperDate.SqlSafe(DateEdit_End.DateTimeValue);
            }
			// The text passes through HelperString.SqlSafe and is split on spaces; each part adds
			// its own LIKE over our reference, your reference and description joined with nulls
			// made empty, so every part must appear. For "ABC 123" a row matches only if the
			// joined text contains both "ABC" and "123", in any field and any order.
			if (!string.IsNullOrEmpty(GeneralTextEdit_Keywords.Text))
			{
				string keyword = HelperString.SqlSafe(GeneralTextEdit_Keywords.Text);
				for(int fieldCount=0;fieldCount<HelperString.FieldCount(keyword, ' ');fieldCount++)
				{
					string keywordPart = HelperString.Field(keyword,fieldCount,' ');
					sql +=" AND coalesce(AccountTransaction.OurReference,'') +' '+ coalesce(AccountTransaction.YourReference,'') +' '+ coalesce(AccountTransaction.Description,'') like '%" + keywordPart + "%' ";
				}
			}	
		 	

			//display sorted by date
			sql += " ORDER BY TransactionDate DESC";

			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = commonService.GetDataSetFromSql(sql);
			DataTable dataTable = ds.Tables[0];

			// Grid columns bind by DataPropertyName to these result columns, for example the Type
			// column to the AccountTransactionTypeString alias built above.
			dataGridViewBase1.DataSource = dataTable;   
			
			int count = 0;
			decimal amount = 0;
			decimal allocated = 0;
			decimal unallocated = 0;

			// Totals cover only the rows returned, so they follow the filters and the TOP limit
			// rather than the whole account. Three rows with amounts 100, -40 and 25 give a count
			// of 3 and an Amount of 85.
			foreach (DataRow dataRow in dataTable.Rows)
			{
				count ++;
				AccountTransactionDR accountTransaction = new AccountTransactionDR(dataRow);
				amount += accountTransaction.Amount;
				allocated += accountTransaction.AllocatedAmount;
				unallocated += accountTransaction.UnallocatedAmount;
			}

			integerEdit_Count.IntValue = count;
			decimalEdit_Amount.DecimalValue = amount;
			decimalEdit_Allocated.DecimalValue = allocated;
			decimalEdit_Unallocated.DecimalValue = unallocated;

		}
		#endregion

		/// <summary>
		/// Errors go to the status strip of the hosting form when it is a BaseForm, the same
		/// pattern every handler here uses; focus moves to the grid only after a successful load.
		/// </summary>
		private void button_Search_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				LoadSearchDetailsAndUpdateTotals();

                dataGridViewBase1.Focus();
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Checks the group role, then requires exactly two selected rows; the first row returned
		/// by GetSelectedDataRows is sent as the receipt and the second as the only entry in the
		/// payment list. After the service call the month-total flag is set and the grid reloads.
		/// </summary>
		private void button_GroupTransactions_Click(object sender, System.EventArgs e)
		{
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();

				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.GroupAccountTransactionSecurityRole);
				int userOid = ClientApplicationManager.Instance.UserOid;

				ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
				if (dataRows.Count != 2)
				{
					throw new Exception("Select TWO Transactions and then 'Group Transactions'");
				}
                AccountTransactionDR accountTransactionDR1 = new AccountTransactionDR(dataRows[0] as DataRow);
                AccountTransactionDR accountTransactionDR2 = new AccountTransactionDR(dataRows[1] as DataRow);
				
				int receiptTransactionOid = accountTransactionDR1.Oid;

				ArrayList paymentOids = new ArrayList();
				paymentOids.Add(accountTransactionDR2.Oid);

				AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
				accountService.AllocateTransactions(receiptTransactionOid, paymentOids, true, IsReceivableAccount, IsPayableAccount);

                CalculateAndSaveAccountMonthTotalsRequired = true;
				LoadSearchDetailsAndUpdateTotals();
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Checks the same role as grouping and unallocates each selected row with its own service
		/// call. If a call throws, rows already processed keep their change and the flag, but the
		/// grid is not reloaded.
		/// </summary>
		private void button_Unallocate_Click(object sender, System.EventArgs e)
		{
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();

				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.GroupAccountTransactionSecurityRole);
				int userOid = ClientApplicationManager.Instance.UserOid;


				ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
				if (dataRows.Count == 0)
				{
					throw new Exception("Select ONE or MORE Transactions and then 'Unallocate transaction(s)'");
				}

				foreach (DataRow dataRow in dataRows)
				{
					AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dataRow);
					
					AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
					accountService.UnallocateTransaction(accountTransactionDR.Oid);

                    CalculateAndSaveAccountMonthTotalsRequired = true;
				}

				LoadSearchDetailsAndUpdateTotals();
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Requires one selected row, then looks for a receivable invoice tied to it and, failing
		/// that, a payable invoice. Only a single match in a table counts; zero or several matches
		/// in both tables end in the "no source document" message.
		/// </summary>
		private void button_ViewSource_Click(object sender, System.EventArgs e)
		{
			try
			{
				ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
				if (dataRows.Count != 1)
				{
					throw new Exception("Select ONE Transaction and then 'View Source'");
				}
				AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dataRows[0] as DataRow);
				int accountTransactionOid = accountTransactionDR.Oid;

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                string sql = "SELECT Oid FROM ReceivableInvoice WHERE AccountTransaction=" + accountTransactionOid;
				DataSet ds = commonService.GetDataSetFromSql(sql);
				if (ds != null && ds.Tables[0].Rows.Count == 1)
				{
					// A receivable invoice is shown as a print preview of its report, built for
					// that one invoice OID.
					Veldazo.Report.ReceivableInvoiceReport receivableInvoiceRep = new Veldazo.Report.ReceivableInvoiceReport();
					List<int> reportOIDs = new List<int>();
                    int receivableInvoiceOid = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["oid"]);
					reportOIDs.Add(receivableInvoiceOid);
					receivableInvoiceRep.Init(reportOIDs,false,"");
                    receivableInvoiceRep.ShowPreview();
				}
				else
				{
                    sql = "SELECT Oid FROM PayableInvoice WHERE AccountTransaction=" + accountTransactionOid;
					ds = commonService.GetDataSetFromSql(sql);
					if (ds != null && ds.Tables[0].Rows.Count == 1)
					{
						// A payable invoice opens as a window under the same MDI parent as the
						// form hosting this control.
						PayableInvoiceView payableInvoiceView = new PayableInvoiceView();
						payableInvoiceView.MdiParent = this.FindForm().MdiParent;
                        int payableInvoiceOid = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["oid"]);
						payableInvoiceView.PayableInvoiceOid = payableInvoiceOid;
						payableInvoiceView.Show();

						// Finds the other-party transaction sharing the invoice's account
						// transaction; its document is displayed only when exactly one such row
						// exists.
						sql = @"
SELECT 
	AccountOtherPartyTransaction.OID
FROM PayableInvoice 
inner join AccountOtherPartyTransaction on AccountOtherPartyTransaction.AccountTransaction = PayableInvoice.AccountTransaction
WHERE PayableInvoice.AccountTransaction=" + accountTransactionOid;
						ds = commonService.GetDataSetFromSql(sql);
						if (ds != null && ds.Tables[0].Rows.Count == 1)
						{
                            // From here payableInvoiceOid holds the AccountOtherPartyTransaction
                            // OID, which is the key passed to GetAndDisplayDocument.
                            payableInvoiceOid = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["oid"]);

                            Veldazo.DsDocument.GetAndDisplayDocument getAndDisplayDocument = new Veldazo.DsDocument.GetAndDisplayDocument();
                            getAndDisplayDocument.Run("AccountOtherPartyTransaction", payableInvoiceOid);
						}
						
						// Returning here keeps a found payable invoice from reaching the "no
						// source document" exception that follows.
						return;

					}

					throw new Exception("This transaction has no source document associated.");
				}
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Also runs on a double-click of the grid; opens the selected transaction under the host
		/// form's MDI parent with the control's view-only state.
		/// </summary>
		private void button_ViewTransactionDetails_Click(object sender, System.EventArgs e)
		{
			try
			{
				ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
				if (dataRows.Count != 1)
				{
					throw new Exception("Select ONE Transaction and then 'View Transaction Details'");
				}
                AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dataRows[0] as DataRow);
				AccountTransactionView accountTransactionView = new AccountTransactionView();
				BaseForm form = this.FindForm() as BaseForm;
				accountTransactionView.MdiParent = form.MdiParent;
				accountTransactionView.AccountTransactionOid = accountTransactionDR.Oid;
                accountTransactionView.ViewOnly = viewOnly;
				accountTransactionView.Show();
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// The outer finally restores the cursor whether the allocation succeeds or the inner catch
		/// reports an error. Allocation covers the whole account, not only the selected or filtered
		/// rows.
		/// </summary>
		private void button_AutoAllocateAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					
					AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
					accountService.AutoAllocateTransactionsForAccount(AccountOid, IsReceivableAccount, IsPayableAccount);

                    CalculateAndSaveAccountMonthTotalsRequired = true;
					LoadSearchDetailsAndUpdateTotals();
				}
				catch(Exception ex)
				{
					BaseForm form = this.FindForm() as BaseForm;
					if (form != null)
					{
						form.StatusStripText = ex.Message;
					}
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens the unallocated-transactions report editor with this account preset and locked so
		/// it cannot be changed there.
		/// </summary>
		private void button_PrintUnallocated_Click(object sender, System.EventArgs e)
		{
			try
			{
				AccountUnallocatedTransactionsReportEdit accountUnallocatedTransactionsReportEdit = new AccountUnallocatedTransactionsReportEdit();
                BaseForm form = this.FindForm() as BaseForm;
				accountUnallocatedTransactionsReportEdit.MdiParent = form.MdiParent;
				accountUnallocatedTransactionsReportEdit.AccountLookup1.IntValue = AccountOid;
				accountUnallocatedTransactionsReportEdit.AccountLookup1.ReadOnly = true;
				accountUnallocatedTransactionsReportEdit.Show();
			}
			catch(Exception ex)
			{
                BaseForm form = this.FindForm() as BaseForm;
                if (form != null)
                {
                    form.StatusStripText = ex.Message;
                }
			}
		}

		/// <summary>
		/// Called when ManageAccountTransactionForm is accepted; since that form is modeless, this
		/// control may already be disposed, and reloading would then touch disposed controls. The
		/// argument is ignored.
		/// </summary>
		private void manageTransactionCallBack(object callBackNotUsed)
		{
			if (!this.IsDisposed)
			{
				LoadSearchDetailsAndUpdateTotals();
			}
		}

		/// <summary>
		/// Show returns at once, so the grid is refreshed later by the accept callback rather than
		/// at the end of this handler.
		/// </summary>
		private void button_ManagerTransaction_Click(object sender, System.EventArgs e)
		{
			try
			{
				ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
				if (dataRows.Count != 1)
				{
					throw new Exception("Select ONE Transaction and then 'Manage Transaction'");
				}
                AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dataRows[0] as DataRow);
				ManageAccountTransactionForm manageAccountTransactionForm = new ManageAccountTransactionForm();
				manageAccountTransactionForm.AccountTransactionOid = accountTransactionDR.Oid;
				BaseForm form = this.FindForm() as BaseForm;
				manageAccountTransactionForm.MdiParent = form.MdiParent;
				manageAccountTransactionForm.AcceptHandler = new Callback(this.manageTransactionCallBack);
				manageAccountTransactionForm.Show();
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Reverses exactly one selected transaction through AccountService, then marks month
		/// totals for recalculation and reloads.
		/// </summary>
		private void button_Reverse_Click(object sender, System.EventArgs e)
		{
			try
			{
				ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
				if (dataRows.Count != 1)
				{
					throw new Exception("Select ONE Transaction and then 'Reverse Transaction'");
				}
                AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dataRows[0] as DataRow);

				AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
				accountService.ReverseAccountTransaction(accountTransactionDR.Oid);

				CalculateAndSaveAccountMonthTotalsRequired = true;

				LoadSearchDetailsAndUpdateTotals();
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		private void button_Add_Click(object sender, System.EventArgs e)
		{
			throw new Exception ("The method or operation is not implemented.");
		}


		/// <summary>
		/// Checks in order: a target account is entered, exactly one row is selected, the target
		/// differs from the row's account, and the row is not dated before the period start. Any
		/// failure throws before the service is called.
		/// </summary>
		private void button_TransferHighlighted_Click(object sender, System.EventArgs e)
		{
			try
			{
				int accountOid = accountLookup1.IntValue;
				if (accountOid == 0)
				{
					throw new Exception("Enter an account to transfer to and then 'Transfer Transaction'");
				}

				ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
				if (dataRows.Count != 1)
				{
					throw new Exception("Select ONE Transaction and then 'Transfer Transaction'");
				}
				AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dataRows[0] as DataRow);
				if (accountTransactionDR.Account == accountOid)
				{
					throw new Exception("Cannot transfer to the same account");
				}

				// With neither ledger flag set this stays MinValue, so no transaction is refused
				// for its date.
				DateTime firstDateForExport = DateTime.MinValue;

                if (IsReceivableAccount)
                {
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                    // The earliest transferable date is the month begin HelperDate derives from
                    // the ledger manager's MonthEndingDate; transactions before it are refused.
                    firstDateForExport = HelperDate.GetMonthBeginDate(receivableManagerDR.MonthEndingDate);
                }

                if (IsPayableAccount)
                {
                    PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                    PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
                    firstDateForExport = HelperDate.GetMonthBeginDate(payableManagerDR.MonthEndingDate);
                }


				if (accountTransactionDR.TransactionDate < firstDateForExport)
				{
					throw new Exception ("Cannot transfer a transaction dated earlier than " + firstDateForExport.ToString("dd-MMM-yy"));				
				}

				AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
				accountService.TransferAccountTransaction(accountTransactionDR.Oid, accountOid);

				CalculateAndSaveAccountMonthTotalsRequired = true;

				LoadSearchDetailsAndUpdateTotals();
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Recalculates once per batch of changes when focus leaves the control. The flag is
		/// cleared before the call, so a failed recalculation is not retried on the next Leave
		/// unless another change sets the flag again.
		/// </summary>
		private void AccountTransactionUserControl_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (CalculateAndSaveAccountMonthTotalsRequired && AccountOid != 0)
				{
					CalculateAndSaveAccountMonthTotalsRequired = false;
					AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
					accountService.CalculateAndSaveAccountMonthTotals(AccountOid);
				}
			}
			catch(Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Disposes the designer's component container when called from Dispose, then lets the base
		/// class release the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer Generated Code
		/// <summary>
		/// This method is required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.integerEdit_Count = new Veldazo.IntegerEdit();
            this.SwitchEdit_Unallocated = new Veldazo.SwitchEdit();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OurReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YourReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnallocatedAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.decimalEdit_Unallocated = new Veldazo.DecimalEdit();
            this.decimalEdit_Allocated = new Veldazo.DecimalEdit();
            this.decimalEdit_Amount = new Veldazo.DecimalEdit();
            this.IntegerEdit_Top = new Veldazo.IntegerEdit();
            this.GeneralTextEdit_Keywords = new Veldazo.GeneralTextEdit();
            this.DateEdit_End = new Veldazo.DateEdit();
            this.DateEdit_Start = new Veldazo.DateEdit();
            this.BaseCombo_LedgerPlusAll = new Veldazo.BaseCombo();
            this.button_Search = new Button();
            this.button_TransferHighlighted = new Button();
            this.accountLookup1 = new Veldazo.AccountLookup();
            this.Button_Add = new Button();
            this.Button_Reverse = new Button();
            this.button_ManagerTransaction = new Button();
            this.button_AutoAllocateAll = new Button();
            this.button_ViewSource = new Button();
            this.button_Unallocate = new Button();
            this.button_ViewAnalysis = new Button();
            this.button_PrintUnallocated = new Button();
            this.button_GroupTransactions = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(171, 400);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(184, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "Account to transfer to";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(363, 360);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 13;
            this.label1.Text = "Start Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(469, 360);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 20;
            this.label3.Text = "Top Number";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(363, 440);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(206, 20);
            this.label6.TabIndex = 17;
            this.label6.Text = "Keywords (Our Ref, Your Ref, Description)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(469, 400);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 22;
            this.label4.Text = "Ledger";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(363, 400);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "End Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.Location = new System.Drawing.Point(597, 460);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.TabIndex = 28;
            this.label7.Text = "Unallocated";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(597, 380);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 24;
            this.label8.Text = "Amount";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(597, 420);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 20);
            this.label9.TabIndex = 26;
            this.label9.Text = "Allocated";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Location = new System.Drawing.Point(597, 340);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 20);
            this.label10.TabIndex = 30;
            this.label10.Text = "Count";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit_Count
            // 
            this.integerEdit_Count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit_Count.BackColor = System.Drawing.Color.DimGray;
            this.integerEdit_Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_Count.ForeColor = System.Drawing.Color.Magenta;
            this.integerEdit_Count.Location = new System.Drawing.Point(597, 360);
            this.integerEdit_Count.Name = "integerEdit_Count";
            this.integerEdit_Count.ReadOnly = true;
            this.integerEdit_Count.Size = new System.Drawing.Size(100, 20);
            this.integerEdit_Count.TabIndex = 20;
            this.integerEdit_Count.TabStop = false;
            // 
            // SwitchEdit_Unallocated
            // 
            this.SwitchEdit_Unallocated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SwitchEdit_Unallocated.Location = new System.Drawing.Point(363, 340);
            this.SwitchEdit_Unallocated.Name = "SwitchEdit_Unallocated";
            this.SwitchEdit_Unallocated.Size = new System.Drawing.Size(206, 20);
            this.SwitchEdit_Unallocated.TabIndex = 13;
            this.SwitchEdit_Unallocated.Text = "Unallocated";
            this.SwitchEdit_Unallocated.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TransactionDate,
            this.AccountType,
            this.OurReference,
            this.YourReference,
            this.Description,
            this.Column1,
            this.Amount,
            this.UnallocatedAmount,
            this.colDueDate,
            this.colEnteredDateTime});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(697, 334);
            this.dataGridViewBase1.TabIndex = 0;
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.button_ViewTransactionDetails_Click);
            // 
            // TransactionDate
            // 
            this.TransactionDate.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.TransactionDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.TransactionDate.HeaderText = "Transaction Date";
            this.TransactionDate.Name = "TransactionDate";
            // 
            // AccountType
            // 
            this.AccountType.DataPropertyName = "AccountTransactionTypeString";
            this.AccountType.HeaderText = "Type";
            this.AccountType.Name = "AccountType";
            // 
            // OurReference
            // 
            this.OurReference.DataPropertyName = "OurReference";
            this.OurReference.HeaderText = "Our Reference";
            this.OurReference.Name = "OurReference";
            // 
            // YourReference
            // 
            this.YourReference.DataPropertyName = "YourReference";
            this.YourReference.HeaderText = "Your Reference";
            this.YourReference.Name = "YourReference";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "LocalCurrencyAmount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "Local Currency Amount";
            this.Column1.Name = "Column1";
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle3;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // UnallocatedAmount
            // 
            this.UnallocatedAmount.DataPropertyName = "UnallocatedAmount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.UnallocatedAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.UnallocatedAmount.HeaderText = "Unallocated";
            this.UnallocatedAmount.Name = "UnallocatedAmount";
            // 
            // colDueDate
            // 
            this.colDueDate.DataPropertyName = "DueDate";
            dataGridViewCellStyle5.Format = "dd-MMM-yy";
            dataGridViewCellStyle5.NullValue = null;
            this.colDueDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDueDate.HeaderText = "Due Date";
            this.colDueDate.Name = "colDueDate";
            this.colDueDate.ReadOnly = true;
            // 
            // colEnteredDateTime
            // 
            this.colEnteredDateTime.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle6.Format = "dd-MMM-yy HH:mm";
            dataGridViewCellStyle6.NullValue = null;
            this.colEnteredDateTime.DefaultCellStyle = dataGridViewCellStyle6;
            this.colEnteredDateTime.HeaderText = "Entered Date";
            this.colEnteredDateTime.Name = "colEnteredDateTime";
            this.colEnteredDateTime.ReadOnly = true;
            // 
            // decimalEdit_Unallocated
            // 
            this.decimalEdit_Unallocated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.decimalEdit_Unallocated.Location = new System.Drawing.Point(597, 480);
            this.decimalEdit_Unallocated.Name = "decimalEdit_Unallocated";
            this.decimalEdit_Unallocated.ReadOnly = true;
            this.decimalEdit_Unallocated.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit_Unallocated.TabIndex = 29;
            // 
            // decimalEdit_Allocated
            // 
            this.decimalEdit_Allocated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.decimalEdit_Allocated.Location = new System.Drawing.Point(597, 440);
            this.decimalEdit_Allocated.Name = "decimalEdit_Allocated";
            this.decimalEdit_Allocated.ReadOnly = true;
            this.decimalEdit_Allocated.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit_Allocated.TabIndex = 27;
            // 
            // decimalEdit_Amount
            // 
            this.decimalEdit_Amount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.decimalEdit_Amount.Location = new System.Drawing.Point(597, 400);
            this.decimalEdit_Amount.Name = "decimalEdit_Amount";
            this.decimalEdit_Amount.ReadOnly = true;
            this.decimalEdit_Amount.Size = new System.Drawing.Size(100, 20);
            this.decimalEdit_Amount.TabIndex = 25;
            // 
            // IntegerEdit_Top
            // 
            this.IntegerEdit_Top.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IntegerEdit_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.IntegerEdit_Top.Location = new System.Drawing.Point(469, 380);
            this.IntegerEdit_Top.Name = "IntegerEdit_Top";
            this.IntegerEdit_Top.Size = new System.Drawing.Size(100, 20);
            this.IntegerEdit_Top.TabIndex = 21;
            // 
            // GeneralTextEdit_Keywords
            // 
            this.GeneralTextEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GeneralTextEdit_Keywords.Location = new System.Drawing.Point(363, 460);
            this.GeneralTextEdit_Keywords.Name = "GeneralTextEdit_Keywords";
            this.GeneralTextEdit_Keywords.Size = new System.Drawing.Size(206, 20);
            this.GeneralTextEdit_Keywords.TabIndex = 18;
            // 
            // DateEdit_End
            // 
            this.DateEdit_End.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DateEdit_End.Location = new System.Drawing.Point(363, 420);
            this.DateEdit_End.Name = "DateEdit_End";
            this.DateEdit_End.Size = new System.Drawing.Size(87, 20);
            this.DateEdit_End.TabIndex = 16;
            // 
            // DateEdit_Start
            // 
            this.DateEdit_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DateEdit_Start.Location = new System.Drawing.Point(363, 380);
            this.DateEdit_Start.Name = "DateEdit_Start";
            this.DateEdit_Start.Size = new System.Drawing.Size(87, 20);
            this.DateEdit_Start.TabIndex = 14;
            // 
            // BaseCombo_LedgerPlusAll
            // 
            this.BaseCombo_LedgerPlusAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BaseCombo_LedgerPlusAll.DataSource = null;
            this.BaseCombo_LedgerPlusAll.DisplayMember = "";
            this.BaseCombo_LedgerPlusAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaseCombo_LedgerPlusAll.Location = new System.Drawing.Point(469, 420);
            this.BaseCombo_LedgerPlusAll.Name = "BaseCombo_LedgerPlusAll";
            this.BaseCombo_LedgerPlusAll.ReadOnly = false;
            this.BaseCombo_LedgerPlusAll.Size = new System.Drawing.Size(100, 21);
            this.BaseCombo_LedgerPlusAll.TabIndex = 23;
            this.BaseCombo_LedgerPlusAll.ValueMember = "";
            // 
            // button_Search
            // 
            this.button_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Search.Location = new System.Drawing.Point(363, 480);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(206, 20);
            this.button_Search.TabIndex = 19;
            this.button_Search.Text = "&Search";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click_1);
            // 
            // button_TransferHighlighted
            // 
            this.button_TransferHighlighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_TransferHighlighted.Location = new System.Drawing.Point(171, 440);
            this.button_TransferHighlighted.Name = "button_TransferHighlighted";
            this.button_TransferHighlighted.Size = new System.Drawing.Size(184, 22);
            this.button_TransferHighlighted.TabIndex = 12;
            this.button_TransferHighlighted.Text = "Transfer Transaction";
            this.button_TransferHighlighted.UseVisualStyleBackColor = true;
            this.button_TransferHighlighted.Click += new System.EventHandler(this.button_TransferHighlighted_Click);
            // 
            // accountLookup1
            // 
            this.accountLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new System.Drawing.Point(171, 420);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new System.Drawing.Size(184, 20);
            this.accountLookup1.TabIndex = 11;
            this.accountLookup1.Value = 0;
            // 
            // Button_Add
            // 
            this.Button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Button_Add.Location = new System.Drawing.Point(171, 378);
            this.Button_Add.Name = "Button_Add";
            this.Button_Add.Size = new System.Drawing.Size(184, 22);
            this.Button_Add.TabIndex = 9;
            this.Button_Add.Text = "Add Transaction";
            this.Button_Add.UseVisualStyleBackColor = true;
            this.Button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // Button_Reverse
            // 
            this.Button_Reverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Button_Reverse.Location = new System.Drawing.Point(171, 356);
            this.Button_Reverse.Name = "Button_Reverse";
            this.Button_Reverse.Size = new System.Drawing.Size(184, 22);
            this.Button_Reverse.TabIndex = 8;
            this.Button_Reverse.Text = "Reverse Transaction";
            this.Button_Reverse.UseVisualStyleBackColor = true;
            this.Button_Reverse.Click += new System.EventHandler(this.button_Reverse_Click);
            // 
            // button_ManagerTransaction
            // 
            this.button_ManagerTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ManagerTransaction.Location = new System.Drawing.Point(3, 473);
            this.button_ManagerTransaction.Name = "button_ManagerTransaction";
            this.button_ManagerTransaction.Size = new System.Drawing.Size(162, 22);
            this.button_ManagerTransaction.TabIndex = 7;
            this.button_ManagerTransaction.Text = "Manage Transaction";
            this.button_ManagerTransaction.UseVisualStyleBackColor = true;
            this.button_ManagerTransaction.Click += new System.EventHandler(this.button_ManagerTransaction_Click);
            // 
            // button_AutoAllocateAll
            // 
            this.button_AutoAllocateAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AutoAllocateAll.Location = new System.Drawing.Point(3, 429);
            this.button_AutoAllocateAll.Name = "button_AutoAllocateAll";
            this.button_AutoAllocateAll.Size = new System.Drawing.Size(162, 22);
            this.button_AutoAllocateAll.TabIndex = 5;
            this.button_AutoAllocateAll.Text = "Auto Allocate All Transactions";
            this.button_AutoAllocateAll.UseVisualStyleBackColor = true;
            this.button_AutoAllocateAll.Click += new System.EventHandler(this.button_AutoAllocateAll_Click);
            // 
            // button_ViewSource
            // 
            this.button_ViewSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ViewSource.Location = new System.Drawing.Point(3, 385);
            this.button_ViewSource.Name = "button_ViewSource";
            this.button_ViewSource.Size = new System.Drawing.Size(162, 22);
            this.button_ViewSource.TabIndex = 3;
            this.button_ViewSource.Text = "View Source";
            this.button_ViewSource.UseVisualStyleBackColor = true;
            this.button_ViewSource.Click += new System.EventHandler(this.button_ViewSource_Click);
            // 
            // button_Unallocate
            // 
            this.button_Unallocate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Unallocate.Location = new System.Drawing.Point(3, 363);
            this.button_Unallocate.Name = "button_Unallocate";
            this.button_Unallocate.Size = new System.Drawing.Size(162, 22);
            this.button_Unallocate.TabIndex = 2;
            this.button_Unallocate.Text = "Unallocate Transaction(s)";
            this.button_Unallocate.UseVisualStyleBackColor = true;
            this.button_Unallocate.Click += new System.EventHandler(this.button_Unallocate_Click);
            // 
            // button_ViewAnalysis
            // 
            this.button_ViewAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ViewAnalysis.Location = new System.Drawing.Point(3, 407);
            this.button_ViewAnalysis.Name = "button_ViewAnalysis";
            this.button_ViewAnalysis.Size = new System.Drawing.Size(162, 22);
            this.button_ViewAnalysis.TabIndex = 4;
            this.button_ViewAnalysis.Text = "View Transaction Details";
            this.button_ViewAnalysis.UseVisualStyleBackColor = true;
            this.button_ViewAnalysis.Click += new System.EventHandler(this.button_ViewTransactionDetails_Click);
            // 
            // button_PrintUnallocated
            // 
            this.button_PrintUnallocated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PrintUnallocated.Location = new System.Drawing.Point(3, 451);
            this.button_PrintUnallocated.Name = "button_PrintUnallocated";
            this.button_PrintUnallocated.Size = new System.Drawing.Size(162, 22);
            this.button_PrintUnallocated.TabIndex = 6;
            this.button_PrintUnallocated.Text = "Print Unallocated Transactions";
            this.button_PrintUnallocated.UseVisualStyleBackColor = true;
            this.button_PrintUnallocated.Click += new System.EventHandler(this.button_PrintUnallocated_Click);
            // 
            // button_GroupTransactions
            // 
            this.button_GroupTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_GroupTransactions.Location = new System.Drawing.Point(3, 341);
            this.button_GroupTransactions.Name = "button_GroupTransactions";
            this.button_GroupTransactions.Size = new System.Drawing.Size(162, 22);
            this.button_GroupTransactions.TabIndex = 1;
            this.button_GroupTransactions.Text = "Group Transactions";
            this.button_GroupTransactions.UseVisualStyleBackColor = true;
            this.button_GroupTransactions.Click += new System.EventHandler(this.button_GroupTransactions_Click);
            // 
            // AccountTransactionUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.integerEdit_Count);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.SwitchEdit_Unallocated);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.decimalEdit_Unallocated);
            this.Controls.Add(this.decimalEdit_Allocated);
            this.Controls.Add(this.decimalEdit_Amount);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.IntegerEdit_Top);
            this.Controls.Add(this.GeneralTextEdit_Keywords);
            this.Controls.Add(this.DateEdit_End);
            this.Controls.Add(this.DateEdit_Start);
            this.Controls.Add(this.BaseCombo_LedgerPlusAll);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_TransferHighlighted);
            this.Controls.Add(this.accountLookup1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Button_Add);
            this.Controls.Add(this.Button_Reverse);
            this.Controls.Add(this.button_ManagerTransaction);
            this.Controls.Add(this.button_AutoAllocateAll);
            this.Controls.Add(this.button_ViewSource);
            this.Controls.Add(this.button_Unallocate);
            this.Controls.Add(this.button_ViewAnalysis);
            this.Controls.Add(this.button_PrintUnallocated);
            this.Controls.Add(this.button_GroupTransactions);
            this.Name = "AccountTransactionUserControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.VisibleChanged += new System.EventHandler(this.AccountTransactionUserControl_VisibleChanged);
            this.Leave += new System.EventHandler(this.AccountTransactionUserControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
