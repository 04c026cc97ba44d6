/*
 * Initialise binds the two balance fields and the statement contact point to the caller's binding
 * source and stores the account Oid. The level and transaction grids are filled from SQL the first
 * time the control becomes visible. Both queries use the stored Oid, so Initialise must run before
 * the control is shown. While the Oid is zero the grids stay empty.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The points page of an account: its point balances, the contact point its points statement
	/// goes to, its point levels and its points transactions.
	/// </summary>
	public class AccountPointsUserControl : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private MoneyEdit moneyEdit_PointBalance;
		private MoneyEdit moneyEdit_PointSecondaryBalance;
		public ContactPointLookUp contactPointLookUp_PointsStatement;
		private DataGridViewBase dataGridViewBase_Levels;
		private DataGridViewBase dataGridViewBase_Transactions;
		private int accountOid;
		private bool loaded;

		public AccountPointsUserControl()
		{
			this.InitializeComponent();
		}

		public void Initialise(DataSet dataSet, BindingSource bindingSource, int accountOid, bool isReceivableAccount, bool isPayableAccount)
		{
			this.accountOid = accountOid;
			this.moneyEdit_PointBalance.DataBindings.Add(new Binding("Value", bindingSource, "PointBalance", true));
			this.moneyEdit_PointSecondaryBalance.DataBindings.Add(new Binding("Value", bindingSource, "PointSecondaryBalance", true));
			this.contactPointLookUp_PointsStatement.DataBindings.Add(new Binding("Value", bindingSource, "PointsStatementContactPoint", true));
		}

		public void SetReadOnlyAsNoMaintenanceAuthority()
		{
			// Only the contact point needs this; InitializeComponent already makes both balance
			// fields read-only.
			this.contactPointLookUp_PointsStatement.ReadOnly = true;
		}

		private void AccountPointsUserControl_VisibleChanged(object sender, EventArgs e)
		{
			// Loads once only. The loaded flag is set before the queries, so a failure is not
			// retried on a later show. The designer and a zero Oid are skipped.
			if (this.Visible && !this.loaded && !this.DesignMode && this.accountOid != 0)
			{
				this.loaded = true;
				try
				{
					CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
					this.dataGridViewBase_Levels.SetDefaultsForADataGridView();
					this.dataGridViewBase_Levels.DataSource = commonService.GetDataTableFromSql(
						"SELECT YearEndDate, Tier, TargetAmount, Rate FROM AccountPointLevel WHERE Account = @p0 ORDER BY YearEndDate DESC, Tier", this.accountOid);
					this.dataGridViewBase_Transactions.SetDefaultsForADataGridView();
					// Lists this account's transactions on every ledger except Main, newest first;
					// @p0 takes the account Oid and @p1 the Main ledger value, in argument order.
					this.dataGridViewBase_Transactions.DataSource = commonService.GetDataTableFromSql(
						"SELECT TransactionDate, Ledger, OurReference, Description, Amount FROM AccountTransaction WHERE Account = @p0 AND Ledger <> @p1 ORDER BY TransactionDate DESC",
						this.accountOid, (int)enumAccountTransactionLedger.Main);
				}
				catch (Exception ex)
				{
					// Errors go to the status strip of the hosting form when it is a BaseForm;
					// otherwise nothing shows them.
					BaseForm form = this.FindForm() as BaseForm;
					if (form != null)
					{
						form.StatusStripText = ex.Message;
					}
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
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.moneyEdit_PointBalance = new Veldazo.MoneyEdit();
			this.moneyEdit_PointSecondaryBalance = new Veldazo.MoneyEdit();
			this.contactPointLookUp_PointsStatement = new Veldazo.ContactPointLookUp();
			this.dataGridViewBase_Levels = new Veldazo.DataGridViewBase();
			this.dataGridViewBase_Transactions = new Veldazo.DataGridViewBase();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(120, 18);
			this.label1.Text = "Point Balance";
			this.moneyEdit_PointBalance.Location = new System.Drawing.Point(8, 26);
			this.moneyEdit_PointBalance.Name = "moneyEdit_PointBalance";
			this.moneyEdit_PointBalance.ReadOnly = true;
			this.moneyEdit_PointBalance.Size = new System.Drawing.Size(120, 20);
			this.label2.Location = new System.Drawing.Point(140, 8);
			this.label2.Size = new System.Drawing.Size(140, 18);
			this.label2.Text = "Secondary Point Balance";
			this.moneyEdit_PointSecondaryBalance.Location = new System.Drawing.Point(140, 26);
			this.moneyEdit_PointSecondaryBalance.Name = "moneyEdit_PointSecondaryBalance";
			this.moneyEdit_PointSecondaryBalance.ReadOnly = true;
			this.moneyEdit_PointSecondaryBalance.Size = new System.Drawing.Size(120, 20);
			this.label3.Location = new System.Drawing.Point(290, 8);
			this.label3.Size = new System.Drawing.Size(300, 18);
			this.label3.Text = "Points Statement Contact Point";
			this.contactPointLookUp_PointsStatement.Location = new System.Drawing.Point(290, 26);
			this.contactPointLookUp_PointsStatement.Name = "contactPointLookUp_PointsStatement";
			this.contactPointLookUp_PointsStatement.Size = new System.Drawing.Size(400, 20);
			this.label4.Location = new System.Drawing.Point(8, 54);
			this.label4.Size = new System.Drawing.Size(200, 18);
			this.label4.Text = "Point Levels";
			this.dataGridViewBase_Levels.Location = new System.Drawing.Point(8, 72);
			this.dataGridViewBase_Levels.Name = "dataGridViewBase_Levels";
			this.dataGridViewBase_Levels.Size = new System.Drawing.Size(682, 130);
			this.label5.Location = new System.Drawing.Point(8, 210);
			this.label5.Size = new System.Drawing.Size(200, 18);
			this.label5.Text = "Points Transactions";
			this.dataGridViewBase_Transactions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewBase_Transactions.Location = new System.Drawing.Point(8, 228);
			this.dataGridViewBase_Transactions.Name = "dataGridViewBase_Transactions";
			this.dataGridViewBase_Transactions.Size = new System.Drawing.Size(682, 200);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.moneyEdit_PointBalance);
			this.Controls.Add(this.moneyEdit_PointSecondaryBalance);
			this.Controls.Add(this.contactPointLookUp_PointsStatement);
			this.Controls.Add(this.dataGridViewBase_Levels);
			this.Controls.Add(this.dataGridViewBase_Transactions);
			this.Name = "AccountPointsUserControl";
			this.Size = new System.Drawing.Size(700, 440);
			this.VisibleChanged += new System.EventHandler(this.AccountPointsUserControl_VisibleChanged);
			this.ResumeLayout(false);
		}
	}
}
