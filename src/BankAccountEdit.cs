/*
 * Edits the single BankAccount row of a DataSet that the caller supplies. Each control is bound
 * through bindingSource1 to a column of that row. Accept ends the edit, saves through
 * SetBankAccountDataSet and passes the returned DataSet to AcceptHandler. Cancel lists any unsaved
 * changes and offers to save, discard or stay.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class BankAccountEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private NameEdit nameEdit_AccountName;
		private System.Windows.Forms.Label label2;
		private UpperCaseEdit upperCaseEdit_BankNo;
		private System.Windows.Forms.Label label3;
		private UpperCaseEdit upperCaseEdit_BranchNo;
		private System.Windows.Forms.Label label4;
		private UpperCaseEdit upperCaseEdit_AccountNo;
		private System.Windows.Forms.Label label5;
		private UpperCaseEdit upperCaseEdit_SuffixNo;
		private System.Windows.Forms.Label label6;
		private NameEdit nameEdit_BankName;
		private System.Windows.Forms.Label label7;
		private NameEdit nameEdit_BranchName;
		private System.Windows.Forms.Label label8;
		private EntityLookup entityLookup1;
		private System.Windows.Forms.Label label9;
		private StaffLookup staffLookup1;
		private System.Windows.Forms.Label label10;
		private CurrencyLookUp currencyLookUp1;
		private System.Windows.Forms.BindingSource bindingSource1;

		/// <summary>
		/// Must be assigned before Load, and must hold a BankAccount table with at least one row,
		/// because Load reads Rows[0].
		/// </summary>
		public DataSet DataSet;

		public BankAccountEdit()
		{
			this.InitializeComponent();
		}

		private void BankAccountEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["BankAccount"];
			VeldazoDR myDR = new VeldazoDR(this.DataSet.Tables["BankAccount"].Rows[0]);
			// An Oid of zero or below is treated as a new record, so no oid is shown.
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + this.DataSet.Tables["BankAccount"].Rows[0]["AccountName"];
				this.SetStatusPanelOid("(" + myDR.Oid + ")");
			}
		}

		public override bool HandleAccept()
		{
			// EndEdit pushes the value still being typed into the bound row; without it the last
			// field edited would be missed by the save.
			this.bindingSource1.EndEdit();
			try
			{
				DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().SetBankAccountDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					// The handler receives the DataSet returned by the service, not this.DataSet.
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			// An empty result means nothing changed, and the form closes without asking.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				// Yes returns HandleAccept's result, so a failed save keeps the form open. Cancel
				// keeps it open too. No falls through and discards.
				if (answer == DialogResult.Yes)
				{
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			if (this.CancelHandler != null)
			{
				// The handler is given the form's own DataSet, still holding any edits the user
				// chose to discard.
				this.CancelHandler(this.DataSet);
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.nameEdit_AccountName = new Veldazo.NameEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_BankNo = new Veldazo.UpperCaseEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.upperCaseEdit_BranchNo = new Veldazo.UpperCaseEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.upperCaseEdit_AccountNo = new Veldazo.UpperCaseEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.upperCaseEdit_SuffixNo = new Veldazo.UpperCaseEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.nameEdit_BankName = new Veldazo.NameEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.nameEdit_BranchName = new Veldazo.NameEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.entityLookup1 = new Veldazo.EntityLookup();
			this.label9 = new System.Windows.Forms.Label();
			this.staffLookup1 = new Veldazo.StaffLookup();
			this.label10 = new System.Windows.Forms.Label();
			this.currencyLookUp1 = new Veldazo.CurrencyLookUp();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(21, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(436, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Account Name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_AccountName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AccountName", true));
			this.nameEdit_AccountName.Location = new System.Drawing.Point(21, 30);
			this.nameEdit_AccountName.Name = "nameEdit_AccountName";
			this.nameEdit_AccountName.Size = new System.Drawing.Size(436, 20);
			this.nameEdit_AccountName.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Bank No";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_BankNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "BankNo", true));
			this.upperCaseEdit_BankNo.Location = new System.Drawing.Point(21, 74);
			this.upperCaseEdit_BankNo.Name = "upperCaseEdit_BankNo";
			this.upperCaseEdit_BankNo.Size = new System.Drawing.Size(436, 20);
			this.upperCaseEdit_BankNo.TabIndex = 3;
			this.label3.Location = new System.Drawing.Point(21, 100);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(436, 18);
			this.label3.TabIndex = 4;
			this.label3.Text = "Branch No";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_BranchNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "BranchNo", true));
			this.upperCaseEdit_BranchNo.Location = new System.Drawing.Point(21, 118);
			this.upperCaseEdit_BranchNo.Name = "upperCaseEdit_BranchNo";
			this.upperCaseEdit_BranchNo.Size = new System.Drawing.Size(436, 20);
			this.upperCaseEdit_BranchNo.TabIndex = 5;
			this.label4.Location = new System.Drawing.Point(21, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(436, 18);
			this.label4.TabIndex = 6;
			this.label4.Text = "Account No";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_AccountNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AccountNo", true));
			this.upperCaseEdit_AccountNo.Location = new System.Drawing.Point(21, 162);
			this.upperCaseEdit_AccountNo.Name = "upperCaseEdit_AccountNo";
			this.upperCaseEdit_AccountNo.Size = new System.Drawing.Size(436, 20);
			this.upperCaseEdit_AccountNo.TabIndex = 7;
			this.label5.Location = new System.Drawing.Point(21, 188);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(436, 18);
			this.label5.TabIndex = 8;
			this.label5.Text = "Suffix No";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_SuffixNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SuffixNo", true));
			this.upperCaseEdit_SuffixNo.Location = new System.Drawing.Point(21, 206);
			this.upperCaseEdit_SuffixNo.Name = "upperCaseEdit_SuffixNo";
			this.upperCaseEdit_SuffixNo.Size = new System.Drawing.Size(436, 20);
			this.upperCaseEdit_SuffixNo.TabIndex = 9;
			this.label6.Location = new System.Drawing.Point(21, 232);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(436, 18);
			this.label6.TabIndex = 10;
			this.label6.Text = "Bank Name";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_BankName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "BankName", true));
			this.nameEdit_BankName.Location = new System.Drawing.Point(21, 250);
			this.nameEdit_BankName.Name = "nameEdit_BankName";
			this.nameEdit_BankName.Size = new System.Drawing.Size(436, 20);
			this.nameEdit_BankName.TabIndex = 11;
			this.label7.Location = new System.Drawing.Point(21, 276);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(436, 18);
			this.label7.TabIndex = 12;
			this.label7.Text = "Branch Name";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_BranchName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "BranchName", true));
			this.nameEdit_BranchName.Location = new System.Drawing.Point(21, 294);
			this.nameEdit_BranchName.Name = "nameEdit_BranchName";
			this.nameEdit_BranchName.Size = new System.Drawing.Size(436, 20);
			this.nameEdit_BranchName.TabIndex = 13;
			this.label8.Location = new System.Drawing.Point(21, 320);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(436, 18);
			this.label8.TabIndex = 14;
			this.label8.Text = "Entity";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.entityLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Entity", true));
			this.entityLookup1.Location = new System.Drawing.Point(21, 338);
			this.entityLookup1.Name = "entityLookup1";
			this.entityLookup1.Size = new System.Drawing.Size(436, 20);
			this.entityLookup1.TabIndex = 15;
			this.label9.Location = new System.Drawing.Point(21, 364);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(436, 18);
			this.label9.TabIndex = 16;
			this.label9.Text = "Staff";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Staff", true));
			this.staffLookup1.Location = new System.Drawing.Point(21, 382);
			this.staffLookup1.Name = "staffLookup1";
			this.staffLookup1.Size = new System.Drawing.Size(436, 20);
			this.staffLookup1.TabIndex = 17;
			this.label10.Location = new System.Drawing.Point(21, 408);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(436, 18);
			this.label10.TabIndex = 18;
			this.label10.Text = "Currency";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.currencyLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Currency", true));
			this.currencyLookUp1.Location = new System.Drawing.Point(21, 426);
			this.currencyLookUp1.Name = "currencyLookUp1";
			this.currencyLookUp1.Size = new System.Drawing.Size(436, 20);
			this.currencyLookUp1.TabIndex = 19;
			this.bindingSource1.DataSource = typeof(Veldazo.VeldazoDR);
			this.button_Cancel.Location = new System.Drawing.Point(357, 466);
			this.button_Accept.Location = new System.Drawing.Point(241, 466);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 516);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nameEdit_AccountName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_BankNo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.upperCaseEdit_BranchNo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.upperCaseEdit_AccountNo);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.upperCaseEdit_SuffixNo);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.nameEdit_BankName);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.nameEdit_BranchName);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.entityLookup1);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.staffLookup1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.currencyLookUp1);
			this.Name = "BankAccountEdit";
			this.Text = "Bank Account";
			this.Load += new System.EventHandler(this.BankAccountEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
