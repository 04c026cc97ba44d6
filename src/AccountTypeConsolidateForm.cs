/*
 * Merges one account type into another. The user picks the type to delete and the type that takes
 * over its linked details. Accept passes both Oids to AccountService.ConsolidateAccountType,
 * reporting progress through DisplayProgress. At runtime the constructor first requires the
 * current user to hold the database maintenance security role.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
    public class AccountTypeConsolidateForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private AccountTypeLookUp accountTypeLookup_Delete;
        private AccountTypeLookUp accountTypeLookup_Consolidate;

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.accountTypeLookup_Delete = new AccountTypeLookUp();
            this.accountTypeLookup_Consolidate = new AccountTypeLookUp();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to Account Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account Type to Delete from the system";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountTypeLookup_Delete
            // 
            this.accountTypeLookup_Delete.IntValue = 0;
            this.accountTypeLookup_Delete.Location = new System.Drawing.Point(12, 41);
            this.accountTypeLookup_Delete.Name = "accountTypeLookup_Delete";
            this.accountTypeLookup_Delete.ReadOnly = false;
            this.accountTypeLookup_Delete.Size = new System.Drawing.Size(468, 20);
            this.accountTypeLookup_Delete.TabIndex = 103;
            this.accountTypeLookup_Delete.Value = 0;
            // 
            // accountTypeLookup_Consolidate
            // 
            this.accountTypeLookup_Consolidate.IntValue = 0;
            this.accountTypeLookup_Consolidate.Location = new System.Drawing.Point(12, 81);
            this.accountTypeLookup_Consolidate.Name = "accountTypeLookup_Consolidate";
            this.accountTypeLookup_Consolidate.ReadOnly = false;
            this.accountTypeLookup_Consolidate.Size = new System.Drawing.Size(468, 20);
            this.accountTypeLookup_Consolidate.TabIndex = 104;
            this.accountTypeLookup_Consolidate.Value = 0;
            // 
            // AccountTypeConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.accountTypeLookup_Consolidate);
            this.Controls.Add(this.accountTypeLookup_Delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "AccountTypeConsolidateForm";
            this.Text = "Consolidate Account Type";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.accountTypeLookup_Delete, 0);
            this.Controls.SetChildIndex(this.accountTypeLookup_Consolidate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AccountTypeConsolidateForm()
        {
            InitializeComponent();

            // Skipped in the designer, so the form can be opened there without a service or user
            // session.
            if (!DesignMode)
            {
                // Check if the current user has permissions to run this function -  will throw error if not
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
            }
        }

        /// <summary>
        /// HandleAccept
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                int deleteAccountTypeOid = accountTypeLookup_Delete.IntValue;
                int consolidateAccountTypeOid = accountTypeLookup_Consolidate.IntValue;

                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                accountService.ConsolidateAccountType(deleteAccountTypeOid, consolidateAccountTypeOid, new ProgressDelegate(DisplayProgress));

                // After a successful merge the delete lookup is cleared and focused for the next
                // type, while the consolidate target is kept so several types can be merged into
                // it in turn.
                accountTypeLookup_Delete.IntValue = 0;
                accountTypeLookup_Delete.Focus();
            }
            catch (System.Exception ex)
            {
                BaseForm.DisplayException(ex);
            }

            // Returns false on both success and failure; failures are shown through
            // DisplayException instead of the status strip.
            return false;
        }

        /// <summary>
        /// HandleCancel
        /// </summary>
        public override bool HandleCancel()
        {
            // Cancel reports true unconditionally, unlike Accept.
            return true;
        }
    }
}
