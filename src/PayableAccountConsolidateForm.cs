/*
 * Merges one payable account into another. The user picks an account to delete and a target that
 * receives its linked details, and accept passes both ids to the payable service with a progress
 * callback. Constructing the form checks the database-maintenance security role. After a run that
 * does not throw, the delete lookup is cleared and focused while the target stays selected, so
 * several accounts can be folded into the same target in turn.
 */
namespace Veldazo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    public class PayableAccountConsolidateForm : BaseEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;


        #region constructors
        public PayableAccountConsolidateForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // Skipped in design mode, so the service call and role check happen only at run time.
            if (!this.DesignMode)
            {

                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = service.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
            }

        }
        #endregion constructors 

        #region BaseForm overrides


        public override bool HandleAccept()
        {


            try
            {


                // Both ids are passed as they are; a lookup the user never touched holds 0.
                int deleteId = this.payableAccountLookUp_Delete.IntValue;
                int consolidateId = this.payableAccountLookUp_Consolidate.IntValue;

                PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService();


                // Progress messages go to the base form's DisplayProgress.
                service.ConsolidatePayableAccount(deleteId, consolidateId, new ProgressDelegate(this.DisplayProgress));
                // Reached only if consolidation did not throw, so a failed run keeps the chosen
                // account.
                payableAccountLookUp_Delete.IntValue = 0;
                payableAccountLookUp_Delete.Focus();
            }
            catch (Exception e)
            {
                // Failures go through the shared exception display, and both lookups keep their
                // values for another try.
                BaseForm.DisplayException(e);
            }
        



            // Returns false on every path, unlike HandleCancel.
            return false;

        }


        public override bool HandleCancel()
        {


            // Force the close
            return true;
        }
        #endregion BaseForm overrides



        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label2 = new Label();
            this.label1 = new Label();
            this.payableAccountLookUp_Delete = new PayableAccountLookUp();
            this.payableAccountLookUp_Consolidate = new PayableAccountLookUp();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to Payable Account";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(468, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Payable Account to Delete from the system";
            this.label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // payableAccountLookUp_Delete
            // 
            this.payableAccountLookUp_Delete.IntValue = 0;
            this.payableAccountLookUp_Delete.Location = new Point(12, 29);
            this.payableAccountLookUp_Delete.Name = "payableAccountLookUp_Delete";
            this.payableAccountLookUp_Delete.ReadOnly = false;
            this.payableAccountLookUp_Delete.Size = new Size(468, 20);
            this.payableAccountLookUp_Delete.TabIndex = 1;
            this.payableAccountLookUp_Delete.Value = 0;
            // 
            // payableAccountLookUp_Consolidate
            // 
            this.payableAccountLookUp_Consolidate.IntValue = 0;
            this.payableAccountLookUp_Consolidate.Location = new Point(12, 69);
            this.payableAccountLookUp_Consolidate.Name = "payableAccountLookUp_Consolidate";
            this.payableAccountLookUp_Consolidate.ReadOnly = false;
            this.payableAccountLookUp_Consolidate.Size = new Size(468, 20);
            this.payableAccountLookUp_Consolidate.TabIndex = 3;
            this.payableAccountLookUp_Consolidate.Value = 0;
            // 
            // PayableAccountConsolidateForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(492, 173);
            this.Controls.Add(this.payableAccountLookUp_Consolidate);
            this.Controls.Add(this.payableAccountLookUp_Delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PayableAccountConsolidateForm";
            this.Text = "Payable Account Consolidate Form";
            
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp_Delete, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp_Consolidate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label2;
        private Label label1;
        /// <summary>
        /// The account chosen for removal. It is reset to 0 after each consolidation that does not
        /// throw.
        /// </summary>
        private PayableAccountLookUp payableAccountLookUp_Delete;
        /// <summary>
        /// The target account. It is left unchanged between runs.
        /// </summary>
        private PayableAccountLookUp payableAccountLookUp_Consolidate;

    }

}
