/*
 * Lets a user choose one company to remove and a second company to take over its linked details,
 * then asks the common service to merge them, with progress messages sent to DisplayProgress. The
 * constructor passes the database maintenance role to the application's role check before the form
 * is used. After a merge, only the first lookup is cleared, so another company can be merged into
 * the same target.
 */
using System;
using System.Windows.Forms;


namespace Veldazo
{
	public class CompanyConsolidateForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private CompanyLookUp companyLookUp_Delete;
		private CompanyLookUp companyLookUp_Consolidate;
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose
		#region InitializeComponent
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.companyLookUp_Delete = new CompanyLookUp();
			this.companyLookUp_Consolidate = new CompanyLookUp();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(468, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Consolidate any linked details to Company";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(468, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Company  to Delete from the system";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// companyLookUp_Delete
			// 
			this.companyLookUp_Delete.IntValue = 0;
			this.companyLookUp_Delete.Location = new System.Drawing.Point(12, 44);
			this.companyLookUp_Delete.Name = "companyLookUp_Delete";
			this.companyLookUp_Delete.ReadOnly = false;
			this.companyLookUp_Delete.Size = new System.Drawing.Size(468, 20);
			this.companyLookUp_Delete.TabIndex = 1;
			this.companyLookUp_Delete.Value = 0;
			// 
			// companyLookUp_Consolidate
			// 
			this.companyLookUp_Consolidate.IntValue = 0;
			this.companyLookUp_Consolidate.Location = new System.Drawing.Point(12, 84);
			this.companyLookUp_Consolidate.Name = "companyLookUp_Consolidate";
			this.companyLookUp_Consolidate.ReadOnly = false;
			this.companyLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
			this.companyLookUp_Consolidate.TabIndex = 3;
			this.companyLookUp_Consolidate.Value = 0;
			// 
			// CompanyConsolidateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.companyLookUp_Consolidate);
			this.Controls.Add(this.companyLookUp_Delete);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "CompanyConsolidateForm";
			this.Text = "Consolidate Company";
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.companyLookUp_Delete, 0);
			this.Controls.SetChildIndex(this.companyLookUp_Consolidate, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public CompanyConsolidateForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The service lookup and role check run only at run time, not while the form is open
			// in the designer.
			if (! this.DesignMode)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
			}

		}
		#region HandleEscape
		public override bool HandleAccept()
		{
			try
			{
				int companyToDeleteOid = this.companyLookUp_Delete.IntValue;
				int companyToMergeOid = this.companyLookUp_Consolidate.IntValue;

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

				// The first id is the company being removed and the second is the one that
				// receives its details. If the two are swapped, the wrong company is deleted.
				commonService.ConsolidateCompany(companyToDeleteOid, companyToMergeOid,new ProgressDelegate(this.DisplayProgress));

				// Resetting and focusing only the delete lookup leaves the target company in place
				// for the next merge.
				this.companyLookUp_Delete.IntValue = 0;
				this.companyLookUp_Delete.Focus();

			}
			catch(Exception exception)
			{
				BaseForm.DisplayException(exception);
			}
			// Returns false after a success and after a caught failure alike.
			return false;
		}

		#endregion HandleEscape
		#region HandleCancel
		public override bool HandleCancel()
		{
			return true;
		}
		#endregion HandleCancel
	}
}
