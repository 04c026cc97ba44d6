/*
 * Lists pay detail records, joined to their staff member, approving staff member and branch, in a
 * grid that can be filtered by period end date, staff, branch and several switches. Load,
 * HandleSearch and HandleClear all go through loadDataSetAndAssignToGrid, which turns the filter
 * controls into a WHERE clause on the shared base select and binds the result to the grid and to
 * the DataTable field. Editing opens PayDetailEdit with EditCompleteCallback, which re-selects
 * that one record by Oid and copies it into the matching grid row. AddCompleteCallback adds rows
 * the same way. Buttons preview one payslip or transport every listed payslip in turn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public class PayDetailBrowse : BaseBrowseForm
    {
        private System.ComponentModel.IContainer components;

        private Label label2;
        private Label label1;
        private DataGridViewBase dataGridViewBase1;
        private Label label3;
        private SwitchEdit switchEdit_NotCheckedByEmployee;
        private DateEdit dateEdit1;
        private StaffLookup staffLookup1;
        private BranchLookUp branchLookUp1;
        /// <summary>
        /// Public, and Show may disable it and force it checked for users without the full pay
        /// detail maintenance role.
        /// </summary>
        public SwitchEdit switchEdit_ShowOnlyIApprove;
        private SwitchEdit switchEdit_PaySlipsRequired;
        private Button button_PreviewPayslip;
        private SwitchEdit switchEdit_NotProcessedOrPosted;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewCheckBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        public SwitchEdit switchEdit_NotApproved;
        private Button button_SendPrintAll;
       
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer,
            // and only if a container was created.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayDetailBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.switchEdit_NotCheckedByEmployee = new Veldazo.SwitchEdit();
            this.switchEdit_NotApproved = new Veldazo.SwitchEdit();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.switchEdit_ShowOnlyIApprove = new Veldazo.SwitchEdit();
            this.switchEdit_PaySlipsRequired = new Veldazo.SwitchEdit();
            this.button_PreviewPayslip = new Veldazo.Button();
            this.switchEdit_NotProcessedOrPosted = new Veldazo.SwitchEdit();
            this.button_SendPrintAll = new Veldazo.Button();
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
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(118, 434);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 106;
            this.label2.Text = "Staff";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(9, 434);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Period Ending";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column8,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, -1);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 429);
            this.dataGridViewBase1.TabIndex = 103;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "PeriodEndDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Pay Period";
            this.Column1.Name = "Column1";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "PayDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column8.HeaderText = "Pay Date";
            this.Column8.Name = "Column8";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "BranchCode";
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Branch";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "StaffCode";
            this.Column3.FillWeight = 50F;
            this.Column3.HeaderText = "Staff Code";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "StaffDescription";
            this.Column4.FillWeight = 300F;
            this.Column4.HeaderText = "Staff Name";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "CheckedByEmployee";
            this.Column5.HeaderText = "Employee Checked";
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "ApprovedByStaffCode";
            this.Column6.FillWeight = 50F;
            this.Column6.HeaderText = "Approved By";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "ProcessedDateTime";
            dataGridViewCellStyle3.Format = "dd-MMM HH:mm";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column7.HeaderText = "Processed Date Time";
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(118, 474);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 20);
            this.label3.TabIndex = 107;
            this.label3.Text = "Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_NotCheckedByEmployee
            // 
            this.switchEdit_NotCheckedByEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NotCheckedByEmployee.Location = new System.Drawing.Point(371, 454);
            this.switchEdit_NotCheckedByEmployee.Name = "switchEdit_NotCheckedByEmployee";
            this.switchEdit_NotCheckedByEmployee.Size = new System.Drawing.Size(158, 20);
            this.switchEdit_NotCheckedByEmployee.TabIndex = 108;
            this.switchEdit_NotCheckedByEmployee.Text = "Not Checked By Employee";
            this.switchEdit_NotCheckedByEmployee.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NotApproved
            // 
            this.switchEdit_NotApproved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NotApproved.Location = new System.Drawing.Point(371, 477);
            this.switchEdit_NotApproved.Name = "switchEdit_NotApproved";
            this.switchEdit_NotApproved.Size = new System.Drawing.Size(158, 20);
            this.switchEdit_NotApproved.TabIndex = 109;
            this.switchEdit_NotApproved.Text = "Not Approved";
            this.switchEdit_NotApproved.UseVisualStyleBackColor = true;
            // 
            // dateEdit1
            // 
            this.dateEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit1.Location = new System.Drawing.Point(9, 454);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 110;
            // 
            // staffLookup1
            // 
            this.staffLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staffLookup1.IntValue = ((int)(0));
            this.staffLookup1.Location = new System.Drawing.Point(118, 454);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(214, 20);
            this.staffLookup1.TabIndex = 111;
            this.staffLookup1.Value = 0;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = ((int)(0));
            this.branchLookUp1.Location = new System.Drawing.Point(118, 494);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(214, 20);
            this.branchLookUp1.TabIndex = 112;
            this.branchLookUp1.Value = 0;
            // 
            // switchEdit_ShowOnlyIApprove
            // 
            this.switchEdit_ShowOnlyIApprove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ShowOnlyIApprove.Location = new System.Drawing.Point(118, 526);
            this.switchEdit_ShowOnlyIApprove.Name = "switchEdit_ShowOnlyIApprove";
            this.switchEdit_ShowOnlyIApprove.Size = new System.Drawing.Size(214, 20);
            this.switchEdit_ShowOnlyIApprove.TabIndex = 114;
            this.switchEdit_ShowOnlyIApprove.Text = "Show Pay Details  I Approve";
            this.switchEdit_ShowOnlyIApprove.UseVisualStyleBackColor = true;
            // 
            // switchEdit_PaySlipsRequired
            // 
            this.switchEdit_PaySlipsRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_PaySlipsRequired.Location = new System.Drawing.Point(579, 451);
            this.switchEdit_PaySlipsRequired.Name = "switchEdit_PaySlipsRequired";
            this.switchEdit_PaySlipsRequired.Size = new System.Drawing.Size(158, 20);
            this.switchEdit_PaySlipsRequired.TabIndex = 115;
            this.switchEdit_PaySlipsRequired.Text = "Pay Slips Required";
            this.switchEdit_PaySlipsRequired.UseVisualStyleBackColor = true;
            // 
            // button_PreviewPayslip
            // 
            this.button_PreviewPayslip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PreviewPayslip.Location = new System.Drawing.Point(579, 496);
            this.button_PreviewPayslip.Name = "button_PreviewPayslip";
            this.button_PreviewPayslip.Size = new System.Drawing.Size(158, 23);
            this.button_PreviewPayslip.TabIndex = 117;
            this.button_PreviewPayslip.Text = "Preview Highlighted Payslip";
            this.button_PreviewPayslip.UseVisualStyleBackColor = true;
            this.button_PreviewPayslip.Click += new System.EventHandler(this.button_PreviewPayslip_Click_1);
            // 
            // switchEdit_NotProcessedOrPosted
            // 
            this.switchEdit_NotProcessedOrPosted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NotProcessedOrPosted.Location = new System.Drawing.Point(371, 499);
            this.switchEdit_NotProcessedOrPosted.Name = "switchEdit_NotProcessedOrPosted";
            this.switchEdit_NotProcessedOrPosted.Size = new System.Drawing.Size(158, 20);
            this.switchEdit_NotProcessedOrPosted.TabIndex = 118;
            this.switchEdit_NotProcessedOrPosted.Text = "Not Processed or Posted";
            this.switchEdit_NotProcessedOrPosted.UseVisualStyleBackColor = true;
            // 
            // button_SendPrintAll
            // 
            this.button_SendPrintAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SendPrintAll.Location = new System.Drawing.Point(579, 474);
            this.button_SendPrintAll.Name = "button_SendPrintAll";
            this.button_SendPrintAll.Size = new System.Drawing.Size(158, 23);
            this.button_SendPrintAll.TabIndex = 119;
            this.button_SendPrintAll.Text = "Send/Print all Payslips in list";
            this.button_SendPrintAll.UseVisualStyleBackColor = true;
            this.button_SendPrintAll.Click += new System.EventHandler(this.button_SendPrintAll_Click);
            // 
            // PayDetailBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_SendPrintAll);
            this.Controls.Add(this.switchEdit_NotProcessedOrPosted);
            this.Controls.Add(this.button_PreviewPayslip);
            this.Controls.Add(this.switchEdit_PaySlipsRequired);
            this.Controls.Add(this.switchEdit_ShowOnlyIApprove);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.switchEdit_NotApproved);
            this.Controls.Add(this.switchEdit_NotCheckedByEmployee);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "PayDetailBrowse";
            this.Text = "Pay Detail Browse";
            this.Load += new System.EventHandler(this.PayDetailBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotCheckedByEmployee, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotApproved, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.switchEdit_ShowOnlyIApprove, 0);
            this.Controls.SetChildIndex(this.switchEdit_PaySlipsRequired, 0);
            this.Controls.SetChildIndex(this.button_PreviewPayslip, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotProcessedOrPosted, 0);
            this.Controls.SetChildIndex(this.button_SendPrintAll, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        public PayDetailBrowse()
        {
            InitializeComponent();
        }

        public void Show()
        {
            if (!this.DesignMode)
            {
                PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();
                PayManagerDR payManagerDR = payrollService.GetPayManagerDR();
                if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(payManagerDR.PayDetailFullMaintenanceSecurityRole))
                {
                    this.switchEdit_ShowOnlyIApprove.Enabled = false;
                    this.switchEdit_ShowOnlyIApprove.Checked = true;
                }
            }
            base.Show();
        }

        /// <summary>
        /// Table currently bound to the grid, replaced on every search; EditCompleteCallback and
        /// HandleDelete read and change it.
        /// </summary>
        DataTable DataTable;
        CommonService cService;
        PayrollService pService;
        /// <summary>
        /// The services must be fetched before the first load, because loadDataSetAndAssignToGrid
        /// and the edit handlers use them.
        /// </summary>
        private void PayDetailBrowse_Load_1(object sender, EventArgs e)
        {
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            pService = ClientApplicationManager.Instance.Factory.GetPayrollService();

            SetDefaultControlDetails(dataGridViewBase1);
            DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase1).Items.Add(new ToolStripMenuItem("Edit Staff Pay Details", global::Veldazo.Image.Edit, HandleEditStaffEvent));

            loadDataSetAndAssignToGrid();

            dataGridViewBase1.Focus();
        }

        private string GetBaseSelectSql()
        {
            // With CONCAT_NULL_YIELDS_NULL off, SQL Server treats NULL as an empty string when
            // concatenating strings.
            string SQL = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";

            SQL += " PayDetail.*, ";
            SQL += " Staff.Code as StaffCode, "; // used on Browse
            SQL += " Staff.Description as StaffDescription, "; // used on Browse
            SQL += " Branch.Code as BranchCode, ";
            SQL += " APPROVEDStaff.Code as ApprovedByStaffCode ";        
            SQL += " FROM PayDetail ";
            // The inner join drops pay details with no matching staff member. The left joins keep
            // rows without an approver or branch, which then show null codes.
            SQL += "	INNER JOIN Staff on Staff.Oid = PayDetail.Staff ";
            SQL += "	LEFT OUTER JOIN Staff APPROVEDStaff on APPROVEDStaff.Oid = PayDetail.ApprovedByStaff ";
            SQL += "	LEFT OUTER JOIN Branch on Branch.Oid = Staff.Branch ";

            // Ends after the FROM clause so callers can append their own WHERE.
            return SQL;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // Starting with a condition every row meets lets each filter below append with " AND "
            // whether or not an earlier filter was added.
            string SQL_Where = " WHERE PayDetail.Oid is not null ";

            // DateTime.MinValue means no date is chosen; HandleClear resets the editor to it.
            if (dateEdit1.DateTimeValue != DateTime.MinValue)
            {
                SQL_Where = SQL_Where + " AND PayDetail.PeriodEndDate = " + HelperDate.SqlSafe( this.dateEdit1.DateTimeValue );
            }

            // A lookup value of 0 means nothing is selected, so that filter is skipped; the same
            // holds for the branch below.
            if (this.staffLookup1.IntValue != 0)
            {
                SQL_Where = SQL_Where + " AND PayDetail.Staff=" + this.staffLookup1.IntValue;
            }

            if (this.branchLookUp1.IntValue != 0)
            {
                SQL_Where = SQL_Where + " AND Staff.Branch=" + this.branchLookUp1.IntValue;
            }

            if ( switchEdit_NotCheckedByEmployee.Checked )
            {
                // A null CheckedByEmployee counts as not checked.
                SQL_Where = SQL_Where + " AND ( PayDetail.CheckedByEmployee=0 OR PayDetail.CheckedByEmployee is null ) ";
            }

            if (switchEdit_NotApproved.Checked)
            {
                SQL_Where = SQL_Where + " AND PayDetail.ApprovedByStaff is null ";
            }

            if (switchEdit_NotProcessedOrPosted.Checked)
            {
                // Keeps rows missing either the processed time or the general ledger journal.
                SQL_Where = SQL_Where + " AND ( PayDetail.ProcessedDateTime is null or PayDetail.GeneralLedgerJournal is null) ";
            }

            if (switchEdit_ShowOnlyIApprove.Checked)
            {
                int caseStaffOid = ClientApplicationManager.Instance.StaffOid;
                // Keeps pay for staff whose pay approver is the current user, plus the user's own
                // pay. For StaffOid 42 this adds "( Staff.PayApprovalStaff=42 OR PayDetail.Staff =
                // 42 )".
                SQL_Where = SQL_Where + " AND ( Staff.PayApprovalStaff=" + caseStaffOid + " OR PayDetail.Staff = " + caseStaffOid + " ) ";
            }

            if (switchEdit_PaySlipsRequired.Checked)
            {
                SQL_Where = SQL_Where + " AND ( PayDetail.ProcessedDateTime is not null AND PayDetail.PayslipSent <> 1 ) ";
            }

            string SQL = GetBaseSelectSql();
            SQL += SQL_Where;
            // The ordering groups rows by period, then branch, then staff, with Oid breaking ties
            // so the order is stable.
            SQL += " ORDER BY PayDetail.PeriodEndDate, Branch.Code, Staff.Code, PayDetail.Oid ";

            DataSet ds = cService.GetDataSetFromSql(SQL);
                setNonDBFieldsInDataSet(ds); 

            DataTable = ds.Tables[0];

            dataGridViewBase1.DataSource = DataTable;

            // Count shown in the status strip is taken from the grid after binding.
            this.StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

            // With no rows, focus goes to the staff lookup so the user can narrow or change the
            // search.
            if (DataTable.Rows.Count>0)
            {
                dataGridViewBase1.Focus();
            }
            else
            {
                staffLookup1.Focus();
            }
        }

        /// <summary>
        /// In lookup mode, hands the highlighted row to AcceptHandler as a PayDetailDR and returns
        /// true. Any exception is shown in the status strip and returns false. Outside lookup mode,
        /// accepting opens the edit form and returns false.
        /// </summary>
        public override bool HandleAccept()
        {

            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                        PayDetailDR dr = new PayDetailDR(row);
                        AcceptHandler(dr);
                    }
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                    return false;
                }

                return true;
            }
            else
            {
                this.HandleEdit();
                return false;
            }
            
        }

        public override void HandleClear()
        {
            switchEdit_NotApproved.Checked = false;
            switchEdit_NotCheckedByEmployee.Checked = false;
            switchEdit_NotProcessedOrPosted.Checked = false;
            switchEdit_PaySlipsRequired.Checked = false;

            if (this.staffLookup1.ReadOnly==false)
            {
                this.staffLookup1.IntValue = 0;
            }
             if (this.branchLookUp1.ReadOnly == false)
            {
                this.branchLookUp1.IntValue = 0;
            }
            if (switchEdit_ShowOnlyIApprove.Enabled)
            {
               this.switchEdit_ShowOnlyIApprove.Checked = false;
            }

            this.dateEdit1.DateTimeValue = DateTime.MinValue;

            this.HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-selects one record through the same joins, so joined columns such as StaffCode and
        /// ApprovedByStaffCode also refresh. The copy happens only when exactly one row comes back;
        /// otherwise browseRow keeps its old values. Either way the row is scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string SQL = GetBaseSelectSql();
            SQL += " WHERE PayDetail.Oid=" + oid + " ";
            DataSet ds = cService.GetDataSetFromSql(SQL);
                setNonDBFieldsInDataSet(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow fromRow = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(fromRow, browseRow);
            }
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }

        /// <summary>
        /// Builds a PayDetailDR around each row of the first table and discards it, so any effect
        /// on the rows comes from that constructor. Returns the same first table.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dt = ds.Tables[0];

            foreach (DataRow row in dt.Rows)
            {
                PayDetailDR FEdrDR = new PayDetailDR(row);
            }
            return dt;
        }

        /// <summary>
        /// Does nothing if the form is already closed or the callback object is not a DataSet.
        /// Reads the first row of the first table; an empty table throws and the message goes to
        /// the status strip.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                DataSet ds = callBackObject as DataSet;

                if (ds == null)
                {
                    return;
                }

                PayDetailDR dr = new PayDetailDR(ds.Tables[0].Rows[0]);

                DataTable dt = this.dataGridViewBase1.DataSource as DataTable;
                // With no table bound yet, a fresh one-row table is selected and bound in its
                // place.
                if (dt == null)
                {
                    string SQL = GetBaseSelectSql();
                    SQL = SQL + " WHERE PayDetail.Oid = " + dr.Oid;
                    DataSet dsr = cService.GetDataSetFromSql(SQL);
                    System.Data.DataTable dtr = setNonDBFieldsInDataSet(dsr);
                    this.dataGridViewBase1.DataSource = dtr;
                }
                else
                {
                    DataRow row = dt.NewRow();
                    dt.Rows.Add(row);
                    // The new row gets its Oid before the refresh, so it still carries its key if
                    // the re-select finds nothing.
                    row["Oid"] = dr.Oid;
                    UpdateRowFromSelectQuery(dr.Oid, row);
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Ignored once the form is closed. Otherwise the grid row with the returned Oid is
        /// refreshed from the database. The cast requires the Oid column to hold an int.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                DataSet ds = callbackObject as DataSet;

                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int rowOid = (int)ds.Tables[0].Rows[0]["Oid"];

                    // Copy the new data to the data grid data - find the data grid row which
                    // matches the same database record oid and copy all the fields
                    foreach (DataRow row in DataTable.Rows)
                    {
                        PayDetailDR dr = new PayDetailDR(row);
                        if (dr.Oid == rowOid)
                        {
                            UpdateRowFromSelectQuery(rowOid, row);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Loads a fresh data set for the highlighted record and opens the editor as a non-modal
        /// MDI child. EditCompleteCallback updates the grid row when the editor accepts. A failure,
        /// such as having no highlighted row, is shown in the status strip.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                PayDetailDR dr = new PayDetailDR(row);

                int oid = dr.Oid;

                DataSet ds = pService.GetPayDetailDataSet( oid);

                PayDetailEdit frm = new PayDetailEdit();
                
                frm.MdiParent = this.MdiParent;
                frm.DataSet = ds;
                frm.AcceptHandler = EditCompleteCallback;

                frm.MaximiseHeight = true;
 
                frm.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                PayDetailDR dr = new PayDetailDR(row);

                int oid = dr.Oid;

                // The database delete runs first, so if it throws the row stays in the grid.
                pService.DeletePayDetail(oid);

                DataTable.Rows.Remove(dr.Row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

        }

        /// <summary>
        /// Opens the pay details of the staff member chosen in the staff look-up, else of the
        /// highlighted pay's staff member.
        /// </summary>
        private void HandleEditStaffEvent(object sender, EventArgs e)
        {
            try
            {
                int staffOid = this.staffLookup1.IntValue;
                // A staff lookup value of 0 means no staff member is chosen, so the highlighted
                // row's staff is used.
                if (staffOid == 0)
                {
                    staffOid = new PayDetailDR(this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView()).Staff;
                }
                PayStaffEdit frm = new PayStaffEdit();
                frm.MdiParent = this.MdiParent;
                frm.DataSet = pService.GetPayStaffDataSet(staffOid);
                frm.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void button_PreviewPayslip_Click_1(object sender, EventArgs e)
        {
            try
            {
                DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                PayDetailDR dr = new PayDetailDR(row);

                int oid = dr.Oid;

                Veldazo.Report.PayDetailPayslip ps = new Veldazo.Report.PayDetailPayslip();

                ps.PayDetailOid = oid;

                // PayDetailOid must be set before Init, and Init must run before the preview is
                // shown.
                ps.Init();

                ps.ShowPreview();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void button_SendPrintAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Used only in the progress text. For example, the third of ten rows reads
                // "Transport / Print 3 of 10 Code [<staff code>]".
                int max = this.dataGridViewBase1.RowCount;
                int c = 0;

                // Rows are sent in the grid's current display order, so any sorting the user
                // applied is followed.
                foreach (DataGridViewRow dgvRow in dataGridViewBase1.Rows)
                {
                    System.Data.DataRowView dataRowView = dgvRow.DataBoundItem as System.Data.DataRowView;
                    System.Data.DataRow dataRow = dataRowView.Row;
                    c++;
                    this.StatusStripText = "Transport / Print " + c + " of " + max + " Code [" + dataRow["StaffCode"] + "]";

                    PayDetailDR pddr = new PayDetailDR( dataRow );
                    // A failure for one payslip is shown and the loop moves on to the next row.
                    // The final status therefore says complete even if some payslips failed.
                    try
                    {
                   pService.TransportPayslip(pddr.Oid);
                    }
                    catch ( Exception ex )
                    {
                        BaseForm.DisplayException(ex); 
                    }
                }

                this.StatusStripText = "Payslip transport / print Complete";
            }
            catch( Exception ex )
            {
                this.StatusStripText = ex.Message;
            }
        }
    }
}
