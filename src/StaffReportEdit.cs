/*
 * Collects the parameters for the staff report and previews it. The constructor builds the
 * controls, then, outside design mode, checks the user against a list holding the back office
 * administrator and director/owner security roles. HandleAccept passes the branch, the
 * commencement and birthday anniversary date ranges and the active-only switch to
 * StaffReport.Init, then shows the preview. The form stays open so the report can be rerun with
 * other values.
 */
using System;

namespace Veldazo
{
	public class StaffReportEdit : Veldazo.BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private Veldazo.BranchLookUp branchLookUp1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Veldazo.DateRangeEdit dateRangeEdit_Commencement;
		private Veldazo.DateRangeEdit dateRangeEdit_BdayAnniiversay;
		private Veldazo.SwitchEdit switchEdit_Active;

		public StaffReportEdit()
		{
			InitializeComponent();
			if (!this.DesignMode)
			{
				DatabaseManagerDR databaseManagerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
                System.Collections.Generic.List<int> lSecurityRole = new System.Collections.Generic.List<int>();
				lSecurityRole.Add(databaseManagerDR.BackOfficeAdministratorSecurityRole);
				lSecurityRole.Add(databaseManagerDR.DirectorOwnerSecurityRole);
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(lSecurityRole);
			}

		}

		public override bool HandleAccept()
		{
			try
			{
				// The wait cursor is reset in the finally block, so it is restored even when Init
				// or ShowPreview throws.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				Veldazo.Report.StaffReport report = new Veldazo.Report.StaffReport();
				// The arguments are positional: branch, commencement begin and end, birthday begin
				// and end, then the active flag. The order must match Init.
				report.Init( 
					this.branchLookUp1.IntValue  
					, this.dateRangeEdit_Commencement.DateRange.ActualBeginDate
					, this.dateRangeEdit_Commencement.DateRange.ActualEndDate
					, this.dateRangeEdit_BdayAnniiversay.DateRange.ActualBeginDate
					, this.dateRangeEdit_BdayAnniiversay.DateRange.ActualEndDate
					, this.switchEdit_Active.Checked
					);
				report.ShowPreview();
			}
			catch (System.Exception ex)
			{
				StatusStripText = ex.Message;
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			// False keeps the form open after a preview or an error.
			return false; // do not close the window
		}

		public override bool HandleCancel()
		{
			return true; // close the window
		}

		#region Component Designer generated code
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Veldazo.StaffReportEdit));
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateRangeEdit_Commencement = new Veldazo.DateRangeEdit();
            this.dateRangeEdit_BdayAnniiversay = new Veldazo.DateRangeEdit();
            this.switchEdit_Active = new Veldazo.SwitchEdit();

            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = (System.Drawing.Image)(resources.GetObject("button_Cancel.Image"));
            this.button_Cancel.Location = new System.Drawing.Point(317, 225);
            this.button_Cancel.TabIndex = 9;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = (System.Drawing.Image)(resources.GetObject("button_Accept.Image"));
            this.button_Accept.Location = new System.Drawing.Point(217, 225);
            this.button_Accept.TabIndex = 8;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(12, 29);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(378, 20);
            this.branchLookUp1.TabIndex = 1;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(378, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "Branch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Birth Date Anniversary";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Commencement Anniversary";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateRangeEdit_Commencement
            // 
            this.dateRangeEdit_Commencement.Location = new System.Drawing.Point(12, 69);
            this.dateRangeEdit_Commencement.Name = "dateRangeEdit_Commencement";
            this.dateRangeEdit_Commencement.Size = new System.Drawing.Size(140, 60);
            this.dateRangeEdit_Commencement.TabIndex = 4;
            this.dateRangeEdit_Commencement.XMLValue = "1/01/0001 12:00:00 a.m.\t1/01/0001 12:00:00 a.m.\t0";
            // 
            // dateRangeEdit_BdayAnniiversay
            // 
            this.dateRangeEdit_BdayAnniiversay.Location = new System.Drawing.Point(12, 167);
            this.dateRangeEdit_BdayAnniiversay.Name = "dateRangeEdit_BdayAnniiversay";
            this.dateRangeEdit_BdayAnniiversay.Size = new System.Drawing.Size(140, 60);
            this.dateRangeEdit_BdayAnniiversay.TabIndex = 6;
            this.dateRangeEdit_BdayAnniiversay.XMLValue = "1/01/0001 12:00:00 a.m.\t1/01/0001 12:00:00 a.m.\t0";

            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.AutoSize = true;
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(312, 69);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(78, 17);
            this.switchEdit_Active.TabIndex = 7;
            this.switchEdit_Active.Text = "Active only";
            this.switchEdit_Active.UseVisualStyleBackColor = true;

            // 
            // StaffReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 272);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.dateRangeEdit_BdayAnniiversay);
            this.Controls.Add(this.dateRangeEdit_Commencement);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label4);
            this.Name = "StaffReportEdit";
            this.Text = "Staff Report";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dateRangeEdit_Commencement, 0);
            this.Controls.SetChildIndex(this.dateRangeEdit_BdayAnniiversay, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
