/*
 * Consolidates one security role into another. The user picks a role to delete and a role that
 * takes over its linked details, and both ids go to the common service's table-generic consolidate
 * call under the table name "SecurityRole". The constructor first checks the user's
 * database-maintenance role.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;


namespace Veldazo
{
    public class SecurityRoleConsolidateForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label label2;
        private Label label1;
        private SecurityRoleLookup SecurityRoleLookUp_Delete;
        private SecurityRoleLookup SecurityRoleLookUp_Consolidate;

       
        public SecurityRoleConsolidateForm()
            : base()
        {
            InitializeComponent();
            // The role check needs the running application's services, so the designer skips it.
            if (!this.DesignMode)
            {
                CommonService S = (CommonService)ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR BSD = S.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(BSD.DatabaseMaintenanceSecurityRole);

            }
        }

        public override bool HandleAccept()
        {
            try
            {
                int deleteOid = this.SecurityRoleLookUp_Delete.IntValue;
                int consolidateToOid = this.SecurityRoleLookUp_Consolidate.IntValue;

                CommonService cs = (CommonService)ClientApplicationManager.Instance.Factory.GetCommonService();
                // The service reports progress through DisplayProgress while it works.
                cs.ConsolidateDataTableRow("SecurityRole", deleteOid, consolidateToOid, new ProgressDelegate(DisplayProgress));
                // Only the delete lookup is cleared. The target stays selected, so several roles
                // can be merged into the same target one after another.
                this.SecurityRoleLookUp_Delete.IntValue = 0;
                this.SecurityRoleLookUp_Delete.Focus();

            }
            catch (Exception e)
            {
                // Errors are shown by DisplayException. Returning false here applies on both the
                // success and the error path.
                BaseForm.DisplayException(e);
            }
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }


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
            this.SecurityRoleLookUp_Delete = new Veldazo.SecurityRoleLookup();
            this.SecurityRoleLookUp_Consolidate = new Veldazo.SecurityRoleLookup();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to Security Role";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Security Role to Delete from the system";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SecurityRoleLookUp_Delete
            // 
            this.SecurityRoleLookUp_Delete.IntValue = 0;
            this.SecurityRoleLookUp_Delete.Location = new System.Drawing.Point(12, 29);
            this.SecurityRoleLookUp_Delete.Name = "SecurityRoleLookUp_Delete";
            this.SecurityRoleLookUp_Delete.ReadOnly = false;
            this.SecurityRoleLookUp_Delete.Size = new System.Drawing.Size(468, 20);
            this.SecurityRoleLookUp_Delete.TabIndex = 1;
            this.SecurityRoleLookUp_Delete.Value = 0;
            // 
            // SecurityRoleLookUp_Consolidate
            // 
            this.SecurityRoleLookUp_Consolidate.IntValue = 0;
            this.SecurityRoleLookUp_Consolidate.Location = new System.Drawing.Point(12, 69);
            this.SecurityRoleLookUp_Consolidate.Name = "SecurityRoleLookUp_Consolidate";
            this.SecurityRoleLookUp_Consolidate.ReadOnly = false;
            this.SecurityRoleLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
            this.SecurityRoleLookUp_Consolidate.TabIndex = 3;
            this.SecurityRoleLookUp_Consolidate.Value = 0;
            // 
            // SecurityRoleConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.SecurityRoleLookUp_Consolidate);
            this.Controls.Add(this.SecurityRoleLookUp_Delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SecurityRoleConsolidateForm";
            this.Text = "Consolidate Security Role";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.SecurityRoleLookUp_Delete, 0);
            this.Controls.SetChildIndex(this.SecurityRoleLookUp_Consolidate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
