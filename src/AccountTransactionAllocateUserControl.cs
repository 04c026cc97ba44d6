/*
 * Initialise records the account and its receivable and payable flags and sets up both grids,
 * letting the instigator grid select several rows. The first time the control becomes visible, it
 * queries the unallocated Main-ledger transactions and shows their totals. Each Allocate sends the
 * highlighted settlor and the selected instigators' Oids to the account service. It then
 * recalculates the account's month totals and reloads both grids. Run wraps every action so that
 * any exception ends up in the form's status strip.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The allocation page of an account: its unallocated settling transactions (credits) and its
	/// unallocated instigating transactions (debits); the highlighted settlor is allocated against
	/// the selected instigators in turn.
	/// </summary>
	public class AccountTransactionAllocateUserControl : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DataGridViewBase dataGridViewBase_Settlors;
		private DataGridViewBase dataGridViewBase_Instigators;
		private MoneyEdit moneyEdit_SettlorTotal;
		private MoneyEdit moneyEdit_InstigatorTotal;
		private System.Windows.Forms.Button button_Allocate;
		private int accountOid;
		private bool isReceivableAccount;
		private bool isPayableAccount;
		private bool loaded;

		public AccountTransactionAllocateUserControl()
		{
			this.InitializeComponent();
		}

		public void Initialise(int accountOid, bool isReceivableAccount, bool isPayableAccount)
		{
			this.accountOid = accountOid;
			this.isReceivableAccount = isReceivableAccount;
			this.isPayableAccount = isPayableAccount;
			this.dataGridViewBase_Settlors.SetDefaultsForADataGridView();
			this.dataGridViewBase_Instigators.SetDefaultsForADataGridView();
			this.dataGridViewBase_Instigators.MultiSelect = true;
		}

		public void LoadSettlorsAndInstigatorsAndRecalculateTotals()
		{
			// The query stops in the middle of the WHERE clause, leaving the UnallocatedAmount
			// comparison open for each caller to finish with a sign test and an ordering.
			string sql = @"SELECT AccountTransaction.Oid, AccountTransaction.TransactionDate, AccountTransactionType.Description AS AccountTransactionTypeString,
AccountTransaction.OurReference, AccountTransaction.YourReference, AccountTransaction.Description, AccountTransaction.Amount, AccountTransaction.UnallocatedAmount
FROM AccountTransaction LEFT OUTER JOIN AccountTransactionType ON AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
WHERE AccountTransaction.Account = @p0 AND AccountTransaction.Ledger = @p1 AND AccountTransaction.UnallocatedAmount ";
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Negative unallocated amounts are settlors and positive ones are instigators; rows at
			// exactly zero appear in neither grid.
			DataTable settlors = commonService.GetDataTableFromSql(sql + "< 0 ORDER BY AccountTransaction.TransactionDate", this.accountOid, (int)enumAccountTransactionLedger.Main);
			DataTable instigators = commonService.GetDataTableFromSql(sql + "> 0 ORDER BY AccountTransaction.TransactionDate", this.accountOid, (int)enumAccountTransactionLedger.Main);
			this.dataGridViewBase_Settlors.DataSource = settlors;
			this.dataGridViewBase_Instigators.DataSource = instigators;
			// The settlor total is a sum of negatives: credits of -50 and -30 show -80, while
			// debits of 100 and 20 give an instigator total of 120.
			this.moneyEdit_SettlorTotal.DecimalValue = Total(settlors);
			this.moneyEdit_InstigatorTotal.DecimalValue = Total(instigators);
		}

		private static decimal Total(DataTable table)
		{
			// Sums each row's UnallocatedAmount; an empty table gives 0.
			decimal total = 0;
			foreach (DataRow row in table.Rows)
			{
				total += new AccountTransactionDR(row).UnallocatedAmount;
			}
			return total;
		}

		private void AccountTransactionAllocateUserControl_VisibleChanged(object sender, EventArgs e)
		{
			// Same load-once rule as the points page: the flag is set before loading, and the
			// designer and a zero Oid are skipped.
			if (this.Visible && !this.loaded && !this.DesignMode && this.accountOid != 0)
			{
				this.loaded = true;
				this.Run(this.LoadSettlorsAndInstigatorsAndRecalculateTotals);
			}
		}

		private void button_Allocate_Click(object sender, EventArgs e)
		{
			this.Run(delegate
			{
				DataRow settlorRow = this.dataGridViewBase_Settlors.GetHighlightedDataRowFromDataGridView();
				ArrayList instigatorRows = this.dataGridViewBase_Instigators.GetSelectedDataRows();
				// Both are required: one highlighted settlor and at least one selected instigator.
				if (settlorRow == null || instigatorRows.Count == 0)
				{
					throw new Exception("Highlight ONE settling transaction, select the transactions it settles and then 'Allocate'");
				}
				ArrayList instigatorOids = new ArrayList();
				foreach (DataRow row in instigatorRows)
				{
					instigatorOids.Add(new AccountTransactionDR(row).Oid);
				}
				AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
				// Passes the settlor Oid, the list of instigator Oids, true and the two flags
				// saved by Initialise in one call.
				accountService.AllocateTransactions(new AccountTransactionDR(settlorRow).Oid, instigatorOids, true, this.isReceivableAccount, this.isPayableAccount);
				// Month totals are recalculated after the allocation and before the reload, so the
				// grids and totals show what the service has just saved.
				accountService.CalculateAndSaveAccountMonthTotals(this.accountOid);
				this.LoadSettlorsAndInstigatorsAndRecalculateTotals();
			});
		}

		private void Run(MethodInvoker action)
		{
			try
			{
				// If a step throws, the steps after it, such as the reload, do not run, so the
				// grids keep their earlier rows.
				action();
			}
			catch (Exception ex)
			{
				BaseForm form = this.FindForm() as BaseForm;
				if (form != null)
				{
					form.StatusStripText = ex.Message;
				}
			}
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
			this.label2 = new System.Windows.Forms.Label();
			this.dataGridViewBase_Settlors = new Veldazo.DataGridViewBase();
			this.dataGridViewBase_Instigators = new Veldazo.DataGridViewBase();
			this.moneyEdit_SettlorTotal = new Veldazo.MoneyEdit();
			this.moneyEdit_InstigatorTotal = new Veldazo.MoneyEdit();
			this.button_Allocate = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(300, 18);
			this.label1.Text = "Unallocated settling transactions (highlight one)";
			this.dataGridViewBase_Settlors.Location = new System.Drawing.Point(8, 26);
			this.dataGridViewBase_Settlors.Name = "dataGridViewBase_Settlors";
			this.dataGridViewBase_Settlors.Size = new System.Drawing.Size(560, 170);
			this.moneyEdit_SettlorTotal.Location = new System.Drawing.Point(576, 26);
			this.moneyEdit_SettlorTotal.Name = "moneyEdit_SettlorTotal";
			this.moneyEdit_SettlorTotal.ReadOnly = true;
			this.moneyEdit_SettlorTotal.Size = new System.Drawing.Size(110, 20);
			this.label2.Location = new System.Drawing.Point(8, 204);
			this.label2.Size = new System.Drawing.Size(300, 18);
			this.label2.Text = "Unallocated transactions to settle (select)";
			this.dataGridViewBase_Instigators.Location = new System.Drawing.Point(8, 222);
			this.dataGridViewBase_Instigators.Name = "dataGridViewBase_Instigators";
			this.dataGridViewBase_Instigators.Size = new System.Drawing.Size(560, 200);
			this.moneyEdit_InstigatorTotal.Location = new System.Drawing.Point(576, 222);
			this.moneyEdit_InstigatorTotal.Name = "moneyEdit_InstigatorTotal";
			this.moneyEdit_InstigatorTotal.ReadOnly = true;
			this.moneyEdit_InstigatorTotal.Size = new System.Drawing.Size(110, 20);
			this.button_Allocate.Location = new System.Drawing.Point(576, 398);
			this.button_Allocate.Name = "button_Allocate";
			this.button_Allocate.Size = new System.Drawing.Size(110, 24);
			this.button_Allocate.Text = "Allocate";
			this.button_Allocate.Click += new System.EventHandler(this.button_Allocate_Click);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dataGridViewBase_Settlors);
			this.Controls.Add(this.dataGridViewBase_Instigators);
			this.Controls.Add(this.moneyEdit_SettlorTotal);
			this.Controls.Add(this.moneyEdit_InstigatorTotal);
			this.Controls.Add(this.button_Allocate);
			this.Name = "AccountTransactionAllocateUserControl";
			this.Size = new System.Drawing.Size(700, 440);
			this.VisibleChanged += new System.EventHandler(this.AccountTransactionAllocateUserControl_VisibleChanged);
			this.ResumeLayout(false);
		}
	}
}
