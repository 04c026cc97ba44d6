/*
 * Merges one withholding tax record into another. The user picks a record to delete and a record
 * to receive its linked details. HandleAccept passes both ids to the common service's
 * ConsolidateDataTableRow for the WithholdingTax table and reports progress through
 * DisplayProgress. The constructor checks the database maintenance security role at run time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Veldazo
{
    public class WithholdingTaxConsolidateForm : BaseEditForm
    {
        private IContainer components;
        private Label label2;
        private Label label1;
        private WithholdingTaxLookup withholdingTaxLookup_Delete;
        private WithholdingTaxLookup withholdingTaxLookup_Consolidate;

        public WithholdingTaxConsolidateForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                // Both ids come from the lookups' current values, which start at 0.
                int deleteId = withholdingTaxLookup_Delete.IntValue;
                int consolidateId = withholdingTaxLookup_Consolidate.IntValue;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // Going by the labels, deleteId is the record removed and consolidateId is the one
                // that takes over its linked details.
                commonService.ConsolidateDataTableRow("WithholdingTax", deleteId, consolidateId, DisplayProgress);

                // This reset runs only when consolidation did not throw. On failure,
                // DisplayException shows the error and both selections stay as they were.
                withholdingTaxLookup_Delete.IntValue = 0;
                // Focus returns to the delete lookup so the next pair can be entered.
                withholdingTaxLookup_Delete.Focus();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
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

        private void InitializeComponent()
        {
            components = new Container();
            label2 = new Label();
            label1 = new Label();
            withholdingTaxLookup_Delete = new WithholdingTaxLookup();
            withholdingTaxLookup_Consolidate = new WithholdingTaxLookup();
            SuspendLayout();
            // 
            // label2
            // 
            label2.Location = new Point(12, 59);
            label2.Name = "label2";
            label2.Size = new Size(468, 20);
            label2.TabIndex = 2;
            label2.Text = "Consolidate any linked details to Withholding Tax Item";
            label2.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            label1.Location = new Point(12, 19);
            label1.Name = "label1";
            label1.Size = new Size(468, 20);
            label1.TabIndex = 0;
            label1.Text = "Withholding Tax Item to Delete from the system";
            label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // withholdingTaxLookup_Delete
            // 
            withholdingTaxLookup_Delete.IntValue = 0;
            withholdingTaxLookup_Delete.Location = new Point(12, 39);
            withholdingTaxLookup_Delete.Name = "withholdingTaxLookup_Delete";
            withholdingTaxLookup_Delete.ReadOnly = false;
            withholdingTaxLookup_Delete.Size = new Size(468, 20);
            withholdingTaxLookup_Delete.TabIndex = 1;
            withholdingTaxLookup_Delete.Value = ((object) (0));
            // 
            // withholdingTaxLookup_Consolidate
            // 
            withholdingTaxLookup_Consolidate.IntValue = 0;
            withholdingTaxLookup_Consolidate.Location = new Point(12, 79);
            withholdingTaxLookup_Consolidate.Name = "withholdingTaxLookup_Consolidate";
            withholdingTaxLookup_Consolidate.ReadOnly = false;
            withholdingTaxLookup_Consolidate.Size = new Size(468, 20);
            withholdingTaxLookup_Consolidate.TabIndex = 3;
            withholdingTaxLookup_Consolidate.Value = ((object) (0));
            // 
            // WithholdingTaxConsolidateForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(492, 173);
            Controls.Add(withholdingTaxLookup_Consolidate);
            Controls.Add(withholdingTaxLookup_Delete);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "WithholdingTaxConsolidateForm";
            Text = " Consolidate Withholding Tax";
            Controls.SetChildIndex(button_Accept, 0);
            Controls.SetChildIndex(button_Cancel, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(withholdingTaxLookup_Delete, 0);
            Controls.SetChildIndex(withholdingTaxLookup_Consolidate, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
