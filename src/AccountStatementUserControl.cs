/*
 * A Windows Forms control that shows one account's statement settings and its past statements, and
 * lets the user preview a past statement, create a one-off statement or email a copy of one.
 * Initialise stores the account id and type flags and binds the settings editors to a
 * BindingSource supplied by the caller. The grid of past statements loads once, the first time the
 * control becomes visible, from a SQL query filtered by the stored account id, so Initialise must
 * run before the control is first shown. The handlers read the stored flags and the highlighted
 * grid row and call services from ClientApplicationManager.Instance.Factory. Each handler catches
 * its exceptions and writes the message to the hosting BaseForm's status strip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class AccountStatementUserControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The account whose statements are listed and acted on. Only Initialise sets it, and until
        /// then it is 0, which the load query would use as its filter.
        /// </summary>
        int AccountOid;
        /// <summary>
        /// Account-type flags from the caller. IsReceivableAccount decides whether the receivable
        /// manager settings are read, and the flags are passed on to the report and service calls.
        /// </summary>
        bool IsReceivableAccount;
        bool IsPayableAccount;
        bool IsDepositAccount;
        bool IsFixedLoanAccount;
        bool IsVariableLoanAccount;

        /// <summary>
        /// Initialise copies this into the contact point lookup at its last step, so it must be
        /// assigned before Initialise is called. A later assignment does not reach the lookup.
        /// </summary>
        public EntityLookup EntityLookup;

        /// <summary>
        /// The frequency combo gets its items from enumFrequency, with Monthly preselected, before
        /// Initialise adds the SelectedValue binding to StatementFrequency.
        /// </summary>
        public AccountStatementUserControl()
        {
            InitializeComponent();

            this.baseCombo_Frequency.InitialiseComboUsingEnum(typeof(enumFrequency), enumFrequency.Monthly);
        }

        /// <summary>
        /// Call this once per instance. A second call would add a second binding for the same
        /// control property, and Windows Forms rejects that with an exception.
        /// </summary>
        public void Initialise(BindingSource bindingSource, int accountOid, bool isReceivableAccount, bool isPayableAccount,
            bool isDepositAccount, bool isFixedLoanAccount, bool isVariableLoanAccount)
        {
            this.AccountOid = accountOid;

            this.IsReceivableAccount = isReceivableAccount;
            this.IsPayableAccount = isPayableAccount;
            this.IsDepositAccount = isDepositAccount;
            this.IsFixedLoanAccount = isFixedLoanAccount;
            this.IsVariableLoanAccount = isVariableLoanAccount;

            this.dataGridViewBase1.SetDefaultsForADataGridView();

            this.contactPointLookUp1.DataBindings.Add(new Binding("Value", bindingSource, "StatementContactPoint", true));
            this.baseCombo_Frequency.DataBindings.Add(new Binding("SelectedValue", bindingSource, "StatementFrequency", true));
            this.dateEdit_LastStatement.DataBindings.Add(new Binding("Value", bindingSource, "StatementLastDate", true));
            this.dateEdit_NextStatement.DataBindings.Add(new Binding("Value", bindingSource, "StatementNextDate", true));

            this.integerEdit_LastStatement.DataBindings.Add(new Binding("Value", bindingSource, "StatementLastNo", true));
            // These integer editors and the last-date editor are read-only in the designer, so
            // their bindings only display values.
            this.integerEdit_Pending.DataBindings.Add(new Binding("Value", bindingSource, "StatementTransactionCountSinceLastStatement", true));
            
            this.switchEdit_SubstitueOutstanding.DataBindings.Add(new Binding("Checked", bindingSource, "StatementSubstituteOutstanding", true));
            
            // This copies the current EntityLookup reference at this moment, which is why
            // EntityLookup must already be set.
            this.contactPointLookUp1.AssociatedEntityLookUp = this.EntityLookup;
        }

        /// <summary>
        /// Ensures the statement query runs once per instance. It is never reset, so a statement
        /// created with the one-off button does not appear in the grid while this instance lives.
        /// </summary>
        bool loaded = false;
        private void AccountStatementUserControl_VisibleChanged(object sender, EventArgs e)
        {
            // The DesignMode test keeps the designer from calling the services when it shows the
            // control.
            if (this.Visible == true && this.loaded == false && this.DesignMode == false)
            {
                this.loaded = true;

                this.dataGridViewBase1.SetDefaultsForADataGridView();
                
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                String sql;

                sql = "SELECT ";
                sql += " AccountStatement.* ";

                sql += " FROM AccountStatement ";

                // AccountOid is an int, so the text stays numeric. For example, 42 gives "WHERE
                // AccountStatement.OID is not null and Account=42 ORDER BY Oid DESC", which puts
                // the highest Oid first.
                sql += " WHERE AccountStatement.OID is not null and Account=" + this.AccountOid;
                sql += " ORDER BY Oid DESC";
                
                DataSet dataSet = commonService.GetDataSetFromSql(sql);

                // The grid's designer columns pick fields from this table by DataPropertyName,
                // such as StatementNo, ClosingDate and Overdue1.
                this.dataGridViewBase1.DataSource = dataSet.Tables[0];
            }
        }

        /// <summary>
        /// Previews the statement in the highlighted row, passing all four account-type flags
        /// stored by Initialise.
        /// </summary>
        private void dataGridViewBase1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                AccountStatementDR accountStatementDR = new AccountStatementDR(dataRow);

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // Both options default to false and are replaced only for receivable accounts,
                // from the receivable manager record.
                Boolean receivableStatementPrintBranchDetails = false;
                Boolean receivableStatementSuppressAccountType = false;

                if (this.IsReceivableAccount == true)
                {
                    ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                    receivableStatementPrintBranchDetails = receivableManagerDR.ReceivableStatementPrintBranchDetails;
                    receivableStatementSuppressAccountType = receivableManagerDR.ReceivableStatementSuppressAccountType;
                }

                Veldazo.Report.AccountStatementReport accountStatementReport = new Veldazo.Report.AccountStatementReport();
                accountStatementReport.Init(accountStatementDR.Oid, this.IsReceivableAccount, this.IsDepositAccount, this.IsFixedLoanAccount, this.IsVariableLoanAccount,
                    false, "", receivableStatementPrintBranchDetails, receivableStatementSuppressAccountType
                    );

                accountStatementReport.ShowPreview();
            }
            catch (Exception ex)
            {
                // Validation and service errors alike end up as text in the host form's status
                // strip, not as a dialog.
                BaseForm baseForm = this.FindForm() as BaseForm;
                baseForm.StatusStripText = ex.Message;
            }
        }

        private void button_CreateStatement_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled and the wait cursor stays on while the statement is
                // created and previewed. The finally block restores both whether the call succeeds
                // or throws.
                this.Cursor = Cursors.WaitCursor;
                this.button_CreateStatement.Enabled = false;

                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                
                DateTime oneOffDate = this.dateEdit_OneOffStatement.DateTimeValue;

                // DateTime.MinValue is taken to mean that no one-off date was entered.
                if (oneOffDate == DateTime.MinValue)
                {
                    this.dateEdit_OneOffStatement.Focus();
                    throw new Exception("The One Off Date must be entered");
                }

                // Today's date passes this check, while tomorrow's date moves focus back to the
                // date editor and throws.
                if (oneOffDate > DateTime.Today)
                {
                    this.dateEdit_OneOffStatement.Focus();
                    throw new Exception("The One Off Date Statement date must not be greater than today.");
                }

                // The returned statement Oid is passed straight to the report preview. The grid is
                // not reloaded.
                int accountStatementOid = accountService.CreateOneOffStatementForAccount(
                    this.AccountOid, 
                    oneOffDate, 
                    this.IsReceivableAccount, 
                    this.IsPayableAccount);

                Boolean receivableStatementPrintBranchDetails = false;
                Boolean receivableStatementSuppressAccountType = false;

                if (this.IsReceivableAccount == true)
                {
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                    receivableStatementPrintBranchDetails = receivableManagerDR.ReceivableStatementPrintBranchDetails;
                    receivableStatementSuppressAccountType = receivableManagerDR.ReceivableStatementSuppressAccountType;
                }


                Veldazo.Report.AccountStatementReport accountStatementReport = new Veldazo.Report.AccountStatementReport();
                // Unlike the double-click preview, this call passes false for both loan flags
                // whatever the account type.
                accountStatementReport.Init(accountStatementOid, this.IsReceivableAccount, this.IsDepositAccount, false, false,
                        false, "", receivableStatementPrintBranchDetails, receivableStatementSuppressAccountType);
            
                accountStatementReport.ShowPreview();
            }
            catch (Exception ex)
            {
                BaseForm baseForm = this.FindForm() as BaseForm;
                baseForm.StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.button_CreateStatement.Enabled = true;
            }

        }

        /// <summary>
        /// Emails a copy of the highlighted statement to the contact point currently chosen in the
        /// lookup editor. All checks run before anything is sent.
        /// </summary>
        private void button_EmailCopy_Click(object sender, EventArgs e)
        {
            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                DataRow dataRow = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                AccountStatementDR accountStatementDR = new AccountStatementDR(dataRow);
                
                // Get the contact point email address

                int contactPointOid = this.contactPointLookUp1.IntValue;

                // 0 is the lookup's designer default and is treated as no contact point chosen.
                if (contactPointOid == 0)
                {
                    this.contactPointLookUp1.Focus();
                    throw new Exception("Statement Contact Point must be set");
                }

                DataSet contactPointDataSet = commonService.GetContactPointDataSet(false, contactPointOid);
                ContactPointDR contactPointDR = new ContactPointDR(contactPointDataSet);
                
                // Both enum values are cast to int, so the check compares their numeric values.
                if ((int)contactPointDR.Type != (int)enumContactPointType.EmailAddress)
                {
                    this.contactPointLookUp1.Focus();
                    throw new Exception("Statement Contact Point must be an email address");
                }

                accountService.EmailStatementCopyForAccount(
                    accountStatementDR.Oid,
                    contactPointDR, this.IsReceivableAccount, this.IsDepositAccount,
                    this.IsFixedLoanAccount, this.IsVariableLoanAccount);

                // This message is reached only when every check passed and the service call
                // returned without throwing.
                MessageBox.Show("Email copy sent");
            }
            catch (Exception ex)
            {
                BaseForm baseForm = this.FindForm() as BaseForm;
                baseForm.StatusStripText = ex.Message;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label44;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label38;
        private SwitchEdit switchEdit_SubstitueOutstanding;
        private ContactPointLookUp contactPointLookUp1;
        private BaseCombo baseCombo_Frequency;
        private DateEdit dateEdit_LastStatement;
        private DateEdit dateEdit_NextStatement;
        private IntegerEdit integerEdit_Pending;
        private IntegerEdit integerEdit_LastStatement;
        /// <summary>
        /// Lists past statements with the columns StatementNo, ClosingDate, ClosingBalance,
        /// OpeningDate, OpeningBalance and Overdue1 to Overdue6. A double-click opens the
        /// highlighted row as a report preview.
        /// </summary>
        private DataGridViewBase dataGridViewBase1;
        private Button button_CreateStatement;
        private Label label1;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer, and only
            // if the designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.StatementNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClosingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClosingBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpeningDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpeningBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Overdue6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.integerEdit_LastStatement = new Veldazo.IntegerEdit();
            this.integerEdit_Pending = new Veldazo.IntegerEdit();
            this.dateEdit_NextStatement = new Veldazo.DateEdit();
            this.dateEdit_LastStatement = new Veldazo.DateEdit();
            this.baseCombo_Frequency = new Veldazo.BaseCombo();
            this.contactPointLookUp1 = new Veldazo.ContactPointLookUp();
            this.switchEdit_SubstitueOutstanding = new Veldazo.SwitchEdit();
            this.button_CreateStatement = new Veldazo.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit_OneOffStatement = new Veldazo.DateEdit();
            this.button_EmailCopy = new Veldazo.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(454, 52);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(106, 20);
            this.label44.TabIndex = 11;
            this.label44.Text = "Pending Trans";
            this.label44.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(454, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(106, 20);
            this.label43.TabIndex = 7;
            this.label43.Text = "Last No";
            this.label43.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(3, 80);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(307, 20);
            this.label42.TabIndex = 3;
            this.label42.Text = "Frequency";
            this.label42.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(329, 52);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(106, 20);
            this.label41.TabIndex = 9;
            this.label41.Text = "Next Date";
            this.label41.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(329, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(106, 20);
            this.label40.TabIndex = 5;
            this.label40.Text = "Last Date";
            this.label40.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(3, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(307, 20);
            this.label38.TabIndex = 0;
            this.label38.Text = "Statement Contact Point";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StatementNo,
            this.ClosingDate,
            this.ClosingBalance,
            this.OpeningDate,
            this.OpeningBalance,
            this.Overdue1,
            this.Overdue2,
            this.Overdue3,
            this.Overdue4,
            this.Overdue5,
            this.Overdue6});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 132);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(767, 247);
            this.dataGridViewBase1.TabIndex = 14;
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.dataGridViewBase1_DoubleClick);
            // 
            // StatementNo
            // 
            this.StatementNo.DataPropertyName = "StatementNo";
            this.StatementNo.HeaderText = "No";
            this.StatementNo.Name = "StatementNo";
            // 
            // ClosingDate
            // 
            this.ClosingDate.DataPropertyName = "ClosingDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.ClosingDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.ClosingDate.HeaderText = "Closing";
            this.ClosingDate.Name = "ClosingDate";
            // 
            // ClosingBalance
            // 
            this.ClosingBalance.DataPropertyName = "ClosingBalance";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.ClosingBalance.DefaultCellStyle = dataGridViewCellStyle2;
            this.ClosingBalance.HeaderText = "Closing";
            this.ClosingBalance.Name = "ClosingBalance";
            // 
            // OpeningDate
            // 
            this.OpeningDate.DataPropertyName = "OpeningDate";
            dataGridViewCellStyle3.Format = "dd-MMM-yy";
            this.OpeningDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.OpeningDate.HeaderText = "Opening";
            this.OpeningDate.Name = "OpeningDate";
            // 
            // OpeningBalance
            // 
            this.OpeningBalance.DataPropertyName = "OpeningBalance";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.OpeningBalance.DefaultCellStyle = dataGridViewCellStyle4;
            this.OpeningBalance.HeaderText = "Opening";
            this.OpeningBalance.Name = "OpeningBalance";
            // 
            // Overdue1
            // 
            this.Overdue1.DataPropertyName = "Overdue1";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.Overdue1.DefaultCellStyle = dataGridViewCellStyle5;
            this.Overdue1.HeaderText = "Month 1";
            this.Overdue1.Name = "Overdue1";
            // 
            // Overdue2
            // 
            this.Overdue2.DataPropertyName = "Overdue2";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.Overdue2.DefaultCellStyle = dataGridViewCellStyle6;
            this.Overdue2.HeaderText = "Month 2";
            this.Overdue2.Name = "Overdue2";
            // 
            // Overdue3
            // 
            this.Overdue3.DataPropertyName = "Overdue3";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n2";
            this.Overdue3.DefaultCellStyle = dataGridViewCellStyle7;
            this.Overdue3.HeaderText = "Month 3";
            this.Overdue3.Name = "Overdue3";
            // 
            // Overdue4
            // 
            this.Overdue4.DataPropertyName = "Overdue4";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n2";
            this.Overdue4.DefaultCellStyle = dataGridViewCellStyle8;
            this.Overdue4.HeaderText = "Month 4";
            this.Overdue4.Name = "Overdue4";
            // 
            // Overdue5
            // 
            this.Overdue5.DataPropertyName = "Overdue5";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "n2";
            this.Overdue5.DefaultCellStyle = dataGridViewCellStyle9;
            this.Overdue5.HeaderText = "Month 5";
            this.Overdue5.Name = "Overdue5";
            // 
            // Overdue6
            // 
            this.Overdue6.DataPropertyName = "Overdue6";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "n2";
            this.Overdue6.DefaultCellStyle = dataGridViewCellStyle10;
            this.Overdue6.HeaderText = "Month 6+";
            this.Overdue6.Name = "Overdue6";
            // 
            // integerEdit_LastStatement
            // 
            this.integerEdit_LastStatement.BackColor = System.Drawing.Color.DimGray;
            this.integerEdit_LastStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_LastStatement.ForeColor = System.Drawing.Color.Magenta;
            this.integerEdit_LastStatement.Location = new System.Drawing.Point(454, 20);
            this.integerEdit_LastStatement.Name = "integerEdit_LastStatement";
            this.integerEdit_LastStatement.ReadOnly = true;
            this.integerEdit_LastStatement.Size = new System.Drawing.Size(106, 20);
            this.integerEdit_LastStatement.TabIndex = 8;
            this.integerEdit_LastStatement.TabStop = false;
            // 
            // integerEdit_Pending
            // 
            this.integerEdit_Pending.BackColor = System.Drawing.Color.DimGray;
            this.integerEdit_Pending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_Pending.ForeColor = System.Drawing.Color.Magenta;
            this.integerEdit_Pending.Location = new System.Drawing.Point(454, 72);
            this.integerEdit_Pending.Name = "integerEdit_Pending";
            this.integerEdit_Pending.ReadOnly = true;
            this.integerEdit_Pending.Size = new System.Drawing.Size(106, 20);
            this.integerEdit_Pending.TabIndex = 12;
            this.integerEdit_Pending.TabStop = false;
            // 
            // dateEdit_NextStatement
            // 
            this.dateEdit_NextStatement.Location = new System.Drawing.Point(329, 72);
            this.dateEdit_NextStatement.Name = "dateEdit_NextStatement";
            this.dateEdit_NextStatement.Size = new System.Drawing.Size(106, 20);
            this.dateEdit_NextStatement.TabIndex = 10;
            // 
            // dateEdit_LastStatement
            // 
            this.dateEdit_LastStatement.Location = new System.Drawing.Point(329, 20);
            this.dateEdit_LastStatement.Name = "dateEdit_LastStatement";
            this.dateEdit_LastStatement.ReadOnly = true;
            this.dateEdit_LastStatement.Size = new System.Drawing.Size(106, 20);
            this.dateEdit_LastStatement.TabIndex = 6;
            // 
            // baseCombo_Frequency
            // 
            this.baseCombo_Frequency.DataSource = null;
            this.baseCombo_Frequency.DisplayMember = "";
            this.baseCombo_Frequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Frequency.Location = new System.Drawing.Point(3, 100);
            this.baseCombo_Frequency.Name = "baseCombo_Frequency";
            this.baseCombo_Frequency.ReadOnly = false;
            this.baseCombo_Frequency.Size = new System.Drawing.Size(307, 21);
            this.baseCombo_Frequency.TabIndex = 4;
            this.baseCombo_Frequency.ValueMember = "";
            // 
            // contactPointLookUp1
            // 
            this.contactPointLookUp1.IntValue = 0;
            this.contactPointLookUp1.Location = new System.Drawing.Point(3, 20);
            this.contactPointLookUp1.Name = "contactPointLookUp1";
            this.contactPointLookUp1.ReadOnly = false;
            this.contactPointLookUp1.Size = new System.Drawing.Size(307, 20);
            this.contactPointLookUp1.TabIndex = 1;
            this.contactPointLookUp1.Value = 0;
            // 
            // switchEdit_SubstitueOutstanding
            // 
            this.switchEdit_SubstitueOutstanding.Location = new System.Drawing.Point(3, 50);
            this.switchEdit_SubstitueOutstanding.Name = "switchEdit_SubstitueOutstanding";
            this.switchEdit_SubstitueOutstanding.Size = new System.Drawing.Size(307, 20);
            this.switchEdit_SubstitueOutstanding.TabIndex = 2;
            this.switchEdit_SubstitueOutstanding.Text = "Substitute Outstanding";
            this.switchEdit_SubstitueOutstanding.UseVisualStyleBackColor = true;
            // 
            // button_CreateStatement
            // 
            this.button_CreateStatement.Location = new System.Drawing.Point(580, 40);
            this.button_CreateStatement.Name = "button_CreateStatement";
            this.button_CreateStatement.Size = new System.Drawing.Size(165, 23);
            this.button_CreateStatement.TabIndex = 13;
            this.button_CreateStatement.Text = "Create One Off Statement";
            this.button_CreateStatement.UseVisualStyleBackColor = true;
            this.button_CreateStatement.Click += new System.EventHandler(this.button_CreateStatement_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(580, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "One Off Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_OneOffStatement
            // 
            this.dateEdit_OneOffStatement.Location = new System.Drawing.Point(580, 20);
            this.dateEdit_OneOffStatement.Name = "dateEdit_OneOffStatement";
            this.dateEdit_OneOffStatement.Size = new System.Drawing.Size(106, 20);
            this.dateEdit_OneOffStatement.TabIndex = 16;
            // 
            // button_EmailCopy
            // 
            this.button_EmailCopy.Location = new System.Drawing.Point(580, 98);
            this.button_EmailCopy.Name = "button_EmailCopy";
            this.button_EmailCopy.Size = new System.Drawing.Size(165, 23);
            this.button_EmailCopy.TabIndex = 17;
            this.button_EmailCopy.Text = "Email Statement Copy";
            this.button_EmailCopy.UseVisualStyleBackColor = true;
            this.button_EmailCopy.Click += new System.EventHandler(this.button_EmailCopy_Click);
            // 
            // AccountStatementUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_EmailCopy);
            this.Controls.Add(this.dateEdit_OneOffStatement);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_CreateStatement);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.integerEdit_LastStatement);
            this.Controls.Add(this.integerEdit_Pending);
            this.Controls.Add(this.dateEdit_NextStatement);
            this.Controls.Add(this.dateEdit_LastStatement);
            this.Controls.Add(this.baseCombo_Frequency);
            this.Controls.Add(this.contactPointLookUp1);
            this.Controls.Add(this.switchEdit_SubstitueOutstanding);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label38);
            this.Name = "AccountStatementUserControl";
            this.Size = new System.Drawing.Size(770, 379);
            this.VisibleChanged += new System.EventHandler(this.AccountStatementUserControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// This date is not data-bound. Only the one-off statement handler reads it, through
        /// DateTimeValue.
        /// </summary>
        private DateEdit dateEdit_OneOffStatement;
        /// <summary>
        /// The date columns use the dd-MMM-yy format, and the balance and overdue columns are
        /// right-aligned with n2. Overdue1 to Overdue6 are headed Month 1 to Month 6+.
        /// </summary>
        private DataGridViewTextBoxColumn StatementNo;
        private DataGridViewTextBoxColumn ClosingDate;
        private DataGridViewTextBoxColumn ClosingBalance;
        private DataGridViewTextBoxColumn OpeningDate;
        private DataGridViewTextBoxColumn OpeningBalance;
        private DataGridViewTextBoxColumn Overdue1;
        private DataGridViewTextBoxColumn Overdue2;
        private DataGridViewTextBoxColumn Overdue3;
        private DataGridViewTextBoxColumn Overdue4;
        private DataGridViewTextBoxColumn Overdue5;
        private DataGridViewTextBoxColumn Overdue6;
        /// <summary>
        /// This button is public, unlike the other controls here, so code outside the control can
        /// reach it.
        /// </summary>
        public Button button_EmailCopy;
    }
}
