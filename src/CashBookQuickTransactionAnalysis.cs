/*
 * Gathers one cash book analysis line and passes it through HandleAddCallback to the hosting
 * window, which reads the line back through the public properties. Leaving the account fills the
 * transaction type, tax, company, branch and department from the account and its type, and clears
 * the general ledger account. Leaving the general ledger account clears the account side and fills
 * the tax and the defaults instead, so the two sides exclude each other. Allocate stores the
 * chosen transactions in instigatorTransactions, and Add then replaces that list with an empty
 * one, so the host must call GetInstigatorTransactions inside its callback. Errors go to the
 * status strip of the containing form.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The panel the cash book windows key one analysis line into: an account (with its transaction
	/// type) or a general ledger account with company, branch and department, the tax, the amount, a
	/// reference and a description. Add hands the line to the window (HandleAddCallback); Allocate
	/// picks the account's transactions the amount pays (GetInstigatorTransactions).
	/// </summary>
	public class CashBookQuickTransactionAnalysis : UserControl
	{
		public Callback HandleAddCallback;
		public CashBookBankAccountLookUp ParentCashBookBankAccountLookUp;
		/// <summary>
		/// When this is false, Add accepts a zero amount.
		/// </summary>
		public bool CheckForZeroAmount = true;
		public bool EnteringBanking;
		/// <summary>
		/// When this is true, leaving the account takes the account type's default cash payment
		/// transaction type instead of the cash receipt one.
		/// </summary>
		public bool EnteringCheques;
		public decimal OutsideAmount;

		private AccountLookup lkupAccount;
		private AccountTransactionTypeLookup lkupAccountTransactionType;
		private GeneralLedgerAccountLookUp lkupGeneralLedgerAccount;
		private CompanyLookUp lkupCompany;
		private BranchLookUp lkupBranch;
		private DepartmentLookUp lkupDepartment;
		private TaxLookUp lkupTax;
		private MoneyEdit moneyEdit_Amount;
		public Label label_Amount;
		public Label label_Reference;
		public Label label_Description;
		public UpperCaseEdit upperCaseEdit_Reference;
		public NameEdit nameEdit_Description;
		public Button button_Add;
		public Button button_Allocate;
		private bool amountHidden;
		/// <summary>
		/// Replaced by the dialog's result on each Allocate and by a new empty list after each Add.
		/// The current list is passed into the allocate dialog's Init.
		/// </summary>
		private ArrayList instigatorTransactions = new ArrayList();

		public CashBookQuickTransactionAnalysis()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.lkupAccount = ScreenLayout.Field(this, new AccountLookup(), "lkupAccount", "Account", 3, 0, 360, 0);
			this.lkupAccountTransactionType = ScreenLayout.Field(this, new AccountTransactionTypeLookup(), "lkupAccountTransactionType", "Account Transaction Type", 3, 38, 360, 1);
			this.lkupGeneralLedgerAccount = ScreenLayout.Field(this, new GeneralLedgerAccountLookUp(), "lkupGeneralLedgerAccount", "General Ledger Account", 3, 76, 360, 2);
			this.lkupGeneralLedgerAccount.RestrictToAllowedOnly = true;
			this.lkupCompany = ScreenLayout.Field(this, new CompanyLookUp(), "lkupCompany", "Company", 3, 114, 175, 3);
			this.lkupBranch = ScreenLayout.Field(this, new BranchLookUp(), "lkupBranch", "Branch", 188, 114, 175, 4);
			this.lkupDepartment = ScreenLayout.Field(this, new DepartmentLookUp(), "lkupDepartment", "Department", 3, 152, 175, 5);
			this.lkupTax = ScreenLayout.Field(this, new TaxLookUp(), "lkupTax", "Tax", 188, 152, 175, 6);
			this.moneyEdit_Amount = ScreenLayout.Field(this, new MoneyEdit(), "moneyEdit_Amount", "Amount", 3, 190, 175, 7);
			this.label_Amount = (Label)this.Controls["label_moneyEdit_Amount"];
			this.upperCaseEdit_Reference = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Reference", "Reference", 3, 228, 175, 8);
			this.label_Reference = (Label)this.Controls["label_upperCaseEdit_Reference"];
			this.nameEdit_Description = ScreenLayout.Field(this, new NameEdit(), "nameEdit_Description", "Description", 3, 266, 360, 9);
			this.label_Description = (Label)this.Controls["label_nameEdit_Description"];
			this.button_Add = ScreenLayout.Place(this, new Button(), "button_Add", 263, 310, 100, 10);
			this.button_Add.Text = "Add";
			this.button_Add.Height = 23;
			this.button_Add.Click += new EventHandler(this.button_Add_Click);
			this.button_Allocate = ScreenLayout.Place(this, new Button(), "button_Allocate", 153, 310, 100, 11);
			this.button_Allocate.Text = "Allocate";
			this.button_Allocate.Height = 23;
			this.button_Allocate.Click += new EventHandler(this.button_Allocate_Click);
			this.lkupAccount.Leave += new EventHandler(this.lkupAccount_Leave);
			this.lkupGeneralLedgerAccount.Leave += new EventHandler(this.lkupGeneralLedgerAccount_Leave);
			this.Name = "CashBookQuickTransactionAnalysis";
			this.Size = new Size(375, 340);
			this.ResumeLayout(false);
		}

		public int Account
		{
			get { return this.lkupAccount.IntValue; }
			set { this.lkupAccount.IntValue = value; }
		}

		public string AccountDescription
		{
			// The account takes precedence: the general ledger account's text is returned only
			// when no account is chosen.
			get { return this.lkupAccount.IntValue != 0 ? this.lkupAccount.Text : this.lkupGeneralLedgerAccount.Text; }
		}

		public int AccountTransactionType
		{
			get { return this.lkupAccountTransactionType.IntValue; }
			set { this.lkupAccountTransactionType.IntValue = value; }
		}

		public string AccountTransactionTypeDescription
		{
			get { return this.lkupAccountTransactionType.Text; }
		}

		public int GeneralLedgerAccount
		{
			get { return this.lkupGeneralLedgerAccount.IntValue; }
			set { this.lkupGeneralLedgerAccount.IntValue = value; }
		}

		public int Company
		{
			get { return this.lkupCompany.IntValue; }
			set { this.lkupCompany.IntValue = value; }
		}

		public int Branch
		{
			get { return this.lkupBranch.IntValue; }
			set { this.lkupBranch.IntValue = value; }
		}

		public int Department
		{
			get { return this.lkupDepartment.IntValue; }
			set { this.lkupDepartment.IntValue = value; }
		}

		public int Tax
		{
			get { return this.lkupTax.IntValue; }
			set { this.lkupTax.IntValue = value; }
		}

		/// <summary>
		/// The amount keyed, or the amount of the transaction outside when the amount edit is hidden.
		/// </summary>
		public decimal Amount
		{
			get { return this.amountHidden ? this.OutsideAmount : this.moneyEdit_Amount.DecimalValue; }
			set { this.moneyEdit_Amount.DecimalValue = value; }
		}

		public string Reference
		{
			get { return this.upperCaseEdit_Reference.Text; }
			set { this.upperCaseEdit_Reference.Text = value; }
		}

		public string Description
		{
			get { return this.nameEdit_Description.Text; }
			set { this.nameEdit_Description.Text = value; }
		}

		/// <summary>
		/// Whether the tab moves from the general ledger account to the company (several companies)
		/// or past it.
		/// </summary>
		public bool TabToCompany
		{
			get { return this.lkupCompany.TabStop; }
			set { this.lkupCompany.TabStop = value; }
		}

		/// <summary>
		/// Hides the amount: each line takes the amount of the transaction outside (OutsideAmount).
		/// </summary>
		public void HideAmountEdit()
		{
			this.amountHidden = true;
			this.moneyEdit_Amount.Visible = false;
			this.label_Amount.Visible = false;
		}

		/// <summary>
		/// The account's transactions chosen with Allocate for the last line added (AccountTransactionDR).
		/// </summary>
		public ArrayList GetInstigatorTransactions()
		{
			return this.instigatorTransactions;
		}

		private void lkupAccount_Leave(object sender, EventArgs e)
		{
			// Skipped while the lookup's own browse is open, because no value has been chosen yet,
			// and skipped when the lookup is empty, so leaving a blank field changes nothing.
			if (this.lkupAccount.InHandleBrowse || this.lkupAccount.IntValue == 0)
			{
				return;
			}
			try
			{
				AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
				DataSet accountDataSet = accountService.GetAccountDataSet(this.lkupAccount.IntValue);
				AccountDR accountDR = new AccountDR(accountDataSet.Tables["Account"].Rows[0]);
				AccountTypeDR accountTypeDR = new AccountTypeDR(accountDataSet.Tables["AccountType"].Rows[0]);
				// Cheque entry takes the payment default, and every other case, banking included,
				// takes the receipt default.
				int transactionType = this.EnteringCheques ? accountTypeDR.DefaultCashPaymentAccountTransactionType : accountTypeDR.DefaultCashReceiptAccountTransactionType;
				// A transaction type already chosen is kept, and a zero default leaves the field
				// empty.
				if (this.lkupAccountTransactionType.IntValue == 0 && transactionType != 0)
				{
					this.lkupAccountTransactionType.IntValue = transactionType;
				}
				if (this.lkupAccountTransactionType.IntValue != 0)
				{
					AccountTransactionTypeDR typeDR = new AccountTransactionTypeDR(accountService.GetAccountTransactionTypeDataSet(this.lkupAccountTransactionType.IntValue));
					// The tax comes from the transaction type, else from the account type's
					// default tax.
					this.lkupTax.IntValue = typeDR.Tax != 0 ? typeDR.Tax : accountTypeDR.DefaultTax;
				}
				// Clearing the general ledger account makes this an account line. Company, branch
				// and department are always overwritten from the account, unlike the general
				// ledger leave, which keeps values already keyed.
				this.lkupGeneralLedgerAccount.IntValue = 0;
				this.lkupCompany.IntValue = accountDR.Company;
				this.lkupBranch.IntValue = accountDR.Branch;
				this.lkupDepartment.IntValue = accountDR.Department;
			}
			catch (Exception ex)
			{
				this.SetStatus(ex.Message);
			}
		}

		private void lkupGeneralLedgerAccount_Leave(object sender, EventArgs e)
		{
			if (this.lkupGeneralLedgerAccount.InHandleBrowse || this.lkupGeneralLedgerAccount.IntValue == 0)
			{
				return;
			}
			try
			{
				GeneralLedgerAccountDR accountDR = new GeneralLedgerAccountDR(ClientApplicationManager.Instance.Factory.GetGeneralLedgerService()
					.GetGeneralLedgerAccountDataSet(false, this.lkupGeneralLedgerAccount.IntValue));
				// The account side is cleared so this becomes a general ledger line. The tax is
				// set only when the ledger account carries one; otherwise the previous tax stays.
				this.lkupAccount.IntValue = 0;
				this.lkupAccountTransactionType.IntValue = 0;
				if (accountDR.Tax != 0)
				{
					this.lkupTax.IntValue = accountDR.Tax;
				}
				DatabaseManagerDR managerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
				// Company, branch and department each fall back to the database manager's default
				// only while they are still empty.
				if (this.lkupCompany.IntValue == 0)
				{
					this.lkupCompany.IntValue = managerDR.DefaultCompany;
				}
				if (this.lkupBranch.IntValue == 0)
				{
					this.lkupBranch.IntValue = managerDR.DefaultBranch;
				}
				if (this.lkupDepartment.IntValue == 0)
				{
					this.lkupDepartment.IntValue = managerDR.DefaultDepartment;
				}
			}
			catch (Exception ex)
			{
				this.SetStatus(ex.Message);
			}
		}

		/// <summary>
		/// Checks the line (an account with its type, or a general ledger account; a tax; an amount
		/// unless nil may pass) and hands it to the window; the amount, reference and description are
		/// then cleared for the next line.
		/// </summary>
		private void button_Add_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.Account == 0 && this.GeneralLedgerAccount == 0)
				{
					throw new Exception("An account or a general ledger account must be entered");
				}
				if (this.Account != 0 && this.AccountTransactionType == 0)
				{
					throw new Exception("An account transaction type must be entered for the account");
				}
				if (this.Tax == 0)
				{
					throw new Exception("A tax code must be entered");
				}
				// Amount reads OutsideAmount once the edit is hidden, so in that case it is the
				// outside amount that must be non-zero.
				if (this.CheckForZeroAmount && this.Amount == 0)
				{
					throw new Exception("An amount must be entered");
				}
				if (this.HandleAddCallback != null)
				{
					this.HandleAddCallback(this);
				}
				// The list is reset after the callback so the next line starts with no
				// allocations. The account, type, general ledger account, company, branch,
				// department and tax stay for the next line.
				this.instigatorTransactions = new ArrayList();
				this.moneyEdit_Amount.DecimalValue = 0;
				this.upperCaseEdit_Reference.Text = "";
				this.nameEdit_Description.Text = "";
				this.lkupAccount.Focus();
			}
			catch (Exception ex)
			{
				this.SetStatus(ex.Message);
			}
		}

		/// <summary>
		/// Lets the user pick the account's unallocated transactions that this amount pays.
		/// </summary>
		private void button_Allocate_Click(object sender, EventArgs e)
		{
			try
			{
				// Allocating needs an account; a general ledger account alone is not enough.
				if (this.Account == 0)
				{
					throw new Exception("An account must be entered before allocating");
				}
				CashBookDailyBankingAllocateEdit allocate = new CashBookDailyBankingAllocateEdit();
				allocate.Init(this.Account, this.instigatorTransactions, this.Amount);
				allocate.StartPosition = FormStartPosition.CenterScreen;
				allocate.ShowDialog();
				// The result is taken however the dialog closed, so the returned list always
				// replaces the previous one.
				this.instigatorTransactions = allocate.GetAllocatedTransactions();
			}
			catch (Exception ex)
			{
				this.SetStatus(ex.Message);
			}
		}

		private void SetStatus(string text)
		{
			// Nothing happens when the panel sits in a form that is not a BaseForm.
			BaseForm form = this.FindForm() as BaseForm;
			if (form != null)
			{
				form.StatusStripText = text;
			}
		}
	}
}
