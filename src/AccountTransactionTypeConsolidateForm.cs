/*
 * Merges one account transaction type into another: the user picks a type to delete and a type to
 * keep. On accept, the common service consolidates the "AccountTransactionType" table row and
 * reports progress through DisplayProgress. Outside design mode, construction checks that the
 * current user holds the database maintenance security role, which is read from the common
 * service's database manager data. After a consolidation that does not throw, the delete lookup is
 * cleared and focused while the retained type stays selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Veldazo.Proxy;

namespace Veldazo
{
    public class AccountTransactionTypeConsolidateForm : BaseEditForm
    {
        private IContainer components;
        private Label label2;
        private Label label1;
        private AccountTransactionTypeLookup accountTransactionTypeLookup_Delete;
        private AccountTransactionTypeLookup accountTransactionTypeLookup_Consolidate;

        public AccountTransactionTypeConsolidateForm()
        {
            InitializeComponent();

            // The role check is skipped in design mode, so building the form in the designer does
            // not call the service.
            if( !DesignMode )
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole( databaseManagerDR.DatabaseMaintenanceSecurityRole );
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                // Both ids are read as chosen; an unselected lookup yields its designer default of
                // 0.
                int oidToDelete = accountTransactionTypeLookup_Delete.IntValue;
                int oidToRetain = accountTransactionTypeLookup_Consolidate.IntValue;

                CommonService commonClient = ClientApplicationManager.Instance.Factory.GetCommonService();
                commonClient.ConsolidateDataTableRow( "AccountTransactionType", oidToDelete, oidToRetain, new ProgressDelegate(
                    DisplayProgress) );

                // Clearing only the delete selection lets several types be merged into the same
                // retained type one after another; these lines are skipped if the consolidation
                // call throws.
                accountTransactionTypeLookup_Delete.IntValue = 0;
                accountTransactionTypeLookup_Delete.Focus();

            }
            catch (Exception ex)
            {
                DisplayException( ex );
            }

            // False is returned whether or not consolidation succeeded.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.accountTransactionTypeLookup_Delete = new Veldazo.AccountTransactionTypeLookup();
            this.accountTransactionTypeLookup_Consolidate = new Veldazo.AccountTransactionTypeLookup();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to Account Transaction Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account Transaction Type to Delete from the system";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountTransactionTypeLookup_Delete
            // 
            this.accountTransactionTypeLookup_Delete.IntValue = 0;
            this.accountTransactionTypeLookup_Delete.Location = new System.Drawing.Point(12, 41);
            this.accountTransactionTypeLookup_Delete.Name = "accountTransactionTypeLookup_Delete";
            this.accountTransactionTypeLookup_Delete.ReadOnly = false;
            this.accountTransactionTypeLookup_Delete.Size = new System.Drawing.Size(468, 20);
            this.accountTransactionTypeLookup_Delete.TabIndex = 1;
            this.accountTransactionTypeLookup_Delete.Value = 0;
            // 
            // accountTransactionTypeLookup_Consolidate
            // 
            this.accountTransactionTypeLookup_Consolidate.IntValue = 0;
            this.accountTransactionTypeLookup_Consolidate.Location = new System.Drawing.Point(12, 81);
            this.accountTransactionTypeLookup_Consolidate.Name = "accountTransactionTypeLookup_Consolidate";
            this.accountTransactionTypeLookup_Consolidate.ReadOnly = false;
            this.accountTransactionTypeLookup_Consolidate.Size = new System.Drawing.Size(468, 20);
            this.accountTransactionTypeLookup_Consolidate.TabIndex = 3;
            this.accountTransactionTypeLookup_Consolidate.Value = 0;
            // 
            // AccountTransactionTypeConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.accountTransactionTypeLookup_Consolidate);
            this.Controls.Add(this.accountTransactionTypeLookup_Delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "AccountTransactionTypeConsolidateForm";
            this.Text = "Consolidate Account Transaction Type";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.accountTransactionTypeLookup_Delete, 0);
            this.Controls.SetChildIndex(this.accountTransactionTypeLookup_Consolidate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
