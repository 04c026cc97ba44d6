/*
 * Edits one CashBookStatementTransaction row and its CashBookStatementTransactionAnalysis table,
 * both held in one DataSet that Init must build before the form loads. The header fields bind
 * through bindingSource1 to the transaction row, while the grid shows the analysis table directly.
 * Every change to the analysis lines recomputes the still-to-analyse figure (the transaction
 * amount less the lines), and that figure also seeds new lines and the import. Accept checks the
 * maintenance security role, saves the whole DataSet through the cash book service and hands the
 * saved copy to AcceptHandler.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a bank statement transaction (Init: its Oid, 0 for a new one): the bank account, dates,
	/// type, the bank's particulars, code and reference, the amount (money in positive) and its
	/// analysis lines (F8 add, F12 edit, Shift+F9 delete, Import reads them from a file of the amount
	/// still to analyse); posted lines cannot change.
	/// </summary>
	public class CashBookStatementTransactionEdit : BaseEditForm
	{
		private DataSet DataSet;
		private BindingSource bindingSource1;
		private BaseCombo baseCombo_BankTransactionType;
		private DataGridViewBase grdAnalysis;
		private MoneyEdit moneyEdit_StillToAnalyse;

		public CashBookStatementTransactionEdit()
		{
			this.InitializeComponent();
			this.baseCombo_BankTransactionType.InitialiseComboUsingEnum(typeof(enumCashBookStatementTransactionBankTransactionType),
				enumCashBookStatementTransactionBankTransactionType.Debit);
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.Bind(ScreenLayout.Field(this, new CashBookBankAccountLookUp(), "lkupBankAccount", "Bank account", 12, 10, 300, 0), "Value", "CashBookBankAccount");
			this.baseCombo_BankTransactionType = this.Bind(ScreenLayout.Field(this, new BaseCombo(), "baseCombo_BankTransactionType", "Type", 320, 10, 160, 1),
				"SelectedValue", "BankTransactionType");
			this.baseCombo_BankTransactionType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Bind(ScreenLayout.Field(this, new DateEdit(), "edtTransactionDate", "Transaction date", 12, 48, 120, 2), "Value", "TransactionDate");
			this.Bind(ScreenLayout.Field(this, new DateEdit(), "edtPresentedDate", "Presented date", 140, 48, 120, 3), "Value", "PresentedDate");
			this.Bind(ScreenLayout.Field(this, new MoneyEdit(), "edtAmount", "Amount (money in positive)", 270, 48, 210, 4), "Value", "Amount");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "edtParticulars", "Particulars", 12, 86, 150, 5), "Text", "Particulars");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "edtCode", "Code", 170, 86, 150, 6), "Text", "Code");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "edtReference", "Reference", 330, 86, 150, 7), "Text", "Reference");
			this.Bind(ScreenLayout.Field(this, new NameEdit(), "edtOtherPartyDescription", "Other party", 12, 124, 468, 8), "Text", "OtherPartyDescription");
			this.grdAnalysis = ScreenLayout.Grid(this, "grdAnalysis", 12, 168, 468, 150, 9);
			this.grdAnalysis.DoubleClick += delegate { this.HandleEdit(); };
			this.moneyEdit_StillToAnalyse = ScreenLayout.Field(this, new MoneyEdit(), "moneyEdit_StillToAnalyse", "Still to analyse", 12, 322, 150, 10);
			this.moneyEdit_StillToAnalyse.ReadOnly = true;
			Button importButton = ScreenLayout.Place(this, new Button(), "button_ImportAnalysis", 170, 340, 100, 11);
			importButton.Text = "Import";
			importButton.Height = 23;
			importButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			importButton.Click += delegate { this.HandleImport(); };
			this.moneyEdit_StillToAnalyse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.Controls["label_moneyEdit_StillToAnalyse"].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.ClientSize = new System.Drawing.Size(495, 410);
			this.Name = "CashBookStatementTransactionEdit";
			this.Text = "Cash Book Statement Transaction";
			this.Load += new EventHandler(this.CashBookStatementTransactionEdit_Load);
			this.MoveCancelAndAcceptButton();
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private T Bind<T>(T control, string property, string column) where T : Control
		{
			// Passing true for formattingEnabled lets the binding convert between the column's
			// type and the control property.
			control.DataBindings.Add(new Binding(property, this.bindingSource1, column, true));
			return control;
		}

		/// <summary>
		/// Loads the transaction, or makes a new one dated today (0).
		/// </summary>
		public void Init(int cashBookStatementTransactionOid)
		{
			if (cashBookStatementTransactionOid > 0)
			{
				this.DataSet = ClientApplicationManager.Instance.Factory.GetCashBookService().GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid);
			}
			else
			{
				// A new transaction has its tables built on the client: the header table with its
				// non-database columns, and an empty analysis table. The form therefore finds the
				// same table names as it would for a loaded transaction.
				this.DataSet = RecordDataSet.Construct("CashBookStatementTransaction", CashBookStatementTransactionDR.DBColumnDefinitions);
				CashBookStatementTransactionDR.AddNonDBColumnsToTable(this.DataSet.Tables[0]);
				CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(this.DataSet);
				transactionDR.TransactionDate = DateTime.Today;
				transactionDR.BankTransactionType = enumCashBookStatementTransactionBankTransactionType.Debit;
				transactionDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
				transactionDR.EnteredDateTime = DateTime.Now;
				this.DataSet.Tables.Add(CashBookStatementTransactionAnalysisDR.ConstructDataTable());
			}
			ScreenLayout.EmptyFlagsFalse(this.DataSet.Tables["CashBookStatementTransaction"]);
			this.bindingSource1.DataSource = this.DataSet.Tables["CashBookStatementTransaction"];
			this.grdAnalysis.DataSource = this.DataSet.Tables["CashBookStatementTransactionAnalysis"];
		}

		private void CashBookStatementTransactionEdit_Load(object sender, EventArgs e)
		{
			this.grdAnalysis.SetDefaultsForADataGridView();
			ContextMenuStrip menu = this.grdAnalysis.GetContextMenuStripForADataGridView();
			menu.Items.Add(new ToolStripMenuItem("Add Transaction Analysis", Image.Add, delegate { this.HandleAdd(); }, Keys.F8));
			menu.Items.Add(new ToolStripMenuItem("Edit Transaction Analysis", Image.Edit, delegate { this.HandleEdit(); }, Keys.F12));
			menu.Items.Add(new ToolStripMenuItem("Delete Transaction Analysis", Image.Clear, delegate { this.HandleDelete(); }, Keys.F9 | Keys.Shift));
			// Each listed column, in turn, moves to the last display position, so together they
			// end up at the right in the listed order. Columns the table lacks are skipped.
			foreach (string column in new string[] { "AccountDescription", "Amount", "TotalTax", "Reference", "Description", "Posted" })
			{
				if (this.grdAnalysis.Columns.Contains(column))
				{
					this.grdAnalysis.Columns[column].DisplayIndex = this.grdAnalysis.Columns.Count - 1;
				}
			}
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(this.DataSet);
			// An Oid of 0 or less marks a record that has not been saved yet.
			if (transactionDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + transactionDR.TransactionDate.ToString("dd-MMM-yyyy") + " " + transactionDR.Reference;
				this.SetStatusPanelOid(transactionDR.Oid.ToString());
			}
			this.UpdateStillToAnalyse();
		}

		private void UpdateStillToAnalyse()
		{
			// Pending header edits are committed first so that a changed Amount counts. Deleted
			// rows are skipped because their current values can't be read.
			this.bindingSource1.EndEdit();
			decimal analysed = 0;
			foreach (DataRow row in this.DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					analysed += new CashBookStatementTransactionAnalysisDR(row).Amount;
				}
			}
			// For example, an amount of 100.00 with lines of 60.00 and 25.00 leaves 15.00.
			this.moneyEdit_StillToAnalyse.DecimalValue = new CashBookStatementTransactionDR(this.DataSet).Amount - analysed;
		}

		private void HandleAdd()
		{
			try
			{
				DataTable table = this.DataSet.Tables["CashBookStatementTransactionAnalysis"];
				DataRow row = table.NewRow();
				row["TransactionDate"] = new CashBookStatementTransactionDR(this.DataSet).TransactionDate;
				// A new line starts with the whole remaining amount, so accepting it unchanged
				// leaves nothing to analyse.
				row["Amount"] = this.moneyEdit_StillToAnalyse.DecimalValue;
				row["Posted"] = false;
				// The row is added before the dialog opens so the dialog edits it in place.
				table.Rows.Add(row);
				CashBookStatementTransactionAnalysisEdit edit = new CashBookStatementTransactionAnalysisEdit();
				edit.DataRowPassed = row;
				edit.AcceptHandler = delegate { this.UpdateStillToAnalyse(); };
				// Remove drops the new row outright, so a cancelled add leaves no row behind.
				edit.CancelHandler = delegate { table.Rows.Remove(row); this.UpdateStillToAnalyse(); };
				edit.StartPosition = FormStartPosition.CenterScreen;
				edit.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Adds the analysis lines of a file that accounts for the amount still to analyse.
		/// </summary>
		private void HandleImport()
		{
			try
			{
				CashBookStatementTransactionAnalysisImportForm import = new CashBookStatementTransactionAnalysisImportForm();
				import.decimalEdit1.DecimalValue = this.moneyEdit_StillToAnalyse.DecimalValue;
				import.dateEditReadOnly1.DateTimeValue = new CashBookStatementTransactionDR(this.DataSet).TransactionDate;
				import.StartPosition = FormStartPosition.CenterScreen;
				import.ShowDialog();
				if (import.FormCloseRequestBy == enumFormCloseRequestedBy.Accept)
				{
					// Merge adds the imported rows to the analysis table; only an accepted import
					// changes the table.
					this.DataSet.Tables["CashBookStatementTransactionAnalysis"].Merge(import.CashBookStatementTransactionAnalysisDT);
					this.UpdateStillToAnalyse();
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void HandleEdit()
		{
			try
			{
				DataRow row = this.grdAnalysis.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Highlighted record not found to edit");
				}
				CashBookStatementTransactionAnalysisEdit edit = new CashBookStatementTransactionAnalysisEdit();
				edit.DataRowPassed = row;
				// No cancel handler is set, so cancelling the edit does not recompute the
				// still-to-analyse figure.
				edit.AcceptHandler = delegate { this.UpdateStillToAnalyse(); };
				edit.StartPosition = FormStartPosition.CenterScreen;
				edit.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void HandleDelete()
		{
			try
			{
				DataRow row = this.grdAnalysis.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Highlighted record not found to delete");
				}
				// Posted lines are refused. Any other line is marked deleted, so a line already
				// saved is removed when the transaction is saved, and a line that was never saved
				// simply disappears.
				if (new CashBookStatementTransactionAnalysisDR(row).Posted)
				{
					throw new Exception("Posted analysis details cannot be deleted");
				}
				row.Delete();
				this.UpdateStillToAnalyse();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
				// Throws when the user lacks the cash book manager's maintenance role; the catch
				// then shows the message and returns false.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(service.GetCashBookManagerDR().MaintenanceSecurityRole);
				// The service returns the saved DataSet, which goes to AcceptHandler; this form's
				// own DataSet is left as it was.
				DataSet saved = service.SetCashBookStatementTransactionDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(saved);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			if (this.CancelHandler != null)
			{
				// The unsaved DataSet is handed back, and cancel always lets the form close.
				this.CancelHandler(this.DataSet);
			}
			return true;
		}
	}
}
