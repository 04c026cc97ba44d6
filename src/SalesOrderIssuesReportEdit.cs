/*
 * Collects the options for the sales order issues report and opens a preview of it. The
 * constructor checks that the user holds the security role named on the receivable manager record.
 * It also limits the branch lookup to the staff reporting branch. Accept copies each control value
 * into the report, initialises it and shows the preview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	#region Using

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Veldazo;
	using Veldazo.Report;
	using DevExpress.XtraReports.UI;

	#endregion

	public class
	SalesOrderIssuesReportEdit : BaseReportForm
	{
		#region Fields

		private System.ComponentModel.IContainer components;
		private BranchLookUp lkupBranch;
		private StaffLookup lkupStaff;
		private ReceivableAccountLookUp lkupReceivableAccount;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private IntegerEdit edtOnHoldIgnore;
		private IntegerEdit edtOnApproIgnore;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private DateRangeEdit edtPackingSlipDateRange;
		private SwitchEdit switchEdit_CashSalesAccounts;

		#endregion

		#region Constructors \ Destructors \ Finalisers

		public
		SalesOrderIssuesReportEdit()
		{
			#region Code

			InitializeComponent();

			// Custom code

			if( !DesignMode )
			{
				// Skipped in design mode, so the designer can build the form without calling the
				// service.
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole( receivableManagerDR.SalesOrderReportSecurityRole );
				lkupBranch.RestrictStaffReportingBranch = true;
			}

			#endregion
		}

		protected override
		void
		Dispose( bool disposing )
		{
			#region Code

			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );

			#endregion
		}

		#endregion

		#region Methods

		#region Client

		public override
		bool
		HandleAccept()
		{
			#region Code

			try
			{
				// The finally block restores the cursor whether or not the report fails.
				Cursor = System.Windows.Forms.Cursors.WaitCursor;

				SalesOrderIssuesReport report = new SalesOrderIssuesReport();
				report.BranchOid = lkupBranch.IntValue;
				report.StaffOid = lkupStaff.IntValue;
				report.ReceivableAccountOid = lkupReceivableAccount.IntValue;
				report.IgnoreOnHoldDays = edtOnHoldIgnore.IntValue;
				report.IgnoreApproDays = edtOnApproIgnore.IntValue;
				// Uses the range's actual begin and end dates rather than the raw control input.
				report.PackingSlipStartDate = edtPackingSlipDateRange.DateRange.ActualBeginDate;
				report.PackingSlipEndDate = edtPackingSlipDateRange.DateRange.ActualEndDate;
				report.CashSalesAccountsOnly = switchEdit_CashSalesAccounts.Checked;
				// Init is called only after every filter property has been set.
				report.Init();

				report.ShowPreview();
			}
			catch( Exception ex ) 
			{ 
				StatusStripText = ex.Message; 
			}
			finally
			{
				Cursor = System.Windows.Forms.Cursors.Default;
			}

			// Returns false whether the preview opened or an error was shown.
			return false;

			#endregion
		}

		public override
		bool
		HandleCancel()
		{
			#region Code

			// Cancel has no handler to notify and always returns true.
			return true;

			#endregion
		}

		#endregion Client

		#region Designer

		private
		void
		InitializeComponent()
		{
			#region Code

			lkupBranch = new BranchLookUp();
			lkupStaff = new StaffLookup();
			lkupReceivableAccount = new ReceivableAccountLookUp();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			edtOnHoldIgnore = new IntegerEdit();
			edtOnApproIgnore = new IntegerEdit();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			edtPackingSlipDateRange = new DateRangeEdit();
			switchEdit_CashSalesAccounts = new SwitchEdit();
			SuspendLayout();

			// button_Cancel
			button_Cancel.Location = new System.Drawing.Point( 380, 229 );
			button_Cancel.TabIndex = 7;

			// button_Accept
			button_Accept.Location = new System.Drawing.Point( 274, 229 );
			button_Accept.TabIndex = 6;

			// lkupBranch
			lkupBranch.IntValue = 0;
			lkupBranch.Location = new System.Drawing.Point( 15, 25 );
			lkupBranch.Name = "lkupBranch";
			lkupBranch.ReadOnly = false;
			lkupBranch.Size = new System.Drawing.Size( 413, 20 );
			lkupBranch.TabIndex = 1;
			lkupBranch.Value = 0;

			// lkupStaff
			lkupStaff.IntValue = 0;
			lkupStaff.Location = new System.Drawing.Point( 15, 64 );
			lkupStaff.Name = "lkupStaff";
			lkupStaff.ReadOnly = false;
			lkupStaff.Size = new System.Drawing.Size( 413, 20 );
			lkupStaff.TabIndex = 3;
			lkupStaff.Value = 0;

			// lkupReceivableAccount
			lkupReceivableAccount.IntValue = 0;
			lkupReceivableAccount.Location = new System.Drawing.Point( 15, 103 );
			lkupReceivableAccount.Name = "lkupReceivableAccount";
			lkupReceivableAccount.ReadOnly = false;
			lkupReceivableAccount.Size = new System.Drawing.Size( 413, 20 );
			lkupReceivableAccount.TabIndex = 5;
			lkupReceivableAccount.Value = 0;

			// label1
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point( 12, 9 );
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size( 41, 13 );
			label1.TabIndex = 0;
			label1.Text = "Branch";

			// label2
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point( 12, 48 );
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size( 29, 13 );
			label2.TabIndex = 2;
			label2.Text = "Staff";

			// label3
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point( 12, 87 );
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size( 104, 13 );
			label3.TabIndex = 4;
			label3.Text = "Receivable Account";

			// label4
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point( 12, 126 );
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size( 252, 13 );
			label4.TabIndex = 6;
			label4.Text = "Ignore On Hold Sales Orders Entered Within X Days";

			// edtOnHoldIgnore
			edtOnHoldIgnore.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25f );
			edtOnHoldIgnore.Location = new System.Drawing.Point( 15, 142 );
			edtOnHoldIgnore.Name = "edtOnHoldIgnore";
			edtOnHoldIgnore.Size = new System.Drawing.Size( 144, 20 );
			edtOnHoldIgnore.TabIndex = 7;

			// edtOnApproIgnore
			edtOnApproIgnore.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25f );
			edtOnApproIgnore.Location = new System.Drawing.Point( 15, 181 );
			edtOnApproIgnore.Name = "edtOnApproIgnore";
			edtOnApproIgnore.Size = new System.Drawing.Size( 144, 20 );
			edtOnApproIgnore.TabIndex = 9;

			// label5
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point( 12, 165 );
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size( 258, 13 );
			label5.TabIndex = 8;
			label5.Text = "Ignore On Appro Sales Orders Entered Within X Days";

			// label6
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point( 280, 126 );
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size( 127, 13 );
			label6.TabIndex = 10;
			label6.Text = "Packing Slip Date Range";

			// edtPackingSlipDateRange
			edtPackingSlipDateRange.Location = new System.Drawing.Point( 283, 142 );
			edtPackingSlipDateRange.Name = "edtPackingSlipDateRange";
			edtPackingSlipDateRange.Size = new System.Drawing.Size( 145, 60 );
			edtPackingSlipDateRange.TabIndex = 11;

			// switchEdit_CashSalesAccounts
			switchEdit_CashSalesAccounts.AutoSize = true;
			switchEdit_CashSalesAccounts.Location = new System.Drawing.Point( 15, 208 );
			switchEdit_CashSalesAccounts.Name = "switchEdit_CashSalesAccounts";
			switchEdit_CashSalesAccounts.Size = new System.Drawing.Size( 151, 17 );
			switchEdit_CashSalesAccounts.TabIndex = 12;
			switchEdit_CashSalesAccounts.Text = "Cash Sales Accounts Only";
			switchEdit_CashSalesAccounts.UseVisualStyleBackColor = true;

			// SalesOrderIssuesReportEdit
			AutoScaleDimensions = new System.Drawing.SizeF( 6f, 13f );
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size( 492, 276 );
			Controls.Add( switchEdit_CashSalesAccounts );
			Controls.Add( label6 );
			Controls.Add( edtPackingSlipDateRange );
			Controls.Add( edtOnApproIgnore );
			Controls.Add( label5 );
			Controls.Add( edtOnHoldIgnore );
			Controls.Add( label4 );
			Controls.Add( label3 );
			Controls.Add( label2 );
			Controls.Add( lkupBranch );
			Controls.Add( lkupStaff );
			Controls.Add( lkupReceivableAccount );
			Controls.Add( label1 );
			Name = "SalesOrderIssuesReportEdit";
			Text = "Sales Order Issues Report";
			Controls.SetChildIndex( label1, 0 );
			Controls.SetChildIndex( lkupReceivableAccount, 0 );
			Controls.SetChildIndex( lkupStaff, 0 );
			Controls.SetChildIndex( lkupBranch, 0 );
			Controls.SetChildIndex( button_Accept, 0 );
			Controls.SetChildIndex( button_Cancel, 0 );
			Controls.SetChildIndex( label2, 0 );
			Controls.SetChildIndex( label3, 0 );
			Controls.SetChildIndex( label4, 0 );
			Controls.SetChildIndex( edtOnHoldIgnore, 0 );
			Controls.SetChildIndex( label5, 0 );
			Controls.SetChildIndex( edtOnApproIgnore, 0 );
			Controls.SetChildIndex( edtPackingSlipDateRange, 0 );
			Controls.SetChildIndex( label6, 0 );
			Controls.SetChildIndex( switchEdit_CashSalesAccounts, 0 );
			ResumeLayout( false );
			PerformLayout();

			#endregion
		}

		#endregion Designer

		#endregion 

	}

}
