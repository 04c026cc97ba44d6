using System.Windows.Forms;
namespace Veldazo
{
	/// <summary>
	/// Allows user to edit a Receivable Recurring Invoice.
	/// </summary>
	partial class ReceivableRecurringInvoiceEdit
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private BindingSource bindingSource1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
			this.label4 = new System.Windows.Forms.Label();
			this.baseCombo1 = new Veldazo.BaseCombo();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.dateEdit1 = new Veldazo.DateEdit();
			this.integerEdit1 = new Veldazo.IntegerEdit();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.departmentLookUp1 = new Veldazo.DepartmentLookUp();
			this.label8 = new System.Windows.Forms.Label();
			this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
			this.memoEdit1 = new Veldazo.MemoEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
			this.priceEdit1 = new Veldazo.PriceEdit();
			this.quantityEdit1 = new Veldazo.QuantityEdit();
			this.label12 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(639, 339);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(539, 339);
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.ReceivableRecurringInvoiceDR);
			// 
			// generalLedgerAccountLookUp1
			// 
			this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp1.IntValue = 0;
			this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(390, 109);
			this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
			this.generalLedgerAccountLookUp1.ReadOnly = false;
			this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(337, 20);
			this.generalLedgerAccountLookUp1.TabIndex = 21;
			this.generalLedgerAccountLookUp1.Value = 0;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(390, 89);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(337, 20);
			this.label4.TabIndex = 20;
			this.label4.Text = "General Ledger Account";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo1
			// 
			this.baseCombo1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Frequency", true));
			this.baseCombo1.DataSource = null;
			this.baseCombo1.DisplayMember = "";
			this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo1.Location = new System.Drawing.Point(30, 189);
			this.baseCombo1.Name = "baseCombo1";
			this.baseCombo1.ReadOnly = false;
			this.baseCombo1.Size = new System.Drawing.Size(140, 21);
			this.baseCombo1.TabIndex = 9;
			this.baseCombo1.ValueMember = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(30, 169);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(140, 20);
			this.label3.TabIndex = 8;
			this.label3.Text = "Frequency";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(30, 250);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(140, 20);
			this.label1.TabIndex = 12;
			this.label1.Text = "Quantity";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(390, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(337, 20);
			this.label2.TabIndex = 16;
			this.label2.Text = "Branch";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(30, 129);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(140, 20);
			this.label5.TabIndex = 6;
			this.label5.Text = "Next Date";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(390, 49);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(337, 20);
			this.label6.TabIndex = 18;
			this.label6.Text = "Department";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(30, 210);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(140, 20);
			this.label7.TabIndex = 10;
			this.label7.Text = "Remaining payments";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateEdit1
			// 
			this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "NextDate", true));
			this.dateEdit1.Location = new System.Drawing.Point(30, 149);
			this.dateEdit1.Name = "dateEdit1";
			this.dateEdit1.Size = new System.Drawing.Size(140, 20);
			this.dateEdit1.TabIndex = 7;
			// 
			// integerEdit1
			// 
			this.integerEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "RemainingPayments", true));
			this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.integerEdit1.Location = new System.Drawing.Point(30, 230);
			this.integerEdit1.Name = "integerEdit1";
			this.integerEdit1.Size = new System.Drawing.Size(140, 20);
			this.integerEdit1.TabIndex = 11;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(390, 29);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(337, 20);
			this.branchLookUp1.TabIndex = 17;
			this.branchLookUp1.Value = 0;
			// 
			// departmentLookUp1
			// 
			this.departmentLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Department", true));
			this.departmentLookUp1.IntValue = 0;
			this.departmentLookUp1.Location = new System.Drawing.Point(390, 69);
			this.departmentLookUp1.Name = "departmentLookUp1";
			this.departmentLookUp1.ReadOnly = false;
			this.departmentLookUp1.Size = new System.Drawing.Size(337, 20);
			this.departmentLookUp1.TabIndex = 19;
			this.departmentLookUp1.Value = 0;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(30, 89);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(337, 20);
			this.label8.TabIndex = 4;
			this.label8.Text = "Receivable Account";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// receivableAccountLookUp1
			// 
			this.receivableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableAccount", true));
			this.receivableAccountLookUp1.IntValue = 0;
			this.receivableAccountLookUp1.Location = new System.Drawing.Point(30, 109);
			this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
			this.receivableAccountLookUp1.ReadOnly = false;
			this.receivableAccountLookUp1.Size = new System.Drawing.Size(337, 20);
			this.receivableAccountLookUp1.TabIndex = 5;
			this.receivableAccountLookUp1.Value = 0;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(30, 9);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(140, 20);
			this.label9.TabIndex = 0;
			this.label9.Text = "Reference";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(390, 169);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(337, 20);
			this.label10.TabIndex = 22;
			this.label10.Text = "Client Notes";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Reference", true));
			this.upperCaseEdit1.Location = new System.Drawing.Point(30, 29);
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(140, 20);
			this.upperCaseEdit1.TabIndex = 1;
			// 
			// memoEdit1
			// 
			this.memoEdit1.AcceptsReturn = true;
			this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ClientNotes", true));
			this.memoEdit1.Location = new System.Drawing.Point(390, 189);
			this.memoEdit1.Multiline = true;
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.Size = new System.Drawing.Size(337, 60);
			this.memoEdit1.TabIndex = 23;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(30, 49);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(337, 20);
			this.label11.TabIndex = 2;
			this.label11.Text = "Description";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit1
			// 
			this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.generalTextEdit1.Location = new System.Drawing.Point(30, 69);
			this.generalTextEdit1.Name = "generalTextEdit1";
			this.generalTextEdit1.Size = new System.Drawing.Size(337, 20);
			this.generalTextEdit1.TabIndex = 3;
			// 
			// priceEdit1
			// 
			this.priceEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Price", true));
			this.priceEdit1.Location = new System.Drawing.Point(30, 310);
			this.priceEdit1.Name = "priceEdit1";
			this.priceEdit1.Size = new System.Drawing.Size(140, 20);
			this.priceEdit1.TabIndex = 15;
			// 
			// quantityEdit1
			// 
			this.quantityEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Quantity", true));
			this.quantityEdit1.Location = new System.Drawing.Point(30, 270);
			this.quantityEdit1.Name = "quantityEdit1";
			this.quantityEdit1.Size = new System.Drawing.Size(140, 20);
			this.quantityEdit1.TabIndex = 13;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(30, 290);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(140, 20);
			this.label12.TabIndex = 14;
			this.label12.Text = "Price";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ReceivableRecurringInvoiceEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(751, 388);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.quantityEdit1);
			this.Controls.Add(this.priceEdit1);
			this.Controls.Add(this.generalTextEdit1);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.memoEdit1);
			this.Controls.Add(this.upperCaseEdit1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.receivableAccountLookUp1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.departmentLookUp1);
			this.Controls.Add(this.branchLookUp1);
			this.Controls.Add(this.integerEdit1);
			this.Controls.Add(this.dateEdit1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.baseCombo1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.generalLedgerAccountLookUp1);
			this.Controls.Add(this.label4);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "ReceivableRecurringInvoiceEdit";
			this.Text = "Receivable Recurring Invoice Edit";
			this.Load += new System.EventHandler(this.ReceivableRecurringInvoiceEdit_Load);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.baseCombo1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.dateEdit1, 0);
			this.Controls.SetChildIndex(this.integerEdit1, 0);
			this.Controls.SetChildIndex(this.branchLookUp1, 0);
			this.Controls.SetChildIndex(this.departmentLookUp1, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
			this.Controls.SetChildIndex(this.memoEdit1, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.generalTextEdit1, 0);
			this.Controls.SetChildIndex(this.priceEdit1, 0);
			this.Controls.SetChildIndex(this.quantityEdit1, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
		private System.Windows.Forms.Label label4;
		private BaseCombo baseCombo1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private DateEdit dateEdit1;
		private IntegerEdit integerEdit1;
		private BranchLookUp branchLookUp1;
		private DepartmentLookUp departmentLookUp1;
		private System.Windows.Forms.Label label8;
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private UpperCaseEdit upperCaseEdit1;
		private MemoEdit memoEdit1;
		private System.Windows.Forms.Label label11;
		private GeneralTextEdit generalTextEdit1;
		private PriceEdit priceEdit1;
		private QuantityEdit quantityEdit1;
		private System.Windows.Forms.Label label12;
	}
}
