/*
 * Prints one point reward summary statement per account that has a non-zero point balance and a
 * PointsType of 0, covering the month that ends on the chosen date. HandleAccept builds one SQL
 * query from the filter lookups, where a lookup value of 0 adds no condition. It runs the query
 * through the common service and, for each row in account code order, creates and prints a report
 * with the two memo texts and the four public flags. Progress goes to the list box, and any error
 * stops the loop and shows its message in the status strip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	public partial class AccountPointRewardSummaryStatementReportEdit : BaseEditForm
	{
		/// <summary>
		/// These four flags are passed unchanged into every report's Init call; this class only
		/// reads them.
		/// </summary>
		public bool isReceivable;
		public bool isDeposit;
		public bool isFixedLoan;
		public bool isVariableLoan;

        public AccountPointRewardSummaryStatementReportEdit()
		{
			InitializeComponent();

			// The branch restriction is switched on only at run time, not while the form is hosted
			// in the designer.
			if (!(this.DesignMode))
				{
				this.BranchLookUp1.RestrictStaffReportingBranch = true;
			}
		}
		private void AccountPointRewardSummaryStatementReportEdit_Load(object sender, System.EventArgs e)
		{
			this.MoveCancelAndAcceptButton();
		}
		private void progress(string details)
		{
			baseListBox1.DisplayProgressInListBox(details);
		}

		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// DateTime.MinValue counts as no date entered. Focus moves to the date field
				// before the throw, so the catch below shows the message with the cursor already
				// there.
				if (this.DateMonthEndEdit1.DateTimeValue == DateTime.MinValue)
				{
					this.DateMonthEndEdit1.Focus();
					throw new Exception("Month End date must be entered");
				}

				DateTime MonthEnd = this.DateMonthEndEdit1.DateTimeValue;
				DateTime MonthStart = HelperDate.GetMonthBeginDate(this.DateMonthEndEdit1.DateTimeValue);

				progress("Loading statements to print");
				string sqlString = "SELECT * FROM Account ";

				sqlString += " INNER JOIN AccountType on AccountType.Oid = Account.AccountType ";
				// Accounts with a zero point balance are left out, so they get no statement.
				sqlString += " WHERE Account.OID is not null AND Account.PointBalance <> 0 ";
                sqlString += " AND Account.PointsType = " + 0;

				// Each optional filter follows the same pattern: 0 means nothing was chosen and
				// adds no condition. For example, a group value of 5 appends "AND
				// AccountType.AccountTypeGroup = 5".
				if (this.AccountTypeGroupLookUp1.IntValue != 0)
				{
					sqlString += " AND AccountType.AccountTypeGroup = " + this.AccountTypeGroupLookUp1.IntValue;
				}

				if (this.AccountTypeLookUp1.IntValue != 0)
				{
					sqlString += " AND Account.AccountType = " + this.AccountTypeLookUp1.IntValue;
				}

				// The branch condition comes from the application manager, built from the current
				// branch lookup value. The trailing space keeps it apart from the next clause.
				sqlString += ClientApplicationManager.Instance.GetStaffReportingBranchWhereClause("\r\n AND Account.Branch ", this.BranchLookUp1.IntValue) + " ";

				if (this.RegionLookUp1.IntValue != 0)
				{
					sqlString += " AND Account.Region = " + this.RegionLookUp1.IntValue;
				}
				if (this.accountLookup1.IntValue != 0)
				{
					sqlString += " AND Account.Oid = " + this.accountLookup1.IntValue;
				}

				if (this.entityGroupLookup1.IntValue != 0)
				{
					// This keeps only accounts whose main entity is linked to the chosen entity
					// group through the link table.
					sqlString += " AND Account.Oid in (";
					sqlString += "\r\n	SELECT Distinct Account.Oid from Account ";
					sqlString += "\r\n	INNER JOIN Entity on entity.OID = Account.MainEntity ";
					sqlString += "\r\n	INNER JOIN EntityGroupEntityGroups_EntityEntities on EntityGroupEntityGroups_EntityEntities.Entities = Entity.OID ";
					sqlString += "\r\n	WHERE EntityGroupEntityGroups_EntityEntities.EntityGroups=" + this.entityGroupLookup1.IntValue;
					sqlString += "\r\n	)";
				}

				sqlString += " ORDER BY Account.Code ";

				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

				// The whole result is loaded before printing, so Rows.Count gives the total shown
				// in each progress line.
				DataTable dt = service.GetDataTableFromSql(sqlString);
				int counter = 0;
				foreach (DataRow dr in dt.Rows)
				{
					AccountDR AccountDR = new AccountDR(dr);
					counter++;
					progress("Count " + counter + " of " + dt.Rows.Count + " Printing Point statement for " + AccountDR.Code);

                    Veldazo.Report.AccountPointRewardSummaryStatementReport accountStatementReport = new Veldazo.Report.AccountPointRewardSummaryStatementReport();
					string leftSideText = this.memoEdit_LeftSide.Text;
					string bottomText = this.memoEdit_BottomSide.Text;

					// Both memo texts are the same for every statement printed in this run.
					accountStatementReport.Init(AccountDR.Oid, MonthStart, MonthEnd, this.isReceivable, this.isDeposit, this.isFixedLoan, this.isVariableLoan, false, "", leftSideText, bottomText);
					accountStatementReport.Print();
				}
				progress("Printing Point statements completed");
			}
			catch (Exception e)
			{
				// An exception ends the loop at once. Statements printed before it are not undone.
				StatusStripText = e.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			// Returns false on every path.
			return false;
		}

		public override bool HandleCancel()
		{
			bool HandleCancel = false;

			try
			{
				// Always returns true, because the try body only sets the flag.
				HandleCancel = true;
			}
			catch (Exception e)
			{
				HandleCancel = false;
				StatusStripText = e.Message;
			}

			return HandleCancel;
		}
	}
}
