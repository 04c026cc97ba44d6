/*
 * Edits one account type group from a DataSet the caller assigns before the form loads. It binds
 * the code, description, active flag, default account type and default cash book bank account to
 * the first AccountTypeGroup row. Accept requires a code, saves through the account service and
 * hands the returned DataSet to AcceptHandler. Cancel warns about unsaved changes: Yes saves,
 * Cancel stays on the form and No discards.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class AccountTypeGroupEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label2;
		private NameEdit nameEdit_Description;
		private SwitchEdit switchEdit_Active;
		private System.Windows.Forms.Label label4;
		private AccountTypeLookUp accountTypeLookUp_DefaultAccountType;
		private System.Windows.Forms.Label label5;
		private CashBookBankAccountLookUp cashBookBankAccountLookUp_Default;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataSet DataSet;

		public AccountTypeGroupEdit()
		{
			this.InitializeComponent();
		}

		private void AccountTypeGroupEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["AccountTypeGroup"];
			VeldazoDR myDR = new VeldazoDR(this.DataSet.Tables["AccountTypeGroup"].Rows[0]);
			// An Oid of zero or below marks an unsaved group, so the title gets " - NEW" and the
			// Oid panel is left unset.
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + this.DataSet.Tables["AccountTypeGroup"].Rows[0]["Description"];
				this.SetStatusPanelOid("(" + myDR.Oid + ")");
			}
		}

		public override bool HandleAccept()
		{
			// EndEdit runs first, so a code that was typed but not yet committed is the one
			// checked and saved.
			this.bindingSource1.EndEdit();
			try
			{
				if (string.IsNullOrEmpty(new AccountTypeGroupDR(this.DataSet.Tables["AccountTypeGroup"].Rows[0]).Code))
				{
					this.upperCaseEdit_Code.Focus();
					throw new Exception("A code must be entered");
				}
				DataSet ds = ClientApplicationManager.Instance.Factory.GetAccountService().SetAccountTypeGroupDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				// Errors appear in the status strip, and false keeps the form open.
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					// Returns HandleAccept's result, so a missing code or a failed save leaves the
					// form open.
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			// Reached when nothing changed or the user chose No; the caller receives the DataSet
			// with its edits still in it.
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
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.accountTypeLookUp_DefaultAccountType = new Veldazo.AccountTypeLookUp();
			this.label5 = new System.Windows.Forms.Label();
			this.cashBookBankAccountLookUp_Default = new Veldazo.CashBookBankAccountLookUp();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(21, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(436, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(21, 30);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(436, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit_Description.Location = new System.Drawing.Point(21, 74);
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.nameEdit_Description.TabIndex = 3;
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(21, 100);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(436, 20);
			this.switchEdit_Active.TabIndex = 4;
			this.switchEdit_Active.Text = "Active";
			this.label4.Location = new System.Drawing.Point(21, 126);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(436, 18);
			this.label4.TabIndex = 5;
			this.label4.Text = "Default Account Type";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.accountTypeLookUp_DefaultAccountType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultAccountType", true));
			this.accountTypeLookUp_DefaultAccountType.Location = new System.Drawing.Point(21, 144);
			this.accountTypeLookUp_DefaultAccountType.Name = "accountTypeLookUp_DefaultAccountType";
			this.accountTypeLookUp_DefaultAccountType.Size = new System.Drawing.Size(436, 20);
			this.accountTypeLookUp_DefaultAccountType.TabIndex = 6;
			this.label5.Location = new System.Drawing.Point(21, 170);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(436, 18);
			this.label5.TabIndex = 7;
			this.label5.Text = "Default Cash Book Bank Account";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.cashBookBankAccountLookUp_Default.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultCashBookBankAccount", true));
			this.cashBookBankAccountLookUp_Default.Location = new System.Drawing.Point(21, 188);
			this.cashBookBankAccountLookUp_Default.Name = "cashBookBankAccountLookUp_Default";
			this.cashBookBankAccountLookUp_Default.Size = new System.Drawing.Size(436, 20);
			this.cashBookBankAccountLookUp_Default.TabIndex = 8;
			this.bindingSource1.DataSource = typeof(Veldazo.VeldazoDR);
			this.button_Cancel.Location = new System.Drawing.Point(357, 228);
			this.button_Accept.Location = new System.Drawing.Point(241, 228);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 278);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.accountTypeLookUp_DefaultAccountType);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cashBookBankAccountLookUp_Default);
			this.Name = "AccountTypeGroupEdit";
			this.Text = "Account Type Group";
			this.Load += new System.EventHandler(this.AccountTypeGroupEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
