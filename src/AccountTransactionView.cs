/*
 * Shows one account transaction in read-only form. On load it reads the transaction row by
 * AccountTransactionOid and binds it to the header fields through the binding source. It then
 * fills the analysis grid and the allocation grid with two further queries. Callers must set
 * AccountTransactionOid, and ViewOnly if wanted, before the form loads, because Load reads both.
 * Both buttons open report previews and send any exception to the parent form's status strip
 * instead of letting it escape.
 */
using System ;
using System.Data ;
using System.Windows.Forms ;




namespace Veldazo
{
    public partial class AccountTransactionView : BaseEditForm
	{
		//+++Control("TTTTTT", "frmARTransactionsView", 20, 4)
		public int AccountTransactionOid	;
		/// <summary>
		/// When true, Load disables the general ledger journal button. Nothing else in this class
		/// reads it.
		/// </summary>
		public bool ViewOnly				;
		
		#region ConstructorAndClosingFunctions
		public AccountTransactionView()
		{
			InitializeComponent();
		}
		#endregion
		//+++Control("TTTTTT", "MainFunctions", 250, 4)
		//+++Control("TTTTTT", "SubProcedures", 200, 4)
		private void AccountTransactionView_Load(object sender, System.EventArgs e)
		{
			//+++Control("[+", "Set controls", 10, 5)
			MoveCancelAndAcceptButton	();

			// Grid defaults are applied here, before Load assigns either grid's DataSource further
			// down.
			dataGridViewBase1.SetDefaultsForADataGridView();
			dataGridViewBase_AssociatedTransactions.SetDefaultsForADataGridView();

			if (ViewOnly)	button_ViewGeneralledgerJournal.Enabled = false	;
			//+++Control("R+", "Set controls", 10, 5)
			
			//+++Control("[+", "Get the transaction from the database", 10, 5)
			CommonService	commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			
			// This query must return exactly one row, which the check below enforces.
			string sql = "SELECT * FROM AccountTransaction WHERE Oid = " + AccountTransactionOid;

			System.Data.DataSet ds = commonService.GetDataSetFromSql(sql);
			// A null result, an extra table, or zero or several rows all throw here. That stops
			// the rest of Load, so both grids stay empty.
			if (ds == null || ds.Tables.Count != 1 || ds.Tables[0].Rows.Count != 1)	
				throw new System.Exception("Account transaction not found");

			// The designer set this source to the AccountTransactionDR type. Replacing it with
			// this DataTable means every header binding member (TransactionDate, DueDate,
			// OurReference, YourReference, Description, Amount, UnallocatedAmount, DisputedAmount)
			// must exist as a column of AccountTransaction.
			bindingSource_Trasaction.DataSource = ds.Tables[0];

			// The status panel shows the Oid the database returned, not the requested field value.
			int oid = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
			SetStatusPanelOid(oid.ToString());
			//+++Control("R+", "Get the transaction from the database", 10, 5)
			//+++Control("[+", "Get the transaction analysis from the database", 10, 5)
			sql = "SELECT AccountTransactionAnalysis.*, " +
					" GeneralLedgerAccount.Description as GeneralLedgerAccountString, " +
                    " AccountTransactionAnalysis.Amount -  AccountTransactionAnalysis.TaxAmount1 - AccountTransactionAnalysis.TaxAmount2 - AccountTransactionAnalysis.TaxAmount3 as ExcludingTaxAmount, " +
					" V7Tax.Code as TaxString, " +
					" AccountTransactionAnalysis.TaxAmount1 + AccountTransactionAnalysis.TaxAmount2 + AccountTransactionAnalysis.TaxAmount3 as TaxAmount, " +
					" Branch.Code as OverrideBranchString, " +
					" Department.Code as OverrideDepartmentString " +
					" FROM AccountTransactionAnalysis " +
					" LEFT OUTER JOIN GeneralLedgerAccount on GeneralLedgerAccount.Oid = AccountTransactionAnalysis.GeneralLedgerAccount " +
					" LEFT OUTER JOIN V7Tax on V7Tax.Oid = AccountTransactionAnalysis.Tax " +
					" LEFT OUTER JOIN Branch on Branch.Oid = AccountTransactionAnalysis.OverrideBranch " +
					" LEFT OUTER JOIN Department on Department.Oid = AccountTransactionAnalysis.OverrideDepartment " +
					" WHERE AccountTransactionAnalysis.AccountTransaction = " + AccountTransactionOid;
			
			// ExcludingTaxAmount is Amount minus the three tax columns, and TaxAmount is their
			// sum. For example, Amount 115 with taxes 15, 0 and 0 gives 100 and 15. The outer
			// joins keep analysis lines that have no account, tax, branch or department, and leave
			// those code columns null.
			ds = commonService.GetDataSetFromSql(sql);
			// Unlike the header check, zero rows is accepted here and simply leaves the grid
			// empty.
			if (ds == null || ds.Tables.Count != 1)	
				throw new System.Exception("Account transaction analysis not found");

			// Grid columns match by DataPropertyName against the SQL aliases. For example, the
			// Override Dept column reads OverrideDepartmentString.
			dataGridViewBase1.DataSource = ds.Tables[0];
			//+++Control("R+", "Get the transaction analysis from the database", 10, 5)
			//+++Control("[+", "Get the transaction allocation from the database", 10, 5)
			sql = string.Format(@"
			SELECT 
				--AccountTransactionAllocation.*,
				--Entity.Description + ' '+ Account.Description as AccountString, //XYZ 28Mar14
				Coalesce(Entity.Description,'') + '  ' + coalesce(Account.Description,'') AS AccountString,
				AccountTransaction.TransactionDate as TransactionDate,
				AccountTransactionType.Description as AccountTransactionTypeString,
				AccountTransaction.OurReference as OurReference,
				AccountTransaction.YourReference as YourReference,
				AccountTransaction.Description as Description,
				AccountTransaction.Amount as Amount,
				AccountTransaction.UnallocatedAmount as UnallocatedAmount,
				AccountTransaction.AllocatedAmount as AllocatedAmount,
				AccountTransaction.Oid as AccountTransactionOid,
				AccountTransactionAllocation.Amount	as SpreadAmount
			FROM  AccountTransactionAllocation
				INNER JOIN AccountTransaction on AccountTransaction.Oid = AccountTransactionAllocation.ToTransaction
				INNER JOIN Account on Account.Oid = AccountTransaction.Account
				INNER JOIN Entity on Entity.Oid = Account.MainEntity
				INNER JOIN AccountTransactionType on AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
			WHERE AccountTransactionAllocation.OID is not null and AccountTransactionAllocation.FromTransaction = {0}

			UNION ALL

			SELECT 
				--AccountTransactionAllocation.*,
				--Entity.Description + ' '+ Account.Description as AccountString, //XYZ 28Mar14
				Coalesce(Entity.Description,'') + '  ' + coalesce(Account.Description,'') AS AccountString,
				AccountTransaction.TransactionDate as TransactionDate,
				AccountTransactionType.Description as AccountTransactionTypeString,
				AccountTransaction.OurReference as OurReference,
				AccountTransaction.YourReference as YourReference,
				AccountTransaction.Description as Description,
				AccountTransaction.Amount as Amount,
				AccountTransaction.UnallocatedAmount as UnallocatedAmount,
				AccountTransaction.AllocatedAmount as AllocatedAmount,
				AccountTransaction.Oid as AccountTransactionOid,
				-AccountTransactionAllocation.Amount	as SpreadAmount
			FROM  AccountTransactionAllocation
				INNER JOIN AccountTransaction on AccountTransaction.Oid = AccountTransactionAllocation.FromTransaction
				INNER JOIN Account on Account.Oid = AccountTransaction.Account
				INNER JOIN Entity on Entity.Oid = Account.MainEntity
				INNER JOIN AccountTransactionType on AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
			WHERE AccountTransactionAllocation.OID is not null and AccountTransactionAllocation.ToTransaction={0}
			", AccountTransactionOid);

			// Allocations run in both directions, so this query unions the rows where this
			// transaction is the source with those where it is the target. On the target side
			// SpreadAmount is negated, so every row is signed from this transaction's point of
			// view. For example, an allocation of 100 from another transaction into this one shows
			// on that transaction's row as -100. UNION ALL keeps rows that come out identical in
			// every column.
			ds = commonService.GetDataSetFromSql(sql);
			// An empty result is allowed. The inner joins drop any allocation whose other
			// transaction lacks an account, entity or type row.
			if (ds == null || ds.Tables.Count != 1)	
				throw new System.Exception("Account transaction allocation not found");

			// The Spread column binds to SpreadAmount and the Amount column binds to the other
			// transaction's Amount.
			dataGridViewBase_AssociatedTransactions.DataSource = ds.Tables[0];
			//+++Control("R+", "Get the transaction allocation from the database", 10, 5)
		}

		/// <summary>
		/// Every data control is read-only, so there is nothing to undo and closing is always
		/// allowed.
		/// </summary>
		public override bool HandleCancel()
		{
			//+++Control("[+", "Cancel data", 10, 5)
			//+++IndentControl()
			return true;
			//+++Control("R+", "Cancel data", 10, 5)
		}

		/// <summary>
		/// Nothing is written here, and the designer hides the accept button.
		/// </summary>
		public override bool HandleAccept()
		{
			//+++Control("[+", "Save data", 10, 5)
			//+++Control("Comment", "Can't save", 10, 5)
			return true;
			//+++Control("R+", "Save data", 10, 5)
		}


		#region EventHandlers

        /// <summary>
        /// The designer wires this handler to the View General Ledger Journal button.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
				// If Load never bound a table, DataSource is still a Type, so this cast yields
				// null. The line below then throws, and the catch reports it.
				System.Data.DataTable table = bindingSource_Trasaction.DataSource as System.Data.DataTable ;
				AccountTransactionDR drTranaction = new AccountTransactionDR(table.Rows[0]);
				// A zero journal value means the transaction was never posted. The exception ends
				// up in the status strip.
				if (drTranaction.GeneralLedgerJournal == 0)                                        
					throw new System.Exception("Transaction not posted to General Ledger system");

				Veldazo.Report.GeneralLedgerJournalReport report = new Veldazo.Report.GeneralLedgerJournalReport();
				report.Init(drTranaction.GeneralLedgerJournal);
				report.ShowPreview();
            }
            catch (System.Exception exception)
            {
				// If the containing form is not a BaseForm, the message is dropped without being
				// shown.
				BaseForm parentForm = this.FindForm() as BaseForm	;
				if (parentForm != null)	parentForm.StatusStripText = exception.Message ;

			}
        }

		private void button_PrintTransactions_Click(object sender, EventArgs e)
		{
			try
			{
				// The report receives only the oid and runs its own Init, so it does not reuse the
				// grid's loaded rows.
				Veldazo.Report.AccountTransactionAllocationReport report = new Veldazo.Report.AccountTransactionAllocationReport();
				report.AccountTransactionOid = AccountTransactionOid;
				report.Init();
				report.ShowPreview();
			}
			catch (System.Exception exception)
			{
				BaseForm parentForm = this.FindForm() as BaseForm;
				if (parentForm != null) parentForm.StatusStripText = exception.Message;

			}
		}
		#endregion EventHandlers
		//+++Control("R-", "SubProcedures")
	}
}
