/*
 * Collects a due date, a payable account type and a reference, then builds and previews a payables
 * payments-due report from them. HandleAccept checks the date, copies the three control values
 * onto a new report object, calls Init and then ShowPreview. Any error ends up as status-strip
 * text. HandleAccept returns false whether it succeeds or fails, and HandleCancel returns true.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using GardaTra.UserControls;
using GardaTra.Vehicles;
using Veldazo;
using System.Xml.Serialization;
using System.ComponentModel;
using VeldazoV7DataDefinition.Portfolio;
using VeldazoV7DataDefinition.Security;

#endregion

namespace Veldazo {
	public class PayableDetailedPaymentsDueReportEdit : BaseReportForm {
			
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private Veldazo.DateEdit dateEdit1;
		private System.Windows.Forms.Label label1;
		private Veldazo.PayableAccountTypeLookUp payableAccountTypeLookUp1;
		private System.Windows.Forms.Label label3;
		private Veldazo.UpperCaseEdit upperCaseEdit1;
				
		public PayableDetailedPaymentsDueReportEdit() {
			InitializeComponent();			
		}

		public override bool HandleAccept()
		{
			try{
				// A MinValue date counts as not entered; the throw skips report building and its
				// message reaches the status strip through the catch.
				if (this.dateEdit1.DateTimeValue == DateTime.MinValue){
					this.dateEdit1.Focus();
					throw new Exception("Due date must be entered");
				}

				this.Cursor = Cursors.WaitCursor;

				Veldazo.Report.PayableDetailedPaymentsDueReport r = new Veldazo.Report.PayableDetailedPaymentsDueReport();
				r.DueDate = this.dateEdit1.DateTimeValue;
				r.OurReference = upperCaseEdit1.Text;
				r.PayableAccountTypeOid = payableAccountTypeLookUp1.IntValue;
				// Init is called only after all three criteria are assigned, and before
				// ShowPreview.
				r.Init();
				r.ShowPreview();

			}catch(Exception ex){
				// Validation and report errors alike are shown here rather than propagated.
				this.StatusStripText = ex.Message;
			}finally{
				// Restores the cursor even when the date check throws before it was changed.
				this.Cursor = Cursors.Default;
			}
			// Reached on both success and failure, so the result never depends on the outcome.
			return false;
		}

		public override bool HandleCancel(){
			return true;
		}



		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit dispose, not when
			// finalizing.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.label2 = new System.Windows.Forms.Label();
			this.dateEdit1 = new Veldazo.DateEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.payableAccountTypeLookUp1 = new Veldazo.PayableAccountTypeLookUp();
			this.label3 = new System.Windows.Forms.Label();
			this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(356, 139);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(256, 139);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Due Date";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateEdit1
			// 
			this.dateEdit1.Location = new System.Drawing.Point(32, 69);
			this.dateEdit1.Name = "dateEdit1";
			this.dateEdit1.Size = new System.Drawing.Size(100, 20);
			this.dateEdit1.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(301, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Payable Account Type";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// payableAccountTypeLookUp1
			// 
			this.payableAccountTypeLookUp1.IntValue = 0;
			this.payableAccountTypeLookUp1.Location = new System.Drawing.Point(32, 29);
			this.payableAccountTypeLookUp1.Name = "payableAccountTypeLookUp1";
			this.payableAccountTypeLookUp1.ReadOnly = false;
			this.payableAccountTypeLookUp1.Size = new System.Drawing.Size(301, 20);
			this.payableAccountTypeLookUp1.TabIndex = 1;
			this.payableAccountTypeLookUp1.Value = 0;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 89);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Our Reference";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.Location = new System.Drawing.Point(32, 109);
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit1.TabIndex = 5;
			// 
			// PayableDetailedPaymentsDueReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(468, 188);
			this.Controls.Add(this.upperCaseEdit1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.payableAccountTypeLookUp1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dateEdit1);
			this.Controls.Add(this.label2);
			this.Name = "PayableDetailedPaymentsDueReportEdit";
			this.Text = "Payable Detailed Payments Due Report";
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.dateEdit1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.payableAccountTypeLookUp1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
