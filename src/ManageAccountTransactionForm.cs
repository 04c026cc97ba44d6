/*
 * Loads one account transaction's dataset through the account service and binds its first table to
 * the header fields. It also fills two read-only grids from SQL: the transaction's analysis lines
 * and the allocations linking it to other transactions. Adjustment analysis rows can be queued in
 * an in-memory table. On accept the header dataset is saved first, then the service creates a new
 * transaction from the saved dataset plus the queued rows. Cancel treats header edits and queued
 * rows alike as unsaved work. AccountTransactionOid must be set before the form loads, because the
 * dataset fetch and both SQL queries are keyed on it.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ManageAccountTransactionForm : Veldazo.BaseEditForm
	{
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Key of the transaction being managed. It is read during Load for the status panel, the
		/// dataset fetch and both WHERE clauses, so assigning it after Load has no effect on what
		/// is shown.
		/// </summary>
		public int AccountTransactionOid;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label_InternalNotes;
		private System.Windows.Forms.GroupBox groupBox1;
		private Veldazo.DataGridViewBase dataGridViewBase_AddAnalysis;
		private Veldazo.DataGridViewBase dataGridViewBase_AssociatedTransactions;
		private System.Windows.Forms.Label label13;
		private Veldazo.Button button_AddAdjustment;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private Veldazo.DataGridViewBase dataGridViewBase_AnalysisDetails;
		private System.Windows.Forms.Label label14;
		private Veldazo.DateEdit dateEdit1;
		private Veldazo.DateEdit dateEdit2;
		private Veldazo.UpperCaseEdit upperCaseEdit1;
		private Veldazo.UpperCaseEdit upperCaseEdit2;
		private Veldazo.GeneralTextEdit generalTextEdit1;
		private Veldazo.MoneyEdit moneyEdit1;
		private Veldazo.MoneyEdit moneyEdit2;
		private Veldazo.MoneyEdit moneyEdit_DisputedAmount;
		private Veldazo.MemoEdit memoEdit1;
		private Veldazo.BranchLookUp branchLookUp_Add;
		private Veldazo.TaxLookUp taxLookUp_Add;
		private Veldazo.MoneyEdit moneyEdit_Add;
		private Veldazo.GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Add;
		/// <summary>
		/// Header dataset from the account service. Both event handlers read Tables[0].Rows[0] as
		/// the header row. HandleAccept replaces it with the dataset the service returns.
		/// </summary>
		private System.Data.DataSet DataSet;
		/// <summary>
		/// Queued adjustment rows, built in Load and later passed to CreateNewAccountTransaction.
		/// It stays null until Load runs, so the adjustment button and HandleAccept depend on Load
		/// having completed.
		/// </summary>
		private System.Data.DataTable AddTable;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.DataGridViewTextBoxColumn AGeneralLedgerAccountString;
		private System.Windows.Forms.DataGridViewTextBoxColumn AAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn AExcludingTaxAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn AOverrideBranchString;
		private System.Windows.Forms.DataGridViewTextBoxColumn ATaxString;
		private System.Windows.Forms.DataGridViewTextBoxColumn ATaxAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn AccountString;
		private System.Windows.Forms.DataGridViewTextBoxColumn TransactionDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionTypeString;
		private System.Windows.Forms.DataGridViewTextBoxColumn OurReference;
		private System.Windows.Forms.DataGridViewTextBoxColumn YourReference;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
		private System.Windows.Forms.DataGridViewTextBoxColumn BGeneralLedgerAccountString;
		private System.Windows.Forms.DataGridViewTextBoxColumn BAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn BExcludingTaxAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn BOverrideBranchString;
		private System.Windows.Forms.DataGridViewTextBoxColumn BTaxString;
		private System.Windows.Forms.DataGridViewTextBoxColumn BTaxAmount;
		private System.Windows.Forms.Label label15;
		private MemoEdit memoEdit2;

		public ManageAccountTransactionForm ()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Grid defaults are applied before any DataSource is set. The header dataset must be in
		/// place before the binding source is pointed at it.
		/// </summary>
		private void ManageAccountTransactionForm_Load(object sender, System.EventArgs e)
		{
			this.dataGridViewBase_AddAnalysis.SetDefaultsForADataGridView();
			this.dataGridViewBase_AnalysisDetails.SetDefaultsForADataGridView();
			this.dataGridViewBase_AssociatedTransactions.SetDefaultsForADataGridView();

			base.SetStatusPanelOid(this.AccountTransactionOid.ToString());
			AccountService service = ClientApplicationManager.Instance.Factory.GetAccountService();
			this.DataSet = service.GetAccountTransactionDataSet(this.AccountTransactionOid);
			// The designer binds the source to the AccountTransactionDR type only. Pointing it at
			// the fetched table is what gives the header controls a real row to show and edit.
			this.bindingSource1.DataSource = this.DataSet.Tables[0];
			this.LoadAnalysisDetails();
			this.LoadAllocatedTransactionDetails();

			this.AddTable = new DataTable();
			// Building the table from the analysis row definitions lets ImportRow copy a
			// service-built analysis row by matching column names.
			VeldazoDR.AddColumnsToTable(this.AddTable, AccountTransactionAnalysisDR.DBColumnDefinitions);
			// These extra columns carry the names used as DataPropertyName by the add grid's
			// columns, so the lookup strings and tax split appear there.
			this.AddTable.Columns.Add("GeneralLedgerAccountString", typeof(string));
			this.AddTable.Columns.Add("TaxString", typeof(string));
			this.AddTable.Columns.Add("OverrideBranchString", typeof(string));
			this.AddTable.Columns.Add("ExcludingTaxAmount", typeof(decimal));
			this.AddTable.Columns.Add("TaxAmount", typeof(decimal));
			this.dataGridViewBase_AddAnalysis.DataSource = this.AddTable;

			//if adverts don't allow adjustment
			if (ClientApplicationManager.Instance.IsAdvertisingSystemActive)
			{
				// Disabling the group box disables every control inside it, including the add
				// button. No rows can then be queued, and HandleCancel sees a zero row count from
				// the add grid.
				this.groupBox1.Enabled = false;
			}
		}

		/// <summary>
		/// Each analysis line derives its tax split in SQL. For example, Amount 115 with tax
		/// amounts 15, 0 and 0 gives TaxAmount 15 and ExcludingTaxAmount 100. Left outer joins keep
		/// lines that have no ledger account, tax or override branch; their display strings come
		/// back null.
		/// </summary>
		private void LoadAnalysisDetails()
		{
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

			string sql = "SELECT AccountTransactionAnalysis.*, " ;
			sql += " GeneralLedgerAccount.Description as GeneralLedgerAccountString, " ;
			sql += " AccountTransactionAnalysis.Amount -  AccountTransactionAnalysis.TaxAmount1 - AccountTransactionAnalysis.TaxAmount2 - AccountTransactionAnalysis.TaxAmount3 as ExcludingTaxAmount, " ;
			sql += " V7Tax.Code as TaxString, " ;
			sql += " AccountTransactionAnalysis.TaxAmount1 + AccountTransactionAnalysis.TaxAmount2 + AccountTransactionAnalysis.TaxAmount3 as TaxAmount, " ;
			sql += " Branch.Code as OverrideBranchString " ;
			sql += " FROM AccountTransactionAnalysis " ;
			sql += " LEFT OUTER JOIN GeneralLedgerAccount on GeneralLedgerAccount.Oid = AccountTransactionAnalysis.GeneralLedgerAccount " ;
			sql += " LEFT OUTER JOIN V7Tax on V7Tax.Oid = AccountTransactionAnalysis.Tax " ;
			sql += " LEFT OUTER JOIN Branch on Branch.Oid = AccountTransactionAnalysis.OverrideBranch " ;
			sql+= " WHERE AccountTransactionAnalysis.AccountTransaction = " + this.AccountTransactionOid + "";

			DataSet analysisSet = service.GetDataSetFromSql(sql);
			// Any result other than exactly one table, including none, throws. Because this runs
			// inside Load, the exception leaves the Load handler.
			if (analysisSet.Tables.Count!=1)
			{
				throw new Exception("Analysis details not found");
			}

			this.dataGridViewBase_AnalysisDetails.DataSource = analysisSet.Tables[0];
		}

		/// <summary>
		/// The first half lists allocations made from this transaction and shows the details of the
		/// transaction each allocation points to. The second half lists allocations made to it and
		/// shows the source transaction. UNION also removes duplicate rows. The inner joins drop
		/// any allocation whose other transaction has no matching account, entity or type. Coalesce
		/// keeps AccountString non-null when either description is missing.
		/// </summary>
		private void LoadAllocatedTransactionDetails()
		{
			string sql = string.Format(@"
			SELECT 
				AccountTransactionAllocation.*,
				--Entity.Description + ' '+ Account.Description as AccountString,  //JQD 28Mar14
				Coalesce(Entity.Description,'') + '  ' + coalesce(Account.Description,'') AS AccountString,
				AccountTransaction.TransactionDate as TransactionDate,
				AccountTransactionType.Description as AccountTransactionTypeString,
				AccountTransaction.OurReference as OurReference,
				AccountTransaction.YourReference as YourReference,
				AccountTransaction.Description as Description,
				AccountTransaction.Amount as Amount
			FROM  AccountTransactionAllocation
				INNER JOIN AccountTransaction on AccountTransaction.Oid = AccountTransactionAllocation.ToTransaction
				INNER JOIN Account on Account.Oid = AccountTransaction.Account
				INNER JOIN Entity on Entity.Oid = Account.MainEntity
				INNER JOIN AccountTransactionType on AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
			WHERE AccountTransactionAllocation.OID is not null and AccountTransactionAllocation.FromTransaction = {0}

			UNION

			SELECT 
				AccountTransactionAllocation.*,
				--Entity.Description + ' '+ Account.Description as AccountString, //JQD 28Mar14 
				Coalesce(Entity.Description,'') + '  ' + coalesce(Account.Description,'') AS AccountString,
				AccountTransaction.TransactionDate as TransactionDate,
				AccountTransactionType.Description as AccountTransactionTypeString,
				AccountTransaction.OurReference as OurReference,
				AccountTransaction.YourReference as YourReference,
				AccountTransaction.Description as Description,
				AccountTransaction.Amount as Amount
			FROM  AccountTransactionAllocation
				INNER JOIN AccountTransaction on AccountTransaction.Oid = AccountTransactionAllocation.FromTransaction
				INNER JOIN Account on Account.Oid = AccountTransaction.Account
				INNER JOIN Entity on Entity.Oid = Account.MainEntity
				INNER JOIN AccountTransactionType on AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
			WHERE AccountTransactionAllocation.OID is not null and AccountTransactionAllocation.ToTransaction={0}
			", this.AccountTransactionOid);
	
			CommonService reportService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet reportSet = reportService.GetDataSetFromSql(sql);

			// A null result leaves the grid with no data source rather than raising.
			if (reportSet!=null)
			{
				this.dataGridViewBase_AssociatedTransactions.DataSource = reportSet.Tables[0];
			}
		}

		/// <summary>
		/// Returns false when the user backs out or saving fails, and true otherwise. EndEdit
		/// pushes pending control edits into the row first, so GetMemberChangedDetails can see
		/// them. Queued adjustment rows count as unsaved even when the header is unchanged; the
		/// prompt then shows only the question.
		/// </summary>
		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);

			//Check for entity changes
			if (!string.IsNullOrEmpty(changed) || this.dataGridViewBase_AddAnalysis.RowCount!=0)
			{
				string message = changed+"\r\n\r\nSave Changes?";

				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(
					message, 
					"WARNING : Changes not saved", 
					System.Windows.Forms.MessageBoxButtons.YesNoCancel, 
					System.Windows.Forms.MessageBoxIcon.Warning, 
					System.Windows.Forms.MessageBoxDefaultButton.Button1);

				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					// Choosing Yes reuses the full accept path, so cancelling succeeds only if
					// that save succeeds.
					if (this.HandleAccept())
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (result == System.Windows.Forms.DialogResult.Cancel)
				{
					return false;
				}
				else if (result == System.Windows.Forms.DialogResult.No)
				{
					// Choosing No hands the current dataset, unsaved edits included, to the cancel
					// callback before allowing the cancel.
					if (this.CancelHandler!=null)
					{
						this.CancelHandler(this.DataSet);
					}
					return true;
				}
			}

			return true;
		}

		/// <summary>
		/// Commits pending edits, saves the header, rebinds to the returned dataset, then creates
		/// the new transaction from the saved dataset and the queued rows. An exception at any step
		/// is shown in the status strip and returns false. If CreateNewAccountTransaction fails,
		/// the header save has already been made by then.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				this.bindingSource1.EndEdit();
				AccountService service = ClientApplicationManager.Instance.Factory.GetAccountService();
				this.DataSet = service.SetAccountTransactionDataSet(this.DataSet);
				// The saved dataset is a new object. Without rebinding, the controls would stay
				// attached to the previous table.
				this.bindingSource1.DataSource = this.DataSet.Tables[0];
				int userOid = ClientApplicationManager.Instance.UserOid;
				service.CreateNewAccountTransaction(this.DataSet, this.AddTable);

				if (this.AcceptHandler!=null)
				{
					this.AcceptHandler(this.DataSet);
				}

				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Builds one adjustment analysis row and appends it to AddTable. The row uses the header's
		/// account and transaction date, the entered amount, and the chosen ledger account,
		/// override branch and tax. Any failure is shown in the status strip. A failure after the
		/// import leaves the row queued with some display cells empty.
		/// </summary>
		private void button_AddAdjustment_Click(object sender, System.EventArgs e)
		{
			try
			{
				AccountTransactionDR header= new AccountTransactionDR(this.DataSet.Tables[0].Rows[0]);
				decimal addAmount = this.moneyEdit_Add.DecimalValue;
				int accountOid = header.Account;
				DateTime transactionDate = header.TransactionDate;
				int addOverrideBranchOid = this.branchLookUp_Add.IntValue;
				int addTaxOid = this.taxLookUp_Add.IntValue;
				int addGeneralLedgerAccountOid = this.generalLedgerAccountLookUp_Add.IntValue;

				AccountService service = ClientApplicationManager.Instance.Factory.GetAccountService();

				AccountTransactionAnalysisDR newAnalysis = service.GetAccountTransactionAnalysisDetails(
					accountOid, transactionDate, addAmount, addGeneralLedgerAccountOid, addOverrideBranchOid, addTaxOid);

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				this.AddTable.ImportRow(newAnalysis.Row);
				// ImportRow appends, so the last row is the one just imported.
				DataRow addedRow = this.AddTable.Rows[this.AddTable.Rows.Count-1];
				addedRow["GeneralLedgerAccountString"] = commonService.GetStringFromSql(
					"SELECT Description FROM GeneralLedgerAccount WHERE oid = " + newAnalysis.GeneralLedgerAccount);
				addedRow["TaxString"] = commonService.GetStringFromSql(
					"SELECT Description FROM V7Tax WHERE oid = " + newAnalysis.Tax);
					
				// An override branch of zero means none, so its display cell stays null.
				if (newAnalysis.OverrideBranch != 0)
				{
					addedRow["OverrideBranchString"] = commonService.GetStringFromSql(
						"SELECT Code FROM Branch WHERE oid = " + newAnalysis.OverrideBranch);
				}
				// Example: Amount 50 with tax amounts 5, 2 and 0 gives a tax total of 7 and an
				// excluding-tax amount of 43.
				decimal totalTaxAmount = newAnalysis.TaxAmount1+newAnalysis.TaxAmount2+newAnalysis.TaxAmount3;
				addedRow["ExcludingTaxAmount"] = newAnalysis.Amount - totalTaxAmount;
				addedRow["TaxAmount"] = totalTaxAmount;
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void moneyEdit_DisputedAmount_Leave(object sender, System.EventArgs e)
		{
			try
			{
				AccountTransactionDR header= new AccountTransactionDR(this.DataSet.Tables[0].Rows[0]);
				decimal disputedAmount = this.moneyEdit_DisputedAmount.DecimalValue;

				// Prompts only when the disputed amount and the stored header amount have strictly
				// opposite signs; a zero on either side never prompts. For example, header 100
				// with disputed -20 prompts, and Yes changes the entry to 20.
				if ((disputedAmount<0 && header.Amount>0)
					||(disputedAmount>0 && header.Amount<0))
				{
					if (System.Windows.Forms.MessageBox.Show(
						"Disputed Amount Seems to be the wrong sign.  Do you want to fix it", 
						"Warning", 
						System.Windows.Forms.MessageBoxButtons.YesNo, 
						System.Windows.Forms.MessageBoxIcon.Warning, 
						System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
					{
						this.moneyEdit_DisputedAmount.DecimalValue = -disputedAmount;
					}
				}
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container owns bindingSource1, so disposing it also releases the binding source.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageAccountTransactionForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_InternalNotes = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.generalLedgerAccountLookUp_Add = new Veldazo.GeneralLedgerAccountLookUp();
            this.branchLookUp_Add = new Veldazo.BranchLookUp();
            this.taxLookUp_Add = new Veldazo.TaxLookUp();
            this.moneyEdit_Add = new Veldazo.MoneyEdit();
            this.dataGridViewBase_AddAnalysis = new Veldazo.DataGridViewBase();
            this.BGeneralLedgerAccountString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOverrideBranchString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTaxString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewBase_AssociatedTransactions = new Veldazo.DataGridViewBase();
            this.AccountString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionTypeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OurReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YourReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.button_AddAdjustment = new Veldazo.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dataGridViewBase_AnalysisDetails = new Veldazo.DataGridViewBase();
            this.AGeneralLedgerAccountString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AOverrideBranchString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATaxString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label14 = new System.Windows.Forms.Label();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dateEdit2 = new Veldazo.DateEdit();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.upperCaseEdit2 = new Veldazo.UpperCaseEdit();
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.moneyEdit1 = new Veldazo.MoneyEdit();
            this.moneyEdit2 = new Veldazo.MoneyEdit();
            this.moneyEdit_DisputedAmount = new Veldazo.MoneyEdit();
            this.memoEdit1 = new Veldazo.MemoEdit();
            this.memoEdit2 = new Veldazo.MemoEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AddAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssociatedTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AnalysisDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(690, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(584, 526);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Transaction Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(151, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Due Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Our Reference";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(151, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 20);
            this.label11.TabIndex = 6;
            this.label11.Text = "Your Reference";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(257, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Description";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "Amount";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 169);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(118, 20);
            this.label10.TabIndex = 12;
            this.label10.Text = "Unallocated Amount";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(151, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(118, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "Disputed Amount";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_InternalNotes
            // 
            this.label_InternalNotes.Location = new System.Drawing.Point(12, 209);
            this.label_InternalNotes.Name = "label_InternalNotes";
            this.label_InternalNotes.Size = new System.Drawing.Size(257, 20);
            this.label_InternalNotes.TabIndex = 16;
            this.label_InternalNotes.Text = "Disputed Notes / Client Notes";
            this.label_InternalNotes.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.generalLedgerAccountLookUp_Add);
            this.groupBox1.Controls.Add(this.branchLookUp_Add);
            this.groupBox1.Controls.Add(this.taxLookUp_Add);
            this.groupBox1.Controls.Add(this.moneyEdit_Add);
            this.groupBox1.Controls.Add(this.dataGridViewBase_AddAnalysis);
            this.groupBox1.Controls.Add(this.dataGridViewBase_AssociatedTransactions);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.button_AddAdjustment);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(285, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(495, 361);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Amend Amount by Posting New Transaction";
            // 
            // generalLedgerAccountLookUp_Add
            // 
            this.generalLedgerAccountLookUp_Add.IntValue = 0;
            this.generalLedgerAccountLookUp_Add.Location = new System.Drawing.Point(170, 42);
            this.generalLedgerAccountLookUp_Add.Name = "generalLedgerAccountLookUp_Add";
            this.generalLedgerAccountLookUp_Add.ReadOnly = false;
            this.generalLedgerAccountLookUp_Add.Size = new System.Drawing.Size(207, 20);
            this.generalLedgerAccountLookUp_Add.TabIndex = 3;
            this.generalLedgerAccountLookUp_Add.Value = 0;
            // 
            // branchLookUp_Add
            // 
            this.branchLookUp_Add.IntValue = 0;
            this.branchLookUp_Add.Location = new System.Drawing.Point(170, 122);
            this.branchLookUp_Add.Name = "branchLookUp_Add";
            this.branchLookUp_Add.ReadOnly = false;
            this.branchLookUp_Add.Size = new System.Drawing.Size(207, 20);
            this.branchLookUp_Add.TabIndex = 7;
            this.branchLookUp_Add.Value = 0;
            // 
            // taxLookUp_Add
            // 
            this.taxLookUp_Add.IntValue = 0;
            this.taxLookUp_Add.Location = new System.Drawing.Point(170, 82);
            this.taxLookUp_Add.Name = "taxLookUp_Add";
            this.taxLookUp_Add.ReadOnly = false;
            this.taxLookUp_Add.Size = new System.Drawing.Size(207, 20);
            this.taxLookUp_Add.TabIndex = 5;
            this.taxLookUp_Add.Value = 0;
            // 
            // moneyEdit_Add
            // 
            this.moneyEdit_Add.Location = new System.Drawing.Point(15, 42);
            this.moneyEdit_Add.Name = "moneyEdit_Add";
            this.moneyEdit_Add.Size = new System.Drawing.Size(118, 20);
            this.moneyEdit_Add.TabIndex = 1;
            // 
            // dataGridViewBase_AddAnalysis
            // 
            this.dataGridViewBase_AddAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AddAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BGeneralLedgerAccountString,
            this.BAmount,
            this.BExcludingTaxAmount,
            this.BOverrideBranchString,
            this.BTaxString,
            this.BTaxAmount});
            this.dataGridViewBase_AddAnalysis.Location = new System.Drawing.Point(15, 157);
            this.dataGridViewBase_AddAnalysis.Name = "dataGridViewBase_AddAnalysis";
            this.dataGridViewBase_AddAnalysis.ReadOnly = true;
            this.dataGridViewBase_AddAnalysis.Size = new System.Drawing.Size(474, 104);
            this.dataGridViewBase_AddAnalysis.TabIndex = 9;
            // 
            // BGeneralLedgerAccountString
            // 
            this.BGeneralLedgerAccountString.DataPropertyName = "GeneralLedgerAccountString";
            this.BGeneralLedgerAccountString.HeaderText = "General Ledger Account";
            this.BGeneralLedgerAccountString.Name = "BGeneralLedgerAccountString";
            this.BGeneralLedgerAccountString.ReadOnly = true;
            // 
            // BAmount
            // 
            this.BAmount.DataPropertyName = "Amount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.BAmount.DefaultCellStyle = dataGridViewCellStyle1;
            this.BAmount.HeaderText = "Amount";
            this.BAmount.Name = "BAmount";
            this.BAmount.ReadOnly = true;
            // 
            // BExcludingTaxAmount
            // 
            this.BExcludingTaxAmount.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.BExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle2;
            this.BExcludingTaxAmount.HeaderText = "Excluding Tax Amount";
            this.BExcludingTaxAmount.Name = "BExcludingTaxAmount";
            this.BExcludingTaxAmount.ReadOnly = true;
            // 
            // BOverrideBranchString
            // 
            this.BOverrideBranchString.DataPropertyName = "OverrideBranchString";
            this.BOverrideBranchString.HeaderText = "Override Branch";
            this.BOverrideBranchString.Name = "BOverrideBranchString";
            this.BOverrideBranchString.ReadOnly = true;
            // 
            // BTaxString
            // 
            this.BTaxString.DataPropertyName = "TaxString";
            this.BTaxString.HeaderText = "Tax Code";
            this.BTaxString.Name = "BTaxString";
            this.BTaxString.ReadOnly = true;
            // 
            // BTaxAmount
            // 
            this.BTaxAmount.DataPropertyName = "TaxAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.BTaxAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.BTaxAmount.HeaderText = "Tax Amount";
            this.BTaxAmount.Name = "BTaxAmount";
            this.BTaxAmount.ReadOnly = true;
            // 
            // dataGridViewBase_AssociatedTransactions
            // 
            this.dataGridViewBase_AssociatedTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AssociatedTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AccountString,
            this.TransactionDate,
            this.AccountTransactionTypeString,
            this.OurReference,
            this.YourReference,
            this.Description,
            this.Amount});
            this.dataGridViewBase_AssociatedTransactions.Location = new System.Drawing.Point(15, 285);
            this.dataGridViewBase_AssociatedTransactions.Name = "dataGridViewBase_AssociatedTransactions";
            this.dataGridViewBase_AssociatedTransactions.ReadOnly = true;
            this.dataGridViewBase_AssociatedTransactions.Size = new System.Drawing.Size(474, 63);
            this.dataGridViewBase_AssociatedTransactions.TabIndex = 11;
            // 
            // AccountString
            // 
            this.AccountString.DataPropertyName = "AccountString";
            this.AccountString.HeaderText = "Account";
            this.AccountString.Name = "AccountString";
            this.AccountString.ReadOnly = true;
            // 
            // TransactionDate
            // 
            this.TransactionDate.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            this.TransactionDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.TransactionDate.HeaderText = "Transaction Date";
            this.TransactionDate.Name = "TransactionDate";
            this.TransactionDate.ReadOnly = true;
            // 
            // AccountTransactionTypeString
            // 
            this.AccountTransactionTypeString.DataPropertyName = "AccountTransactionTypeString";
            this.AccountTransactionTypeString.HeaderText = "Transaction Type";
            this.AccountTransactionTypeString.Name = "AccountTransactionTypeString";
            this.AccountTransactionTypeString.ReadOnly = true;
            // 
            // OurReference
            // 
            this.OurReference.DataPropertyName = "OurReference";
            this.OurReference.HeaderText = "Our Reference";
            this.OurReference.Name = "OurReference";
            this.OurReference.ReadOnly = true;
            // 
            // YourReference
            // 
            this.YourReference.DataPropertyName = "YourReference";
            this.YourReference.HeaderText = "Your Reference";
            this.YourReference.Name = "YourReference";
            this.YourReference.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle5;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(15, 268);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(474, 17);
            this.label13.TabIndex = 10;
            this.label13.Text = "Already associated transactions...(Adjustments may already be entered)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_AddAdjustment
            // 
            this.button_AddAdjustment.Location = new System.Drawing.Point(15, 119);
            this.button_AddAdjustment.Name = "button_AddAdjustment";
            this.button_AddAdjustment.Size = new System.Drawing.Size(118, 23);
            this.button_AddAdjustment.TabIndex = 8;
            this.button_AddAdjustment.Text = "Add Adjustment";
            this.button_AddAdjustment.UseVisualStyleBackColor = true;
            this.button_AddAdjustment.Click += new System.EventHandler(this.button_AddAdjustment_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(170, 102);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(207, 20);
            this.label12.TabIndex = 6;
            this.label12.Text = "Override Branch";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(170, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(207, 20);
            this.label9.TabIndex = 4;
            this.label9.Text = "Tax Code  for Variance";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(170, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(207, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "General Ledger Code for Variance";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "Adjustment Amount";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_AnalysisDetails
            // 
            this.dataGridViewBase_AnalysisDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AnalysisDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AGeneralLedgerAccountString,
            this.AAmount,
            this.AExcludingTaxAmount,
            this.AOverrideBranchString,
            this.ATaxString,
            this.ATaxAmount});
            this.dataGridViewBase_AnalysisDetails.Location = new System.Drawing.Point(12, 392);
            this.dataGridViewBase_AnalysisDetails.Name = "dataGridViewBase_AnalysisDetails";
            this.dataGridViewBase_AnalysisDetails.ReadOnly = true;
            this.dataGridViewBase_AnalysisDetails.Size = new System.Drawing.Size(768, 114);
            this.dataGridViewBase_AnalysisDetails.TabIndex = 20;
            // 
            // AGeneralLedgerAccountString
            // 
            this.AGeneralLedgerAccountString.DataPropertyName = "GeneralLedgerAccountString";
            this.AGeneralLedgerAccountString.HeaderText = "General Ledger Account";
            this.AGeneralLedgerAccountString.Name = "AGeneralLedgerAccountString";
            this.AGeneralLedgerAccountString.ReadOnly = true;
            // 
            // AAmount
            // 
            this.AAmount.DataPropertyName = "Amount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.AAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.AAmount.HeaderText = "Amount";
            this.AAmount.Name = "AAmount";
            this.AAmount.ReadOnly = true;
            // 
            // AExcludingTaxAmount
            // 
            this.AExcludingTaxAmount.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n2";
            this.AExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.AExcludingTaxAmount.HeaderText = "Excluding Tax";
            this.AExcludingTaxAmount.Name = "AExcludingTaxAmount";
            this.AExcludingTaxAmount.ReadOnly = true;
            // 
            // AOverrideBranchString
            // 
            this.AOverrideBranchString.DataPropertyName = "OverrideBranchString";
            this.AOverrideBranchString.HeaderText = "Override Branch";
            this.AOverrideBranchString.Name = "AOverrideBranchString";
            this.AOverrideBranchString.ReadOnly = true;
            // 
            // ATaxString
            // 
            this.ATaxString.DataPropertyName = "TaxString";
            this.ATaxString.HeaderText = "Tax Code";
            this.ATaxString.Name = "ATaxString";
            this.ATaxString.ReadOnly = true;
            // 
            // ATaxAmount
            // 
            this.ATaxAmount.DataPropertyName = "TaxAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.ATaxAmount.DefaultCellStyle = dataGridViewCellStyle8;
            this.ATaxAmount.HeaderText = "Tax Amount";
            this.ATaxAmount.Name = "ATaxAmount";
            this.ATaxAmount.ReadOnly = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 372);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(768, 20);
            this.label14.TabIndex = 19;
            this.label14.Text = "Account Transaction Analysis Details";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransactionDate", true));
            this.dateEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit1.Location = new System.Drawing.Point(12, 29);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.ReadOnly = true;
            this.dateEdit1.Size = new System.Drawing.Size(118, 20);
            this.dateEdit1.TabIndex = 1;
            this.dateEdit1.TabStop = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.AccountTransactionDR);
            // 
            // dateEdit2
            // 
            this.dateEdit2.BackColor = System.Drawing.Color.White;
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DueDate", true));
            this.dateEdit2.ForeColor = System.Drawing.Color.Black;
            this.dateEdit2.Location = new System.Drawing.Point(151, 29);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(118, 20);
            this.dateEdit2.TabIndex = 3;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OurReference", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(12, 69);
            this.upperCaseEdit1.MaxLength = 70;
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(118, 20);
            this.upperCaseEdit1.TabIndex = 5;
            // 
            // upperCaseEdit2
            // 
            this.upperCaseEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "YourReference", true));
            this.upperCaseEdit2.Location = new System.Drawing.Point(151, 69);
            this.upperCaseEdit2.MaxLength = 70;
            this.upperCaseEdit2.Name = "upperCaseEdit2";
            this.upperCaseEdit2.Size = new System.Drawing.Size(118, 20);
            this.upperCaseEdit2.TabIndex = 7;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(12, 109);
            this.generalTextEdit1.MaxLength = 255;
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(257, 20);
            this.generalTextEdit1.TabIndex = 9;
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Amount", true));
            this.moneyEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit1.Location = new System.Drawing.Point(12, 149);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.ReadOnly = true;
            this.moneyEdit1.Size = new System.Drawing.Size(118, 20);
            this.moneyEdit1.TabIndex = 11;
            this.moneyEdit1.TabStop = false;
            // 
            // moneyEdit2
            // 
            this.moneyEdit2.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "UnallocatedAmount", true));
            this.moneyEdit2.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit2.Location = new System.Drawing.Point(12, 189);
            this.moneyEdit2.Name = "moneyEdit2";
            this.moneyEdit2.ReadOnly = true;
            this.moneyEdit2.Size = new System.Drawing.Size(118, 20);
            this.moneyEdit2.TabIndex = 13;
            this.moneyEdit2.TabStop = false;
            // 
            // moneyEdit_DisputedAmount
            // 
            this.moneyEdit_DisputedAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DisputedAmount", true));
            this.moneyEdit_DisputedAmount.Location = new System.Drawing.Point(151, 189);
            this.moneyEdit_DisputedAmount.Name = "moneyEdit_DisputedAmount";
            this.moneyEdit_DisputedAmount.Size = new System.Drawing.Size(118, 20);
            this.moneyEdit_DisputedAmount.TabIndex = 15;
            this.moneyEdit_DisputedAmount.Leave += new System.EventHandler(this.moneyEdit_DisputedAmount_Leave);
            // 
            // memoEdit1
            // 
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ClientNotes", true));
            this.memoEdit1.Location = new System.Drawing.Point(12, 229);
            this.memoEdit1.MaxLength = 255;
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(257, 40);
            this.memoEdit1.TabIndex = 16;
            // 
            // memoEdit2
            // 
            this.memoEdit2.AcceptsReturn = true;
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
            this.memoEdit2.Location = new System.Drawing.Point(12, 289);
            this.memoEdit2.MaxLength = 255;
            this.memoEdit2.Multiline = true;
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(257, 40);
            this.memoEdit2.TabIndex = 17;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 269);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(257, 20);
            this.label15.TabIndex = 17;
            this.label15.Text = "Internal Notes";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ManageAccountTransactionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.memoEdit2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.moneyEdit_DisputedAmount);
            this.Controls.Add(this.moneyEdit2);
            this.Controls.Add(this.moneyEdit1);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.upperCaseEdit2);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.dateEdit2);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dataGridViewBase_AnalysisDetails);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label_InternalNotes);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "ManageAccountTransactionForm";
            this.Text = "Manage Account Transaction";
            this.Load += new System.EventHandler(this.ManageAccountTransactionForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label_InternalNotes, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_AnalysisDetails, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.dateEdit2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit2, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.moneyEdit1, 0);
            this.Controls.SetChildIndex(this.moneyEdit2, 0);
            this.Controls.SetChildIndex(this.moneyEdit_DisputedAmount, 0);
            this.Controls.SetChildIndex(this.memoEdit1, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.memoEdit2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AddAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssociatedTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AnalysisDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
