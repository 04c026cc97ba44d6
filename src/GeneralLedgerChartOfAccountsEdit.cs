/*
 * Dialog where the user picks a sort order and an active-only switch, then previews a chart of
 * accounts report built from those choices. The constructor fills the order combo from the
 * report's order enum, with GL account as the default. Outside the designer, it asks the client
 * application manager to check the user's report security role. HandleAccept copies both choices
 * onto a new report, initialises it and opens its preview.
 */
#region using

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Veldazo;
using VeldazoV7Services;

using DevExpress.XtraReports.UI;

using Veldazo.Report;

#endregion // using


namespace Veldazo
{
	/// <summary>
	/// Edit for GeneralLedgerChartOfAccountsEdit</summary>
	/// <history>
	/// </history>
	public class GeneralLedgerChartOfAccountsEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private BaseCombo cmbReportOrder;
		private SwitchEdit swedtActiveOnly;
		private System.Windows.Forms.Label label1;



		#region Constructors
		/// <summary>
		/// Constructor for the GeneralLedgerChartOfAccountsEdit
		/// </summary> 
		public GeneralLedgerChartOfAccountsEdit()
		{
			// Required designer variable.
			InitializeComponent();

			// SelectedValue is later cast straight to this enum, so the items must come from the
			// same type.
			this.cmbReportOrder.InitialiseComboUsingEnum( typeof(Veldazo.Report.GeneralLedgerChartOfAccountsReport.enumReportOrder),Veldazo.Report.GeneralLedgerChartOfAccountsReport.enumReportOrder.GLAccount);

			// In design mode the designer builds the form without calling the ledger service.
			if (!this.DesignMode) 
			{
				GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				GeneralLedgerManagerDR managerDR = service.GetGeneralLedgerManagerDR();

				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(managerDR.ReportSecurityRole);
			}


		}
		#endregion // Constructors

		#region overrides

		///<summary>
		/// Accept event
		///</summary>
		///<history>
		///</history>
		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				GeneralLedgerChartOfAccountsReport report = new GeneralLedgerChartOfAccountsReport();
				report.ReportOrder = (GeneralLedgerChartOfAccountsReport.enumReportOrder) cmbReportOrder.SelectedValue;

				// ActiveOnly
				if (swedtActiveOnly.CheckState == CheckState.Checked)
					report.Active = true;
				else
					report.Active = false;
		
				// Init runs only after ReportOrder and Active are set, so it sees both choices.
				report.Init();
				report.ShowPreview();
				return false;
			}

			catch(Exception e) 
			{
				// Any failure, including the enum cast, is shown in the status strip instead of
				// propagating.
				StatusStripText = e.Message;
			}
			finally 
			{
				// Restores the cursor whether the preview opened or failed.
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			return false;

		}

		///<summary>
		/// Cancel the Form
		///</summary>
		///<history>
		///</history>
		public override bool HandleCancel()
		{
			return true;
		}
		#endregion // overrides

		#region Windows Forms Designer generated code

		/// <summary>
		/// Dispose of components.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region InitializeComponent

		/// <summary>
		/// Required method for Designer support.</summary>
		/// <history>
		/// </history>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerChartOfAccountsEdit));
			this.cmbReportOrder = new Veldazo.BaseCombo();
			this.swedtActiveOnly = new Veldazo.SwitchEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(290, 85);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(184, 85);
			// 
			// cmbReportOrder
			// 
			this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportOrder.Location = new System.Drawing.Point(27, 39);
			this.cmbReportOrder.Name = "cmbReportOrder";
			this.cmbReportOrder.Size = new System.Drawing.Size(228, 21);
			this.cmbReportOrder.TabIndex = 103;
			// 
			// swedtActiveOnly
			// 
			this.swedtActiveOnly.Location = new System.Drawing.Point(290, 40);
			this.swedtActiveOnly.Name = "swedtActiveOnly";
			this.swedtActiveOnly.Size = new System.Drawing.Size(100, 20);
			this.swedtActiveOnly.TabIndex = 104;
			this.swedtActiveOnly.Text = "Active Only";
			this.swedtActiveOnly.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(27, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(228, 20);
			this.label1.TabIndex = 105;
			this.label1.Text = "Report Order";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// GeneralLedgerChartOfAccountsEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(413, 145);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbReportOrder);
			this.Controls.Add(this.swedtActiveOnly);
			this.Name = "GeneralLedgerChartOfAccountsEdit";
			this.Text = "General Ledger Chart of Accounts";
			this.Controls.SetChildIndex( this.swedtActiveOnly, 0 );
			this.Controls.SetChildIndex( this.button_Accept, 0 );
			this.Controls.SetChildIndex( this.cmbReportOrder, 0 );
			this.Controls.SetChildIndex( this.button_Cancel, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion InitializeComponent

		#endregion
	}
}
