/*
 * Button handlers for the entity edit window: they open linked account and person editors, check
 * tax-department numbers typed into a text box, assign highlighted contact points to lookup
 * fields, copy bank details to payable accounts, and create or post finance statements. Most
 * handlers read the highlighted row from a grid, call a service obtained from the
 * ClientApplicationManager factory, and show any exception message in the status strip rather than
 * letting it escape. Handlers that change server data save the form's DataSet first or reload it
 * afterwards. They then call SetUpBindingSources so the bound controls follow the replaced
 * DataSet.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    /// <summary>
    /// Class which defines UI Window Entity Edit
    /// The window will normally display a single record 
    /// It is structured in a way that the same logic can support many records 
    /// 
    /// </summary>
    public partial class EntityEdit : BaseEditForm
    {
        /// <summary>
        /// Opens the editor that matches the subtype of the account highlighted in the
        /// entity-account grid. An account with a receivable row opens a ReceivableAccountEdit, and
        /// one with a payable row opens a PayableAccountEdit. An account with both opens both
        /// windows, and one with neither opens nothing. Both editors report back through
        /// AcceptCallbackEntityAccount.
        /// </summary>
        private void HandleEditEntityAccount()
        {
            // This local CommonService hides the class-level cService for the rest of the method.
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            try
            {
                DataRow row = dataGridViewBase_EntityAccount.GetHighlightedDataRowFromDataGridView();
                AccountXEntityDR accEntDR = new AccountXEntityDR(row);
                int AccountOid = accEntDR.Account;

                // The LEFT OUTER JOINs keep the Account row even when a subtype row is absent, so
                // a missing subtype comes back as an empty column. The checks below treat a
                // converted value of 0 as no subtype.
                String sql = "SELECT Account.Oid as AccountOid,";
                sql += " ReceivableAccount.Oid as ReceivableAccountOid, ";
                sql += " PayableAccount.Oid as PayableAccountOid ";
                sql += " FROM Account ";

                sql += " LEFT OUTER JOIN ReceivableAccount on ReceivableAccount.Oid = Account.Oid ";
                sql += " LEFT OUTER JOIN PayableAccount on PayableAccount.Oid = Account.Oid ";
                sql += " WHERE Account.Oid=" + AccountOid;
                DataSet ds = cService.GetDataSetFromSql(sql);

                DataTable dtAccount = ds.Tables[0];
                // Rows[0] expects the account to exist; if the query returns no rows, the indexing
                // throws and the message lands in the status strip.
                int ReceivableAccountOid = HelperObject.ObjectToInt(dtAccount.Rows[0]["ReceivableAccountOid"]);

                if (ReceivableAccountOid != 0)
                {
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    DataSet dSReceivable = receivableService.GetReceivableAccountDataSet(true, AccountOid, false, true);
                    ReceivableAccountEdit receivableAccountEdit = new ReceivableAccountEdit();
                    // Giving the editor this form's MdiParent opens it as a sibling window in the
                    // same MDI container.
                    receivableAccountEdit.MdiParent = this.MdiParent;
                    receivableAccountEdit.DataSet = dSReceivable;
                    receivableAccountEdit.AcceptHandler = AcceptCallbackEntityAccount;
                    receivableAccountEdit.Show();
                }
                int PayableAccountOid = HelperObject.ObjectToInt(dtAccount.Rows[0]["PayableAccountOid"]);
                if (PayableAccountOid != 0)
                {
                    PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                    DataSet dsPayable = payableService.GetPayableAccountDataSet(false, AccountOid);
                    PayableAccountEdit payableAccountEdit = new PayableAccountEdit();
                    payableAccountEdit.MdiParent = this.MdiParent;
                    payableAccountEdit.DataSet = dsPayable;
                    payableAccountEdit.AcceptHandler = AcceptCallbackEntityAccount;
                    payableAccountEdit.Show();
                }



            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Normalises the typed text into tab-separated fields, checks at most the first two with
        /// TaxDR.CheckSingleValidIRD, and reports each verdict in one DisplayProgress message. For
        /// example, "123-456-789,987-654-321" loses its dashes to become "123456789,987654321". The
        /// comma then becomes a space and the space a tab, giving two fields that are checked
        /// separately.
        /// </summary>
        private void button_ValidateIRDNumber_Click(object sender, EventArgs e)
        {
            try
            {
                string s = nameEdit_TaxDepartmentNo.Text;
                if (String.IsNullOrEmpty(s))
                {
                    DisplayProgress("IRD No not entered");
                }
                // Commas, spaces and slashes all become field separators. The paired double-space
                // and double-tab replacements each collapse a run of up to four separators into
                // one. Dashes are removed outright, so they only group digits and never split
                // numbers.
                s = s.Replace("-", "");
                s = s.Replace(",", " ");
                s = s.Replace("  ", " ");
                s = s.Replace("  ", " ");
                s = s.Replace(", ", " ");
                s = s.Replace(" ", "\t");
                s = s.Replace("/", "\t");
                s = s.Replace("\t\t", "\t");
                s = s.Replace("\t\t", "\t");

                int n = HelperString.FieldCount(s);
                // Execution continues after this warning; only fields 0 and 1 are checked below,
                // and any extra fields are ignored.
                if (n > 2)
                {
                    DisplayProgress("Maximum of two IRD Numbers can be entered ins the format 999-999-999,999-999-999");
                }
                String result = "";
                // The label is pluralised from the field count, so a single number reads "IRD No:
                // ..." and two read "IRD No's: ...".
                if (n > 1)
                {
                    result = "IRD No's: ";
                }
                else
                {
                    result = "IRD No: ";
                }
                // The same i is passed by reference to both checks, and its value is never read
                // afterwards in this method.
                int i = 0;
                if (n > 0)
                {
                    String ird1 = HelperString.Field(s, 0);
                    if (TaxDR.CheckSingleValidIRD(ird1, ref i))
                    {
                        result += ird1 + " is valid ";
                    }
                    else
                    {
                        result += ird1 + " is not valid ";
                    }
                }


                // The second verdict is appended after a run of spaces, so both results appear on
                // one progress line.
                if (n > 1)
                {
                    String ird2 = HelperString.Field(s, 1);
                    if (TaxDR.CheckSingleValidIRD(ird2, ref i))
                    {
                        result += "      " + ird2 + " is valid ";
                    }
                    else
                    {
                        result += "      " + ird2 + " is not valid ";
                    }
                }
                DisplayProgress(result);
            }



            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens the person editor for the entity's primary contact. When PrimaryContact is 0, the
        /// first EntityXPerson row is used instead, and its person is written into the entity row
        /// held in the form's DataSet. An entity with no linked persons at all ends in the
        /// exception below, shown in the status strip.
        /// </summary>
        private void button_EditPrimaryContractPerson_Click(object sender, EventArgs e)
        {
            try
            {
                EntityDR entityDR = new EntityDR(DataSet);
                int PersonOid = entityDR.PrimaryContact;
                if (PersonOid == 0)
                {
                    DataTable dtEntityXPerson = DataSet.Tables["EntityXPerson"];
                    if (dtEntityXPerson.Rows.Count > 0)
                    {
                        EntityXPersonDR entXpDR = new EntityXPersonDR(dtEntityXPerson.Rows[0]);
                        PersonOid = entXpDR.Person;
                        entityDR.PrimaryContact = PersonOid;
                    }
                }
                if (PersonOid == 0)
                {
                    throw new Exception("No primary person has been set for this entity");
                }
                DataSet dSPerson = cService.GetPersonDataSet(PersonOid, true);
                PersonEdit personEdit = new PersonEdit();
                personEdit.DataSet = dSPerson;
                personEdit.MdiParent = this.MdiParent;
                personEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Rejects the row when the requested type is Address, Phone, Email or Fax and the contact
        /// point's type differs. Any other requested type, such as None from the Preferred button,
        /// accepts every contact point. Only after the checks pass is the lookup given the contact
        /// point's Oid.
        /// </summary>
        private void CheckAndSetContactPoint(enumContactPointType contactPointType, ContactPointLookUp contactPointLookUp, DataRow row)
        {
            ContactPointDR cpDR = new ContactPointDR(row);
            if (contactPointType == enumContactPointType.Address && cpDR.Type != enumContactPointType.Address)
            {
                throw new Exception("Contact Point must be an address");
            }
            if (contactPointType == enumContactPointType.Phone && cpDR.Type != enumContactPointType.Phone)
            {
                throw new Exception("Contact Point must be a phone");
            }
            if (contactPointType == enumContactPointType.Email && cpDR.Type != enumContactPointType.Email)
            {
                throw new Exception("Contact Point must be an Email address");
            }
            if (contactPointType == enumContactPointType.Fax && cpDR.Type != enumContactPointType.Fax)
            {
                throw new Exception("Contact Point must be a fax address");
            }
            contactPointLookUp.Value = cpDR.Oid;
        }

        /// <summary>
        /// Assigns the contact point highlighted in the grid to the given lookup. Inactive rows are
        /// refused with a message box. A row still in the Added state has no stored Oid yet, so the
        /// whole entity is saved and reloaded first. The new row is then found again in the fresh
        /// DataSet before its Oid is used.
        /// </summary>
        private void SetHighlighted(enumContactPointType enumContactPointType , ContactPointLookUp contactPointLookUp)
        {
            try
            {

                DataRow row = dataGridViewBase_ContactPoints.GetHighlightedDataRowFromDataGridView();
                if (HelperObject.ObjectToBool(row["Active"]) == false)
                {
                    MessageBox.Show("The selected contact point is currently inactive so cannot be used.");
                    return;
                }
                if (row.RowState == DataRowState.Added)
                {
                    ContactPointDR addedDR = new ContactPointDR(row);
                    String singleLineAddress = addedDR.SingleLineAddress;
                    // Records the Oids of rows already stored before the save; after the reload,
                    // the new row is the one whose Oid is not in this list.
                    System.Collections.Generic.List<int> storedOids = new System.Collections.Generic.List<int>();
                    foreach (DataRow rowStored in row.Table.Rows)
                        if (rowStored.RowState != DataRowState.Added && rowStored.RowState != DataRowState.Deleted)
                            storedOids.Add(HelperObject.ObjectToInt(rowStored["Oid"]));
                    CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

                    // save the new info
                    entityDRBindingSource.EndEdit();
                    DataSet dS = cService.SetEntityDataSet(DataSet);
                    // get the data again
                    dS = cService.GetEntityDataSet(false, HelperObject.ObjectToInt(dS.Tables["Entity"].Rows[0]["Oid"]), true, true, true, true, true, true, true, true);
                    DataSet = dS;
                    SetUpBindingSources();
                    DataTable dtContactPoint = DataSet.Tables["ContactPoint"];
                    // The old row belongs to the discarded DataSet, so it is cleared and looked up
                    // again in the reloaded ContactPoint table.
                    row = null;
                    foreach (DataRow r in dtContactPoint.Rows)
                    {
                        ContactPointDR r2 = new ContactPointDR(r);
                        // The saved row is found by matching its single-line address among the
                        // contact points that were not stored before the save.
                        if (r2.SingleLineAddress == singleLineAddress && !storedOids.Contains(HelperObject.ObjectToInt(r["Oid"])))
                        {
                            // If several new contact points share the same single-line address,
                            // the first one in table order is taken.
                            row = r;
                            break;
                        }
                    }
                    if (row == null)
                        throw new Exception("The saved contact point could not be found.");

                }
                CheckAndSetContactPoint(enumContactPointType, contactPointLookUp, row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Actual and Postal require an Address; Mobile, Work and Home require a Phone. Email and
        /// Fax require their own types, while Preferred passes None and so accepts any type.
        /// </summary>
        private void button_Actual_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Address, contactPointLookUp_Actual);
        }

        private void button_Postal_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Address, contactPointLookUp_Postal);
        }

        private void button_Email_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Email, contactPointLookUp_Email);
        }

        private void button_Fax_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Fax, contactPointLookUp_Fax);
        }

        private void button_Mobile_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Phone, contactPointLookUp_Mobile);
        }

        private void button_Work_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Phone, contactPointLookUp_Work);
        }

        private void button_Home_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.Phone, contactPointLookUp_Home);

        }

        private void button_Preferred_Click(object sender, EventArgs e)
        {
            SetHighlighted(enumContactPointType.None, contactPointLookUp_Preferred);
        }

        /// <summary>
        /// Clear Bank Account Fierld
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Blanks the seven bank text boxes and resets the currency lookup to 0. Focus then
                // moves to the bank name box so new details can be typed at once. Unlike the other
                // handlers, errors here go to BaseForm.DisplayException rather than the status
                // strip.
                nameEdit_AccountName.Text = "";
                nameEdit_AccountNo.Text = "";
                nameEdit_BankName.Text = "";
                nameEdit_BankNo.Text = "";
                nameEdit_BranchName.Text = "";
                nameEdit_BranchNo.Text = "";
                nameEdit_SuffixNo.Text = "";
                currencyLookUp1.IntValue = 0;

                nameEdit_BankName.Focus();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        private void button_Actual_Clear_Click(object sender, EventArgs e)
        {
            // Each clear button sets its lookup to 0, the same value the other handlers treat as
            // no Oid.
            contactPointLookUp_Actual.Value = 0;
        }

        private void button_Postal_Clear_Click(object sender, EventArgs e)
        {
            contactPointLookUp_Postal.Value = 0;
        }

        private void button_Home_Clear_Click(object sender, EventArgs e)
        {
            contactPointLookUp_Home.Value = 0;
        }

        private void button_Email_Clear_Click(object sender, EventArgs e)
        {
            contactPointLookUp_Email.Value = 0;
        }

        private void button_Fax_Clear_Click(object sender, EventArgs e)
        {
            contactPointLookUp_Fax.Value = 0;
        }

        private void button_Mobile_Clear_Click(object sender, EventArgs e)
        {
            contactPointLookUp_Mobile.Value = 0;
        }

        private void button_Work_Clear_Click(object sender, EventArgs e)
        {
            contactPointLookUp_Work.Value = 0;
        }

        private void button_Preferred_Clear_Click(object sender, EventArgs e)
        {
            contactPointLookUp_Preferred.Value = 0;
        }

        /// <summary>
        /// Copies the highlighted bank account and the direct-credit text onto every payable
        /// account whose main entity is this entity. The text must be non-empty, a bank account
        /// must be highlighted with a non-zero Oid, and the entity must already be saved. Accounts
        /// are saved one at a time. If one fails, the earlier ones stay updated, and the status
        /// strip shows the error instead of the count.
        /// </summary>
        private void button_UpdatePayableBankAccounts_Click(object sender, EventArgs e)
        {
            try
            {
                // check bank field selected
                if (generalTextEdit_DirectCreditDetails.Text.Length == 0)
                {
                    generalTextEdit_DirectCreditDetails.Focus();
                    throw new Exception("Direct Credit details must be entered");

                }

                DataRow rBank = dataGridViewBase_BankAccount.GetHighlightedDataRowFromDataGridView();
                if (rBank == null)
                {
                    throw new Exception("Bank Account must be selected");
                }
                BankAccountDR baDR = new BankAccountDR(rBank);
                if (baDR.Oid == 0)
                {
                    throw new Exception("Bannk account Oid is zero.  Please call support this should not happen");
                }
                EntityDR EntityDR = new EntityDR(DataSet);
                if (EntityDR.Oid == 0)
                {
                    throw new Exception("The new entity MUST be saved before bank account details are added");
                }
                // The inner join limits the result to accounts that have a PayableAccount row.
                String sql = "SELECT Account.Oid from  PayableAccount ";
                sql += " inner join Account on account.oid = payableAccount.oid";
                sql += " where Account.MainEntity = " + EntityDR.Oid;
                DataTable dt = cService.GetDataTableFromSql(sql);
                foreach (DataRow r in dt.Rows)
                {
                    int Oid = HelperObject.ObjectToInt(r[0]);
                    updatePayableAccount(Oid, baDR.Oid, generalTextEdit_DirectCreditDetails.Text);
                }
                // The count is the number of payable accounts found; this line runs only when
                // every update succeeded.
                this.StatusStripText = "Updated " + dt.Rows.Count + " Payable Accounts";

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Loads one account, sets its direct-credit bank account and reference, and saves it
        /// straight back, costing one load and one save per account.
        /// </summary>
        void updatePayableAccount(int accountOid, int bankAccountOid, string directCredit)
        {
            AccountService acService = ClientApplicationManager.Instance.Factory.GetAccountService();
            DataSet dS = acService.GetAccountDataSet(accountOid);
            AccountDR accountDR = new AccountDR(dS);
            accountDR.DirectCreditBankAccount = bankAccountOid;
            accountDR.DirectCreditBankReference = directCredit;
            acService.SetAccountDataSet(dS);
        }

        /// <summary>
        /// Saves pending edits first, so the trading agreement date and other changes reach the
        /// server before the checks read them. The save happens even when a check then fails. A
        /// MinValue date means the agreement date is unset, so the general details tab is shown and
        /// the date field focused. Existing PPSRDebtor rows mean a statement was already made, so
        /// focus moves to the register button instead.
        /// </summary>
        private void button_CreateFinanceStatement_Click(object sender, EventArgs e)
        {
            try
            {
                entityDRBindingSource.EndEdit();
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet = cService.SetEntityDataSet(DataSet);
                SetUpBindingSources();

                EntityDR entityDR = new EntityDR(DataSet);
                if (entityDR.DateTradingAgreementSigned == DateTime.MinValue)
                {
                    this.tabControl_Entity.SelectedTab = this.tabPage_GeneralDetails;
                    dateEdit_TradingAgreementSigned.Focus();
                    throw new Exception("Trading Agreement Must be signed before PPSR Finance Statement is registered");
                }
                DataTable dt = DataSet.Tables["PPSRDebtor"];
                if (dt.Rows.Count > 0)
                {
                    button_RegisterFinanceStatmenet.Focus();
                    throw new Exception("Finance Statement Already Created");
                }
                PPSRService pService = ClientApplicationManager.Instance.Factory.GetPPSRService();
                // The required role is read from the PPSR manager record, and the check runs
                // before any statement is made.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(pService.GetPPSRManagerDR().PostStatementSecurityRole);
                pService.MakeNewPPSRFinanceStatementForManagerWording(entityDR.Oid);
                // reload
                DataSet = cService.GetEntityDataSet(false, entityDR.Oid, true, true, true, true, true, true, true, true);
                SetUpBindingSources();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Posts the finance statement that the highlighted debtor row points to, after the same
        /// role check used when creating one. Unlike creation, this does not save pending edits
        /// first. The reload replaces the form's DataSet, so unsaved changes in the window are
        /// discarded and the grid shows the posted state.
        /// </summary>
        private void button_RegisterFinanceStatmenet_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = dataGridViewBase_PPSRDebtor.GetHighlightedDataRowFromDataGridView();
                PPSRDebtorDR debtorDR = new PPSRDebtorDR(dr);
                int PPSRFinanceStatementOid = debtorDR.PPSRFinanceStatement;
                PPSRService pService = ClientApplicationManager.Instance.Factory.GetPPSRService();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(pService.GetPPSRManagerDR().PostStatementSecurityRole);
                pService.PostPPSRFinanceStatement(PPSRFinanceStatementOid);
                EntityDR entityDR = new EntityDR(DataSet);
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet = cService.GetEntityDataSet(false, entityDR.Oid, true, true, true, true, true, true, true, true);
                SetUpBindingSources();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }



        #region Boilerplate Code

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Boilerplate Code
    }
}
