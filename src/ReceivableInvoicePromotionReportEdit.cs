/*
 * Collects a promotion date range, a branch and a stock list, then builds and previews a
 * receivable invoice promotion report. The constructor checks the user against the receivable
 * manager's invoice analysis security role and restricts the branch lookup to staff reporting
 * branches. Accept copies the control values into the report without checking them, and any
 * exception ends up in the status strip.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Veldazo.BusinessLogic;
using Veldazo.Report;
using VeldazoClient;

namespace Veldazo
{
	/// <summary>
	/// Summary description for ReceivableInvoicePromotionReportEdit.
	/// </summary>
	/// 
	public class ReceivableInvoicePromotionReportEdit : BaseReportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label1;
		private DateEdit dateEdit_Start;
		private DateEdit dateEdit_End;
		private BranchLookUp branchLookUp1;
		private System.Windows.Forms.Label label2;
		private StockListLookup stockListLookup1;
	
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dateEdit_Start = new Veldazo.DateEdit();
			this.dateEdit_End = new Veldazo.DateEdit();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.label2 = new System.Windows.Forms.Label();
			this.stockListLookup1 = new Veldazo.StockListLookup();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(482, 134);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(382, 134);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(162, 20);
			this.label7.TabIndex = 0;
			this.label7.Text = "Promotion Start Date";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 49);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(162, 20);
			this.label10.TabIndex = 2;
			this.label10.Text = "Promotion End Date";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(203, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(323, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "Branch";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateEdit_Start
			// 
			this.dateEdit_Start.Location = new System.Drawing.Point(12, 29);
			this.dateEdit_Start.Name = "dateEdit_Start";
			this.dateEdit_Start.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_Start.TabIndex = 1;
			// 
			// dateEdit_End
			// 
			this.dateEdit_End.Location = new System.Drawing.Point(12, 69);
			this.dateEdit_End.Name = "dateEdit_End";
			this.dateEdit_End.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_End.TabIndex = 3;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(203, 29);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(323, 20);
			this.branchLookUp1.TabIndex = 5;
			this.branchLookUp1.Value = ((object)(0));
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(203, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(323, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "Stock List";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stockListLookup1
			// 
			this.stockListLookup1.IntValue = 0;
			this.stockListLookup1.Location = new System.Drawing.Point(203, 69);
			this.stockListLookup1.Name = "stockListLookup1";
			this.stockListLookup1.ReadOnly = false;
			this.stockListLookup1.Size = new System.Drawing.Size(323, 20);
			this.stockListLookup1.TabIndex = 7;
			this.stockListLookup1.Value = ((object)(0));
			// 
			// ReceivableInvoicePromotionReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(582, 181);
			this.Controls.Add(this.stockListLookup1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dateEdit_End);
			this.Controls.Add(this.dateEdit_Start);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.branchLookUp1);
			this.Name = "ReceivableInvoicePromotionReportEdit";
			this.Text = "Receivable Invoice Promotion Report";
			this.Controls.SetChildIndex(this.branchLookUp1, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.dateEdit_Start, 0);
			this.Controls.SetChildIndex(this.dateEdit_End, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.stockListLookup1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public ReceivableInvoicePromotionReportEdit() : 
			base()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// The service calls, role check and branch restriction are skipped while the form is
			// hosted in the designer.
			if(!this.DesignMode)
			{
				ReceivableService svc = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR ssDR = svc.GetReceivableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(ssDR.InvoiceAnalysisReportSecurityRole);
				this.branchLookUp1.RestrictStaffReportingBranch = true;
			}
		}

		public override bool HandleAccept()
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				ReceivableInvoicePromotionReport	report = new ReceivableInvoicePromotionReport();
				report.StartDate	= this.dateEdit_Start.DateTimeValue;
				report.EndDate		= this.dateEdit_End.DateTimeValue;
				// Both lookups are given 0 in the designer setup, so a lookup the user never
				// changes passes 0 as its oid.
				report.BranchOid	= branchLookUp1.IntValue;
				report.StockListOid	= stockListLookup1.IntValue;

				
				report.Init();
		
				report.ShowPreview();
			}
			catch(Exception err)
			{
				StatusStripText = err.Message;
			}
			finally
			{
				// Restores the cursor even when Init or ShowPreview throws.
				Cursor = System.Windows.Forms.Cursors.Default;
			}
			// Reached after a preview or a caught error, so accept returns false either way, while
			// HandleCancel returns true.
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}
	}
}
