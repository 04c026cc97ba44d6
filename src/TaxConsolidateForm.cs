/*
 * Merges one tax record into another. Outside design mode the constructor checks that the user
 * holds the database maintenance security role. Accept passes the tax to delete and the tax to
 * consolidate into to CommonService.ConsolidateTax, reporting progress through DisplayProgress,
 * and any exception is shown with DisplayException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo {
	/// <summary>
	/// Summary description for TaxConsolidateForm.
	/// </summary>
	public class TaxConsolidateForm : Veldazo.BaseEditForm {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Veldazo.TaxLookUp taxLookUp_delete;
		private Veldazo.TaxLookUp taxLookUp_Consolidate;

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
      this.taxLookUp_delete = new Veldazo.TaxLookUp();
      this.taxLookUp_Consolidate = new Veldazo.TaxLookUp();
      this.SuspendLayout();
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(14, 57);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(468, 20);
      this.label2.TabIndex = 2;
      this.label2.Text = "Consolidate any linked details to Tax";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(14, 17);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(468, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Tax to Delete from the system";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // taxLookUp_delete
      // 
      this.taxLookUp_delete.IntValue = 0;
      this.taxLookUp_delete.Location = new System.Drawing.Point(14, 37);
      this.taxLookUp_delete.Name = "taxLookUp_delete";
      this.taxLookUp_delete.ReadOnly = false;
      this.taxLookUp_delete.Size = new System.Drawing.Size(468, 20);
      this.taxLookUp_delete.TabIndex = 1;
      this.taxLookUp_delete.Value = 0;
      // 
      // taxLookUp_Consolidate
      // 
      this.taxLookUp_Consolidate.IntValue = 0;
      this.taxLookUp_Consolidate.Location = new System.Drawing.Point(14, 77);
      this.taxLookUp_Consolidate.Name = "taxLookUp_Consolidate";
      this.taxLookUp_Consolidate.ReadOnly = false;
      this.taxLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
      this.taxLookUp_Consolidate.TabIndex = 3;
      this.taxLookUp_Consolidate.Value = 0;
      // 
      // TaxConsolidateForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(492, 173);
      this.Controls.Add(this.taxLookUp_Consolidate);
      this.Controls.Add(this.taxLookUp_delete);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.MinimumSize = new System.Drawing.Size(0, 0);
      this.Name = "TaxConsolidateForm";
      this.Text = "Consolidate Tax";
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.taxLookUp_delete, 0);
      this.Controls.SetChildIndex(this.taxLookUp_Consolidate, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

		public TaxConsolidateForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// The role check is skipped in the designer, so opening the form there makes no
			// service calls.
			if (!DesignMode) {
				CommonService commonService = ClientApplicationManager.Instance.Factory
							.GetCommonService();
				DatabaseManagerDR dbManagerDR = commonService.GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dbManagerDR.DatabaseMaintenanceSecurityRole);
			}
		}

		public override bool HandleAccept() {
			try {
				int deleteOid = taxLookUp_delete.IntValue;
				int consolidateToOid = taxLookUp_Consolidate.IntValue;
				// Do the consolidation
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				commonService.ConsolidateTax(deleteOid, consolidateToOid, new ProgressDelegate(DisplayProgress));
				// Clears and focuses the delete lookup so another tax can be chosen. The
				// consolidation target stays selected.
				taxLookUp_delete.IntValue = 0;
				taxLookUp_delete.Focus();
			}
			catch (Exception e) {
				DisplayException(e);
			}
			// Returns false after success and after failure alike.
			return false;
		}
		public override bool HandleCancel() {
			// Cancel does no work and always reports success.
			return true;
		}

	}
}
