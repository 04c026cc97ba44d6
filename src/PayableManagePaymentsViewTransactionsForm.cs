/*
 * Shows one supplier's transactions due from a summary set given to Init, which must run before
 * the form loads. The amount due is the unallocated amount less the disputed amount; Approve and
 * Unapprove write that amount, or zero, with the notes to the supplier's account and then read the
 * account again. The discount button builds a one-row PromptPaymentDiscount set for a separate
 * window, whose accept callback asks the payable service to create the discount. Each action
 * leaves its outcome in message, which Accept and Cancel both hand to the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The transactions of one supplier falling due, from the manage payments window: the amount
	/// due is approved (or the approval taken away) with the notes for the remittance advice, and a
	/// prompt payment discount can be given. Accept hands back a message of what was done.
	/// </summary>
	public class PayableManagePaymentsViewTransactionsForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private DataGridViewBase dataGridViewBase_Transactions;
		private MoneyEdit moneyEdit_AmountDue;
		private MoneyEdit moneyEdit_Approved;
		private MemoEdit memoEdit_RemittanceAdviceNotes;
		private PercentEdit percentEdit_PromptPaymentDiscount;
		private System.Windows.Forms.Button button_Approve;
		private System.Windows.Forms.Button button_Unapprove;
		private System.Windows.Forms.Button button_PromptPaymentDiscount;

		/// <summary>
		/// Set by Init; Load reads its AccountTransactionDue table and its summary amounts.
		/// </summary>
		private DataSet accountSummaryDataSet;
		private int accountOid;
		/// <summary>
		/// Used only in the title.
		/// </summary>
		private DateTime dueDate;
		/// <summary>
		/// Outcome of the last action; it stays empty if nothing was done, and Accept then passes
		/// the empty string.
		/// </summary>
		private string message = "";

		public PayableManagePaymentsViewTransactionsForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The supplier's summary set (its transactions due in AccountTransactionDue), the account and
		/// the due date the payments are for.
		/// </summary>
		public void Init(DataSet accountSummaryDataSet, AccountDR accountDR, DateTime dueDate)
		{
			this.accountSummaryDataSet = accountSummaryDataSet;
			this.accountOid = accountDR.Oid;
			this.dueDate = dueDate;
			this.Text = "Payments Due - " + accountDR.Code + " " + accountDR.Description + " by " + dueDate.ToString("dd-MMM-yyyy");
		}

		private void PayableManagePaymentsViewTransactionsForm_Load(object sender, EventArgs e)
		{
			this.dataGridViewBase_Transactions.SetDefaultsForADataGridView();
			this.dataGridViewBase_Transactions.DataSource = this.accountSummaryDataSet.Tables["AccountTransactionDue"];
			// The amount due is read once at load; approvals and discounts do not refresh it.
			this.moneyEdit_AmountDue.DecimalValue = AccountSummaryDR.GetTransactionUnallocatedAmountLessDisputedAmount(this.accountSummaryDataSet);
			this.ShowAccount();
			this.SetStatusPanelOid(this.accountOid.ToString());
		}

		/// <summary>
		/// Fetches the account again so the approved amount and notes show what the service stored,
		/// not what was typed.
		/// </summary>
		private void ShowAccount()
		{
			AccountDR accountDR = new AccountDR(ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountDataSet(this.accountOid));
			this.moneyEdit_Approved.DecimalValue = accountDR.ApprovedPaymentAmount;
			this.memoEdit_RemittanceAdviceNotes.Text = accountDR.RemittanceAdviceNotes;
		}

		/// <summary>
		/// Reads the account, changes only the approved amount and the notes, and saves the whole
		/// set back; the notes sent are whatever the box holds at that moment, so they are saved
		/// only by Approve or Unapprove.
		/// </summary>
		private void SetApproval(decimal approvedAmount)
		{
			AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
			DataSet dataSet = accountService.GetAccountDataSet(this.accountOid);
			AccountDR accountDR = new AccountDR(dataSet);
			accountDR.ApprovedPaymentAmount = approvedAmount;
			accountDR.RemittanceAdviceNotes = this.memoEdit_RemittanceAdviceNotes.Text;
			accountService.SetAccountDataSet(dataSet);
			this.ShowAccount();
		}

		private void button_Approve_Click(object sender, EventArgs e)
		{
			try
			{
				this.SetApproval(this.moneyEdit_AmountDue.DecimalValue);
				// N2 gives two decimals with group separators, for example 1,234.50.
				this.message = "Payment of " + this.moneyEdit_AmountDue.DecimalValue.ToString("N2") + " approved";
				this.StatusStripText = this.message;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_Unapprove_Click(object sender, EventArgs e)
		{
			try
			{
				// Zero approved removes the approval; the notes are still saved.
				this.SetApproval(0);
				this.message = "Payment approval removed";
				this.StatusStripText = this.message;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Opens the prompt payment discount window for the percent entered and the amount due.
		/// </summary>
		private void button_PromptPaymentDiscount_Click(object sender, EventArgs e)
		{
			try
			{
				// A zero percent is refused before the window opens.
				if (this.percentEdit_PromptPaymentDiscount.DecimalValue == 0)
				{
					this.percentEdit_PromptPaymentDiscount.Focus();
					throw new Exception("Enter the prompt payment discount percent");
				}
				DataSet dataSet = new DataSet();
				DataTable table = new DataTable("PromptPaymentDiscount");
				table.Columns.Add("PayableAccount", typeof(int));
				table.Columns.Add("PromptPaymentDiscountPercent", typeof(decimal));
				table.Columns.Add("AmountDue", typeof(decimal));
				table.Columns.Add("PromptPaymentAmount", typeof(decimal));
				table.Columns.Add("PromptPaymentAmountExcl", typeof(decimal));
				table.Columns.Add("TransactionDate", typeof(DateTime));
				table.Columns.Add("StartDate", typeof(DateTime));
				table.Columns.Add("EndDate", typeof(DateTime));
				table.Columns.Add("OverrideBranch", typeof(int));
				table.Columns.Add("OverrideGeneralLedgerAccount", typeof(int));
				table.Columns.Add("OurReference", typeof(string));
				table.Columns.Add("SupplierReference", typeof(string));
				// Fills the first four columns by position (account, percent, amount due and a
				// zero prompt payment amount); the others stay null for the discount window to
				// fill.
				table.Rows.Add(this.accountOid, this.percentEdit_PromptPaymentDiscount.DecimalValue, this.moneyEdit_AmountDue.DecimalValue, 0m);
				dataSet.Tables.Add(table);
				PayablePromptPaymentDiscountForm form = new PayablePromptPaymentDiscountForm();
				form.DataSet = dataSet;
				form.MdiParent = this.MdiParent;
				form.AcceptHandler = new Callback(this.PromptPaymentDiscountAcceptCallback);
				form.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Anything but a DataSet is ignored; the service's reply becomes the message even if this
		/// form has closed, but it is shown only on a form that is still open.
		/// </summary>
		private void PromptPaymentDiscountAcceptCallback(object callbackObject)
		{
			DataSet dataSet = callbackObject as DataSet;
			if (dataSet == null)
			{
				return;
			}
			PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
			this.message = payableService.CreatePromptPaymentDiscount(dataSet);
			if (!this.IsDisposed)
			{
				this.StatusStripText = this.message;
			}
		}

		public override bool HandleAccept()
		{
			if (this.AcceptHandler != null)
			{
				this.AcceptHandler(this.message);
			}
			return true;
		}

		public override bool HandleCancel()
		{
			// Cancel also reports what was done, because approvals and discounts are already saved
			// by the time the form closes.
			return this.HandleAccept();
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

		/// <summary>
		/// Places a caption label above the control and gives the control the next tab index; a
		/// memo keeps its own height, other controls are made 20 high, and both go to the front.
		/// </summary>
		private void Place(string caption, Control control, int x, int y, int width)
		{
			control.TabIndex = ++this.tabIndex;
			Label label = new Label();
			label.Location = new Point(x, y);
			label.Size = new Size(width, 18);
			label.Text = caption;
			label.TextAlign = ContentAlignment.BottomLeft;
			control.Location = new Point(x, y + 18);
			control.Width = width;
			if (!(control is MemoEdit))
			{
				control.Height = 20;
			}
			this.Controls.Add(label);
			this.Controls.Add(control);
			this.Controls.SetChildIndex(label, 0);
			this.Controls.SetChildIndex(control, 0);
		}

		/// <summary>
		/// A column with a format is right aligned; a null format leaves the text unformatted and
		/// left aligned.
		/// </summary>
		private static DataGridViewTextBoxColumn Column(string dataPropertyName, string headerText, int width, string format)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = dataPropertyName;
			column.HeaderText = headerText;
			column.Name = dataPropertyName;
			column.Width = width;
			if (format != null)
			{
				column.DefaultCellStyle.Format = format;
				column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			return column;
		}

		private static System.Windows.Forms.Button NewButton(string name, string text, int x, int y, int width, EventHandler click)
		{
			System.Windows.Forms.Button button = new System.Windows.Forms.Button();
			button.Name = name;
			button.Text = text;
			button.Location = new Point(x, y);
			button.Size = new Size(width, 23);
			button.Click += click;
			return button;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataGridViewBase_Transactions = new Veldazo.DataGridViewBase();
			this.moneyEdit_AmountDue = new Veldazo.MoneyEdit();
			this.moneyEdit_Approved = new Veldazo.MoneyEdit();
			this.memoEdit_RemittanceAdviceNotes = new Veldazo.MemoEdit();
			this.percentEdit_PromptPaymentDiscount = new Veldazo.PercentEdit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Transactions)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(677, 533);
			this.button_Accept.Location = new System.Drawing.Point(561, 533);
			this.dataGridViewBase_Transactions.Name = "dataGridViewBase_Transactions";
			this.dataGridViewBase_Transactions.AutoGenerateColumns = false;
			this.dataGridViewBase_Transactions.ReadOnly = true;
			this.dataGridViewBase_Transactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			Column("TransactionDate", "Date", 75, "dd-MMM-yy"),
			Column("DueDate", "Due", 75, "dd-MMM-yy"),
			Column("AccountTransactionTypeString", "Type", 90, null),
			Column("OurReference", "Our Ref", 90, null),
			Column("YourReference", "Your Ref", 90, null),
			Column("Description", "Description", 150, null),
			Column("Amount", "Amount", 80, "N2"),
			Column("UnallocatedAmount", "Unallocated", 80, "N2"),
			Column("DisputedAmount", "Disputed", 70, "N2")});
			this.dataGridViewBase_Transactions.Location = new System.Drawing.Point(21, 12);
			this.dataGridViewBase_Transactions.Size = new System.Drawing.Size(756, 360);
			this.moneyEdit_AmountDue.Name = "moneyEdit_AmountDue";
			this.moneyEdit_AmountDue.ReadOnly = true;
			this.moneyEdit_Approved.Name = "moneyEdit_Approved";
			this.moneyEdit_Approved.ReadOnly = true;
			this.memoEdit_RemittanceAdviceNotes.Name = "memoEdit_RemittanceAdviceNotes";
			this.memoEdit_RemittanceAdviceNotes.Multiline = true;
			this.memoEdit_RemittanceAdviceNotes.Height = 60;
			this.percentEdit_PromptPaymentDiscount.Name = "percentEdit_PromptPaymentDiscount";
			this.button_Approve = NewButton("button_Approve", "&Approve Amount Due", 21, 490, 140, new System.EventHandler(this.button_Approve_Click));
			this.button_Unapprove = NewButton("button_Unapprove", "&Unapprove", 167, 490, 100, new System.EventHandler(this.button_Unapprove_Click));
			this.button_PromptPaymentDiscount = NewButton("button_PromptPaymentDiscount", "&Prompt Payment Discount", 497, 400, 160, new System.EventHandler(this.button_PromptPaymentDiscount_Click));
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.dataGridViewBase_Transactions);
			this.Place("Amount Due", this.moneyEdit_AmountDue, 21, 382, 120);
			this.Place("Approved", this.moneyEdit_Approved, 151, 382, 120);
			this.Place("Prompt Payment Discount %", this.percentEdit_PromptPaymentDiscount, 331, 382, 150);
			this.Place("Remittance Advice Notes", this.memoEdit_RemittanceAdviceNotes, 21, 422, 460);
			this.Controls.Add(this.button_Approve);
			this.Controls.Add(this.button_Unapprove);
			this.Controls.Add(this.button_PromptPaymentDiscount);
			this.Name = "PayableManagePaymentsViewTransactionsForm";
			this.Text = "Payments Due";
			this.Load += new System.EventHandler(this.PayableManagePaymentsViewTransactionsForm_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Transactions)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
