/*
 * Lists receivable accounts for managing statement and invoice delivery, and opens an editor for
 * the highlighted account. HandleSearch builds one SQL query. The query keeps accounts whose
 * statement contact point is null or of type 100, with an optional branch filter and an optional
 * exclusion of entities in a chosen group. It also limits results to accounts that have an
 * AccountStatement closing on or after a date two months before the receivable manager's
 * month-ending date. The query result is bound straight to the grid. HandleEdit reads the
 * highlighted row back as an AccountDR and passes its Oid to
 * ReceivableStatementInvoiceDeliveryEdit.
 */
using VeldazoV7DataDefinition;
using System;

namespace Veldazo {
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class ReceivableStatementInvoiceDeliveryManagementForm : BaseBrowseForm {
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private BranchLookUp branchLookUp1;
        private DataGridViewBase dataGridViewBase1;
        /// <summary>
        /// These columns bind through DataPropertyName to the query aliases Code, Description,
        /// BranchCode, StaffCode and Active. If an alias in HandleSearch is renamed, its column
        /// comes up empty.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column12;
        private System.Windows.Forms.Label label2;
        private EntityGroupLookup entityGroupLookup1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Component Designer generated code
        #region Constructor


        /// <summary>
        /// ReceivableInvoiceStatementDeliveryManagementForm
        /// </summary>
        public ReceivableStatementInvoiceDeliveryManagementForm() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region INIT CODE

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableStatementInvoiceDeliveryManagementForm));
            this.label1 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.entityGroupLookup1 = new Veldazo.EntityGroupLookup();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(440, 565);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(550, 565);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(770, 565);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(660, 565);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 505);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(301, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Branch";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(12, 525);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(301, 20);
            this.branchLookUp1.TabIndex = 2;
            this.branchLookUp1.Value = 0;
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
            this.Column11,
            this.Column12});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(873, 492);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 500F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "BranchCode";
            this.Column3.HeaderText = "Branch";
            this.Column3.Name = "Column3";
            this.Column3.Width = 80;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "StaffCode";
            this.Column11.HeaderText = "Staff";
            this.Column11.Name = "Column11";
            this.Column11.Width = 80;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "Active";
            this.Column12.HeaderText = "Active";
            this.Column12.Name = "Column12";
            this.Column12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column12.Width = 60;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(349, 505);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(301, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ignore Entities with Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityGroupLookup1
            // 
            this.entityGroupLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.entityGroupLookup1.IntValue = 0;
            this.entityGroupLookup1.Location = new System.Drawing.Point(349, 525);
            this.entityGroupLookup1.Name = "entityGroupLookup1";
            this.entityGroupLookup1.ReadOnly = false;
            this.entityGroupLookup1.Size = new System.Drawing.Size(301, 20);
            this.entityGroupLookup1.TabIndex = 4;
            this.entityGroupLookup1.Value = 0;
            // 
            // ReceivableStatementInvoiceDeliveryManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 613);
            this.Controls.Add(this.entityGroupLookup1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label1);
            this.Name = "ReceivableStatementInvoiceDeliveryManagementForm";
            this.Text = "Receivable Statement and Invoice Delivery Management";
            this.Load += new System.EventHandler(this.ReceivableStatementInvoiceDeliveryManagementForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        #region Handlers


        #region HandleClear
        /// <summary>
        /// HandleClear
        /// </summary>
        public override void HandleClear() {
            // Only the branch filter is reset. The entity group exclusion keeps its value.
            branchLookUp1.IntValue = 0;
            branchLookUp1.Focus();
        }
        /// <summary>
        /// HandleSearch
        /// </summary>
        /// 
        public override void HandleSearch() {
            //
            // Create Sql
            //
            var receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            var receivableManagerDR = receivableService.GetReceivableManagerDR();


            // The cutoff is counted back from the receivable manager's month-ending date, not from
            // the system clock.
            var dateNow = receivableManagerDR.MonthEndingDate;
            var requiredDate = HelperDate.GetPriorDate(dateNow, enumFrequency.TwoMonthly);
            // ' ' + Account.Description becomes NULL when the description is NULL, so isnull adds
            // nothing. For example, "Smith" with account description "Trust" gives "Smith Trust",
            // and with no description gives "Smith". The left joins keep accounts that lack a
            // contact point, entity, branch or staff.
            string sql = @"

select
	Account.OID,
	Account.Code as Code,
	Entity.Description + isnull(' '+Account.Description,'') as Description,
	Branch.Code as BranchCode,
	Staff.Code as StaffCode,
	Account.Active as Active
from Account
left join ContactPoint on ContactPoint.OID = Account.StatementContactPoint
left join entity on entity.oid = account.MainEntity
left join ContactPoint PhoneContactPoint on PhoneContactPoint.Oid = entity.WorkPhoneContactPoint
left join Branch on branch.oid = account.Branch
left join Staff on Staff.OID = Entity.Staff
where (Account.StatementContactPoint is null or ContactPoint.type = 100)";
            // An IntValue of 0 means no filter. Otherwise the integer is appended directly to the
            // where clause.
            if (branchLookUp1.IntValue != 0) {
                sql += " and Account.Branch = " + branchLookUp1.IntValue;
            }
            if (entityGroupLookup1.IntValue != 0) {
                // This excludes accounts whose main entity is a member of the selected entity
                // group, found through the group-to-entity link table.
                sql = sql + " and account.MainEntity not in " + "\r\n" +
                     "(" + "\r\n" +
                     "	select "+ "\r\n" +
                     "		Entities " + "\r\n" +
                     "	From EntityGroupEntityGroups_EntityEntities "+ "\r\n" +
                     "	where EntityGroupEntityGroups_EntityEntities.EntityGroups = " + entityGroupLookup1.IntValue + "\r\n" +
                     ")";
            }
// This block must be appended last because it ends with the order by clause. It starts with a
// newline so it does not run into the previous text. It keeps only accounts that have a statement
// closing on or after the cutoff, sent through a null or type 100 transport contact point.
sql += @"
and Account.Oid in 
(
	-- select any account in the last 2 months that has been sent a statement
	select
		AccountStatement.Account as Oid
	from AccountStatement
	left join ContactPoint on ContactPoint.OID = AccountStatement.TransportContactPoint
	where AccountStatement.ClosingDate >= "+ HelperDate.FormatSQLDate(requiredDate) + @"
	and (AccountStatement.TransportContactPoint is null or ContactPoint.type = 100)
)

order by branch.code, account.Code

";
            //
            // Supply results to the grid
            //
            var commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            var dataTable = commonService.GetDataTableFromSql(sql);

            // The grid binds to the table as returned. OID is not shown in any column but stays in
            // the rows, and HandleEdit reads it from there.
            dataGridViewBase1.DataSource = dataTable;
        }
        #endregion
        #endregion
        #region Events
        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReceivableStatementInvoiceDeliveryManagementForm_Load(object sender, System.EventArgs e) {
            SetDefaultControlDetails(dataGridViewBase1);
        }
        #endregion

        #region HandleEdit
        /// <summary>
        /// HandleEdit
        /// </summary>
        public override void HandleEdit() {
            try {
                // Any exception from reading the highlighted row, or from opening the editor, is
                // reported in the status strip, and no editor is left loaded.
                var highlightedDataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                var accountDR = new AccountDR(highlightedDataRow);
                var receivableStatementInvoiceDeliveryEdit = new ReceivableStatementInvoiceDeliveryEdit();
                receivableStatementInvoiceDeliveryEdit.MdiParent = MdiParent;
                // The editor becomes an MDI child of this form's parent and is shown before
                // LoadDetails receives the account Oid. This browse form stays open.
                receivableStatementInvoiceDeliveryEdit.Show();
                receivableStatementInvoiceDeliveryEdit.LoadDetails(accountDR.Oid);
            }
            catch (System.Exception ex) {
                StatusStripText = ex.Message;
            }
        }
        #endregion
    }



}
