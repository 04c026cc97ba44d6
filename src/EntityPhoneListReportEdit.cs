/*
 * Collects filters for an entity phone list from four lookups and four switches, then builds and
 * previews the report on accept. The constructor checks the user's report security role and limits
 * the branch lookup to the user's reporting branch. HandleAccept passes the current control values
 * directly into the report's Init and sends any failure message to the status strip.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for EntityPhoneListReportEdit.
	/// </summary>
	public class EntityPhoneListReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private Veldazo.StaffLookup staffLookup1;
		private Veldazo.OccupationLookup occupationLookup1;
		private Veldazo.EntityGroupLookup entityGroupLookup1;
		private Veldazo.BranchLookUp branchLookUp1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Veldazo.SwitchEdit swtchShowInactive;
		private Veldazo.SwitchEdit swtchShowActive;
        private Veldazo.SwitchEdit switchEdit_PayableAccounts;
        private Veldazo.SwitchEdit switchEdit_ReceivableAccounts;

		#region Disposal

		/// <summary>
		/// Disposes the designer container only on explicit disposal and only if it exists, then
		/// lets the base form clean up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityPhoneListReportEdit));
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.occupationLookup1 = new Veldazo.OccupationLookup();
            this.entityGroupLookup1 = new Veldazo.EntityGroupLookup();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.swtchShowInactive = new Veldazo.SwitchEdit();
            this.swtchShowActive = new Veldazo.SwitchEdit();
            this.switchEdit_PayableAccounts = new Veldazo.SwitchEdit();
            this.switchEdit_ReceivableAccounts = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(470, 263);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(364, 263);
            this.button_Accept.Text = "Report (F10)";
            // 
            // staffLookup1
            // 
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(22, 161);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(375, 20);
            this.staffLookup1.TabIndex = 7;
            this.staffLookup1.Value = 0;
            // 
            // occupationLookup1
            // 
            this.occupationLookup1.IntValue = 0;
            this.occupationLookup1.Location = new System.Drawing.Point(22, 121);
            this.occupationLookup1.Name = "occupationLookup1";
            this.occupationLookup1.ReadOnly = false;
            this.occupationLookup1.Size = new System.Drawing.Size(375, 20);
            this.occupationLookup1.TabIndex = 5;
            this.occupationLookup1.Value = 0;
            // 
            // entityGroupLookup1
            // 
            this.entityGroupLookup1.IntValue = 0;
            this.entityGroupLookup1.Location = new System.Drawing.Point(22, 41);
            this.entityGroupLookup1.Name = "entityGroupLookup1";
            this.entityGroupLookup1.ReadOnly = false;
            this.entityGroupLookup1.Size = new System.Drawing.Size(375, 20);
            this.entityGroupLookup1.TabIndex = 1;
            this.entityGroupLookup1.Value = 0;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(22, 81);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(375, 20);
            this.branchLookUp1.TabIndex = 3;
            this.branchLookUp1.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(22, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(375, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Branch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(22, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(375, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Occupation";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(375, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "Staff";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(375, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Include Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // swtchShowInactive
            // 
            this.swtchShowInactive.AutoSize = true;
            this.swtchShowInactive.Location = new System.Drawing.Point(440, 49);
            this.swtchShowInactive.Name = "swtchShowInactive";
            this.swtchShowInactive.Size = new System.Drawing.Size(123, 17);
            this.swtchShowInactive.TabIndex = 11;
            this.swtchShowInactive.Text = "Report Only Inactive";
            this.swtchShowInactive.UseVisualStyleBackColor = true;
            // 
            // swtchShowActive
            // 
            this.swtchShowActive.AutoSize = true;
            this.swtchShowActive.Checked = true;
            this.swtchShowActive.Location = new System.Drawing.Point(448, 26);
            this.swtchShowActive.Name = "swtchShowActive";
            this.swtchShowActive.Size = new System.Drawing.Size(115, 17);
            this.swtchShowActive.TabIndex = 10;
            this.swtchShowActive.Text = "Report Only Active";
            this.swtchShowActive.UseVisualStyleBackColor = true;
            // 
            // switchEdit_PayableAccounts
            // 
            this.switchEdit_PayableAccounts.Location = new System.Drawing.Point(22, 217);
            this.switchEdit_PayableAccounts.Name = "switchEdit_PayableAccounts";
            this.switchEdit_PayableAccounts.Size = new System.Drawing.Size(375, 20);
            this.switchEdit_PayableAccounts.TabIndex = 9;
            this.switchEdit_PayableAccounts.Text = "Report Only Payable Accounts";
            this.switchEdit_PayableAccounts.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ReceivableAccounts
            // 
            this.switchEdit_ReceivableAccounts.Location = new System.Drawing.Point(22, 189);
            this.switchEdit_ReceivableAccounts.Name = "switchEdit_ReceivableAccounts";
            this.switchEdit_ReceivableAccounts.Size = new System.Drawing.Size(375, 20);
            this.switchEdit_ReceivableAccounts.TabIndex = 8;
            this.switchEdit_ReceivableAccounts.Text = "Report Only Receivable Accounts";
            this.switchEdit_ReceivableAccounts.UseVisualStyleBackColor = true;
            // 
            // EntityPhoneListReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 320);
            this.Controls.Add(this.switchEdit_PayableAccounts);
            this.Controls.Add(this.switchEdit_ReceivableAccounts);
            this.Controls.Add(this.swtchShowInactive);
            this.Controls.Add(this.swtchShowActive);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.occupationLookup1);
            this.Controls.Add(this.entityGroupLookup1);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "EntityPhoneListReportEdit";
            this.Text = "Entity Phone List Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
            this.Controls.SetChildIndex(this.occupationLookup1, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.swtchShowActive, 0);
            this.Controls.SetChildIndex(this.swtchShowInactive, 0);
            this.Controls.SetChildIndex(this.switchEdit_ReceivableAccounts, 0);
            this.Controls.SetChildIndex(this.switchEdit_PayableAccounts, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Constructor

		public EntityPhoneListReportEdit()
		{
			InitializeComponent();

			// Check we are not in design mode before we access the database
			if (!this.DesignMode)
			{
				// Check the security settings for this form
				DatabaseManagerDR drDBManager = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();	
				// The required role name comes from the database manager row fetched through the
				// common service, so the check needs a live service.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(drDBManager.ReportSecurityRole);

				//Restrict the branch lookup to the staff member's reporting branch
				this.branchLookUp1.RestrictStaffReportingBranch = true;
			}
		}

		#endregion

		#region Overrides

		public override bool HandleAccept()
		{
			try
			{
				// Show the hourglass cursor
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				// Create the report and process the data
				EntityPhoneListReport clsReport = new EntityPhoneListReport();
				// Arguments are positional and follow Init's order: group, branch, occupation,
				// staff, then the active, inactive, receivable and payable switches. An unset
				// lookup passes IntValue 0, and the active switch starts checked. The active and
				// inactive switches are passed as they stand, so both, either or neither may
				// arrive checked.
				clsReport.Init(this.entityGroupLookup1.IntValue, this.branchLookUp1.IntValue, this.occupationLookup1.IntValue, this.staffLookup1.IntValue, this.swtchShowActive.Checked, this.swtchShowInactive.Checked, this.switchEdit_ReceivableAccounts.Checked, this.switchEdit_PayableAccounts.Checked);

				// Display the report
				clsReport.ShowPreview();
			}
			catch (Exception exc)
			{
				// Failures from building or previewing end up here, and the finally block still
				// restores the cursor.
				StatusStripText = exc.Message;
			}
			finally
			{
				// Reset the cursor
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			// Returns false after both success and failure.
			return false;
		}

		public override bool HandleCancel()
		{
            // Cancel returns true unconditionally.
            return true;
		}
		#endregion


	}
}
