/*
 * Lets a user pick one staff record to delete and another to keep, then asks the common service to
 * fold the first into the second. The constructor requires, outside design mode, the database
 * maintenance security role that the service reports. Accept passes both lookups' integer values
 * and a progress callback to ConsolidateStaff.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for StaffConsolidateForm.
	/// </summary>
	public class StaffConsolidateForm : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private StaffLookup staffLookUp_consolidate;
		private StaffLookup staffLookUp_delete;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.staffLookUp_consolidate = new Veldazo.StaffLookup();
			this.staffLookUp_delete = new Veldazo.StaffLookup();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(376, 110);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(270, 110);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(468, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Consolidate any linked details to Staff";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(468, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Staff to Delete from the system";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// staffLookUp_consolidate
			// 
			this.staffLookUp_consolidate.IntValue = 0;
			this.staffLookUp_consolidate.Location = new System.Drawing.Point(6, 69);
			this.staffLookUp_consolidate.Name = "staffLookUp_consolidate";
			this.staffLookUp_consolidate.ReadOnly = false;
			this.staffLookUp_consolidate.Size = new System.Drawing.Size(468, 20);
			this.staffLookUp_consolidate.TabIndex = 3;
			this.staffLookUp_consolidate.Value = ((object)(0));
			// 
			// staffLookUp_delete
			// 
			this.staffLookUp_delete.IntValue = 0;
			this.staffLookUp_delete.Location = new System.Drawing.Point(6, 29);
			this.staffLookUp_delete.Name = "staffLookUp_delete";
			this.staffLookUp_delete.ReadOnly = false;
			this.staffLookUp_delete.Size = new System.Drawing.Size(468, 20);
			this.staffLookUp_delete.TabIndex = 1;
			this.staffLookUp_delete.Value = ((object)(0));
			// 
			// StaffConsolidateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 160);
			this.Controls.Add(this.staffLookUp_delete);
			this.Controls.Add(this.staffLookUp_consolidate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "StaffConsolidateForm";
			this.Text = "Staff Consolidate Form";
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.staffLookUp_consolidate, 0);
			this.Controls.SetChildIndex(this.staffLookUp_delete, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public StaffConsolidateForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (!DesignMode)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
				// The role check runs while the form is being built, before it is shown, so it is
				// not repeated on each accept.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
			}
		}

		public override bool HandleAccept()
		{
			try
			{
				int oidDelete = this.staffLookUp_delete.IntValue;
				int oidRetain = this.staffLookUp_consolidate.IntValue;

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				commonService.ConsolidateStaff(oidDelete, oidRetain, new ProgressDelegate(this.DisplayProgress));

				// After a successful merge the delete lookup is reset to 0, but the kept staff
				// stays selected, so several records can be merged into it in turn.
				this.staffLookUp_delete.IntValue = 0;
				this.staffLookUp_delete.Focus();
			}
			catch (Exception ex)
			{
				// On failure neither lookup is cleared, so the user can correct the choice and try
				// again.
				BaseForm.DisplayException(ex);
			}
			// Returning false keeps the form open after every accept, whether it succeeded or
			// failed.
			return false;
		}


		public override bool HandleCancel()
		{
			// Cancel returns true, whereas Accept always returns false.
			return true;
		}

	}
}
