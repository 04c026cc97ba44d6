/*
 * Imports a CSV file of cash book statement analysis lines, checks each line against the database,
 * and builds CashBookStatementTransactionAnalysisDT with one row for each line whose amount is not
 * zero. Accepting the form runs HandleAccept, which calls ProcessFile. ProcessFile loads the CSV,
 * then SetColumnOffsets maps header names to column indexes held in the offset fields, then
 * CreateList walks the rows. CreateList resolves company, branch, department, bank account and GL
 * or account codes through the lookup methods, each of which builds SQL text and reads a DataTable
 * through CommonService. A line error is written to the list box and sets errorsFound without
 * stopping the loop, so the whole file is checked in one pass. The import then fails if any error
 * was seen or the total differs from the required amount, and the isRunning flag blocks a second
 * accept or a cancel while an import runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Veldazo
{
    public class CashBookStatementTransactionAnalysisImportForm : Veldazo.BaseEditForm
    {
        /// <summary>
        /// Result of the import. CreateList replaces it on each run and adds a row for every line
        /// it keeps, even when errors are found later, so it is only complete when HandleAccept
        /// returns true.
        /// </summary>
        public System.Data.DataTable CashBookStatementTransactionAnalysisDT;
        public CashBookStatementTransactionAnalysisImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by DisplayLineError and reset at the start of CreateList. It is checked only after
        /// every row has been processed.
        /// </summary>
        private bool errorsFound = false;

        #region Column offsets
        /// <summary>
        /// Zero-based column index of each field in the loaded CSV, or -1 when the file has no such
        /// column. SetColumnOffsets resets and fills these for every file, and CreateList reads
        /// optional fields only when the offset is not -1.
        /// </summary>
        private int overrideTransactionDateOffset = -1;
        private int referenceOffset = -1;
        private int descriptionOffset = -1;
        private int cardholderOffset = -1;
        private int merchantOffset = -1;

        private int GeneralLedgerOrAccountOffset = -1;
        private int companyOffset = -1;
        private int branchOffset = -1;
        private int departmentOffset = -1;
        private int amountOffset = -1;

        private int bankAccountOffset = -1;
        private int bankReferenceOffset = -1;
        private int yourReferenceOffset = -1;
        #endregion

        private void CashBookStatementTransactionAnalysisInputForm_Load(object sender, EventArgs e)
        {
            this.MoveCancelAndAcceptButton();
        }

        bool isRunning = false;
        /// <summary>
        /// Runs the import and returns true only when ProcessFile completes without an exception.
        /// Any exception, including a validation failure, is shown in the list box and false is
        /// returned. The finally block clears isRunning on both success and failure, so a failed
        /// import does not leave the form locked.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                // Guards against re-entry while an import is in progress. HandleCancel checks the
                // same flag.
                if (isRunning)
                    throw new Exception("Is already running, cannot start a second copy");

                try
                {
                    isRunning = true;
                    ProcessFile();

                    return true;
                }
                finally
                {
                    isRunning = false;
                }
            }
            catch (Exception ex)
            {
                baseListBox1.DisplayProgressInListBox(ex.Message);
            }

            return false;
        }

        private void DisplayDetails(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }

        /// <summary>
        /// The order matters: offsets must be set from this file's header before CreateList indexes
        /// rows with them. SetColumnOffsets throws when a required column is missing, which stops
        /// the import before any row is read.
        /// </summary>
        private void ProcessFile()
        {
            System.Data.DataTable sourceTable = HelperImport.LoadTableFromCSV(this.pathFilenameEdit1.Text, "");

            this.SetColumnOffsets(sourceTable);

            this.CreateList(sourceTable);
        }

        /// <summary>
        /// Builds CashBookStatementTransactionAnalysisDT from the CSV rows, validating each line
        /// and defaulting missing codes from the database manager record. Errors are collected, not
        /// thrown, until the final total and error checks.
        /// </summary>
        private void CreateList(System.Data.DataTable table)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();

            this.CashBookStatementTransactionAnalysisDT = CashBookStatementTransactionAnalysisDR.ConstructDataTable();
            errorsFound = false;
            decimal totalAmount = 0M;
            int lineCount = 1;
            foreach (DataRow row in table.Rows)
            {
                lineCount++;
                // amountOffset and GeneralLedgerOrAccountOffset need no -1 check, because
                // SetColumnOffsets throws when either column is missing.
                string amount = HelperObject.ObjectToString(row[this.amountOffset]);
                // Rows with a blank amount are skipped without error and do not count toward the
                // total.
                if (string.IsNullOrEmpty(amount))
                    continue;

                decimal decimalAmount = 0;
                // When parsing fails, TryParse leaves decimalAmount as 0 and the row is still
                // validated and added with that amount, so every other error on the line is also
                // reported.
                if (!decimal.TryParse(amount, out decimalAmount))
                    this.DisplayLineError(lineCount, "Amount [" + amount + "] invalid decimal number");
                else if (decimalAmount == 0)
                    continue;

                // Rounds to two places with the default midpoint-to-even rule. For example, 12.345
                // becomes 12.34 and 12.355 becomes 12.36. The rounded value is what is stored and
                // added to the total.
                decimalAmount = Decimal.Round(decimalAmount, 2);

                // A blank override date leaves the form's transaction date in place (see the
                // TransactionDate assignment further down).
                string overrideTransactionDate = this.overrideTransactionDateOffset == -1 ? "" : HelperObject.ObjectToString(row[this.overrideTransactionDateOffset]).Trim();

                string companyCode = this.companyOffset == -1 ? "" : HelperObject.ObjectToString(row[this.companyOffset]).Trim();
                string branchCode = this.branchOffset == -1 ? "" : HelperObject.ObjectToString(row[this.branchOffset]).Trim();
                string departmentCode = this.departmentOffset == -1 ? "" : HelperObject.ObjectToString(row[this.departmentOffset]).Trim();

                string description = this.descriptionOffset == -1 ? "" : HelperObject.ObjectToString(row[this.descriptionOffset]).Trim();
                string reference = this.referenceOffset == -1 ? "" : HelperObject.ObjectToString(row[this.referenceOffset]).Trim();
                string cardholder = this.cardholderOffset == -1 ? "" : HelperObject.ObjectToString(row[this.cardholderOffset]).Trim();
                string merchant = this.merchantOffset == -1 ? "" : HelperObject.ObjectToString(row[this.merchantOffset]).Trim();

                string bankAccount = this.bankAccountOffset == -1 ? "" : HelperObject.ObjectToString(row[this.bankAccountOffset]).Trim();
                string bankReference = this.bankReferenceOffset == -1 ? "" : HelperObject.ObjectToString(row[this.bankReferenceOffset]).Trim();
                string yourReference = this.yourReferenceOffset == -1 ? "" : HelperObject.ObjectToString(row[this.yourReferenceOffset]).Trim();

                if ((companyCode + branchCode + departmentCode).Trim().Length == 0)
                    this.DisplayLineError(lineCount, "Must supply at least one of Company, Branch, Department");

                if (string.IsNullOrEmpty(companyCode) && string.IsNullOrEmpty(branchCode) && string.IsNullOrEmpty(departmentCode))
                    this.DisplayLineError(lineCount, "Must supply at least one of Company, Branch, Department code");

                // Codes longer than 70 characters are errors, whereas the reference fields further
                // down are silently cut to 70.
                if (!string.IsNullOrEmpty(companyCode) && companyCode.Length > 70)
                    this.DisplayLineError(lineCount, "Company code [" + companyCode + "] too long");

                if (!string.IsNullOrEmpty(branchCode) && branchCode.Length > 70)
                    this.DisplayLineError(lineCount, "Branch code [" + branchCode + "] too long");

                if (!string.IsNullOrEmpty(departmentCode) && departmentCode.Length > 70)
                    this.DisplayLineError(lineCount, "Department code [" + departmentCode + "] too long");

                string glAccOrCode = HelperObject.ObjectToString(row[this.GeneralLedgerOrAccountOffset]).Trim();
                if (string.IsNullOrEmpty(glAccOrCode))
                    this.DisplayLineError(lineCount, "Must supply GL/Code");
                else if (glAccOrCode.Length > 70)
                    this.DisplayLineError(lineCount, "GL/Code [" + glAccOrCode + "] too long");

                // DateTime.MinValue marks "no override". It stays MinValue when the column is
                // blank, and TryParse also sets it to MinValue when parsing fails.
                DateTime overrideTransactionDateTime = DateTime.MinValue;
                if (!string.IsNullOrEmpty(overrideTransactionDate))
                {
                    if (!DateTime.TryParse(overrideTransactionDate, out overrideTransactionDateTime))
                        this.DisplayLineError(lineCount, "Transaction Date [" + overrideTransactionDate + "] invalid date format");
                }

                int companyOid = 0;
                int branchOid = 0;
                int departmentOid = 0;
                int bankAccountOid = 0;

                #region Find Company, Branch, Department codes
                // A company code must match exactly one active company. Without a code, the
                // default company is assumed; it may still be replaced by the branch's company
                // below.
                if (!string.IsNullOrEmpty(companyCode))
                {
                    companyOid = this.GetCompanyFromCode(companyCode);
                    if (companyOid == 0)
                        this.DisplayLineError(lineCount, "Company  code [" + companyCode + "] invalid company not found");
                }
                else
                {
                    companyOid = databaseManagerDR.DefaultCompany;
                }

                int branchesCompanyOid = 0;
                // GetBranchFromCode fills branchOid and the branch's company only when it finds a
                // single active match, so both stay 0 when the branch is not found.
                if (!string.IsNullOrEmpty(branchCode))
                {
                    this.GetBranchFromCode(branchCode, ref branchOid, ref branchesCompanyOid);
                    if (branchOid == 0)
                        this.DisplayLineError(lineCount, "Branch code [" + branchCode + "] invalid branch not found");

                    if (branchOid != 0 && branchesCompanyOid == 0)
                        this.DisplayLineError(lineCount, "Branch code [" + branchCode + "] invalid as no company is associated with this branch");

                    // The branch's own company is used when no company code was supplied.
                    if (string.IsNullOrEmpty(companyCode))
                        companyOid = branchesCompanyOid;
                }
                else
                {
                    // With no branch code, the default branch is used and is treated as belonging
                    // to the default company.
                    branchOid = databaseManagerDR.DefaultBranch;
                    branchesCompanyOid = databaseManagerDR.DefaultCompany;
                }

                if (!string.IsNullOrEmpty(departmentCode))
                {
                    departmentOid = GetDepartmentFromCode(departmentCode);
                    if (departmentOid == 0)
                        this.DisplayLineError(lineCount, "Department code [" + departmentCode + "] invalid department not found");
                }
                else
                {
                    // With no department code, the default department is used. The department is
                    // assigned again from this value further down.
                    departmentOid = databaseManagerDR.DefaultDepartment;
                }

                // The branch and company must agree only when the company was given explicitly.
                // When the company came from the branch itself, the two match by construction.
                if (!string.IsNullOrEmpty(companyCode) && branchOid != 0 && companyOid != 0 && branchesCompanyOid != companyOid)
                    this.DisplayLineError(lineCount, "Branch code [" + branchCode + "] invalid as company [" + companyCode + "] not associated with this branch");
                #endregion

                // A bank account must be longer than five characters. It is split by
                // BankAccountDR.Parse into bank, branch, account and suffix numbers, and is then
                // looked up with the default currency. A bank reference is required when a bank
                // account is given and forbidden when it is not.
                if (!String.IsNullOrEmpty(bankAccount))
                {
                    if (!String.IsNullOrEmpty(bankAccount) && bankAccount.Length <= 5)
                    {
                        this.DisplayLineError(lineCount, "Bank Account [" + bankAccount + "] too short");
                    }
                    else
                    { 
                        DataSet dataSet = BankAccountDR.ConstructDataSet();
                        BankAccountDR bankAccountDR = new BankAccountDR(dataSet);
                        // Currency is set before Parse and IsValid so the parsed account is
                        // checked and looked up in the default currency.
                        bankAccountDR.Currency = databaseManagerDR.DefaultCurrency;
                        string failureReason = "";
                        bankAccountDR.Parse(bankAccount);
                        if (!bankAccountDR.IsValid(ref failureReason))
                            this.DisplayLineError(lineCount, "Bank Account [" + bankAccount + "] [" + failureReason + "]");

                        bankAccountOid = GetBankAccountFromCode(bankAccountDR.BankNo, bankAccountDR.BranchNo, bankAccountDR.AccountNo, bankAccountDR.SuffixNo, bankAccountDR.Currency);
                        if (bankAccountOid == 0)
                            this.DisplayLineError(lineCount, "Bank Account [" + bankAccount + "] invalid bank account not found");

                        if (string.IsNullOrEmpty(bankReference))
                            this.DisplayLineError(lineCount, "Bank Reference (Particulars/Code/Reference) must be present if there is a bank account");
                    }
                }
                else if (!string.IsNullOrEmpty(bankReference))
                {
                    this.DisplayLineError(lineCount, "Bank Reference (Particulars/Code/Reference) must not be present if there is no bank account");
                }

                int generalLedgerAccountOid = 0;
                int accountOid = 0;
                int accountTransactionTypeOid = 0;
                int taxOid = 0;
                int currencyOid = 0;
                // Tries the code as a GL account first and then as an account. The ref results
                // stay 0 when neither lookup finds exactly one match.
                GetGeneralLedgerOrAccountFromCode(glAccOrCode, ref generalLedgerAccountOid, ref accountOid, ref accountTransactionTypeOid, ref taxOid, ref currencyOid);
                if (generalLedgerAccountOid == 0 && accountOid == 0)
                    this.DisplayLineError(lineCount, "GL/Code [" + glAccOrCode + "] invalid - Must be either a GL Account code or an Account code");

                // An account match needs a transaction type. That type is chosen from the form's
                // required amount sign in GetGeneralLedgerOrAccountFromCode and is 0 when the
                // account type has no default for that sign.
                if (accountOid != 0 && accountTransactionTypeOid == 0)
                    this.DisplayLineError(lineCount, "GL/Code [" + glAccOrCode + "] invalid account code as no cash book transaction type has been set up");

                if (generalLedgerAccountOid != 0 || accountOid != 0)
                {
                    if (taxOid == 0)
                        this.DisplayLineError(lineCount, "GL/Code [" + glAccOrCode + "] invalid tax code as no defaults have been set up");
                }

                // A GL match always reports the default currency, so this check can only reject
                // account codes whose account type has a different default currency.
                if (currencyOid != 0 && currencyOid != databaseManagerDR.DefaultCurrency)
                    this.DisplayLineError(lineCount, "GL/Code [" + glAccOrCode + "] must not be a foreign currency account");

                // Merges the three text fields into one description, with a single space between
                // each. For example, "Fuel", "" and "Smith" become "Fuel  Smith" after Trim; only
                // the outer spaces are removed. When all three are empty, the result is empty and
                // is reported as an error.
                description = description + " " +  merchant + " " + cardholder;

                description = description.Trim();
                if (description.Length == 0)
                    this.DisplayLineError(lineCount, "Must supply at least one of Description, CardHolder, Merchant");

                // Over-long text is cut to the stored length instead of being reported, unlike the
                // code fields checked above.
                if (description.Length > 250)
                    description = description.Substring(0, 250);

                if (reference.Length > 70)
                    reference = reference.Substring(0, 70);
                if (bankReference.Length > 70)
                    bankReference = bankReference.Substring(0, 70);
                if (yourReference.Length > 70)
                    yourReference = yourReference.Substring(0, 70);

                decimal netAmount = 0.0M;
                decimal taxAmount1 = 0.0M;
                decimal taxAmount2 = 0.0M;
                decimal taxAmount3 = 0.0M;

                // The tax amounts stay 0 when no tax was resolved. In that case a tax error has
                // already been reported for any matched GL or account code.
                if (taxOid != 0)
                    commonService.CalculateNetTax(taxOid, decimalAmount, ref netAmount, ref taxAmount1, ref taxAmount2, ref taxAmount3);

                // The row is added to the table first and then filled through the
                // CashBookStatementTransactionAnalysisDR wrapper, which writes into newRow.
                DataRow newRow = CashBookStatementTransactionAnalysisDT.NewRow();
                this.CashBookStatementTransactionAnalysisDT.Rows.Add(newRow);

                CashBookStatementTransactionAnalysisDR cashBookStatementTransactionAnalysisDR = new CashBookStatementTransactionAnalysisDR(newRow);
                cashBookStatementTransactionAnalysisDR.Account = accountOid;
                cashBookStatementTransactionAnalysisDR.AccountTransactionType = accountTransactionTypeOid;
                cashBookStatementTransactionAnalysisDR.Amount = decimalAmount;
                totalAmount += decimalAmount;
                // The form's read-only date is the default transaction date, and a valid override
                // date from the file replaces it.
                cashBookStatementTransactionAnalysisDR.TransactionDate = this.dateEditReadOnly1.DateTimeValue;

                if (overrideTransactionDateTime != DateTime.MinValue)
                    cashBookStatementTransactionAnalysisDR.TransactionDate = overrideTransactionDateTime;

                cashBookStatementTransactionAnalysisDR.Company = companyOid;
                cashBookStatementTransactionAnalysisDR.Branch = branchOid;
                // Department falls back to the default whenever no positive department id was
                // found, including when a supplied code did not match.
                cashBookStatementTransactionAnalysisDR.Department = databaseManagerDR.DefaultDepartment;
                if (departmentOid > 0)
                    cashBookStatementTransactionAnalysisDR.Department = departmentOid;
                cashBookStatementTransactionAnalysisDR.Description = description;
                cashBookStatementTransactionAnalysisDR.Reference = reference;
                cashBookStatementTransactionAnalysisDR.GeneralLedgerAccount = generalLedgerAccountOid;
                cashBookStatementTransactionAnalysisDR.Tax = taxOid;
                cashBookStatementTransactionAnalysisDR.TaxAmount1 = taxAmount1;
                cashBookStatementTransactionAnalysisDR.TaxAmount2 = taxAmount2;
                cashBookStatementTransactionAnalysisDR.TaxAmount3 = taxAmount3;
                
                cashBookStatementTransactionAnalysisDR.BankAccount = bankAccountOid;
                cashBookStatementTransactionAnalysisDR.BankReference = bankReference;
                cashBookStatementTransactionAnalysisDR.YourReference = yourReference;
            }

            // Compares the sum of the rounded, non-skipped amounts with the required amount. For
            // example, lines of 10.00 and -2.50 total 7.50 and must equal a required amount of
            // 7.50. This check is made before the error check, so a mismatch is the message shown
            // when both apply.
            if (totalAmount != this.decimalEdit1.DecimalValue)
                throw new Exception("Total amount imported [" + totalAmount + "] not equal to transaction amount [" + this.decimalEdit1.DecimalValue + "]");

            if (this.errorsFound)
                throw new Exception("Please review list as errors have been found and processing will not continue");
        }
        /// <summary>
        /// Resolves a code first as an active GL account that is not an input account
        /// (InputIndicator=0), then as an active account. Each step only accepts exactly one row. A
        /// GL match gives its own Tax and the default currency. An account match gives the account
        /// type's currency, or the default currency when that is 0, plus a transaction type picked
        /// by the sign of the form's required amount and that type's Tax.
        /// </summary>
        private void GetGeneralLedgerOrAccountFromCode(string code, ref int generalLedgerAccountOid, ref int accountOid, ref int accountTransactionTypeOid, ref int taxOid, ref int currencyOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();

            string query = @"
SELECT 
	* 
From GeneralLedgerAccount 
where Active=1 
	and InputIndicator=0
	and Code = '" + HelperString.SqlSafe(code) + "'";

            DataTable table = commonService.GetDataTableFromSql(query);
            if (table.Rows.Count == 1)
            {
                DataRow row = table.Rows[0];
                generalLedgerAccountOid = HelperObject.ObjectToInt(row["Oid"]);
                taxOid = HelperObject.ObjectToInt(row["Tax"]);
                currencyOid = databaseManagerDR.DefaultCurrency;
                return;
            }
            
                query = @"
SELECT 
	Account.Oid,
	AccountType.DefaultCashReceiptAccountTransactionType,
	AccountType.DefaultCashPaymentAccountTransactionType,
	AccountType.DefaultCurrency
From Account
inner join AccountType on AccountType.OID = Account.AccountType
where Account.Active=1 
	and Account.Code = '" + HelperString.SqlSafe(code) + "'";

            table = commonService.GetDataTableFromSql(query);
            if (table.Rows.Count == 1)
            {
                DataRow row = table.Rows[0];
                accountOid = HelperObject.ObjectToInt(row["Oid"]);
                int defaultCashReceiptAccountTransactionType = HelperObject.ObjectToInt(row["DefaultCashReceiptAccountTransactionType"]);
                int defaultCashPaymentAccountTransactionType = HelperObject.ObjectToInt(row["DefaultCashPaymentAccountTransactionType"]);
                currencyOid = HelperObject.ObjectToInt(row["DefaultCurrency"]);
                if (currencyOid == 0)
                    currencyOid = databaseManagerDR.DefaultCurrency;

                // The sign comes from the form's required total, not from the line amount. A
                // required amount of 0 or less selects the payment type; above 0 selects the
                // receipt type.
                if (this.decimalEdit1.DecimalValue <= 0)
                    accountTransactionTypeOid = defaultCashPaymentAccountTransactionType;

                if (this.decimalEdit1.DecimalValue > 0)
                    accountTransactionTypeOid = defaultCashReceiptAccountTransactionType;


                // The tax is read only from an active transaction type. With a type of 0 or an
                // inactive type, no row is found and taxOid stays 0.
                query = @"
SELECT 
	Tax
From AccountTransactionType
where Active=1 
	and Oid = " + accountTransactionTypeOid;

                table = commonService.GetDataTableFromSql(query);
                if (table.Rows.Count == 1)
                {
                    taxOid = HelperObject.ObjectToInt(table.Rows[0]["Tax"]);
                }
            }
        }

        /// <summary>
        /// Returns the Oid of the single active company with this code, or 0 when none or more than
        /// one matches.
        /// </summary>
        public int GetCompanyFromCode(string companyCode)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            int companyOid = 0;

            string query = @"
SELECT
	Oid
From Company
where Active=1 and Code = '" + HelperString.SqlSafe(companyCode) + "'";

            DataTable table = commonService.GetDataTableFromSql(query);
            if (table.Rows.Count == 1)
            {
                companyOid = HelperObject.ObjectToInt(table.Rows[0]["Oid"]);
            }
            return companyOid;
        }

        /// <summary>
        /// Returns the Oid of the single active department with this code, or 0 when none or more
        /// than one matches.
        /// </summary>
        public int GetDepartmentFromCode(string departmentCode)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            string query = @"
SELECT
	Oid
From Department
where Active=1 and Code = '" + HelperString.SqlSafe(departmentCode) + "'";

            DataTable table = commonService.GetDataTableFromSql(query);
            int departmentOid = 0;
            if (table.Rows.Count == 1)
            {
                departmentOid = HelperObject.ObjectToInt(table.Rows[0]["Oid"]);
            }
            return departmentOid;
        }
        /// <summary>
        /// Tries three lookups on active branches in order: exact code, exact description, then
        /// description containing the text. It stops at the first lookup that returns exactly one
        /// row. For example, "North" matching both "North Shore" and "Northland" in the last lookup
        /// gives two rows, so the ref values are left unchanged.
        /// </summary>
        private void GetBranchFromCode(string code, ref int branchOid, ref int companyOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            string query = @"
SELECT
	Oid,
	Company
From Branch 
where Active=1 and Code = '" + HelperString.SqlSafe(code) + "'";

            DataTable branchTable = commonService.GetDataTableFromSql(query);
            if (branchTable.Rows.Count == 1)
            {
                branchOid = HelperObject.ObjectToInt(branchTable.Rows[0]["Oid"]);
                companyOid = HelperObject.ObjectToInt(branchTable.Rows[0]["Company"]);
                return;
            }

            query = @"
SELECT 
	Oid,
	Company
From Branch 
where Active=1 and Description = '" + HelperString.SqlSafe(code) + "'";

            branchTable = commonService.GetDataTableFromSql(query);
            if (branchTable.Rows.Count == 1)
            {
                branchOid = HelperObject.ObjectToInt(branchTable.Rows[0]["Oid"]);
                companyOid = HelperObject.ObjectToInt(branchTable.Rows[0]["Company"]);
                return;
            }

            query = @"
SELECT 
	Oid,
	Company
From Branch 
where Active=1 and Description like '%" + HelperString.SqlSafe(code) + "%'";

            branchTable = commonService.GetDataTableFromSql(query);
            if (branchTable.Rows.Count == 1)
            {
                branchOid = HelperObject.ObjectToInt(branchTable.Rows[0]["Oid"]);
                companyOid = HelperObject.ObjectToInt(branchTable.Rows[0]["Company"]);
                return;
            }
        }

        /// <summary>
        /// Returns the Oid of the single bank account matching all four number parts and the
        /// currency, or 0 otherwise. Unlike the other lookups, this query has no Active filter.
        /// </summary>
        public int GetBankAccountFromCode(string bankNo, string branchNo, string accountNo, string suffixNo, int currency)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            int bankAccountOid = 0;

            string query = "\r\nSELECT\r\n\tOid\r\nFrom BankAccount\r\nwhere" +
                "\t\t\t\tBankNo = '" + HelperString.SqlSafe(bankNo) + "'" +
                " and BranchNo = '" + HelperString.SqlSafe(branchNo) + "'" +
                " and AccountNo = '" + HelperString.SqlSafe(accountNo) + "'" +
                " and SuffixNo = '" + HelperString.SqlSafe(suffixNo) + "'" +
                " and Currency = " + currency;

            DataTable table = commonService.GetDataTableFromSql(query);
            if (table.Rows.Count == 1)
            {
                bankAccountOid = HelperObject.ObjectToInt(table.Rows[0]["Oid"]);
            }
            return bankAccountOid;
        }

        /// <summary>
        /// Reports an error tagged with its file line number and marks the import as failed,
        /// without stopping the loop in CreateList.
        /// </summary>
        void DisplayLineError(int count, string errorMessage)
        {
            DisplayDetails("Line " + count + " " + errorMessage);
            errorsFound = true;
        }

        /// <summary>
        /// Resets every offset and then maps header names to column indexes. For a field with
        /// several accepted names, the name checked last wins when the file has more than one of
        /// them; for example, a "Date" column overrides "TransactionDate". It throws when no
        /// company, branch or department column exists, or when the GL/Code or Amount column is
        /// missing.
        /// </summary>
        private void SetColumnOffsets(System.Data.DataTable table)
        {
            overrideTransactionDateOffset = -1;
            referenceOffset = -1;
            descriptionOffset = -1;

            GeneralLedgerOrAccountOffset = -1;
            companyOffset = -1;
            branchOffset = -1;
            departmentOffset = -1;
            cardholderOffset = -1;
            merchantOffset = -1;
            amountOffset = -1;

            bankAccountOffset = -1;
            bankReferenceOffset = -1;
            yourReferenceOffset = -1;

            this.checkAndSetOffset(table, ref overrideTransactionDateOffset, "TransactionDate");
            this.checkAndSetOffset(table, ref overrideTransactionDateOffset, "Transaction Date");
            this.checkAndSetOffset(table, ref overrideTransactionDateOffset, "Date");
            this.checkAndSetOffset(table, ref referenceOffset, "Reference");
            this.checkAndSetOffset(table, ref descriptionOffset, "Description");
            this.checkAndSetOffset(table, ref cardholderOffset, "CardHolder");
            this.checkAndSetOffset(table, ref cardholderOffset, "Card Holder");
            this.checkAndSetOffset(table, ref merchantOffset, "Merchant");
            this.checkAndSetOffset(table, ref GeneralLedgerOrAccountOffset, "GLCode");
            this.checkAndSetOffset(table, ref GeneralLedgerOrAccountOffset, "GL Code");
            this.checkAndSetOffset(table, ref GeneralLedgerOrAccountOffset, "GL/Code");
            this.checkAndSetOffset(table, ref GeneralLedgerOrAccountOffset, "Code");
            this.checkAndSetOffset(table, ref companyOffset, "CompanyCode");
            this.checkAndSetOffset(table, ref companyOffset, "Company Code");
            this.checkAndSetOffset(table, ref companyOffset, "Company");

            this.checkAndSetOffset(table, ref branchOffset, "BranchCode");
            this.checkAndSetOffset(table, ref branchOffset, "Branch Code");
            this.checkAndSetOffset(table, ref branchOffset, "Branch");

            this.checkAndSetOffset(table, ref departmentOffset, "DepartmentCode");
            this.checkAndSetOffset(table, ref departmentOffset, "Department Code");
            this.checkAndSetOffset(table, ref departmentOffset, "Department");
            this.checkAndSetOffset(table, ref amountOffset, "Amount");

            this.checkAndSetOffset(table, ref bankAccountOffset, "BankAccount");
            this.checkAndSetOffset(table, ref bankAccountOffset, "Bank Account");
            this.checkAndSetOffset(table, ref bankReferenceOffset, "BankReference");
            this.checkAndSetOffset(table, ref bankReferenceOffset, "Bank Reference");
            this.checkAndSetOffset(table, ref bankReferenceOffset, "Particulars/Code/Reference");
            this.checkAndSetOffset(table, ref yourReferenceOffset, "YourReference");
            this.checkAndSetOffset(table, ref yourReferenceOffset, "Your Reference");

            if (companyOffset == -1 && branchOffset == -1 && departmentOffset == -1)
                throw new Exception("Must have at least one Company,Branch,Department column");

            if (GeneralLedgerOrAccountOffset == -1)
                throw new Exception("GL/Code column not found");

            if (amountOffset == -1)
                throw new Exception("Amount column not found");

        }

        /// <summary>
        /// Compares names case-insensitively through ToUpper and stops at the first matching
        /// column. It leaves columnOffset unchanged when no column matches, which is why the
        /// callers reset offsets to -1 first.
        /// </summary>
        private void checkAndSetOffset(DataTable table,
            ref int columnOffset,
            string columnName)
        {
            for (int i = 0; i < table.Columns.Count; i++)
            {
                if (table.Columns[i].ColumnName.ToUpper() == columnName.ToUpper())
                {
                    columnOffset = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Allows the form to close except while an import is running. In that case it shows the
        /// reason in the list box and returns false.
        /// </summary>
        public override bool HandleCancel()
        {
            try
            {
                if (isRunning)
                    throw new Exception("Is already running, cancel not permitted");
            }
            catch (Exception ex)
            {
                baseListBox1.DisplayProgressInListBox(ex.Message);
                return false;
            }

            return true;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookStatementTransactionAnalysisImportForm));
            this.label1 = new System.Windows.Forms.Label();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.decimalEdit1 = new Veldazo.DecimalEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.dateEditReadOnly1 = new Veldazo.DateEditReadOnly();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(669, 525);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(569, 525);
            this.button_Accept.Text = "Import (F10)";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Info;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(785, 160);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(6, 215);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(782, 316);
            this.baseListBox1.TabIndex = 7;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.InitialDirectory = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(6, 193);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(517, 20);
            this.pathFilenameEdit1.TabIndex = 2;
            this.pathFilenameEdit1.Value = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 173);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(517, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Import Path and Filename (must be in .csv format)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(649, 173);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Required Amount";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // decimalEdit1
            // 
            this.decimalEdit1.BackColor = System.Drawing.Color.DimGray;
            this.decimalEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.decimalEdit1.Location = new System.Drawing.Point(649, 193);
            this.decimalEdit1.Name = "decimalEdit1";
            this.decimalEdit1.ReadOnly = true;
            this.decimalEdit1.Size = new System.Drawing.Size(139, 20);
            this.decimalEdit1.TabIndex = 6;
            this.decimalEdit1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(541, 173);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "Transaction Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEditReadOnly1
            // 
            this.dateEditReadOnly1.Location = new System.Drawing.Point(541, 193);
            this.dateEditReadOnly1.Name = "dateEditReadOnly1";
            this.dateEditReadOnly1.ReadOnly = true;
            this.dateEditReadOnly1.Size = new System.Drawing.Size(95, 20);
            this.dateEditReadOnly1.TabIndex = 4;
            this.dateEditReadOnly1.TabStop = false;
            // 
            // CashBookStatementTransactionAnalysisImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 559);
            this.Controls.Add(this.dateEditReadOnly1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.decimalEdit1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label1);
            this.Name = "CashBookStatementTransactionAnalysisImportForm";
            this.Text = "Cash Book Statement Transaction Analysis Input";
            this.Load += new System.EventHandler(this.CashBookStatementTransactionAnalysisInputForm_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.decimalEdit1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.dateEditReadOnly1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        private System.Windows.Forms.Label label1;
        private BaseListBox baseListBox1;
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Supplies the default transaction date for every imported line. It is read-only on screen
        /// (ReadOnly is true in InitializeComponent), so its value comes from code rather than from
        /// the user.
        /// </summary>
        public DateEditReadOnly dateEditReadOnly1;
        /// <summary>
        /// The required total the imported amounts must sum to. Its sign also chooses between
        /// receipt and payment transaction types for account codes. It is read-only on screen, so
        /// its value is set in code.
        /// </summary>
        public DecimalEdit decimalEdit1;
        private System.ComponentModel.IContainer components;
    }
}
