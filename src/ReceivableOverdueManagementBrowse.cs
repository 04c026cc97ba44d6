/*
 * Lists receivable accounts that have a positive balance, filtered by staff, branch, overdue
 * ageing, payment terms, managed state, credit limit and next action date.
 * LoadDataSetAndAssignToGrid turns the filter controls into a WHERE clause and appends it to the
 * column list from GetBaseSelectSql. It runs the query through the common service, keeps the first
 * table in the DataTable field and binds it to the grid. Accepting or editing a row opens the
 * account edit form with EditCompleteCallback as its accept handler. That callback finds the
 * matching row in DataTable by Oid and refreshes only that row with a single-account query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GenericClient;
using Veldazo;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
	public class ReceivableOverdueManagementBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Holds the table from the last successful search. EditCompleteCallback scans it to find
		/// the row to refresh, so it must match what the grid shows. A search that sends no query
		/// or gets no DataSet sets it to null.
		/// </summary>
		private System.Data.DataTable DataTable;
        private System.ComponentModel.IContainer components;
        public SwitchEdit switchEdit_ManagedAccount;
        private DataGridViewBase dataGridViewBase1;
        private BranchLookUp branchLookUp1;
        private StaffLookup staffLookup_Entity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private BaseCombo baseCombo_OverdueSelection;
        private System.Windows.Forms.Label label1;
        public SwitchEdit switchEdit_NotManagedAccounts;
        private System.Windows.Forms.Label label2;
        private DateEdit dateEdit1;
        public SwitchEdit switchEdit_ExceedCreditLimit;
        private System.Windows.Forms.Label label3;
        private StaffLookup staffLookup_Account;
        private BaseCombo baseCombo_PaymentTermsSelection;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentTermsString;

        public ReceivableOverdueManagementBrowse()
		{
			InitializeComponent();

            // Both combos start at All, and All adds no filter in LoadDataSetAndAssignToGrid.
            baseCombo_OverdueSelection.InitialiseComboUsingEnum(typeof(enumAccountOverdueSelection), enumAccountOverdueSelection.All);
            baseCombo_PaymentTermsSelection.InitialiseComboUsingEnum(typeof(enumReceivableAccountPaymentTermsSelection), enumReceivableAccountPaymentTermsSelection.All);

            // Applies the shared money cell style to the amount columns. It replaces the styles
            // set by the designer in InitializeComponent, so it must run after
            // InitializeComponent.
            Column7.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column8.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column9.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column10.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column11.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column12.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column13.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column14.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column15.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column17.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
            Column19.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;

            // The service calls are skipped in the designer. At run time the form passes the
            // overdue management role from the receivable manager record to the user's role check.
            if (!this.DesignMode)
            {
                ReceivableService rsb = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = rsb.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.OverdueManagementSecurityRole);
            }
		}

        /// <summary>
        /// Builds the SELECT and FROM part shared by the filtered search and the single-row
        /// refresh, so both return the same columns. A topNumber of 0 adds no TOP clause. A
        /// topNumber of 50 gives "SELECT  TOP 50 " before the column list.
        /// </summary>
        private string GetBaseSelectSql(int topNumber)
        {
            // With CONCAT_NULL_YIELDS_NULL OFF, a NULL Entity.Description from the left join is
            // treated as empty in the concatenation below. The account description still appears
            // instead of the whole value becoming NULL.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";

            if (topNumber != 0)
            {
                sql += " TOP " + topNumber + " ";
            }

            sql += " Account.Oid, ";
            sql += " Account.Code as Code, ";

            sql += " Entity.Description + '  ' + Account.Description AS AccountDescription, ";
            sql += " Branch.Code as BranchCode, ";
            sql += " Account.Balance, ";
            sql += " Account.OpenedDate, ";
            sql += " Staff.Code as StaffCode, ";
            sql += " Account.MonthThis, ";
            sql += " Account.Month1, ";
            sql += " Account.Month2, ";
            sql += " Account.Month3, ";
            sql += " Account.Month4, ";
            sql += " Account.Month5, ";
            sql += " Account.Month6, ";
            sql += " Account.Unallocated, ";
            sql += " Account.OverdueNextActionDate, ";
            sql += " Account.OverdueNotes, ";
            sql += " Account.LastSettlorTransactionAmount, ";
            sql += " Account.LastSettlorTransactionDate, ";
            sql += " Account.CreditLimit, ";
            sql += " ReceivableAccount.PaymentTerms, ";

            // Maps the stored PaymentTerms integer to a display name for the PaymentTermsString
            // grid column. Any value outside 0 to 5 shows as an empty string.
            sql += @" 
CASE ReceivableAccount.PaymentTerms 
WHEN 0 THEN 'SevenDays' 
WHEN 1 THEN 'EndOfThisMonth' 
WHEN 2 THEN 'TwentiethNextMonth' 
WHEN 3 THEN 'EndOfNextMonth'
WHEN 4 THEN 'OnInvoice'
WHEN 5 THEN 'TwentiethSecondMonthFollowing'
ELSE '' END AS PaymentTermsString, ";

            sql += " OverdueCreditStaff.Code as OverdueCreditStaffCode ";

            // Every join except the one to Account is a LEFT OUTER JOIN. An account missing an
            // entity, branch or staff link still returns a row, with NULL in those columns.
            sql += " FROM ReceivableAccount ";
            sql += " INNER JOIN Account on Account.Oid = ReceivableAccount.Oid ";
            sql += " LEFT OUTER JOIN AccountType on AccountType.Oid = Account.AccountType ";
            sql += " LEFT OUTER JOIN Entity on Entity.Oid = Account.MainEntity ";
            sql += " LEFT OUTER JOIN Company on Company.Oid = Account.Company ";
            sql += " LEFT OUTER JOIN Branch on Branch.Oid = Account.Branch ";
            sql += " LEFT OUTER JOIN Department on Department.Oid = Account.Department ";
            sql += " LEFT OUTER JOIN Currency on Currency.Oid = Account.Currency ";
            sql += " LEFT OUTER JOIN Region on Region.Oid = Account.Region ";
            sql += " LEFT OUTER JOIN Staff on Staff.Oid = Entity.Staff ";
            sql += " LEFT OUTER JOIN Staff OverdueCreditStaff on OverdueCreditStaff.Oid = Account.OverdueCreditStaff ";
            return sql;
        }

        /// <summary>
        /// Builds the filter from every control and runs the query only if at least one control
        /// adds a condition. Otherwise it clears the grid and returns focus to the overdue combo.
        /// The filter always starts with Balance &gt; 0, and each extra condition is joined with
        /// AND.
        /// </summary>
        public void LoadDataSetAndAssignToGrid()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            DataTable = null;

            // Set by any control that adds a condition. The fixed Balance > 0 clause does not
            // count, so a search with every control left at its default never reaches the
            // database.
            bool bAddedParams = false;

            string sql = " WHERE Account.Balance > 0 ";

            // A non-zero staff id matches accounts where that staff member is on the entity or is
            // the overdue credit staff. For example, staff 12 adds "( Entity.Staff = 12 OR
            // Account.OverdueCreditStaff = 12 )".
            if (staffLookup_Entity.IntValue != 0)
            {
                bAddedParams = true;
                sql += " AND ( Entity.Staff = " + staffLookup_Entity.IntValue
                    + " OR Account.OverdueCreditStaff = " + staffLookup_Entity.IntValue
                    + " ) ";           
            }

            if (staffLookup_Account.IntValue != 0)
            {
                bAddedParams = true;

                sql += " AND ( Account.AccountStaff = " + staffLookup_Account.IntValue
                    + " OR Account.OverdueCreditStaff = " + staffLookup_Account.IntValue
                    + " ) ";  
            }

            if (branchLookUp1.IntValue != 0)
            {
                bAddedParams = true;
                sql += " AND  Account.Branch = " + branchLookUp1.IntValue;
            }

            // The overdue choices test the ageing buckets Month2 to Month6 plus Unallocated. For
            // example, Month2=0 and Month3=50 gives a sum of 50 from Month2 onward, so the account
            // matches Anyoverdue. It also matches Over1Overdue (Month3 onward = 50). It fails
            // Over2Overdue, because Month4 onward sums to 0.
            enumAccountOverdueSelection overdueSelectionIndex = (enumAccountOverdueSelection)baseCombo_OverdueSelection.SelectedValue;

            if(overdueSelectionIndex != enumAccountOverdueSelection.All)
            {
                if (overdueSelectionIndex == enumAccountOverdueSelection.Anyoverdue)
                {
                    bAddedParams = true;
                    sql += " AND (Account.Month2 + Account.Month3 + Account.Month4 + Account.Month5 + Account.Month6 + Account.Unallocated ) > 0 ";
                }

                if (overdueSelectionIndex == enumAccountOverdueSelection.Over3Overdue)
                {
                    bAddedParams = true;
                    sql += " AND (Account.Month5 + Account.Month6 + Account.Unallocated ) > 0 ";
                }

                // Matches accounts whose overdue amount is only in Month2, with all later buckets
                // plus Unallocated summing to zero or less.
                if (overdueSelectionIndex == enumAccountOverdueSelection.OnlyOverdue30)
                {
                    bAddedParams = true;
                    sql += " AND Account.Month2 > 0 AND (Account.Month3 + Account.Month4 + Account.Month5 + Account.Month6 + Account.Unallocated ) <= 0 ";
                }

                if (overdueSelectionIndex == enumAccountOverdueSelection.Over2Overdue)
                {
                    bAddedParams = true;
                    sql += " AND (Account.Month4 + Account.Month5 + Account.Month6 + Account.Unallocated ) > 0 ";
                }

                if (overdueSelectionIndex == enumAccountOverdueSelection.Over1Overdue)
                {
                    bAddedParams = true;
                    sql += " AND ( Account.Month3 + Account.Month4 + Account.Month5 + Account.Month6 + Account.Unallocated ) > 0 ";
                }
            }

            enumReceivableAccountPaymentTermsSelection invoicePaytermTypeIndex = (enumReceivableAccountPaymentTermsSelection)baseCombo_PaymentTermsSelection.SelectedValue;

            // Compares PaymentTerms with the enum's integer value. The filter relies on each
            // non-All member having the same number as the stored code decoded in
            // GetBaseSelectSql.
            if (invoicePaytermTypeIndex != enumReceivableAccountPaymentTermsSelection.All)
            {
                bAddedParams = true;
                sql += " AND PaymentTerms = " + (int)invoicePaytermTypeIndex;
            }

            // Only the Checked state adds a condition; Unchecked and Indeterminate add nothing. If
            // both managed switches are Checked, the two conditions cannot both hold and no rows
            // return.
            if (switchEdit_ManagedAccount.CheckState == CheckState.Checked)
            {
                bAddedParams = true;
                sql += " AND ( OverdueNextActionDate is not null)";
            }

            if (switchEdit_NotManagedAccounts.CheckState == CheckState.Checked)
            {
                bAddedParams = true;
                sql += " AND (OverdueNextActionDate is null )";
            }

            // A CreditLimit of 0 or less never counts as exceeded. For example, a balance of 500
            // with a limit of 0 is left out.
            if (switchEdit_ExceedCreditLimit.CheckState == CheckState.Checked)
            {
                bAddedParams = true;
                sql += " AND (Account.Balance > Account.CreditLimit and Account.CreditLimit > 0) ";
            }

            // DateTime.MinValue means no date is entered. A set date keeps accounts whose next
            // action date is on or before it. Accounts with a NULL next action date drop out,
            // because the comparison is not true for them.
            if (dateEdit1.DateTimeValue != DateTime.MinValue)
            {
                bAddedParams = true;
                sql += " AND (OverdueNextActionDate <= " + HelperDate.SqlSafe(dateEdit1.DateTimeValue) + " )";
            }

            if (bAddedParams)
            {
                string sqlAccount = GetBaseSelectSql(0);
                sqlAccount += sql;
                sqlAccount += " ORDER BY Account.Code ";

                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = cs.GetDataSetFromSql(sqlAccount);
                // A null DataSet leaves the grid empty. The DataTable field stays null, so a later
                // edit callback has no rows to search.
                if (ds != null)
                {
                    setNonDBFieldsInDataSet(ds);

                    DataTable = ds.Tables[0];

                    dataGridViewBase1.DataSource = DataTable;
                    // Rows.Count is read after binding, so the status count reflects the new
                    // results.
                    StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
                    dataGridViewBase1.Focus();
                }
                else
                {
                    dataGridViewBase1.DataSource = null; 
                    baseCombo_OverdueSelection.Focus();            
                }
            
            }
            else
            {
                dataGridViewBase1.DataSource = null;
                baseCombo_OverdueSelection.Focus();            
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

            ReceivableService rsb = ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR receivableManagerDR = rsb.GetReceivableManagerDR();
        }

        /// <summary>
        /// Accept opens the highlighted account for editing, like Edit, and then returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            HandleEdit();
            return false;
        }

        /// <summary>
        /// Resets the entity staff, branch, managed switch and both combos, then searches again.
        /// With the other controls untouched, that search can still run if any of them sets a
        /// condition.
        /// </summary>
        public override void HandleClear()
        {
            staffLookup_Entity.IntValue = 0;
            branchLookUp1.IntValue = 0;
            switchEdit_ManagedAccount.CheckState = CheckState.Indeterminate;
            baseCombo_OverdueSelection.SelectedValue = enumAccountOverdueSelection.All;
            baseCombo_PaymentTermsSelection.SelectedValue = enumReceivableAccountPaymentTermsSelection.All;
            HandleSearch();
        }

        public override void HandleSearch()
        {
            LoadDataSetAndAssignToGrid();
        }

        /// <summary>
        /// Runs the shared select for a single account and copies the result into the existing grid
        /// row, so the row updates in place without rebinding. If the query returns no DataSet or
        /// not exactly one row, the row keeps its old values. The row is still scrolled into view
        /// either way.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
            string sql = GetBaseSelectSql(0);

			sql += " WHERE Account.Oid=" + oid + " ";

			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = cs.GetDataSetFromSql(sql);

			if (ds != null)
			{
                setNonDBFieldsInDataSet(ds);
				if (ds.Tables[0].Rows.Count == 1)
				{
					DataRow dataRow = ds.Tables[0].Rows[0];

					VeldazoDR.CopyFromOneRowToAnotherRow(dataRow, browseRow);
				}
			}
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
		}

        /// <summary>
        /// Returns the first table of the DataSet unchanged; both callers ignore the return value.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dataTable = ds.Tables[0];

            return dataTable;
        }

        private ReceivableAccountDR GetFromCurrentRow()
        {
            // Get the row highlighted in the grid
            DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

            // The row is wrapped as a ReceivableAccountDR so HandleEdit can read its Oid.
            return new ReceivableAccountDR(dataRow);
        }

        /// <summary>
        /// Runs when the edit form accepts, with the saved account DataSet. If this form is already
        /// disposed, it does nothing. Otherwise it takes the Oid from the first row of the first
        /// table and refreshes the first DataTable row with that Oid. Any exception is shown in the
        /// status strip instead of being thrown back to the edit form.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
                return;

            try
            {
                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int iOid = (int)ds.Tables[0].Rows[0]["Oid"];

                    foreach (DataRow dataRow in DataTable.Rows)
                    {
                        ReceivableAccountDR currentRow = new ReceivableAccountDR(dataRow);
                        if (currentRow.Oid == iOid)
                        {
                            UpdateRowFromSelectQuery(iOid, dataRow);
                            break;
                        }
                    }
                }

            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        /// <summary>
        /// Loads the highlighted account's DataSet through the receivable service and opens the
        /// edit form as a child of the same MDI parent. It registers EditCompleteCallback so the
        /// grid row refreshes after saving. Any failure, including a missing highlighted row, is
        /// shown in the status strip.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                ReceivableAccountDR dr = GetFromCurrentRow();
                if (dr == null)
                    throw new Exception("Highlighted record not found to edit");

                int oid = dr.Oid;

                ReceivableService rsb = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet ds = rsb.GetReceivableAccountDataSet(true, oid, false, true);

                ReceivableAccountEdit rae = new ReceivableAccountEdit();
                rae.MdiParent = this.MdiParent;
                rae.DataSet = ds;
                rae.AcceptHandler = new GenericForm.Callback(this.EditCompleteCallback);
                rae.Show();

                // The Communication tab is selected after Show, so the form opens on that page.
                rae.tabControl1.SelectedTab = rae.tabPage_Communication;
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
                return;
            }
        }

        /// <summary>
        /// Applies the base form's default grid settings once the form is loaded.
        /// </summary>
        private void ReceivableOverdueManagementBrowse_Load(object sender, EventArgs e)
        {
            SetDefaultControlDetails(dataGridViewBase1);
          
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed designer components are disposed only on an explicit Dispose, not during
            // finalization. The base class then releases its own resources.
            if( disposing )
            {
                if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableOverdueManagementBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.switchEdit_ManagedAccount = new Veldazo.SwitchEdit();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentTermsString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.staffLookup_Entity = new Veldazo.StaffLookup();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.baseCombo_OverdueSelection = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.switchEdit_NotManagedAccounts = new Veldazo.SwitchEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.switchEdit_ExceedCreditLimit = new Veldazo.SwitchEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.staffLookup_Account = new Veldazo.StaffLookup();
            this.baseCombo_PaymentTermsSelection = new Veldazo.BaseCombo();
            this.label42 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(359, 525);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(469, 525);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(689, 525);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(579, 525);
            // 
            // switchEdit_ManagedAccount
            // 
            this.switchEdit_ManagedAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ManagedAccount.Location = new System.Drawing.Point(614, 423);
            this.switchEdit_ManagedAccount.Name = "switchEdit_ManagedAccount";
            this.switchEdit_ManagedAccount.Size = new System.Drawing.Size(175, 20);
            this.switchEdit_ManagedAccount.TabIndex = 11;
            this.switchEdit_ManagedAccount.Text = "Managed Accounts";
            this.switchEdit_ManagedAccount.UseVisualStyleBackColor = true;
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
            this.Column5,
            this.Column16,
            this.Column18,
            this.Column17,
            this.Column6,
            this.Column11,
            this.Column4,
            this.Column7,
            this.Column9,
            this.Column10,
            this.Column12,
            this.Column8,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column19,
            this.ColumnBalance,
            this.PaymentTermsString});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 3);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 412);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "AccountDescription";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Account Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "BranchCode";
            this.Column3.HeaderText = "Branch";
            this.Column3.Name = "Column3";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "OverdueNotes";
            this.Column5.FillWeight = 200F;
            this.Column5.HeaderText = "Overdue Notes";
            this.Column5.Name = "Column5";
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "OverdueNextActionDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.Column16.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column16.HeaderText = "Next Action Date";
            this.Column16.Name = "Column16";
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "LastSettlorTransactionDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.Column18.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column18.HeaderText = "Last Payment";
            this.Column18.Name = "Column18";
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "LastSettlorTransactionAmount";
            this.Column17.HeaderText = "Last Payment";
            this.Column17.Name = "Column17";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "OpenedDate";
            dataGridViewCellStyle3.Format = "dd-MMM-yy";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.HeaderText = "Opened";
            this.Column6.Name = "Column6";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "StaffCode";
            this.Column11.HeaderText = "Entity Staff";
            this.Column11.Name = "Column11";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "OverdueCreditStaffCode";
            this.Column4.HeaderText = "Overdue Staff";
            this.Column4.Name = "Column4";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "MonthThis";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column7.HeaderText = "Month This";
            this.Column7.Name = "Column7";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "Month1";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.Column9.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column9.HeaderText = "Month 1";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "Month2";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column10.HeaderText = "Month 2";
            this.Column10.Name = "Column10";
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "Month3";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n2";
            this.Column12.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column12.HeaderText = "Month3";
            this.Column12.Name = "Column12";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Month4";
            this.Column8.HeaderText = "Month 4";
            this.Column8.Name = "Column8";
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "Month5";
            this.Column13.HeaderText = "Month 5";
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "Month6";
            this.Column14.HeaderText = "Month 6";
            this.Column14.Name = "Column14";
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "Unallocated";
            this.Column15.HeaderText = "Unallocated";
            this.Column15.Name = "Column15";
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "CreditLimit";
            this.Column19.HeaderText = "Credit Limit";
            this.Column19.Name = "Column19";
            // 
            // ColumnBalance
            // 
            this.ColumnBalance.DataPropertyName = "Balance";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n2";
            this.ColumnBalance.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnBalance.HeaderText = "Balance";
            this.ColumnBalance.Name = "ColumnBalance";
            // 
            // PaymentTermsString
            // 
            this.PaymentTermsString.DataPropertyName = "PaymentTermsString";
            this.PaymentTermsString.HeaderText = "Payment Terms";
            this.PaymentTermsString.Name = "PaymentTermsString";
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(12, 438);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(265, 20);
            this.branchLookUp1.TabIndex = 2;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // staffLookup_Entity
            // 
            this.staffLookup_Entity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staffLookup_Entity.IntValue = 0;
            this.staffLookup_Entity.Location = new System.Drawing.Point(12, 478);
            this.staffLookup_Entity.Name = "staffLookup_Entity";
            this.staffLookup_Entity.ReadOnly = false;
            this.staffLookup_Entity.Size = new System.Drawing.Size(265, 20);
            this.staffLookup_Entity.TabIndex = 4;
            this.staffLookup_Entity.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(12, 418);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(265, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Branch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(12, 458);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(265, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "Staff responsible for Entity";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_OverdueSelection
            // 
            this.baseCombo_OverdueSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_OverdueSelection.DataSource = null;
            this.baseCombo_OverdueSelection.DisplayMember = "";
            this.baseCombo_OverdueSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_OverdueSelection.Location = new System.Drawing.Point(295, 437);
            this.baseCombo_OverdueSelection.Name = "baseCombo_OverdueSelection";
            this.baseCombo_OverdueSelection.ReadOnly = false;
            this.baseCombo_OverdueSelection.Size = new System.Drawing.Size(149, 21);
            this.baseCombo_OverdueSelection.TabIndex = 8;
            this.baseCombo_OverdueSelection.ValueMember = "";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(293, 418);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "Overdue Selection";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_NotManagedAccounts
            // 
            this.switchEdit_NotManagedAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NotManagedAccounts.Location = new System.Drawing.Point(614, 441);
            this.switchEdit_NotManagedAccounts.Name = "switchEdit_NotManagedAccounts";
            this.switchEdit_NotManagedAccounts.Size = new System.Drawing.Size(175, 20);
            this.switchEdit_NotManagedAccounts.TabIndex = 12;
            this.switchEdit_NotManagedAccounts.Text = "Not Managed Accounts";
            this.switchEdit_NotManagedAccounts.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(296, 461);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "Next Action Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit1.Location = new System.Drawing.Point(296, 478);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 10;
            // 
            // switchEdit_ExceedCreditLimit
            // 
            this.switchEdit_ExceedCreditLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ExceedCreditLimit.Location = new System.Drawing.Point(614, 461);
            this.switchEdit_ExceedCreditLimit.Name = "switchEdit_ExceedCreditLimit";
            this.switchEdit_ExceedCreditLimit.Size = new System.Drawing.Size(175, 20);
            this.switchEdit_ExceedCreditLimit.TabIndex = 13;
            this.switchEdit_ExceedCreditLimit.Text = "Exceeds Credit Limit";
            this.switchEdit_ExceedCreditLimit.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(12, 498);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(265, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Staff responsible for Account";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup_Account
            // 
            this.staffLookup_Account.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staffLookup_Account.IntValue = 0;
            this.staffLookup_Account.Location = new System.Drawing.Point(12, 518);
            this.staffLookup_Account.Name = "staffLookup_Account";
            this.staffLookup_Account.ReadOnly = false;
            this.staffLookup_Account.Size = new System.Drawing.Size(265, 20);
            this.staffLookup_Account.TabIndex = 6;
            this.staffLookup_Account.Value = ((object)(0));
            // 
            // baseCombo_PaymentTermsSelection
            // 
            this.baseCombo_PaymentTermsSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_PaymentTermsSelection.DataSource = null;
            this.baseCombo_PaymentTermsSelection.DisplayMember = "";
            this.baseCombo_PaymentTermsSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PaymentTermsSelection.Location = new System.Drawing.Point(450, 437);
            this.baseCombo_PaymentTermsSelection.Name = "baseCombo_PaymentTermsSelection";
            this.baseCombo_PaymentTermsSelection.ReadOnly = false;
            this.baseCombo_PaymentTermsSelection.Size = new System.Drawing.Size(158, 21);
            this.baseCombo_PaymentTermsSelection.TabIndex = 16;
            this.baseCombo_PaymentTermsSelection.ValueMember = "";
            // 
            // label42
            // 
            this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label42.Location = new System.Drawing.Point(450, 424);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(158, 14);
            this.label42.TabIndex = 15;
            this.label42.Text = "Invoice Payment terms";
            this.label42.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ReceivableOverdueManagementBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.baseCombo_PaymentTermsSelection);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.staffLookup_Account);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_ExceedCreditLimit);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.switchEdit_NotManagedAccounts);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.baseCombo_OverdueSelection);
            this.Controls.Add(this.switchEdit_ManagedAccount);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.staffLookup_Entity);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Name = "ReceivableOverdueManagementBrowse";
            this.Text = "Receivable Overdue Management Browse";
            this.Load += new System.EventHandler(this.ReceivableOverdueManagementBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.staffLookup_Entity, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.switchEdit_ManagedAccount, 0);
            this.Controls.SetChildIndex(this.baseCombo_OverdueSelection, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotManagedAccounts, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_ExceedCreditLimit, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.staffLookup_Account, 0);
            this.Controls.SetChildIndex(this.label42, 0);
            this.Controls.SetChildIndex(this.baseCombo_PaymentTermsSelection, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
