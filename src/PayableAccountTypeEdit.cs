/*
 * Edits one supplier account type through two binding sources over the same DataSet. The general
 * fields bind to the AccountType table and the purchases ledger account binds to the
 * PayableAccountType table. The caller must set DataSet before the form loads, because the Load
 * handler rebinds both sources to its tables and reads the first AccountType row. Accept ends
 * edits on both sources, saves the whole DataSet through the payable service and passes the
 * returned set to AcceptHandler. Cancel offers to save any changes first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a supplier account type: the account type (code, description, group, default tax,
	/// cash payment and receipt transaction types and control account) and the purchases account of
	/// its payable side.
	/// </summary>
	public class PayableAccountTypeEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private NameEdit nameEdit_Description;
		private SwitchEdit switchEdit_Active;
		private AccountTypeGroupLookUp accountTypeGroupLookUp1;
		private TaxLookUp taxLookUp_DefaultTax;
		private AccountTransactionTypeLookup accountTransactionTypeLookup_CashPayment;
		private AccountTransactionTypeLookup accountTransactionTypeLookup_CashReceipt;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Control;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Purchases;
		private System.Windows.Forms.BindingSource bindingSource_AccountType;
		private System.Windows.Forms.BindingSource bindingSource_PayableAccountType;

		public DataSet DataSet;

		public PayableAccountTypeEdit()
		{
			this.InitializeComponent();
		}

		private void PayableAccountTypeEdit_Load(object sender, EventArgs e)
		{
			// Replaces the design-time row types with the real tables, and requires at least one
			// AccountType row.
			this.bindingSource_AccountType.DataSource = this.DataSet.Tables["AccountType"];
			this.bindingSource_PayableAccountType.DataSource = this.DataSet.Tables["PayableAccountType"];
			AccountTypeDR accountTypeDR = new AccountTypeDR(this.DataSet.Tables["AccountType"].Rows[0]);
			// An Oid of zero or less marks a record that has not been saved yet.
			if (accountTypeDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + accountTypeDR.Code + " " + accountTypeDR.Description;
				this.SetStatusPanelOid(accountTypeDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			// Both sources are ended so that pending edits in either table reach the DataSet
			// before it is sent.
			this.bindingSource_AccountType.EndEdit();
			this.bindingSource_PayableAccountType.EndEdit();
			try
			{
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				// The service returns a DataSet, and that returned set, not this form's, is what
				// goes to AcceptHandler.
				DataSet dataSet = payableService.SetPayableAccountTypeDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(dataSet);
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
			this.bindingSource_AccountType.EndEdit();
			this.bindingSource_PayableAccountType.EndEdit();
			// An empty description means nothing changed and the form closes without asking. Yes
			// saves through HandleAccept and stays open if that fails, No discards and closes, and
			// Cancel keeps the form open.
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

		private int tabIndex;

		private void Place(string caption, Control control, int x, int y, int width)
		{
			// Tab order follows the order of Place calls, starting at 1.
			control.TabIndex = ++this.tabIndex;
			Label label = new Label();
			label.Location = new Point(x, y);
			label.Size = new Size(width, 18);
			label.Text = caption;
			label.TextAlign = ContentAlignment.BottomLeft;
			control.Location = new Point(x, y + 18);
			control.Size = new Size(width, 20);
			this.Controls.Add(label);
			this.Controls.Add(control);
			// Each label and its control are brought to the front of the z-order as they are
			// added.
			this.Controls.SetChildIndex(label, 0);
			this.Controls.SetChildIndex(control, 0);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.accountTypeGroupLookUp1 = new Veldazo.AccountTypeGroupLookUp();
			this.taxLookUp_DefaultTax = new Veldazo.TaxLookUp();
			this.accountTransactionTypeLookup_CashPayment = new Veldazo.AccountTransactionTypeLookup();
			this.accountTransactionTypeLookup_CashReceipt = new Veldazo.AccountTransactionTypeLookup();
			this.generalLedgerAccountLookUp_Control = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp_Purchases = new Veldazo.GeneralLedgerAccountLookUp();
			this.bindingSource_AccountType = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSource_PayableAccountType = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_AccountType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_PayableAccountType)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 373);
			this.button_Accept.Location = new System.Drawing.Point(241, 373);
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_AccountType, "Code", true));
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_AccountType, "Description", true));
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_AccountType, "Active", true));
			this.accountTypeGroupLookUp1.Name = "accountTypeGroupLookUp1";
			this.accountTypeGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "AccountTypeGroup", true));
			this.taxLookUp_DefaultTax.Name = "taxLookUp_DefaultTax";
			this.taxLookUp_DefaultTax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "DefaultTax", true));
			this.accountTransactionTypeLookup_CashPayment.Name = "accountTransactionTypeLookup_CashPayment";
			this.accountTransactionTypeLookup_CashPayment.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "DefaultCashPaymentAccountTransactionType", true));
			this.accountTransactionTypeLookup_CashReceipt.Name = "accountTransactionTypeLookup_CashReceipt";
			this.accountTransactionTypeLookup_CashReceipt.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "DefaultCashReceiptAccountTransactionType", true));
			this.generalLedgerAccountLookUp_Control.Name = "generalLedgerAccountLookUp_Control";
			this.generalLedgerAccountLookUp_Control.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "ControlGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp_Purchases.Name = "generalLedgerAccountLookUp_Purchases";
			this.generalLedgerAccountLookUp_Purchases.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PayableAccountType, "PurchasesGeneralLedgerAccount", true));
			this.bindingSource_AccountType.DataSource = typeof(Veldazo.AccountTypeDR);
			this.bindingSource_PayableAccountType.DataSource = typeof(Veldazo.PayableAccountTypeDR);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 423);
			this.Place("Code", this.upperCaseEdit_Code, 21, 12, 120);
			this.Place("Description", this.nameEdit_Description, 21, 52, 436);
			this.Place("Account Type Group", this.accountTypeGroupLookUp1, 21, 92, 436);
			this.Place("Default Tax", this.taxLookUp_DefaultTax, 21, 132, 436);
			this.Place("Cash Payment Transaction Type", this.accountTransactionTypeLookup_CashPayment, 21, 172, 436);
			this.Place("Cash Receipt Transaction Type", this.accountTransactionTypeLookup_CashReceipt, 21, 212, 436);
			this.Place("Control General Ledger Account", this.generalLedgerAccountLookUp_Control, 21, 252, 436);
			this.Place("Purchases General Ledger Account", this.generalLedgerAccountLookUp_Purchases, 21, 292, 436);
			this.switchEdit_Active.Location = new System.Drawing.Point(353, 30);
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.Controls.Add(this.switchEdit_Active);
			this.Name = "PayableAccountTypeEdit";
			this.Text = "Payable Account Type";
			this.Load += new System.EventHandler(this.PayableAccountTypeEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_AccountType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_PayableAccountType)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
