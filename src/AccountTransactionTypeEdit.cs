/*
 * Edits one account transaction type row held in a DataSet that the caller assigns before the form
 * loads. On load it fills the four enum combos, binds the form to the "AccountTransactionType"
 * table, and seeds defaults when the first row is new. Accept pushes pending edits into the
 * DataSet, sends it to the account service and passes the returned DataSet to AcceptHandler.
 * Cancel checks for changed members and may route to Accept. The Audit button opens an audit view
 * for the row's Audit value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class AccountTransactionTypeEdit : BaseEditForm
    {
        public AccountTransactionTypeEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load reads Tables["AccountTransactionType"].Rows[0] from this, so it must be set before
        /// the form is shown; a null DataSet or an empty table throws there.
        /// </summary>
        public DataSet DataSet;

        private void AccountTransactionTypeEdit_Load_1(object sender, EventArgs e)
        {
            // The combos get their enum items before the binding source receives its table below,
            // so the bound SelectedValue has an item to select.
            baseCombo_AllocationType.InitialiseComboUsingEnum(typeof(enumAccountTransactionAllocationType), enumAccountTransactionAllocationType.None);
            baseCombo_InputType.InitialiseComboUsingEnum(typeof(enumAccountTransactionInputType), enumAccountTransactionInputType.Manual);
            baseCombo_Analysis.InitialiseComboUsingEnum(typeof(enumAccountTransactionAnalysis), enumAccountTransactionAnalysis.Debit);
            baseCombo_Ledger.InitialiseComboUsingEnum(typeof(enumAccountTransactionLedger), enumAccountTransactionLedger.Main);

            bindingSource1.DataSource = this.DataSet.Tables["AccountTransactionType"];
            AccountTransactionTypeDR accountTransactionTypeDR = new AccountTransactionTypeDR(this.DataSet.Tables["AccountTransactionType"].Rows[0]);
            // An Oid of zero or less marks an unsaved row; the defaults written to it are the same
            // values the combos were initialised with.
            if (accountTransactionTypeDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
                accountTransactionTypeDR.Ledger = enumAccountTransactionLedger.Main;
                accountTransactionTypeDR.InputType = enumAccountTransactionInputType.Manual;
                accountTransactionTypeDR.AllocationType = enumAccountTransactionAllocationType.None;
                accountTransactionTypeDR.Analysis = enumAccountTransactionAnalysis.Debit;
            }
            else
            {
                this.Text = this.Text + " - " + accountTransactionTypeDR.Description;
                SetStatusPanelOid("(" + accountTransactionTypeDR.Oid.ToString() + ")");
            }
        }

        #region DataManipulation

        public override bool HandleAccept()
        {
            // EndEdit commits the value of the control still being edited into the DataRow;
            // without it the last change would be left out of the save or the change check.
            this.bindingSource1.EndEdit();

            // Any exception puts its message on the status strip and returns false, which keeps
            // the form open; AcceptHandler runs only after the service call succeeds.
            try
            {
                AccountService busAccount = ClientApplicationManager.Instance.Factory.GetAccountService();
                DataSet dsResult = busAccount.SetAccountTransactionTypeDataSet(this.DataSet);

                if (AcceptHandler != null) AcceptHandler(dsResult);
                return true;
            }
            catch (Exception exc)
            {
                this.StatusStripText = exc.Message;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            this.bindingSource1.EndEdit();

            string strMemberChanged = HelperDataSet.GetMemberChangedDetails(this.DataSet);
            // When no member changed, the form closes without a prompt and CancelHandler is not
            // called.
            if (!String.IsNullOrEmpty(strMemberChanged))
            {
                string strText = strMemberChanged + "\r\n\r\n" + "Save Changes?";
                DialogResult diaRes = MessageBox.Show(strText, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Yes returns the result of Accept, so a failed save keeps the form open.
                if (diaRes == System.Windows.Forms.DialogResult.Yes)
                {
                    if (HandleAccept())
                        return true;
                    else
                        return false;
                }
                else if (diaRes == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                else if (diaRes == System.Windows.Forms.DialogResult.No)
                {
                    // No discards the edits: CancelHandler gets the DataSet and the form closes.
                    if (CancelHandler != null) CancelHandler(this.DataSet);
                    return true;
                }
            }
            return true;
        }

        #endregion

        private void button_Audit_Click(object sender, EventArgs e)
        {
            try
            {
                AccountTransactionTypeDR accountTransactionTypeDR = new AccountTransactionTypeDR(this.DataSet.Tables[0].Rows[0]);
                // An Audit value of 0 becomes an exception, so the catch shows "No audit details
                // to display" and no AuditEdit opens.
                if (accountTransactionTypeDR.Audit == 0) throw new Exception("No audit details to display");

                CommonService busCommon = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = busCommon.GetAuditDataSet(accountTransactionTypeDR.Audit);
                AuditEdit auditEdit = new AuditEdit();
                // The audit form shares this form's MDI parent and is shown without blocking, so
                // this editor stays usable.
                auditEdit.MdiParent = this.MdiParent;
                auditEdit.DataSet = ds;
                auditEdit.Show();
            }
            catch (Exception exc)
            {
                DisplayException(exc);
            }
        }
    }
}
