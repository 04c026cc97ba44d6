/*
 * Edits one cash book cross reference: a header row of bank account, transaction type, amount,
 * particulars, code, reference and other party description, plus a grid of transaction analysis
 * lines. Init fills the shared DataSet, either from the cash book service or as empty tables with
 * one blank header row, then adds two display columns and binds the controls. Lines are added from
 * the embedded quick analysis panel or an edit dialog, and are edited or deleted, directly in that
 * DataSet. HandleAccept sends the whole DataSet to the service, and HandleCancel first warns about
 * unsaved changes. Init must run before Show, because Show reads the DataSet.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Veldazo
{
	public class CashBookCrossReferenceEdit : BaseEditForm
	{
        /// <summary>
        /// Shared by every method and null until Init runs. It holds "CashBookCrossReference",
        /// whose first row is the header being edited, and
        /// "CashBookCrossReferenceTransactionAnalysis". It may also hold a "SecurityCrud" table.
        /// </summary>
        private DataSet DataSet;

		private IContainer components;

        /// <summary>
        /// Inline panel for entering an analysis line; its add button feeds AddAnalysis through
        /// btnAdd_Click.
        /// </summary>
        private CashBookQuickTransactionAnalysis edtTransactionAnalysis;
        private NameEdit edtReference;
        private NameEdit edtCode;
        private NameEdit edtParticulars;
        private BaseCombo cmbTransactionType;
        private MoneyEdit edtAmount;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private DataGridViewBase grdCrossReferenceAnalysis;
        /// <summary>
        /// Bound to the header table in BindDataSet, so every header control edits that table's
        /// current row.
        /// </summary>
        private BindingSource bindingSource1;
        private CashBookBankAccountLookUp lkupBankAccount;
        private Label label7;
        /// <summary>
        /// The nine grid columns get their DataPropertyName in BindDataSet and mostly show
        /// description columns rather than the stored keys.
        /// </summary>
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn GeneralLedgerAccount;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn OverrideDescription;
        private DataGridViewTextBoxColumn AccountTransactionType;
        private DataGridViewTextBoxColumn Company;
        private DataGridViewTextBoxColumn Branch;
        private DataGridViewTextBoxColumn Department;
        private DataGridViewTextBoxColumn Tax;
        private Label label8;
        /// <summary>
        /// Bound to the header's OtherPartyDescription column.
        /// </summary>
        private NameEdit nameEdit1;

        public CashBookCrossReferenceEdit()
        {
            InitializeComponent();

            // The combo is filled from the enum, with Any as the initial choice.
            this.cmbTransactionType.InitialiseComboUsingEnum(typeof(enumCashBookStatementTransactionBankTransactionType), enumCashBookStatementTransactionBankTransactionType.Any);
            this.grdCrossReferenceAnalysis.SetDefaultsForADataGridView();

            // The panel's add button calls btnAdd_Click, which creates an analysis row from the
            // panel's current values.
            this.edtTransactionAnalysis.HandleAddCallback = new Callback(btnAdd_Click);
            this.edtTransactionAnalysis.CheckForZeroAmount = false;
            // The reference field is hidden, and the description label and edit move into its
            // place with a new caption. AddAnalysis stores the panel's Description in
            // OverrideDescription.
            this.edtTransactionAnalysis.label_Reference.Visible = false;
            this.edtTransactionAnalysis.upperCaseEdit_Reference.Visible = false;
            this.edtTransactionAnalysis.label_Description.Location = this.edtTransactionAnalysis.label_Reference.Location;
            this.edtTransactionAnalysis.label_Description.Text = "Override Description";
            this.edtTransactionAnalysis.nameEdit_Description.Location = this.edtTransactionAnalysis.upperCaseEdit_Reference.Location;
            this.edtTransactionAnalysis.button_Allocate.Visible = false;
        }

        /// <summary>
        /// The caller's DataSet must already contain both named tables, and the header table needs
        /// at least one row because BindDataSet reads Rows[0].
        /// </summary>
        public void Init(DataSet ds)
        {
            this.DataSet = ds;
            this.CheckAndAddExtraColumnsToDataSet();
            this.BindDataSet();
        }

        private void BindDataSet()
        {
            // The grid binds straight to the analysis table, so rows added or deleted in the table
            // show up in the grid without rebinding.
            this.bindingSource1.DataSource = DataSet.Tables["CashBookCrossReference"];
            this.grdCrossReferenceAnalysis.DataSource = DataSet.Tables["CashBookCrossReferenceTransactionAnalysis"];

            // AccountDescription and AccountTransactionTypeDescription are added by
            // CheckAndAddExtraColumnsToDataSet, so that method must run before this binding.
            this.grdCrossReferenceAnalysis.Columns["Description"].DataPropertyName = "AccountDescription";
            this.grdCrossReferenceAnalysis.Columns["OverrideDescription"].DataPropertyName = "OverrideDescription";
            this.grdCrossReferenceAnalysis.Columns["Amount"].DataPropertyName = "Amount";
            this.grdCrossReferenceAnalysis.Columns["GeneralLedgerAccount"].DataPropertyName = "GeneralLedgerAccountDescription";
            this.grdCrossReferenceAnalysis.Columns["AccountTransactionType"].DataPropertyName = "AccountTransactionTypeDescription";
            this.grdCrossReferenceAnalysis.Columns["Company"].DataPropertyName = "CompanyDescription";
            this.grdCrossReferenceAnalysis.Columns["Branch"].DataPropertyName = "BranchDescription";
            this.grdCrossReferenceAnalysis.Columns["Department"].DataPropertyName = "DepartmentDescription";
            this.grdCrossReferenceAnalysis.Columns["Tax"].DataPropertyName = "TaxDescription";

            // Rows[0] throws if the header table is empty. The Init overload that takes an Oid
            // adds a blank row for this reason.
            CashBookCrossReferenceDR dr = new CashBookCrossReferenceDR(DataSet.Tables["CashBookCrossReference"].Rows[0]);

            // Text is appended to, not replaced. With Particulars "SALARY", Code "ANYTHING" and
            // Reference "ANYTHING", the title becomes "Cash Book Cross Reference Edit -
            // SALARY-ANYTHING-ANYTHING".
            if (dr.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - " + dr.Particulars;
 
                this.Text = this.Text + "-" + dr.Code;
             
                this.Text = this.Text + "-" + dr.Reference;
                this.SetStatusPanelOid(dr.Oid.ToString());
            }
        }

        /// <summary>
        /// Adds the two string columns that AddAnalysis fills by name and the grid displays.
        /// </summary>
        private void CheckAndAddExtraColumnsToDataSet()
        {
            DataTable dtCrossReferenceTransactionAnalysis = DataSet.Tables["CashBookCrossReferenceTransactionAnalysis"];
            VeldazoDR.AddColumnToTable(dtCrossReferenceTransactionAnalysis, "AccountDescription", typeof(string));
            VeldazoDR.AddColumnToTable(dtCrossReferenceTransactionAnalysis, "AccountTransactionTypeDescription", typeof(string));
        }

        public void Init(int crossReferenceOid)
        {
            // An Oid above zero loads the saved record from the service. Zero or a negative Oid
            // builds a new, empty record locally, with no SecurityCrud table, so Show skips its
            // permission check.
            if (crossReferenceOid > 0)
            {
                CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
                this.DataSet = service.GetCashBookCrossReferenceDataSet(crossReferenceOid);
            }
            else
            {
                this.DataSet = new DataSet();

                DataTable dtCrossReference = new DataTable("CashBookCrossReference");
                VeldazoDR.AddColumnsToTable(dtCrossReference, CashBookCrossReferenceDR.DBColumnDefinitions);
                CashBookCrossReferenceDR.AddNonDBColumnsToTable(dtCrossReference);
                // A blank header row gives the bound controls and BindDataSet's Rows[0] something
                // to work on. The analysis table starts with no rows.
                dtCrossReference.Rows.Add(dtCrossReference.NewRow());
                this.DataSet.Tables.Add(dtCrossReference);

                DataTable dtCrossReferenceTransactionAnalysis = new DataTable("CashBookCrossReferenceTransactionAnalysis");
                VeldazoDR.AddColumnsToTable(dtCrossReferenceTransactionAnalysis, CashBookCrossReferenceTransactionAnalysisDR.DBColumnDefinitions);
                CashBookCrossReferenceTransactionAnalysisDR.AddNonDBColumnsToTable(dtCrossReferenceTransactionAnalysis);
                this.DataSet.Tables.Add(dtCrossReferenceTransactionAnalysis);
            }
            this.CheckAndAddExtraColumnsToDataSet();
            this.BindDataSet();
        }

        private void CashBookCrossReferenceEdit_Load(object sender, EventArgs e)
        {
            this.grdCrossReferenceAnalysis.SetDefaultsForADataGridView();
            // Hands the panel this form's bank account lookup.
            this.edtTransactionAnalysis.ParentCashBookBankAccountLookUp = this.lkupBankAccount;
            // Set after the shared grid defaults so that this sizing mode is the one in effect.
            this.grdCrossReferenceAnalysis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ContextMenuStrip menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.grdCrossReferenceAnalysis);
            // The shortcuts F8, F12 and Shift+F9 map to add, edit and delete.
            menu.Items.Add(new ToolStripMenuItem("Add Cross Reference Analysis", Image.Add, new EventHandler(this.HandleAddEvent), Keys.F8));
            menu.Items.Add(new ToolStripMenuItem("Edit Cross Reference Analysis", Image.Edit, new EventHandler(this.HandleEditEvent), Keys.F12));
            menu.Items.Add(new ToolStripMenuItem("Delete Cross Reference Analysis", Image.Clear, new EventHandler(this.HandleDeleteEvent), Keys.F9 | Keys.Shift));  
        }

        /// <summary>
        /// When a SecurityCrud table exists, its first row decides access. Read false throws
        /// ReadErrorText to the caller before the form appears. Update false shows the form
        /// read-only, with UpdateErrorText in the status strip.
        /// </summary>
        public void Show()
        {
            DataTable dt = null;
            if (DataSet.Tables.Contains("SecurityCrud") == true)
            {
                dt = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR dr = new SecurityCrudDR(dt.Rows[0]);
                if (dr.Read == false)
                {
                    throw new Exception(dr.ReadErrorText);
                }
                if (dr.Update == false)
                {
                    this.SetFormReadOnly();
                    this.StatusStripText = dr.UpdateErrorText;
                }
            }
            base.Show();
        }

        private void grdCrossReferenceAnalysis_DoubleClick(object sender, EventArgs e)
        {
            this.HandleEdit();
        }

        /// <summary>
        /// Matches the panel's one-argument Callback. Errors from AddAnalysis go to the status
        /// strip instead of back into the panel.
        /// </summary>
        private void btnAdd_Click(object sender)
        {
            try
            {
                this.AddAnalysis();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// NewRow gives a detached row, and it joins the table only on the last line. If a setter
        /// throws, the table is left unchanged. The two display columns have no typed setter here,
        /// so they are written by name through Row.
        /// </summary>
        private void AddAnalysis()
        {
            CashBookCrossReferenceTransactionAnalysisDR drAnalysis;
            drAnalysis = new CashBookCrossReferenceTransactionAnalysisDR(DataSet.Tables["CashBookCrossReferenceTransactionAnalysis"].NewRow());
            drAnalysis.Row["AccountDescription"] = this.edtTransactionAnalysis.AccountDescription;
            drAnalysis.Row["AccountTransactionTypeDescription"] = this.edtTransactionAnalysis.AccountTransactionTypeDescription;
            drAnalysis.Account = this.edtTransactionAnalysis.Account;
            drAnalysis.AccountTransactionType = this.edtTransactionAnalysis.AccountTransactionType;
            drAnalysis.GeneralLedgerAccount = this.edtTransactionAnalysis.GeneralLedgerAccount;
            drAnalysis.Company = this.edtTransactionAnalysis.Company;
            drAnalysis.Branch = this.edtTransactionAnalysis.Branch;
            drAnalysis.Department = this.edtTransactionAnalysis.Department;
            drAnalysis.Tax = this.edtTransactionAnalysis.Tax;
            drAnalysis.Amount = this.edtTransactionAnalysis.Amount;
            drAnalysis.OverrideDescription = this.edtTransactionAnalysis.Description;

            DataSet.Tables["CashBookCrossReferenceTransactionAnalysis"].Rows.Add(drAnalysis.Row);
        }

        private void HandleAddEvent(object sender, EventArgs e)
        {
            this.HandleAdd();
        }

        private void HandleEditEvent(object sender, EventArgs e)
        {
            this.HandleEdit();
        }

        private void HandleDeleteEvent(object sender, EventArgs e)
        {
            this.HandleDelete();
        }

        /// <summary>
        /// The row is added before the dialog opens, so the grid already shows it. Cancel runs
        /// TransactionAddCancelCallback to remove it. Accept runs the empty
        /// TransactionEditAcceptCallback, so the row is kept as it is.
        /// </summary>
        private void HandleAdd()
        {
            try
            {
                DataTable dt = DataSet.Tables["CashBookCrossReferenceTransactionAnalysis"];
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
                CashBookCrossReferenceTransactionAnalysisEdit editForm = new CashBookCrossReferenceTransactionAnalysisEdit();
                editForm.DataRowPassed = dr;
                editForm.CancelHandler = new Callback(this.TransactionAddCancelCallback);
                editForm.AcceptHandler = new Callback(this.TransactionEditAcceptCallback);
                editForm.StartPosition = FormStartPosition.CenterScreen;
                editForm.ShowDialog();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Edits the highlighted row in place. Both callbacks are empty, so nothing is done here
        /// after the dialog closes.
        /// </summary>
        private void HandleEdit()
        {
            try
            {
                DataRow dr = this.grdCrossReferenceAnalysis.GetHighlightedDataRowFromDataGridView();
                CashBookCrossReferenceTransactionAnalysisEdit editForm = new CashBookCrossReferenceTransactionAnalysisEdit();
                editForm.DataRowPassed = dr;
                editForm.AcceptHandler = new Callback(this.TransactionEditAcceptCallback);
                editForm.CancelHandler = new Callback(this.TransactionEditCancelCallback);
                editForm.StartPosition = FormStartPosition.CenterScreen;
                editForm.ShowDialog();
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
                // A missing current row and a negative index give the same message.
                if (this.grdCrossReferenceAnalysis.CurrentRow == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                if (this.grdCrossReferenceAnalysis.CurrentRow.Index < 0)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                DataGridViewRow gr = this.grdCrossReferenceAnalysis.Rows[this.grdCrossReferenceAnalysis.CurrentRow.Index];
                // The DataRow is taken before the grid row is removed, while DataBoundItem can
                // still be reached.
                DataRow dr = ((DataRowView)gr.DataBoundItem).Row;
                this.grdCrossReferenceAnalysis.Rows.Remove(gr);
                this.grdCrossReferenceAnalysis.Refresh();
                dr.Delete();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override bool HandleAccept()
        {
            bool retVal = false;
            // EndEdit pushes pending header control edits into the row before the check and the
            // save.
            bindingSource1.EndEdit();
            try
            {
                // The count leaves out rows marked Deleted, so a rule whose only lines were all
                // deleted fails this check and does not go to the service.
                if (this.DataSet.Tables["CashBookCrossReferenceTransactionAnalysis"].Select("", "", DataViewRowState.CurrentRows).Length <= 0)
                {
                    throw new Exception("Must enter at least one analysis line");
                }

                CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
                // The AcceptHandler gets the DataSet returned by the service, not this form's. The
                // method returns true only when the service call and the handler both succeed.
                // Otherwise the message goes to the status strip and it returns false.
                DataSet ds = service.SetCashBookCrossReferenceDataSet(this.DataSet);
                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(ds);
                }
                retVal = true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            return retVal;
        }

        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();
            // An empty result means nothing changed. The method then returns true without calling
            // CancelHandler.
            string sz = HelperDataSet.GetMemberChangedDetails(DataSet); 

            if (!string.IsNullOrEmpty(sz))
            {
                string sz1 = sz + "\r\n\r\nSave Changes?";
                DialogResult dlgResult = MessageBox.Show(sz1, "WARNING : Changes not saved",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Yes saves and returns HandleAccept's result, so a failed save keeps the form.
                // Cancel returns false. No passes the unsaved DataSet to CancelHandler and returns
                // true.
                if (dlgResult == DialogResult.Yes)
                {
                    if (this.HandleAccept())
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    if (dlgResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                    else
                    {
                        if (dlgResult == DialogResult.No)
                        {
                            if (this.CancelHandler != null)
                            {
                                this.CancelHandler(this.DataSet);
                            }
                            return true;
                        }
                    }
                }
            }
            return true;
        }

        private void TransactionEditAcceptCallback(object objDataRow)
        {
        }

        private void TransactionEditCancelCallback(object unaltered)
        {
        }

        /// <summary>
        /// Receives the row that HandleAdd passed to the dialog. Delete on a row that is still
        /// Added removes it from the table outright rather than marking it Deleted.
        /// </summary>
        private void TransactionAddCancelCallback(object objDataRow)
        {
            DataRow dr = objDataRow as DataRow;
            dr.Delete();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. Each header control binds to a header column, for example
		/// cmbTransactionType's SelectedValue to BankTransactionType and lkupBankAccount's Value to
		/// CashBookBankAccount. The typed DataSource set here on bindingSource1 is replaced in
		/// BindDataSet.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookCrossReferenceEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.edtTransactionAnalysis = new CashBookQuickTransactionAnalysis();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.edtReference = new NameEdit();
            this.edtCode = new NameEdit();
            this.edtParticulars = new NameEdit();
            this.cmbTransactionType = new BaseCombo();
            this.edtAmount = new MoneyEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grdCrossReferenceAnalysis = new DataGridViewBase();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeneralLedgerAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OverrideDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Department = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lkupBankAccount = new CashBookBankAccountLookUp();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nameEdit1 = new NameEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCrossReferenceAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(680, 517);
            this.button_Cancel.TabIndex = 3;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(574, 517);
            this.button_Accept.TabIndex = 2;
            // 
            // edtTransactionAnalysis
            // 
            this.edtTransactionAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtTransactionAnalysis.Location = new System.Drawing.Point(403, 140);
            this.edtTransactionAnalysis.Name = "edtTransactionAnalysis";
            this.edtTransactionAnalysis.Size = new System.Drawing.Size(375, 370);
            this.edtTransactionAnalysis.TabIndex = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.CashBookCrossReferenceDR);
            // 
            // edtReference
            // 
            this.edtReference.BackColor = System.Drawing.Color.White;
            this.edtReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Reference", true));
            this.edtReference.Location = new System.Drawing.Point(537, 68);
            this.edtReference.Name = "edtReference";
            this.edtReference.Size = new System.Drawing.Size(247, 20);
            this.edtReference.TabIndex = 11;
            // 
            // edtCode
            // 
            this.edtCode.BackColor = System.Drawing.Color.White;
            this.edtCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.edtCode.Location = new System.Drawing.Point(274, 69);
            this.edtCode.Name = "edtCode";
            this.edtCode.Size = new System.Drawing.Size(247, 20);
            this.edtCode.TabIndex = 9;
            // 
            // edtParticulars
            // 
            this.edtParticulars.BackColor = System.Drawing.Color.White;
            this.edtParticulars.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Particulars", true));
            this.edtParticulars.Location = new System.Drawing.Point(12, 68);
            this.edtParticulars.Name = "edtParticulars";
            this.edtParticulars.Size = new System.Drawing.Size(247, 20);
            this.edtParticulars.TabIndex = 7;
            // 
            // cmbTransactionType
            // 
            this.cmbTransactionType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "BankTransactionType", true));
            this.cmbTransactionType.DataSource = null;
            this.cmbTransactionType.DisplayMember = "";
            this.cmbTransactionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransactionType.Location = new System.Drawing.Point(274, 28);
            this.cmbTransactionType.Name = "cmbTransactionType";
            this.cmbTransactionType.ReadOnly = false;
            this.cmbTransactionType.Size = new System.Drawing.Size(247, 21);
            this.cmbTransactionType.TabIndex = 3;
            this.cmbTransactionType.ValueMember = "";
            // 
            // edtAmount
            // 
            this.edtAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Amount", true));
            this.edtAmount.Location = new System.Drawing.Point(537, 28);
            this.edtAmount.Name = "edtAmount";
            this.edtAmount.Size = new System.Drawing.Size(88, 20);
            this.edtAmount.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bank Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(537, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(247, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "Reference or \'ANYTHING\'";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(274, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(247, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Code or \'ANYTHING\'";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(247, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Particulars or \'ANYTHING\'";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(274, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(247, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "Transaction Type";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(537, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(247, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "Amount";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // grdCrossReferenceAnalysis
            // 
            this.grdCrossReferenceAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCrossReferenceAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCrossReferenceAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.GeneralLedgerAccount,
            this.Amount,
            this.OverrideDescription,
            this.AccountTransactionType,
            this.Company,
            this.Branch,
            this.Department,
            this.Tax});
            this.grdCrossReferenceAnalysis.Location = new System.Drawing.Point(10, 156);
            this.grdCrossReferenceAnalysis.Name = "grdCrossReferenceAnalysis";
            this.grdCrossReferenceAnalysis.Size = new System.Drawing.Size(387, 354);
            this.grdCrossReferenceAnalysis.TabIndex = 15;
            this.grdCrossReferenceAnalysis.DoubleClick += new System.EventHandler(this.grdCrossReferenceAnalysis_DoubleClick);
            // 
            // Description
            // 
            this.Description.HeaderText = "Account Description";
            this.Description.Name = "Description";
            // 
            // GeneralLedgerAccount
            // 
            this.GeneralLedgerAccount.HeaderText = "General Ledger Description";
            this.GeneralLedgerAccount.Name = "GeneralLedgerAccount";
            // 
            // Amount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            dataGridViewCellStyle1.NullValue = null;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle1;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // OverrideDescription
            // 
            this.OverrideDescription.HeaderText = "Override Description";
            this.OverrideDescription.Name = "OverrideDescription";
            // 
            // AccountTransactionType
            // 
            this.AccountTransactionType.HeaderText = "Account Transaction Type";
            this.AccountTransactionType.Name = "AccountTransactionType";
            // 
            // Company
            // 
            this.Company.HeaderText = "Company";
            this.Company.Name = "Company";
            // 
            // Branch
            // 
            this.Branch.HeaderText = "Branch";
            this.Branch.Name = "Branch";
            // 
            // Department
            // 
            this.Department.HeaderText = "Department";
            this.Department.Name = "Department";
            // 
            // Tax
            // 
            this.Tax.HeaderText = "Tax";
            this.Tax.Name = "Tax";
            // 
            // lkupBankAccount
            // 
            this.lkupBankAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CashBookBankAccount", true));
            this.lkupBankAccount.IntValue = 0;
            this.lkupBankAccount.Location = new System.Drawing.Point(12, 28);
            this.lkupBankAccount.Name = "lkupBankAccount";
            this.lkupBankAccount.ReadOnly = false;
            this.lkupBankAccount.Size = new System.Drawing.Size(247, 20);
            this.lkupBankAccount.TabIndex = 1;
            this.lkupBankAccount.Value = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(142, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Transaction Posting Analysis";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(247, 20);
            this.label8.TabIndex = 12;
            this.label8.Text = "Other Party Description or \'ANYTHING\'";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit1
            // 
            this.nameEdit1.BackColor = System.Drawing.Color.White;
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OtherPartyDescription", true));
            this.nameEdit1.Location = new System.Drawing.Point(12, 108);
            this.nameEdit1.Name = "nameEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(247, 20);
            this.nameEdit1.TabIndex = 13;
            // 
            // CashBookCrossReferenceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.nameEdit1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lkupBankAccount);
            this.Controls.Add(this.grdCrossReferenceAnalysis);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtAmount);
            this.Controls.Add(this.cmbTransactionType);
            this.Controls.Add(this.edtParticulars);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.edtTransactionAnalysis);
            this.Controls.Add(this.edtReference);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "CashBookCrossReferenceEdit";
            this.Text = "Cash Book Cross Reference Edit";
            this.Load += new System.EventHandler(this.CashBookCrossReferenceEdit_Load);
            this.Controls.SetChildIndex(this.edtReference, 0);
            this.Controls.SetChildIndex(this.edtTransactionAnalysis, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.edtCode, 0);
            this.Controls.SetChildIndex(this.edtParticulars, 0);
            this.Controls.SetChildIndex(this.cmbTransactionType, 0);
            this.Controls.SetChildIndex(this.edtAmount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.grdCrossReferenceAnalysis, 0);
            this.Controls.SetChildIndex(this.lkupBankAccount, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.nameEdit1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCrossReferenceAnalysis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
