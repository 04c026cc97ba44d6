/*
 * Produces month-end receivable statements and then delivers those not yet sent. Accept reads the
 * receivable manager record, refuses to run until the day after its month-end date, selects
 * accounts in its account type group whose next statement date has been reached, and creates a
 * statement for each account that needs one. For statements above 5 on accounts marked for direct
 * debit, it also schedules a debit. It then lists accounts with balances or activity but no
 * statement for that closing date. The Transport button emails or prints every statement with no
 * transport time. Both actions write their progress to the list box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class ReceivableStatementCreateForm : BaseEditForm
        {

            public ReceivableStatementCreateForm()
		{
			InitializeComponent();
			if (!this.DesignMode)
			{
				// The user must hold at least one of the three roles read from the database
				// manager record: branch administrator, branch manager or back office
				// administrator.
				List<int> securityRoles = new List<int>();
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                
                //  Check user has correct security role
                DatabaseManagerDR databaseManagerDR = service.GetDatabaseManagerDR();
                securityRoles.Add(databaseManagerDR.BranchAdministratorSecurityRole);
                securityRoles.Add(databaseManagerDR.BranchManagerSecurityRole);
                securityRoles.Add(databaseManagerDR.BackOfficeAdministratorSecurityRole);

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(securityRoles);
			}
		}

        private void displayProgress(string details)
        {
            // All progress and error lines from both actions go through this method to the list
            // box.
            baseListBox1.DisplayProgressInListBox(details);
        }

        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Accept is disabled while the run is in progress.
                button_Accept.Enabled = false;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                // A zero group means the receivable manager has no account type group, so the
                // account query below would have nothing to filter on.
                if (receivableManagerDR.AccountTypeGroup == 0)
                    throw new Exception("The account type group has not been set up on the Receivable manager");

                DateTime today = DateTime.Now;

                // The date must be strictly after the month end. For example, with a month end of
                // 31 January, a run on 31 January throws and a run on 1 February goes ahead.
                if (today.Date <= receivableManagerDR.MonthEndingDate.Date)
                {
                    throw new Exception("Cannot create statements before the receivable month end date (" + receivableManagerDR.MonthEndingDate.ToString("dd-MMM-yyy") + ")");
                }

                displayProgress("Selecting required statements ... ");

                string selectSQL = "SELECT * ";
                selectSQL += " FROM Account ";
                selectSQL += " INNER JOIN AccountType on AccountType.Oid = Account.AccountType ";
                selectSQL += " WHERE Account.OID is not null ";
                // Takes only accounts whose type is in the manager's group and whose next
                // statement date is on or before the month-end date.
                selectSQL += " AND AccountType.AccountTypeGroup=" + receivableManagerDR.AccountTypeGroup;
                selectSQL += " AND Account.StatementNextDate <= " + HelperDate.SqlSafe(receivableManagerDR.MonthEndingDate);
                selectSQL += " ORDER BY Account.Code ";

                DataTable statementsRequiredTable = commonService.GetDataTableFromSql(selectSQL);
                displayProgress("Selected " + statementsRequiredTable.Rows.Count + " accounts to review");
                int rowsRead = 0;
                int rowsCreated = 0;
                int rowsRequired = 0;
                foreach (DataRow row in statementsRequiredTable.Rows)
                {
                    rowsRead++;

                    AccountDR accountDR = new AccountDR(row);

                    // The checks run in order and later ones override earlier ones. A nonzero
                    // current balance always forces a statement. Otherwise a zero transaction
                    // count clears it. For example, a date set, no transactions and a balance of 0
                    // means no statement, but the same account with a balance of 40 gets one.
                    bool statementRequired = false;

                    // if date set
                    if (accountDR.StatementNextDate != DateTime.MinValue)
                    {
                        statementRequired = true;
                    }

                    // no transactions no statemnt
                    if (accountDR.StatementTransactionCountSinceLastStatement == 0)
                    {
                        statementRequired = false;
                    }

                    // outstanding balance always needs a statement
                    if (accountDR.BalanceCurrent != 0)
                    {
                        statementRequired = true;
                    }


                    if (statementRequired)
                    {
                        rowsRequired++;

                        try
                        {
                            // The counter is rowsRead, so the numbers shown skip accounts that did
                            // not need a statement.
                            displayProgress("Creating Statement " + rowsRead.ToString() + " of " + statementsRequiredTable.Rows.Count + " for account " + accountDR.Code);
                            // Every statement uses the manager's month-end date as its closing
                            // date. rowsCreated counts each call that does not throw, including
                            // those that return 0.
                            int accountStatementOid = accountService.CreateStatementForAccount(accountDR.Oid, receivableManagerDR.MonthEndingDate, true, false);
                            rowsCreated++;

                            // A returned Oid of 0 skips the direct debit step.
                            if (accountStatementOid != 0 && accountDR.DirectDebitStatementBalance)
                            {
                                DataSet statementDS = accountService.GetAccountStatement(accountStatementOid);
                                AccountStatementDR accountStatementDR = new AccountStatementDR(statementDS);

                                // A debit is scheduled only when the closing balance is above 5.
                                if (accountStatementDR.ClosingBalance > 5)
                                {
                                    // The debit falls due 20 days after the date
                                    // HelperDate.GetMonthEndDate returns for the statement's
                                    // closing date.
                                    DateTime dueDate = HelperDate.GetMonthEndDate(accountStatementDR.ClosingDate).AddDays(20.0);

                                    accountService.CreateDirectDebitForSpecificAmountAndDate(
                                        accountStatementDR.Account,
                                        dueDate,
                                        accountStatementDR.ClosingBalance,
                                        accountDR.DirectDebitStatementBalanceDiscount,
                                        accountStatementDR.Oid,
                                        "From Statement " + accountStatementDR.ClosingDate.ToString("dd-MMM-yy"), false);

                                }
                            }
                        }
                        catch (Exception er)
                        {
                            // A failure on one account is logged and the loop moves on to the next
                            // account.
                            displayProgress("Exception " + er.Message);
                        }
                    }
                }

                try
                {
                    // Lists receivable accounts that have no statement closing on the month-end
                    // date, unless their opening and closing sums are both zero and they had no
                    // transactions during the month. Opening sums transactions before the first
                    // day of the month, Mth sums those from that day to the month end, and Closing
                    // sums all transactions up to the month end.
                    string unpostedTransactions = @"
Declare @Closing  DateTime
Declare @Opening DateTime
SET @Closing = " + HelperDate.FormatSQLDate(receivableManagerDR.MonthEndingDate) + @"
SET @Opening = " + HelperDate.FormatSQLDate(HelperDate.GetMonthBeginDate(receivableManagerDR.MonthEndingDate)) + @"
SELECT 
Account.Code,
Account.Balance,
Opening.Amount As Opening, 
ISNULL(Mth.Amount,0) As Mth, 
Closing.Amount As Closing,
Latest.ClosingDate As LatestStatement,
Latest.TransportDateTime, 
Account.StatementNextDate
FROM Account 
INNER JOIN  ReceivableAccount ON Account.Oid = ReceivableAccount.Oid
LEFT JOIN (SELECT Account,SUM(Amount) As Amount FROM AccountTransaction WHERE Transactiondate < @Opening GROUP BY Account) Opening ON Opening.Account = Account.Oid
LEFT JOIN  (SELECT Account,SUM(Amount) As Amount FROM AccountTransaction WHERE Transactiondate BETWEEN  @Opening  AND @Closing GROUP BY Account) Mth ON Mth.Account = Account.Oid
LEFT JOIN  (SELECT Account,SUM(Amount) As Amount FROM AccountTransaction WHERE Transactiondate <= @Closing GROUP BY Account) Closing ON Closing.Account = Account.Oid
LEFT JOIN  (SELECT Account, MAX(ClosingDate) As ClosingDate, MAX(TransportDateTime) As TransportDateTime  FROM AccountStatement GROUP BY Account) Latest ON Latest.Account = Account.Oid
LEFT JOIN  AccountStatement On AccountStatement.Account = Account.Oid and AccountStatement.ClosingDate=@Closing
WHERE 
AccountStatement.Oid IS NULL
AND 
NOT (ISNULL(Opening.Amount,0) = 0 AND ISNULL(Closing.Amount,0) = 0 AND Mth.Account IS NULL)";

                    DataTable unpostedTable = commonService.GetDataTableFromSql(unpostedTransactions);
                    if (unpostedTable != null)
                    {
                        if (unpostedTable.Rows.Count > 0)
                        {
                            // Builds an in-memory LLError data set with one header row and one
                            // line for each account found, then shows it in a modal dialog.
                            DataSet lldataSet = new DataSet();
                            DataTable llerrortable = new DataTable("LLError");
                            VeldazoDR.AddColumnsToTable(llerrortable, LLErrorDR.DBColumnDefinitions);
                            lldataSet.Tables.Add(llerrortable);

                            DataTable llerrorlinetable = new DataTable("LLErrorLine");
                            VeldazoDR.AddColumnsToTable(llerrorlinetable, LLErrorLineDR.DBColumnDefinitions);
                            lldataSet.Tables.Add(llerrorlinetable);

                            LLErrorDR errorDR = new LLErrorDR(llerrortable.NewRow());
                            errorDR.Date = DateTime.Now;
                            errorDR.Description = "Statement Not Created For the Following Accounts with Opening, Closing Balances or Transactions";
                            llerrortable.Rows.Add(errorDR.Row);

                            foreach (DataRow unpostedrow in unpostedTable.Rows)
                            {
                                LLErrorLineDR lLErrorLineDR = new LLErrorLineDR(llerrorlinetable.NewRow());
                                // Each line gives the account code and its opening, month and
                                // closing sums converted to decimals.
                                lLErrorLineDR.Message = "Account:" + unpostedrow["Code"] + " Opening: " + HelperObject.ObjectToDecimal(unpostedrow["Opening"]) + " Mth: " + HelperObject.ObjectToDecimal(unpostedrow["Mth"]) + " Closing: " + HelperObject.ObjectToDecimal(unpostedrow["Closing"]);

                                llerrorlinetable.Rows.Add(lLErrorLineDR.Row);
                            }

                            LLErrorDisplayDialog dlg = new LLErrorDisplayDialog();
                            dlg.Init(lldataSet);
                            dlg.ShowDialog();
                        }

                    }
                }
                catch
                {
                }
 
                // Read is every selected account, Required is those that passed the checks above,
                // and Created is those whose create call did not throw.
                displayProgress("Statement creation completed. Accounts:" + rowsRead + " Required:" + rowsRequired + " Created:" + rowsCreated);
            }
            catch (Exception er)
            {
                displayProgress(er.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Accept stays disabled after the run ends, whether it finished or threw.
                button_Accept.Enabled = false;
            }

            return false;
        }


	
        public override bool HandleCancel()
        {			
			// Always returns true.
			return true;
        }

        private void button_Transport_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                button_Transport.Enabled = false;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                if (receivableManagerDR.AccountTypeGroup == 0)
                    throw new Exception("The account type group has not been set up on the Receivable manager");

                displayProgress("Selecting required statements to transport ... ");

                // Selects every statement with no transport time, ordered by the main entity code.
                // The contact point is the statement's own transport contact point, or the
                // account's statement contact point if the first is null. ContactPointOid becomes
                // 0 when neither is found.
                string selectSQL =
                      @"SELECT e.Code as EntityCode, a.Code as Code, s.Oid as StatementOid,
						 ISNull(cp.oid,0) as ContactPointOid,
						 a.Oid as AccountOid,	
						 cp.Type as Type from AccountStatement s 
						inner join Account a on s.Account = a.OID
						inner join Entity e on a.MainEntity = e.OID
						left join contactpoint cp on cp.OID =  Coalesce(s.TransportContactPoint,a.StatementContactPoint)
						where TransportDateTime is null 
						order by e.Code ";

                DataSet statementsRequiredDS = commonService.GetDataSetFromSql(selectSQL);
                DataTable statementsRequiredTable = statementsRequiredDS.Tables[0];

                displayProgress("Selected " + statementsRequiredTable.Rows.Count + " statements to transport");
                int mailingCount = 0;
                int staffOid = ClientApplicationManager.Instance.StaffOid;

                foreach (DataRow row in statementsRequiredTable.Rows)
                {
                    mailingCount++;

                    int contactPointType = HelperObject.ObjectToInt(row["Type"]);
                    string accountCode = HelperObject.ObjectToString(row["Code"]);
                    int accountOid = HelperObject.ObjectToInt(row["AccountOid"]);
                    int statementOid = HelperObject.ObjectToInt(row["StatementOid"]);
                    int contactPointOid = HelperObject.ObjectToInt(row["ContactPointOid"]);
                    try
                    {
                        // Only the RemoteEmail contact type is sent through the account service.
                        // Any other type value goes to the print branch.
                        if (contactPointType == (int)enumContactPointType.RemoteEmail)
                        {
                            try
                            {
                                displayProgress("Transport Statement " + mailingCount.ToString() + " of " + statementsRequiredTable.Rows.Count + " for account " + accountCode);
                                // The service receives the staff Oid and a progress callback so it
                                // can report its own steps.
                                accountService.TransportStatementForAccount(staffOid, statementOid, true, false, false, false, true, "", new ProgressDelegate(DisplayProgress));
                            }
                            catch (Exception er)
                            {
                                displayProgress("Exception " + er.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                displayProgress("Printing Statement " + mailingCount.ToString() + " of " + statementsRequiredTable.Rows.Count + " for account " + accountCode);
                                AccountStatementDR accountStatementDR = new AccountStatementDR(accountService.GetAccountStatement(statementOid));
                                Veldazo.Report.AccountStatementReport statementReport = new Veldazo.Report.AccountStatementReport();

                                // The branch details flag and the suppress account type flag come
                                // from the receivable manager record.
                                statementReport.Init(statementOid, true, false, 
                                    false, false, false, 
                                    "", receivableManagerDR.ReceivableStatementPrintBranchDetails,
                                    receivableManagerDR.ReceivableStatementSuppressAccountType);
                                statementReport.Print();
                                // The statement is marked as transported only after Print returns,
                                // so one that fails to print keeps no transport time and is picked
                                // up by the next run.
                                accountService.AccountStatementMarkAsTransported(statementOid);

                            }
                            catch (Exception er)
                            {
                                // A failure on one statement is logged and the loop moves on to
                                // the next statement.
                                displayProgress("Exception " + er.Message);
                            }
                        }
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        button_Transport.Enabled = false;
                    }
                }

                // This message is written even when some statements logged exceptions.
                displayProgress("Statement transport completed");
            }
            catch (Exception er)
            {
                displayProgress(er.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

    }
}
