/*
 * Edits one receivable account type in a DataSet supplied by the caller. Most fields bind to the
 * AccountType table, and the invoice watermark binds to the ReceivableAccountType table. Accept
 * saves the set through the receivable service. Cancel offers to save any reported changes first.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class ReceivableAccountTypeEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private SwitchEdit switchEdit_Active;
		private NameEdit nameEdit_Description;
		private System.Windows.Forms.Label label2;
		private AccountTypeGroupLookUp accountTypeGroupLookUp1;
		private System.Windows.Forms.Label label3;
		private TaxLookUp taxLookUp1;
		private System.Windows.Forms.Label label4;
		private PathFilenameEdit pathFilenameEdit_InvoiceWatermark;
		private System.Windows.Forms.Label label5;
		private AccountTransactionTypeLookup accountTransactionTypeLookup_CashReceipt;
		private System.Windows.Forms.Label label6;
		private AccountTransactionTypeLookup accountTransactionTypeLookup_CashPayment;
		private System.Windows.Forms.Label label7;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Control;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.BindingSource bindingSource_AccountType;

		/// <summary>
		/// Must be set before the form is shown, because Show and Load read its tables straight
		/// away.
		/// </summary>
		public DataSet DataSet;

		public ReceivableAccountTypeEdit()
		{
			this.InitializeComponent();
		}

		private void ReceivableAccountTypeEdit_Load(object sender, EventArgs e)
		{
			ReceivableService.FillEmptyBools(this.DataSet);
			this.bindingSource1.DataSource = this.DataSet.Tables["ReceivableAccountType"];
			this.bindingSource_AccountType.DataSource = this.DataSet.Tables["AccountType"];
			// Only the first AccountType row is read, and an empty table throws here. An Oid of
			// zero or less marks an unsaved record, giving the title "Receivable Account Type -
			// NEW".
			AccountTypeDR myDR = new AccountTypeDR(this.DataSet.Tables["AccountType"].Rows[0]);
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + myDR.Description;
				this.SetStatusPanelOid(myDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			// Ending both edits pushes values still held in the controls into their rows, so the
			// save includes the last change.
			this.bindingSource1.EndEdit();
			this.bindingSource_AccountType.EndEdit();
			try
			{
				ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet ds = rs.SetReceivableAccountTypeDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					// The handler receives the set the service returned rather than DataSet.
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				// A failure in the save or in the handler appears as its message in the status
				// strip and yields false.
				this.StatusStripText = e.Message;
			}
			return false;
		}

		/// <summary>
		/// A SecurityCrud table in the set (when the caller asked for one) stops the form from
		/// opening without read rights and makes it read-only without update rights.
		/// </summary>
		public new void Show()
		{
			// Show hides the base method rather than overriding it, so this check runs only when
			// it is called through a ReceivableAccountTypeEdit reference.
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(this.DataSet.Tables["SecurityCrud"].Rows[0]);
				if (!securityCrudDR.Read)
				{
					throw new Exception(securityCrudDR.ReadErrorText);
				}
				if (!securityCrudDR.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}
			base.Show();
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			this.bindingSource_AccountType.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				// Yes returns the result of the save, and Cancel returns false. No falls through
				// to CancelHandler and returns true.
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
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.accountTypeGroupLookUp1 = new Veldazo.AccountTypeGroupLookUp();
			this.label3 = new System.Windows.Forms.Label();
			this.taxLookUp1 = new Veldazo.TaxLookUp();
			this.label4 = new System.Windows.Forms.Label();
			this.pathFilenameEdit_InvoiceWatermark = new Veldazo.PathFilenameEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.accountTransactionTypeLookup_CashReceipt = new Veldazo.AccountTransactionTypeLookup();
			this.label6 = new System.Windows.Forms.Label();
			this.accountTransactionTypeLookup_CashPayment = new Veldazo.AccountTransactionTypeLookup();
			this.label7 = new System.Windows.Forms.Label();
			this.generalLedgerAccountLookUp_Control = new Veldazo.GeneralLedgerAccountLookUp();
			this.label8 = new System.Windows.Forms.Label();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSource_AccountType = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_AccountType)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 356);
			this.button_Accept.Location = new System.Drawing.Point(241, 356);
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 19);
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_AccountType, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(21, 36);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(103, 20);
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_AccountType, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(353, 36);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			this.label2.Location = new System.Drawing.Point(21, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 19);
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_AccountType, "Description", true));
			this.nameEdit_Description.Location = new System.Drawing.Point(21, 76);
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.label3.Location = new System.Drawing.Point(21, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(436, 19);
			this.label3.Text = "Account type group";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.accountTypeGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "AccountTypeGroup", true));
			this.accountTypeGroupLookUp1.Location = new System.Drawing.Point(21, 116);
			this.accountTypeGroupLookUp1.Name = "accountTypeGroupLookUp1";
			this.accountTypeGroupLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label4.Location = new System.Drawing.Point(21, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(436, 19);
			this.label4.Text = "Default tax";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.taxLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "DefaultTax", true));
			this.taxLookUp1.Location = new System.Drawing.Point(21, 156);
			this.taxLookUp1.Name = "taxLookUp1";
			this.taxLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label5.Location = new System.Drawing.Point(21, 177);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(436, 19);
			this.label5.Text = "Invoice watermark file";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.pathFilenameEdit_InvoiceWatermark.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "InvoiceWatermarkPathAndFilename", true));
			this.pathFilenameEdit_InvoiceWatermark.Location = new System.Drawing.Point(21, 196);
			this.pathFilenameEdit_InvoiceWatermark.Name = "pathFilenameEdit_InvoiceWatermark";
			this.pathFilenameEdit_InvoiceWatermark.Size = new System.Drawing.Size(436, 20);
			this.label6.Location = new System.Drawing.Point(21, 217);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(436, 19);
			this.label6.Text = "Cash receipt transaction type";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.accountTransactionTypeLookup_CashReceipt.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "DefaultCashReceiptAccountTransactionType", true));
			this.accountTransactionTypeLookup_CashReceipt.Location = new System.Drawing.Point(21, 236);
			this.accountTransactionTypeLookup_CashReceipt.Name = "accountTransactionTypeLookup_CashReceipt";
			this.accountTransactionTypeLookup_CashReceipt.Size = new System.Drawing.Size(436, 20);
			this.label7.Location = new System.Drawing.Point(21, 257);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(436, 19);
			this.label7.Text = "Cash payment transaction type";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.accountTransactionTypeLookup_CashPayment.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "DefaultCashPaymentAccountTransactionType", true));
			this.accountTransactionTypeLookup_CashPayment.Location = new System.Drawing.Point(21, 276);
			this.accountTransactionTypeLookup_CashPayment.Name = "accountTransactionTypeLookup_CashPayment";
			this.accountTransactionTypeLookup_CashPayment.Size = new System.Drawing.Size(436, 20);
			this.label8.Location = new System.Drawing.Point(21, 297);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(436, 19);
			this.label8.Text = "Control general ledger account";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.generalLedgerAccountLookUp_Control.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_AccountType, "ControlGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp_Control.Location = new System.Drawing.Point(21, 316);
			this.generalLedgerAccountLookUp_Control.Name = "generalLedgerAccountLookUp_Control";
			this.generalLedgerAccountLookUp_Control.Size = new System.Drawing.Size(436, 20);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 406);
			this.Controls.Add(this.generalLedgerAccountLookUp_Control);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.accountTransactionTypeLookup_CashPayment);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.accountTransactionTypeLookup_CashReceipt);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.pathFilenameEdit_InvoiceWatermark);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.taxLookUp1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.accountTypeGroupLookUp1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Name = "ReceivableAccountTypeEdit";
			this.Text = "Receivable Account Type";
			this.Load += new System.EventHandler(this.ReceivableAccountTypeEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_AccountType)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
