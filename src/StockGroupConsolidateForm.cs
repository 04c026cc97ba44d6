/*
 * Merges one stock group into another. The user picks a group to remove and a group to take over
 * its linked details. Only users holding the database maintenance role, read from the database
 * manager record, can use the form outside design mode. On accept, the common service's
 * ConsolidateDataTableRow is called on the StockGroup table, with progress reported through
 * DisplayProgress. After a merge the form stays open, with the delete lookup cleared for the next
 * merge.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infrastructure;
using InfrastructureUI;
using WindowsUIUtility;

using Veldazo.Report.Common;
using System.Data.SqlClient;

namespace Veldazo 
{
    public class StockGroupConsolidateForm : Veldazo.BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private StockGroupLookUp stockGroupLookUp_Delete;
        private StockGroupLookUp stockGroupLookUp_Consolidate;

        public StockGroupConsolidateForm():base()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                //security
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
            }

        }

        public override bool HandleAccept()
        {
            try
            {
                int recordToDeleteOid = stockGroupLookUp_Delete.IntValue;
                int recordToConsolidateOid = stockGroupLookUp_Consolidate.IntValue;
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // Argument order matters: the group to delete comes first, then the group that
                // receives its links.
                commonService.ConsolidateDataTableRow("StockGroup", recordToDeleteOid, recordToConsolidateOid, new ProgressDelegate(DisplayProgress));
                // The delete lookup is reset and focused only after success, so a failed merge
                // leaves both choices in place for a retry.
                stockGroupLookUp_Delete.IntValue = 0;
                stockGroupLookUp_Delete.Focus();
            }
            catch (System.Exception ex)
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
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.stockGroupLookUp_Delete = new Veldazo.StockGroupLookUp();
            this.stockGroupLookUp_Consolidate = new Veldazo.StockGroupLookUp();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to Stock Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Stock Group to Delete from the system";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockGroupLookUp_Delete
            // 
            this.stockGroupLookUp_Delete.IntValue = 0;
            this.stockGroupLookUp_Delete.Location = new System.Drawing.Point(12, 44);
            this.stockGroupLookUp_Delete.Name = "stockGroupLookUp_Delete";
            this.stockGroupLookUp_Delete.ReadOnly = false;
            this.stockGroupLookUp_Delete.Size = new System.Drawing.Size(468, 20);
            this.stockGroupLookUp_Delete.TabIndex = 1;
            this.stockGroupLookUp_Delete.Value = 0;
            // 
            // stockGroupLookUp_Consolidate
            // 
            this.stockGroupLookUp_Consolidate.IntValue = 0;
            this.stockGroupLookUp_Consolidate.Location = new System.Drawing.Point(12, 84);
            this.stockGroupLookUp_Consolidate.Name = "stockGroupLookUp_Consolidate";
            this.stockGroupLookUp_Consolidate.ReadOnly = false;
            this.stockGroupLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
            this.stockGroupLookUp_Consolidate.TabIndex = 3;
            this.stockGroupLookUp_Consolidate.Value = 0;
            // 
            // StockGroupConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.stockGroupLookUp_Consolidate);
            this.Controls.Add(this.stockGroupLookUp_Delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "StockGroupConsolidateForm";
            this.Text = "Consolidate Stock Group";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp_Delete, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp_Consolidate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
