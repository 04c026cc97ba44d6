/*
 * Lets a user pick one StaffTeam row to delete and another to keep, and merges the first into the
 * second. Accept passes the table name StaffTeam and both Oids to the common service's
 * ConsolidateDataTableRow, together with a progress callback. The constructor requires, outside
 * design mode, the database maintenance security role. After a successful merge the delete lookup
 * is reset to 0 and the method returns false, so the form stays open for further merges.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for StaffTeamConsolidateForm.
	/// </summary>
	public class StaffTeamConsolidateForm : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private StaffTeamLookup staffTeamLookUp_consolidate;
		private StaffTeamLookup staffTeamLookUp_delete;

		public StaffTeamConsolidateForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (!DesignMode)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
			}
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
			this.staffTeamLookUp_consolidate = new Veldazo.StaffTeamLookup();
			this.staffTeamLookUp_delete = new Veldazo.StaffTeamLookup();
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
			this.label2.Text = "Consolidate any linked details to Staff Team";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(468, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Staff Team to Delete from the system";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// staffTeamLookUp_consolidate
			// 
			this.staffTeamLookUp_consolidate.IntValue = 0;
			this.staffTeamLookUp_consolidate.Location = new System.Drawing.Point(6, 69);
			this.staffTeamLookUp_consolidate.Name = "staffTeamLookUp_consolidate";
			this.staffTeamLookUp_consolidate.ReadOnly = false;
			this.staffTeamLookUp_consolidate.Size = new System.Drawing.Size(468, 20);
			this.staffTeamLookUp_consolidate.TabIndex = 3;
			this.staffTeamLookUp_consolidate.Value = ((object)(0));
			// 
			// staffTeamLookUp_delete
			// 
			this.staffTeamLookUp_delete.IntValue = 0;
			this.staffTeamLookUp_delete.Location = new System.Drawing.Point(6, 29);
			this.staffTeamLookUp_delete.Name = "staffTeamLookUp_delete";
			this.staffTeamLookUp_delete.ReadOnly = false;
			this.staffTeamLookUp_delete.Size = new System.Drawing.Size(468, 20);
			this.staffTeamLookUp_delete.TabIndex = 1;
			this.staffTeamLookUp_delete.Value = ((object)(0));
			// 
			// StaffTeamConsolidateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 160);
			this.Controls.Add(this.staffTeamLookUp_delete);
			this.Controls.Add(this.staffTeamLookUp_consolidate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "StaffTeamConsolidateForm";
			this.Text = "Staff Consolidate Form";
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.staffTeamLookUp_consolidate, 0);
			this.Controls.SetChildIndex(this.staffTeamLookUp_delete, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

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

		public override bool HandleAccept()
		{
			try
			{
				int oidDelete = this.staffTeamLookUp_delete.IntValue;
				int oidRetain = this.staffTeamLookUp_consolidate.IntValue;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// This calls the service's table-name-based consolidation, where the staff form
				// calls ConsolidateStaff.
				commonService.ConsolidateDataTableRow("StaffTeam",oidDelete, oidRetain, new ProgressDelegate(this.DisplayProgress));
				this.staffTeamLookUp_delete.IntValue = 0;
				this.staffTeamLookUp_delete.Focus();
			}
			catch (Exception ex)
			{
				// On failure the error is displayed and neither lookup is cleared, so the user can
				// retry.
				BaseForm.DisplayException(ex);
			}
			return false;
		}


		public override bool HandleCancel()
		{
			// Cancel returns true, whereas Accept always returns false.
			return true;
		}

	}
}
