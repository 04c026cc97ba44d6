/*
 * Report options dialog that lets the user pick a report order from an enum and previews
 * ReceivableAccountContractGroupReport. The constructor fills the combo, then, outside design
 * mode, reads the receivable manager record and checks the user against its configured security
 * role. Accept builds, initialises and previews the report while keeping the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for ReceivableAccountContractGroupReportEdit.
	/// </summary>
	public class ReceivableAccountContractGroupReportEdit : BaseReportForm
	{
		#region Variables

		private System.ComponentModel.IContainer components;
		private BaseCombo cmbReportOrder;
		private System.Windows.Forms.Label label1;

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
            this.cmbReportOrder = new BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point( 212, 94 );
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point( 106, 94 );
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point( 15, 40 );
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size( 222, 21 );
            this.cmbReportOrder.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 15, 20 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 222, 20 );
            this.label1.TabIndex = 104;
            this.label1.Text = "Report Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ReceivableAccountContractGroupReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 324, 141 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.cmbReportOrder );
            this.Name = "ReceivableAccountContractGroupReportEdit";
            this.Text = "Receivable Account Contract Group Report";
            this.Controls.SetChildIndex( this.cmbReportOrder, 0 );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.button_Accept, 0 );
            this.Controls.SetChildIndex( this.button_Cancel, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();

        #endregion
        }

        public ReceivableAccountContractGroupReportEdit()
		{
			#region Basic set up

			InitializeComponent();

            // The combo lists the enumReportOrder values with None preselected, so SelectedValue
            // always holds an enum value for the cast in HandleAccept.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(ReceivableAccountContractGroupReport.enumReportOrder), ReceivableAccountContractGroupReport.enumReportOrder.None);

            // Service calls are skipped in design mode, where no application manager is running.
            if (!DesignMode)
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ReceivableAccountContractGroupReportSecurityRole);
            }

            #endregion
		}

		public override bool HandleAccept()
		{
            try
            {
                // The wait cursor is reset in finally, so an exception from Init or ShowPreview
                // doesn't leave it stuck.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                ReceivableAccountContractGroupReport report = new ReceivableAccountContractGroupReport();
                // ReportOrder must be set before Init.
                report.ReportOrder = (ReceivableAccountContractGroupReport.enumReportOrder)cmbReportOrder.SelectedValue;
                report.Init();
                report.ShowPreview();
            }
            catch (System.Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

			return false; // False to stay open
		}

		/// <summary>
		/// The try body cannot throw, so this always returns true and cancel always closes the
		/// dialog.
		/// </summary>
		public override bool HandleCancel()
		{
			bool cancelSuccessful = false;
			try
			{
				cancelSuccessful = true;
			}
			catch (System.Exception exception)
			{
				cancelSuccessful = false;
				StatusStripText = exception.Message;
			}

            return cancelSuccessful; // True - Able to do the cancel
        }
	}
}
