/*
 * Edits cash book manager settings: security roles for each cash book area, how many days
 * transactions may be back- or forward-dated, and whether posting is limited to the open period.
 * Show fetches the DataSet from the cash book service and applies the SecurityCrud permissions.
 * The Load handler then binds the controls to the first row of the DataSet's first table.
 * HandleAccept ends pending edits and sends the DataSet to the service, keeping the one returned.
 * HandleCancel asks before losing changes. The make-roles button saves first, asks the service to
 * rebuild the standard security roles, then closes the form.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

#endregion

namespace Veldazo
{
    /// <summary>
    /// Summary description for CashBookManagerEdit.
    /// </summary>
    public class CashBookManagerEdit : BaseEditForm
    {
        #region mehtods

        public CashBookManagerEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Only admins get past CheckUserIsAdmin; the call is skipped whenever DesignMode
            // reports true.
            if (!DesignMode)
                ClientApplicationManager.Instance.CheckUserIsAdmin();
        }

        /// <summary>
        /// Reads the DataSet field, so Show must have loaded it before the form loads, or this
        /// throws on null.
        /// </summary>
        private void CashBookManagerEdit_Load(object sender, EventArgs e)
        {
            // CashBookManagerDR
            CashBookManagerDR DR = null;
            // A stored settings row is edited in place; with no rows a blank row is added so the
            // bound controls always have a current row.
            if (DataSet.Tables[0].Rows.Count > 0)
                DR = new CashBookManagerDR(DataSet.Tables[0].Rows[0]);
            else
            {
                DataTable DT = DataSet.Tables[0];
                DataRow Row = DT.NewRow();
                DT.Rows.Add(Row);

                DR = new CashBookManagerDR(Row);
            }

            // Binds to the whole table rather than the single row; the binding source's current
            // item is then the first row, the one just wrapped or added.
            cashBookManagerDRBindingSource.DataSource = DR.Row.Table;
        }

        /// <summary>
        /// Loads the data and checks security
        /// </summary>
        public new void Show()
        {
            CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
            DataSet = service.GetCashBookManagerDataSet();

            // Without a SecurityCrud table no permission checks are made and the form opens
            // editable.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                DataTable SecurityCrudTable = DataSet.Tables["SecurityCrud"];
                // Only the first row is read, so the table must hold at least one row or this
                // throws.
                SecurityCrudDR SecurityCrudInstance = new SecurityCrudDR(SecurityCrudTable.Rows[0]);
                // Throwing here stops base.Show from running, so the caller must handle the
                // exception.
                if (!SecurityCrudInstance.Read)
                {
                    //User doesn't have permission to read this screen, so throw an exception so they don't get to see it.
                    throw new Exception(SecurityCrudInstance.ReadErrorText);
                }
                // Lacking update rights still shows the form, read-only, with the reason in the
                // status strip.
                if (!SecurityCrudInstance.Update)
                {
                    //Show it in read-only mode
                    SetFormReadOnly();

                    StatusStripText = SecurityCrudInstance.UpdateErrorText;
                }
            }

            base.Show();
        }

        /// <summary>
        /// Handles the saving of details entered and displayed on the current edit Form.
        /// </summary>
        /// <returns>Boolean indicating whether the Save was successful or not</returns>
        public override bool HandleAccept()
        {
            //Force an EndEdit on the data binding source
            cashBookManagerDRBindingSource.EndEdit();

            try
            {
                CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
                // The service's returned DataSet replaces the field, so later saves, change checks
                // and AcceptHandler all use it. If the call throws, the field keeps the unsaved
                // data.
                DataSet = service.SetCashBookManagerDataSet(DataSet);

                if (AcceptHandler != null)
                    AcceptHandler(DataSet);

                return true;
            }
            catch (Exception ex)
            {
                // A failed save leaves the form open with the error in the status strip; the false
                // result tells callers not to close.
                StatusStripText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Handle the situation where a user has clicked the Cancel Button
        ///
        /// Default behaviour is to check for changes, and if there are any, then show
        /// a warning dialog to check if the user really wants to walk away .... and lose changes
        /// </summary>
        /// <returns>boolean indicating whether the hander managed to control the close event, i.e. whether
        /// Form should now just close</returns>
        public override bool HandleCancel()
        {
            //Force an EndEdit on the data binding source
            cashBookManagerDRBindingSource.EndEdit();
            // EndEdit above runs first so values still held in the bound controls are in the
            // DataSet and counted as changes here.
            string ChangedDetails = HelperDataSet.GetMemberChangedDetails(DataSet);

            if (!string.IsNullOrEmpty(ChangedDetails))
            {
                string Message = ChangedDetails + "\r\n\r\nSave Changes?";

                DialogResult result = MessageBox.Show(
                    Message, "WARNING : Changes not saved",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    // Yes saves first; the form closes only if the save succeeds, otherwise it
                    // stays open with the error shown.
                    if (HandleAccept())
                        return true;

                    // if error occurred while saving, don't continue with close
                    return false;
                }
                // Cancel aborts the close and keeps the user's edits on screen.
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                if (result == DialogResult.No)
                {
                    if (CancelHandler != null)
                    {
                        //pass back the original DataSet (call this 'revert')
                        CancelHandler(DataSet);
                    }

                    return true;
                }
            }

            // With no changes the form closes without a prompt.
            return true;
        }

        #endregion

        /// <summary>
        /// Set by Show and replaced on each successful save; null until Show runs.
        /// </summary>
        private DataSet DataSet;

        private void button_MakeSecurityRoles_Click(object sender, EventArgs e)
        {
            // First, save the preferences and then reload so that all the roles are known
            try
            {
                //Save all the changes
                if (!HandleAccept())
                    return;

                //Rebuild all the security roles and save them - don't really need to - just call the method and let the screen close in accept
                CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
                // Runs only once the HandleAccept call above has succeeded, so the roles are
                // rebuilt from the saved preferences.
                service.MakeStandardSecurityRoles();

                // The close reason is set before Close so it is already in place while the close
                // is handled.
                FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
                Close();
            }
            catch (Exception Err)
            {
                // A failure in the role rebuild leaves the form open; the preferences saved by
                // HandleAccept stay saved.
                StatusStripText = Err.Message;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookManagerEdit));
            this.lkupViewSecurityRole = new SecurityRoleLookup();
            this.cashBookManagerDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lkupMaintenanceSecurityRole = new SecurityRoleLookup();
            this.lkupReportSecurityRole = new SecurityRoleLookup();
            this.lkupCloseTillSecurityRole = new SecurityRoleLookup();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edtBackDatedTransactions = new IntegerEdit();
            this.edtForwardDatedTransactions = new IntegerEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.securityRoleLookup1 = new SecurityRoleLookup();
            this.label8 = new System.Windows.Forms.Label();
            this.securityRoleLookup2 = new SecurityRoleLookup();
            this.button_MakeSecurityRoles = new Button();
            this.switchEdit1 = new SwitchEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.securityRoleLookup3 = new SecurityRoleLookup();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.securityRoleLookup_StatementReport = new SecurityRoleLookup();
            ((System.ComponentModel.ISupportInitialize)(this.cashBookManagerDRBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(571, 354);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(465, 354);
            // 
            // lkupViewSecurityRole
            // 
            this.lkupViewSecurityRole.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "ViewSecurityRole", true));
            this.lkupViewSecurityRole.IntValue = 0;
            this.lkupViewSecurityRole.Location = new System.Drawing.Point(12, 57);
            this.lkupViewSecurityRole.Name = "lkupViewSecurityRole";
            this.lkupViewSecurityRole.ReadOnly = false;
            this.lkupViewSecurityRole.Size = new System.Drawing.Size(336, 20);
            this.lkupViewSecurityRole.TabIndex = 2;
            this.lkupViewSecurityRole.Value = 0;
            // 
            // cashBookManagerDRBindingSource
            // 
            this.cashBookManagerDRBindingSource.DataSource = typeof(Veldazo.CashBookManagerDR);
            // 
            // lkupMaintenanceSecurityRole
            // 
            this.lkupMaintenanceSecurityRole.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "MaintenanceSecurityRole", true));
            this.lkupMaintenanceSecurityRole.IntValue = 0;
            this.lkupMaintenanceSecurityRole.Location = new System.Drawing.Point(12, 97);
            this.lkupMaintenanceSecurityRole.Name = "lkupMaintenanceSecurityRole";
            this.lkupMaintenanceSecurityRole.ReadOnly = false;
            this.lkupMaintenanceSecurityRole.Size = new System.Drawing.Size(336, 20);
            this.lkupMaintenanceSecurityRole.TabIndex = 4;
            this.lkupMaintenanceSecurityRole.Value = 0;
            // 
            // lkupReportSecurityRole
            // 
            this.lkupReportSecurityRole.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "ReportSecurityRole", true));
            this.lkupReportSecurityRole.IntValue = 0;
            this.lkupReportSecurityRole.Location = new System.Drawing.Point(12, 137);
            this.lkupReportSecurityRole.Name = "lkupReportSecurityRole";
            this.lkupReportSecurityRole.ReadOnly = false;
            this.lkupReportSecurityRole.Size = new System.Drawing.Size(336, 20);
            this.lkupReportSecurityRole.TabIndex = 6;
            this.lkupReportSecurityRole.Value = 0;
            // 
            // lkupCloseTillSecurityRole
            // 
            this.lkupCloseTillSecurityRole.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "CloseTillSecurityRole", true));
            this.lkupCloseTillSecurityRole.IntValue = 0;
            this.lkupCloseTillSecurityRole.Location = new System.Drawing.Point(12, 177);
            this.lkupCloseTillSecurityRole.Name = "lkupCloseTillSecurityRole";
            this.lkupCloseTillSecurityRole.ReadOnly = false;
            this.lkupCloseTillSecurityRole.Size = new System.Drawing.Size(336, 20);
            this.lkupCloseTillSecurityRole.TabIndex = 8;
            this.lkupCloseTillSecurityRole.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(336, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "View Security Role";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(336, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Maintenance Security Role";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(336, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Report Security Role";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(336, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Close Till Security Role";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtBackDatedTransactions
            // 
            this.edtBackDatedTransactions.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "BackDatingPermittedDays", true));
            this.edtBackDatedTransactions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtBackDatedTransactions.Location = new System.Drawing.Point(6, 36);
            this.edtBackDatedTransactions.Name = "edtBackDatedTransactions";
            this.edtBackDatedTransactions.Size = new System.Drawing.Size(61, 20);
            this.edtBackDatedTransactions.TabIndex = 1;
            // 
            // edtForwardDatedTransactions
            // 
            this.edtForwardDatedTransactions.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "ForwardDatingPermittedDays", true));
            this.edtForwardDatedTransactions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtForwardDatedTransactions.Location = new System.Drawing.Point(6, 76);
            this.edtForwardDatedTransactions.Name = "edtForwardDatedTransactions";
            this.edtForwardDatedTransactions.Size = new System.Drawing.Size(61, 20);
            this.edtForwardDatedTransactions.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(289, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "Back Dated Transactions are Permitted for x Days";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(314, 20);
            this.label6.TabIndex = 2;
            this.label6.Text = "Forward Dated Transactions are Permitted up to x Days";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 197);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(336, 20);
            this.label7.TabIndex = 9;
            this.label7.Text = "Daily Banking Input Security Role";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup1
            // 
            this.securityRoleLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "DailyBankingInputSecurityRole", true));
            this.securityRoleLookup1.IntValue = 0;
            this.securityRoleLookup1.Location = new System.Drawing.Point(12, 217);
            this.securityRoleLookup1.Name = "securityRoleLookup1";
            this.securityRoleLookup1.ReadOnly = false;
            this.securityRoleLookup1.Size = new System.Drawing.Size(336, 20);
            this.securityRoleLookup1.TabIndex = 10;
            this.securityRoleLookup1.Value = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 237);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(336, 20);
            this.label8.TabIndex = 11;
            this.label8.Text = "Quick Cheque Input Security Role";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup2
            // 
            this.securityRoleLookup2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "QuickChequeInputSecurityRole", true));
            this.securityRoleLookup2.IntValue = 0;
            this.securityRoleLookup2.Location = new System.Drawing.Point(12, 257);
            this.securityRoleLookup2.Name = "securityRoleLookup2";
            this.securityRoleLookup2.ReadOnly = false;
            this.securityRoleLookup2.Size = new System.Drawing.Size(336, 20);
            this.securityRoleLookup2.TabIndex = 12;
            this.securityRoleLookup2.Value = 0;
            // 
            // button_MakeSecurityRoles
            // 
            this.button_MakeSecurityRoles.Location = new System.Drawing.Point(15, 11);
            this.button_MakeSecurityRoles.Name = "button_MakeSecurityRoles";
            this.button_MakeSecurityRoles.Size = new System.Drawing.Size(333, 23);
            this.button_MakeSecurityRoles.TabIndex = 0;
            this.button_MakeSecurityRoles.Text = "Make, Set and SAVE Security Roles";
            this.button_MakeSecurityRoles.UseVisualStyleBackColor = true;
            this.button_MakeSecurityRoles.Click += new System.EventHandler(this.button_MakeSecurityRoles_Click);
            // 
            // switchEdit1
            // 
            this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.cashBookManagerDRBindingSource, "PostOnlyToOpenPeriod", true));
            this.switchEdit1.Location = new System.Drawing.Point(6, 116);
            this.switchEdit1.Name = "switchEdit1";
            this.switchEdit1.Size = new System.Drawing.Size(286, 20);
            this.switchEdit1.TabIndex = 4;
            this.switchEdit1.Text = "Post Only To Open Period (General Ledger posting)";
            this.switchEdit1.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 277);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(336, 20);
            this.label9.TabIndex = 13;
            this.label9.Text = "Input and Analyse Security Role";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup3
            // 
            this.securityRoleLookup3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "InputAndAnalyseSecurityRole", true));
            this.securityRoleLookup3.IntValue = 0;
            this.securityRoleLookup3.Location = new System.Drawing.Point(12, 297);
            this.securityRoleLookup3.Name = "securityRoleLookup3";
            this.securityRoleLookup3.ReadOnly = false;
            this.securityRoleLookup3.Size = new System.Drawing.Size(336, 20);
            this.securityRoleLookup3.TabIndex = 14;
            this.securityRoleLookup3.Value = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.edtBackDatedTransactions);
            this.groupBox1.Controls.Add(this.edtForwardDatedTransactions);
            this.groupBox1.Controls.Add(this.switchEdit1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(354, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(323, 225);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Posting control details";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.SystemColors.Info;
            this.label10.Location = new System.Drawing.Point(9, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(308, 65);
            this.label10.TabIndex = 5;
            this.label10.Text = resources.GetString("label10.Text");
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 316);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(336, 20);
            this.label11.TabIndex = 15;
            this.label11.Text = "Statement Report Security Role";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup_StatementReport
            // 
            this.securityRoleLookup_StatementReport.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookManagerDRBindingSource, "StatementReportSecurityRole", true));
            this.securityRoleLookup_StatementReport.IntValue = 0;
            this.securityRoleLookup_StatementReport.Location = new System.Drawing.Point(12, 336);
            this.securityRoleLookup_StatementReport.Name = "securityRoleLookup_StatementReport";
            this.securityRoleLookup_StatementReport.ReadOnly = false;
            this.securityRoleLookup_StatementReport.Size = new System.Drawing.Size(336, 20);
            this.securityRoleLookup_StatementReport.TabIndex = 16;
            this.securityRoleLookup_StatementReport.Value = 0;
            // 
            // CashBookManagerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 401);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.securityRoleLookup_StatementReport);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.securityRoleLookup3);
            this.Controls.Add(this.button_MakeSecurityRoles);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.securityRoleLookup2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.securityRoleLookup1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupCloseTillSecurityRole);
            this.Controls.Add(this.lkupReportSecurityRole);
            this.Controls.Add(this.lkupMaintenanceSecurityRole);
            this.Controls.Add(this.lkupViewSecurityRole);
            this.Name = "CashBookManagerEdit";
            this.Text = "Cash Book Manager Edit";
            this.Load += new System.EventHandler(this.CashBookManagerEdit_Load);
            this.Controls.SetChildIndex(this.lkupViewSecurityRole, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.lkupMaintenanceSecurityRole, 0);
            this.Controls.SetChildIndex(this.lkupReportSecurityRole, 0);
            this.Controls.SetChildIndex(this.lkupCloseTillSecurityRole, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.securityRoleLookup1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.securityRoleLookup2, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.button_MakeSecurityRoles, 0);
            this.Controls.SetChildIndex(this.securityRoleLookup3, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.securityRoleLookup_StatementReport, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cashBookManagerDRBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private SecurityRoleLookup lkupViewSecurityRole;
        private SecurityRoleLookup lkupMaintenanceSecurityRole;
        private SecurityRoleLookup lkupReportSecurityRole;
        private SecurityRoleLookup lkupCloseTillSecurityRole;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private IntegerEdit edtBackDatedTransactions;
        private IntegerEdit edtForwardDatedTransactions;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Feeds every bound control on the form; its DataSource is replaced by the data table in
        /// the Load handler.
        /// </summary>
        private BindingSource cashBookManagerDRBindingSource;
        private Label label7;
        private SecurityRoleLookup securityRoleLookup1;
        private Label label8;
        private SecurityRoleLookup securityRoleLookup2;
        private Button button_MakeSecurityRoles;
        private SwitchEdit switchEdit1;
        private Label label9;
        private SecurityRoleLookup securityRoleLookup3;
        private GroupBox groupBox1;
        private Label label10;
        private Label label11;
        private SecurityRoleLookup securityRoleLookup_StatementReport;
    }
}
