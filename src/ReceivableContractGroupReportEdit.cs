/*
 * Report options dialog with a contract group lookup and a branch lookup, whose selections are
 * passed by Oid to ReceivableContractGroupReport for preview. Outside design mode, the constructor
 * checks the user against the role configured on the receivable manager record and restricts
 * branch choices to the staff member's reporting branches. Accept keeps the dialog open, so the
 * user can run several previews.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for ReceivableContractGroupReportEdit.
	/// </summary>
	public class ReceivableContractGroupReportEdit : BaseReportForm
	{
		#region Variables

		private System.ComponentModel.IContainer components;
		private ReceivableContractGroupLookUp lkupReceivableContractGroup;
		private System.Windows.Forms.Label label1;
		private BranchLookUp lkupBranch;
		private System.Windows.Forms.Label label2;

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region Designer

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lkupReceivableContractGroup = new Veldazo.ReceivableContractGroupLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.lkupBranch = new Veldazo.BranchLookUp();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point( 380, 135 );
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point( 274, 135 );
			// 
			// lkupReceivableContractGroup
			// 
			this.lkupReceivableContractGroup.IntValue = 0;
			this.lkupReceivableContractGroup.Location = new System.Drawing.Point( 48, 40 );
			this.lkupReceivableContractGroup.Name = "lkupReceivableContractGroup";
			this.lkupReceivableContractGroup.ReadOnly = false;
			this.lkupReceivableContractGroup.Size = new System.Drawing.Size( 359, 20 );
			this.lkupReceivableContractGroup.TabIndex = 103;
			this.lkupReceivableContractGroup.Value = ((object)(0));
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 45, 24 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 136, 13 );
			this.label1.TabIndex = 104;
			this.label1.Text = "Receivable Contract Group";
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point( 48, 79 );
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size( 359, 20 );
			this.lkupBranch.TabIndex = 105;
			this.lkupBranch.Value = ((object)(0));
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 45, 63 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 41, 13 );
			this.label2.TabIndex = 106;
			this.label2.Text = "Branch";
			// 
			// ReceivableContractGroupReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 492, 182 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.lkupReceivableContractGroup );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.lkupBranch );
			this.Name = "ReceivableContractGroupReportEdit";
			this.Text = "Receivable Contract Group Report";
			this.Controls.SetChildIndex( this.lkupBranch, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			this.Controls.SetChildIndex( this.lkupReceivableContractGroup, 0 );
			this.Controls.SetChildIndex( this.button_Accept, 0 );
			this.Controls.SetChildIndex( this.button_Cancel, 0 );
			this.Controls.SetChildIndex( this.label2, 0 );
			this.ResumeLayout( false );
			this.PerformLayout();

        #endregion
        }

        public ReceivableContractGroupReportEdit()
		{
			#region Basic set up

			InitializeComponent();

            // Design mode skips the service calls and the branch restriction, since no application
            // manager is running there.
            if (!DesignMode)
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ReceivableContractGroupReportSecurityRole);

                lkupBranch.RestrictStaffReportingBranch = true;
            }

            #endregion
        }

        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                ReceivableContractGroupReport report = new ReceivableContractGroupReport();
                // Both lookups start at 0 in the designer. An unselected lookup passes Oid 0 to
                // the report, and that must be set before Init.
                report.ReceivableContractGroupOid = lkupReceivableContractGroup.IntValue;
                report.BranchOid = lkupBranch.IntValue;
                report.Init();

                report.ShowPreview();
            }
            catch (System.Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                // Always resets the cursor, even when report creation or preview throws.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

            return false; // False to stay open
        }

        public override bool HandleCancel()
        {
            return true;
        }
	}
}
