/*
 * A lookup control that holds a bank account oid and shows it as a description joining the bank,
 * branch, account and suffix numbers with dashes. Browsing opens a BankAccountBrowse, pre-filtered
 * by the typed text and by any associated entity or staff, and the chosen row comes back through
 * BrowseAcceptCallback, which stores its oid. Editing loads the current account into
 * BankAccountEdit and reloads the shown description once that edit is accepted. InHandleBrowse is
 * set while a browse window is open and cleared when the accept callback runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class BankAccountLookUp : LookUp
	{
        /// <summary>
        /// When set, browsing is limited to this entity's accounts, and it refuses to open until an
        /// entity is chosen.
        /// </summary>
        public EntityLookup AssociatedEntityLookUp;
        /// <summary>
        /// When set, the browse's staff filter is fixed to this staff member and cannot be changed.
        /// </summary>
        public StaffLookup AssociatedStaffLookup;
        /// <summary>
        /// A staff oid applied as the browse's starting staff filter, left editable; zero means
        /// none.
        /// </summary>
        public int AssociatedStaffOid = 0;

		public BankAccountLookUp() : base()
		{
			// The {0} placeholder takes the oid. Each part is wrapped in coalesce so one null part
			// becomes empty text instead of nulling the whole string, e.g. "12-3456-7890123-" for
			// an account with no suffix.
			this.SelectStatementFormat = "SELECT coalesce(BankNo,'') +'-'+ coalesce(BranchNo,'') +'-'+ coalesce(AccountNo,'') +'-'+ coalesce(SuffixNo,'') as Description FROM BankAccount WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}
		public void BrowseAcceptCallback(Object callbackObject)
		{
			// The flag is cleared before the disposed check, so it is reset even when the lookup
			// has already closed.
			this.InHandleBrowse = false;

			// The browse window can outlive this control, so the result is dropped if the control
			// is gone.
			if (this.IsDisposed) return;

			try
			{
				BankAccountDR BankAccountDR = callbackObject as BankAccountDR;
				if (BankAccountDR != null)
				{
					this.IntValue = BankAccountDR.Oid;
					this.ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleLeaveWhenTextChanged()
		{
			string textValue = this.textEditCode.Text;
			this.HandleBrowse();
		}

        public override void HandleBrowse()
        {
            this.InHandleBrowse = true;
            this.Focus();
            BankAccountBrowse BankAccountBrowse = new BankAccountBrowse();
            BankAccountBrowse.InLookup = true;
            
            string text = this.textEditCode.Text;
            if (!String.IsNullOrEmpty(text))
            {
                // Dashes become spaces so text typed in the displayed dash-separated form is
                // passed on as separate keywords.
                text = text.Replace("-", " ");
                BankAccountBrowse.upperCaseEdit_Keywords.Text = text;
            }
            if (this.AssociatedEntityLookUp != null)
            {
                // This throws to the caller, so no browse window is shown.
                if (AssociatedEntityLookUp.IntValue == 0) throw new Exception("Enter Entity details before selecting a Bank Account");
                BankAccountBrowse.EntityOid = this.AssociatedEntityLookUp.IntValue;
            }

            if (AssociatedStaffLookup != null)
            {
                if (this.AssociatedStaffLookup.IntValue == 0) throw new Exception("Enter Staff details before selecting a Bank Account");
                BankAccountBrowse.staffLookup1.IntValue = AssociatedStaffLookup.IntValue;
                BankAccountBrowse.staffLookup1.ReadOnly = true;
            }
            // This runs after the staff-lookup branch, so a non-zero AssociatedStaffOid replaces
            // that staff value but leaves the ReadOnly setting as it was.
            if (AssociatedStaffOid != 0)
            {
                BankAccountBrowse.staffLookup1.IntValue = AssociatedStaffOid;
            }
            
            BankAccountBrowse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            BankAccountBrowse.CancelHandler = new Callback(this.BrowseCancelCallback);
            // The browse opens as a child of the same MDI parent as the form that hosts this
            // lookup.
            BankAccountBrowse.MdiParent = this.ParentForm.MdiParent;
            BankAccountBrowse.Show();
        }
		public void EditCompleteCallback(Object callBackObject)
		{
			if (!this.IsDisposed)
			{
				// Refreshes the screen in case the description changed
				ReloadValue();
			}
		}
		/// <summary>
		/// Opens the account currently held in IntValue. Cancelling reuses the browse cancel
		/// callback, and any failure is shown in the status strip.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				int oid = this.IntValue;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSet = commonService.GetBankAccountDataSet(oid);
				BankAccountEdit bankAccountEdit = new BankAccountEdit();
				bankAccountEdit.MdiParent = this.ParentForm.MdiParent;
				bankAccountEdit.DataSet = dataSet;
				bankAccountEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
				bankAccountEdit.CancelHandler = new Callback(this.BrowseCancelCallback);
				bankAccountEdit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
