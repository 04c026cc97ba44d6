/*
 * Edits one direct debit row, bound through bindingSource1 to the "DirectDebit" table of a DataSet
 * that the caller must set before the form loads. Accept pushes pending edits into the row, checks
 * the configured security role, and saves through the common service, passing the returned set to
 * AcceptHandler. Cancel warns about unsaved changes and may save, stay open or discard.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class DirectDebitEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private AccountLookup accountLookup1;
		private System.Windows.Forms.Label label2;
		private DateEdit dateEdit_TransactionDate;
		private System.Windows.Forms.Label label3;
		private MoneyEdit moneyEdit_Amount;
		private System.Windows.Forms.Label label4;
		private GeneralTextEdit generalTextEdit_Description;
		private System.Windows.Forms.Label label5;
		private MemoEdit memoEdit_InternalNotes;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataSet DataSet;

		public DirectDebitEdit()
		{
			this.InitializeComponent();
		}

		private void DirectDebitEdit_Load(object sender, EventArgs e)
		{
			// Reads row 0 of the "DirectDebit" table, so the set must already hold at least one
			// row.
			this.bindingSource1.DataSource = this.DataSet.Tables["DirectDebit"];
			VeldazoDR myDR = new VeldazoDR(this.DataSet.Tables["DirectDebit"].Rows[0]);
			// An Oid of zero or less marks an unsaved record.
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + this.DataSet.Tables["DirectDebit"].Rows[0]["Account"];
				this.SetStatusPanelOid("(" + myDR.Oid + ")");
			}
		}

		public override bool HandleAccept()
		{
			// Pushes values still held in the bound controls into the row, so the save and the
			// change check see them.
			this.bindingSource1.EndEdit();
			try
			{
				// The role is checked only when one is configured as non-zero; any exception from
				// the check lands in the catch, which stops the save and shows the message.
				if (ClientApplicationManager.Instance.DatabaseManagerDR.DirectDebitSecurityRole != 0)
				{
					ClientApplicationManager.Instance.CheckUserContainsSecurityRole(ClientApplicationManager.Instance.DatabaseManagerDR.DirectDebitSecurityRole);
				}
				DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().SetDirectDebitDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					// The handler receives the set returned by the service, not the form's own
					// DataSet.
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
			// Yes returns whatever HelperDataSet-driven HandleAccept returns; No discards and
			// falls through to CancelHandler; Cancel returns false so the form stays open.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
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
			this.accountLookup1 = new Veldazo.AccountLookup();
			this.label2 = new System.Windows.Forms.Label();
			this.dateEdit_TransactionDate = new Veldazo.DateEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.moneyEdit_Amount = new Veldazo.MoneyEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.generalTextEdit_Description = new Veldazo.GeneralTextEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(21, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(436, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Account";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.accountLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Account", true));
			this.accountLookup1.Location = new System.Drawing.Point(21, 30);
			this.accountLookup1.Name = "accountLookup1";
			this.accountLookup1.Size = new System.Drawing.Size(436, 20);
			this.accountLookup1.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Transaction Date";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_TransactionDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransactionDate", true));
			this.dateEdit_TransactionDate.Location = new System.Drawing.Point(21, 74);
			this.dateEdit_TransactionDate.Name = "dateEdit_TransactionDate";
			this.dateEdit_TransactionDate.Size = new System.Drawing.Size(436, 20);
			this.dateEdit_TransactionDate.TabIndex = 3;
			this.label3.Location = new System.Drawing.Point(21, 100);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(436, 18);
			this.label3.TabIndex = 4;
			this.label3.Text = "Amount";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.moneyEdit_Amount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Amount", true));
			this.moneyEdit_Amount.Location = new System.Drawing.Point(21, 118);
			this.moneyEdit_Amount.Name = "moneyEdit_Amount";
			this.moneyEdit_Amount.Size = new System.Drawing.Size(436, 20);
			this.moneyEdit_Amount.TabIndex = 5;
			this.label4.Location = new System.Drawing.Point(21, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(436, 18);
			this.label4.TabIndex = 6;
			this.label4.Text = "Description";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.generalTextEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.generalTextEdit_Description.Location = new System.Drawing.Point(21, 162);
			this.generalTextEdit_Description.Name = "generalTextEdit_Description";
			this.generalTextEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.generalTextEdit_Description.TabIndex = 7;
			this.label5.Location = new System.Drawing.Point(21, 188);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(436, 18);
			this.label5.TabIndex = 8;
			this.label5.Text = "Internal Notes";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
			this.memoEdit_InternalNotes.Location = new System.Drawing.Point(21, 206);
			this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
			this.memoEdit_InternalNotes.Size = new System.Drawing.Size(436, 60);
			this.memoEdit_InternalNotes.TabIndex = 9;
			this.bindingSource1.DataSource = typeof(Veldazo.VeldazoDR);
			this.button_Cancel.Location = new System.Drawing.Point(357, 286);
			this.button_Accept.Location = new System.Drawing.Point(241, 286);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 336);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.accountLookup1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dateEdit_TransactionDate);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.moneyEdit_Amount);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.generalTextEdit_Description);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.memoEdit_InternalNotes);
			this.Name = "DirectDebitEdit";
			this.Text = "Direct Debit";
			this.Load += new System.EventHandler(this.DirectDebitEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
