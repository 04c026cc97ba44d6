/*
 * Edits the first row of the CashBookTillReceipt table, in a DataSet that the caller assigns
 * before the form loads. Load fills in a missing date and payment method, binds the row and shows
 * the reference on the account. Once the receipt belongs to a till close, Load makes the form
 * read-only. Accept saves through the cash book service and passes the saved DataSet to
 * AcceptHandler.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a till receipt not yet banked: branch, account, date, how it was paid, the amount, the
	/// bank account it banks to and the cheque's details. AccountTransactionReference shows the
	/// receipt's reference on the account.
	/// </summary>
	public class CashBookTillReceiptEdit : BaseEditForm
	{
		public DataSet DataSet;
		public string AccountTransactionReference = "";
		private BindingSource bindingSource1;
		private BaseCombo cmbPaymentMethod;
		private UpperCaseEdit edtAccountTransactionReference;

		public CashBookTillReceiptEdit()
		{
			this.InitializeComponent();
			this.cmbPaymentMethod.InitialiseComboUsingEnum(typeof(enumPaymentMethod), enumPaymentMethod.Cash);
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.Bind(ScreenLayout.Field(this, new BranchLookUp(), "lkupBranch", "Branch", 12, 10, 220, 0), "Value", "Branch");
			this.Bind(ScreenLayout.Field(this, new DateEdit(), "edtReceiptDate", "Receipt date", 240, 10, 120, 1), "Value", "ReceiptDate");
			this.Bind(ScreenLayout.Field(this, new AccountLookup(), "lkupAccount", "Account", 12, 48, 348, 2), "Value", "Account");
			this.cmbPaymentMethod = this.Bind(ScreenLayout.Field(this, new BaseCombo(), "cmbPaymentMethod", "Payment method", 12, 86, 170, 3), "SelectedValue", "PaymentMethod");
			this.cmbPaymentMethod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Bind(ScreenLayout.Field(this, new MoneyEdit(), "edtAmount", "Amount", 190, 86, 170, 4), "Value", "Amount");
			this.Bind(ScreenLayout.Field(this, new CashBookBankAccountLookUp(), "lkupCashBookBankAccount", "Bank account", 12, 124, 348, 5), "Value", "CashBookBankAccount");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "edtChequeBank", "Cheque bank", 12, 162, 110, 6), "Text", "ChequeBank");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "edtChequeBranch", "Cheque branch", 130, 162, 110, 7), "Text", "ChequeBranch");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "edtChequeDrawer", "Drawer", 248, 162, 112, 8), "Text", "ChequeDrawer");
			this.Bind(ScreenLayout.Field(this, new GeneralTextEdit(), "edtAdditionalNotes", "Notes", 12, 200, 348, 9), "Text", "AdditionalNotes");
			this.edtAccountTransactionReference = ScreenLayout.Field(this, new UpperCaseEdit(), "edtAccountTransactionReference", "Reference on the account", 12, 238, 170, 10);
			this.edtAccountTransactionReference.ReadOnly = true;
			this.ClientSize = new System.Drawing.Size(380, 320);
			this.Name = "CashBookTillReceiptEdit";
			this.Text = "Till Receipt";
			this.Load += new EventHandler(this.CashBookTillReceiptEdit_Load);
			this.MoveCancelAndAcceptButton();
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private T Bind<T>(T control, string property, string column) where T : Control
		{
			control.DataBindings.Add(new Binding(property, this.bindingSource1, column, true));
			return control;
		}

		private void CashBookTillReceiptEdit_Load(object sender, EventArgs e)
		{
			DataTable table = this.DataSet.Tables["CashBookTillReceipt"];
			CashBookTillReceiptDR receiptDR = new CashBookTillReceiptDR(table.Rows[0]);
			// A date never set reads as MinValue and becomes today, and a null or Unknown payment
			// method becomes Cash, so both are filled before binding.
			if (receiptDR.ReceiptDate == DateTime.MinValue)
			{
				receiptDR.ReceiptDate = DateTime.Today;
			}
			if (table.Rows[0]["PaymentMethod"] == DBNull.Value || receiptDR.PaymentMethod == enumPaymentMethod.Unknown)
			{
				receiptDR.PaymentMethod = enumPaymentMethod.Cash;
			}
			ScreenLayout.EmptyFlagsFalse(table);
			this.bindingSource1.DataSource = table;
			// A reference set by the caller wins; otherwise the row's OurReference column is used,
			// which the table may not have.
			string reference = this.AccountTransactionReference != "" ? this.AccountTransactionReference : receiptDR.GetStringMayNotExist("OurReference");
			this.edtAccountTransactionReference.Text = reference;
			if (receiptDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.SetStatusPanelOid(receiptDR.Oid.ToString());
			}
			// A non-zero CashBookTillClose ties the receipt to a till close, and the whole form
			// becomes read-only.
			if (receiptDR.CashBookTillClose != 0)
			{
				this.SetFormReadOnly();
				this.StatusStripText = "The till has been closed for this receipt";
			}
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				DataSet saved = ClientApplicationManager.Instance.Factory.GetCashBookService().SetCashBookTillReceiptDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(saved);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}
	}
}
