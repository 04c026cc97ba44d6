/*
 * Collects the filters for the sales order back order summary report, then builds and previews it.
 * The constructor fills the report order combo from the report's enum and, outside design mode,
 * checks the user's sales order report security role and limits the branch lookup to the staff
 * reporting branch. HandleAccept copies the combo and the three lookup values onto a new report,
 * initialises it and shows a preview.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;

namespace Veldazo
{
	/// <summary>
	/// Parameter window for the sales order, back order summary report.
	/// </summary>
	public class SalesOrderBackOrderReportEdit : BaseReportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private BranchLookUp lkupBranch;
		private StaffLookup lkupStaff;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private BaseCombo cmbReportOrder;
		private ReceivableAccountLookUp lkupReceivableAccount;
		private System.Windows.Forms.Label label5;

		public SalesOrderBackOrderReportEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// HandleAccept casts SelectedValue back to this enum, so the combo must hold enum
			// values; ByCustomer is preselected.
			cmbReportOrder.InitialiseComboUsingEnum(typeof(Report.SalesOrderBackOrderReport.enumReportOrder),Report.SalesOrderBackOrderReport.enumReportOrder.ByCustomer);
         // The service lookup, the security check and the branch restriction run only when
         // DesignMode is false.
         if (!DesignMode)
         {
            // Check Security
            ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR mrDR = rs.GetReceivableManagerDR();
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(mrDR.SalesOrderReportSecurityRole);

            lkupBranch.RestrictStaffReportingBranch = true;
         }
		}

		/// <summary>
		/// Build and preview the report
		/// </summary>
		/// <returns></returns>
		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

            Report.SalesOrderBackOrderReport soblr = new Report.SalesOrderBackOrderReport();
				// If nothing is selected, the cast of a null value throws; the catch below shows
				// the message in the status strip.
				soblr.ReportOrder = (Report.SalesOrderBackOrderReport.enumReportOrder) cmbReportOrder.SelectedValue;
				soblr.BranchOid = lkupBranch.IntValue;
				soblr.StaffOid = lkupStaff.IntValue;
            soblr.ReceivableAccount = lkupReceivableAccount.IntValue;
				// Init runs after every filter is set and before ShowPreview.
				soblr.Init();
            soblr.ShowPreview();
			}
			catch (Exception x)
			{
				StatusStripText = x.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			// Returns false whether the preview succeeded or failed, while HandleCancel returns
			// true.
			return false;
		}
		public override bool HandleCancel()
		{
			return true;
		}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         this.components = new System.ComponentModel.Container();
         this.lkupBranch = new Veldazo.BranchLookUp();
         this.lkupStaff = new Veldazo.StaffLookup();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.cmbReportOrder = new Veldazo.BaseCombo();
         this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
         this.label5 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // button_Cancel
         // 
         this.button_Cancel.Location = new System.Drawing.Point(342, 211);
         // 
         // button_Accept
         // 
         this.button_Accept.Location = new System.Drawing.Point(236, 211);
         // 
         // lkupBranch
         // 
         this.lkupBranch.IntValue = 0;
         this.lkupBranch.Location = new System.Drawing.Point(12, 85);
         this.lkupBranch.Name = "lkupBranch";
         this.lkupBranch.ReadOnly = false;
         this.lkupBranch.Size = new System.Drawing.Size(407, 20);
         this.lkupBranch.TabIndex = 3;
         this.lkupBranch.Value = ((long)(0));
         // 
         // lkupStaff
         // 
         this.lkupStaff.IntValue = 0;
         this.lkupStaff.Location = new System.Drawing.Point(12, 125);
         this.lkupStaff.Name = "lkupStaff";
         this.lkupStaff.ReadOnly = false;
         this.lkupStaff.Size = new System.Drawing.Size(407, 20);
         this.lkupStaff.TabIndex = 5;
         this.lkupStaff.Value = ((long)(0));
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(12, 65);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(407, 20);
         this.label1.TabIndex = 2;
         this.label1.Text = "Branch";
         this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(12, 105);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(407, 20);
         this.label2.TabIndex = 4;
         this.label2.Text = "Staff";
         this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
         // 
         // label3
         // 
         this.label3.Location = new System.Drawing.Point(12, 9);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(191, 20);
         this.label3.TabIndex = 0;
         this.label3.Text = "Report Order";
         this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
         // 
         // cmbReportOrder
         // 
         this.cmbReportOrder.DataSource = null;
         this.cmbReportOrder.DisplayMember = "";
         this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbReportOrder.Location = new System.Drawing.Point(12, 29);
         this.cmbReportOrder.Name = "cmbReportOrder";
         this.cmbReportOrder.ReadOnly = false;
         this.cmbReportOrder.Size = new System.Drawing.Size(191, 21);
         this.cmbReportOrder.TabIndex = 1;
         this.cmbReportOrder.ValueMember = "";
         // 
         // lkupReceivableAccount
         // 
         this.lkupReceivableAccount.IntValue = 0;
         this.lkupReceivableAccount.Location = new System.Drawing.Point(12, 164);
         this.lkupReceivableAccount.Name = "lkupReceivableAccount";
         this.lkupReceivableAccount.ReadOnly = false;
         this.lkupReceivableAccount.Size = new System.Drawing.Size(407, 20);
         this.lkupReceivableAccount.TabIndex = 114;
         this.lkupReceivableAccount.Value = ((long)(0));
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(12, 148);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(104, 13);
         this.label5.TabIndex = 113;
         this.label5.Text = "Receivable Account";
         // 
         // SalesOrderBackOrderReportEdit
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(454, 258);
         this.Controls.Add(this.lkupReceivableAccount);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.cmbReportOrder);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.lkupBranch);
         this.Controls.Add(this.lkupStaff);
         this.Controls.Add(this.label1);
         this.Name = "SalesOrderBackOrderReportEdit";
         this.Text = "Sales Order, Back Order Summary";
         this.Controls.SetChildIndex(this.label1, 0);
         this.Controls.SetChildIndex(this.lkupStaff, 0);
         this.Controls.SetChildIndex(this.lkupBranch, 0);
         this.Controls.SetChildIndex(this.button_Accept, 0);
         this.Controls.SetChildIndex(this.button_Cancel, 0);
         this.Controls.SetChildIndex(this.label2, 0);
         this.Controls.SetChildIndex(this.cmbReportOrder, 0);
         this.Controls.SetChildIndex(this.label3, 0);
         this.Controls.SetChildIndex(this.label5, 0);
         this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
         this.ResumeLayout(false);
         this.PerformLayout();

		}
		#endregion
	}
}
