/*
 * Provides a lookup control for picking a Branch by its oid, showing either the description alone
 * or code plus description depending on a client-wide setting. When the typed text changes and
 * focus leaves, it tries to resolve a single word to exactly one active branch, first by exact
 * code and then by code prefix. Any other outcome opens a BranchBrowse window, and
 * BrowseAcceptCallback writes the chosen oid back. The two restriction flags narrow both the
 * direct query and the browse window to the staff member's permitted branches. HandleEdit opens
 * the current branch in BranchEdit and reloads the displayed value when it is accepted.
 */
using System;
using System.Data;

namespace Veldazo
{
    public class BranchLookUp : LookUp
    {
        /// <summary>
        /// When true, both the direct code match and the browse window are limited to the staff
        /// input branches held on ClientApplicationManager.Instance.
        /// </summary>
        public bool RestrictStaffInputBranch = false;
        public bool RestrictStaffReportingBranch = false;

        public BranchLookUp()
            : base()
        {
            // The chosen format controls what the lookup displays for the selected oid, where {0}
            // is the oid placeholder.
            if (ClientApplicationManager.Instance.ShowCodeInAllLookups)
            {
                this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Branch WHERE oid = {0}";
            }
            else
            {
                this.SelectStatementFormat = "SELECT Description as Description FROM Branch WHERE oid = {0}";
            }
            this.Factory = ClientApplicationManager.Instance.Factory;
        }


        public void BrowseAcceptCallback(object callbackObject)
        {
            // Clears the flag that HandleBrowse set, even when the control is already disposed.
            InHandleBrowse = false;
            if (this.IsDisposed) return;
            try
            {
                BranchDR row = callbackObject as BranchDR;
                // A null callback object, or one that is not a BranchDR, leaves IntValue
                // unchanged, but the control still takes focus.
                if (row != null)
                {
                    this.IntValue = row.Oid;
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
            string code = this.textEditCode.Text;
            // Only text that forms a single space-separated field is tried directly; multi-word or
            // empty text goes straight to the browse window.
            if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1) //single word search from enter
            {
                string sqlSafeCode = HelperString.SqlSafe(code);
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet resultDataSet;
                // Each restriction is appended to this base query so that both the exact and the
                // prefix queries apply the same filters.
                string selectWithRestrictions = "SELECT Oid FROM [Branch] WHERE Active=1 ";

                if (RestrictStaffInputBranch)
                {
                    selectWithRestrictions += StaffInputBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffInputBranchDT);
                }
                if (RestrictStaffReportingBranch)
                {
                    selectWithRestrictions += StaffReportingBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffReportingBranchDT);
                }

                // An exact code match is tried before the prefix match, so a code that is also the
                // start of longer codes can still resolve on its own.
                resultDataSet = service.GetDataSetFromSql(selectWithRestrictions + "AND Code = '" + sqlSafeCode + "' ");
                if (resultDataSet.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(resultDataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }

                // A value is accepted only when exactly one row matches. For example, "NTH"
                // matching both "NTH1" and "NTH2" returns two rows, so control falls through to
                // HandleBrowse.
                resultDataSet = service.GetDataSetFromSql(selectWithRestrictions + "AND Code like '" + sqlSafeCode + "%' ");
                if (resultDataSet.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(resultDataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            HandleBrowse();
        }



        public override void HandleBrowse()
        {
            // Stays true until BrowseAcceptCallback runs.
            InHandleBrowse = true;
            this.Focus();
            BranchBrowse browse = new BranchBrowse();
            browse.InLookup = true;
            browse.DefaultsArePermittedOnForm = true;
            browse.GetDefaults();
            // Set after GetDefaults so that the browse window always starts filtered to active
            // branches, whatever defaults were loaded.
            browse.switchEdit_Active.Checked = true;
            //pass in any text edit text to the correct field
            string code = textEditCode.Text;
            if (!string.IsNullOrEmpty(code))
            {
                // Mirrors the split in HandleLeaveWhenTextChanged: several words become keywords,
                // while a single word becomes a code prefix.
                if (HelperString.FieldCount(code, ' ') > 1)//words
                {
                    browse.upperCaseEdit_Code.Text = "";
                    browse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    browse.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    browse.upperCaseEdit_Keywords.Text = "";
                }
            }
            if (RestrictStaffInputBranch)
            {
                // The restriction switch is forced on and made read-only so the user cannot widen
                // the list beyond what this lookup allows.
                browse.switchEdit_StaffInputBranch.Checked = true;
                browse.switchEdit_StaffInputBranch.ReadOnly = true;
            }
            if (RestrictStaffReportingBranch)
            {
                browse.switchEdit_StaffReportingBranch.Checked = true;
                browse.switchEdit_StaffReportingBranch.ReadOnly = true;
            }
            browse.AcceptHandler = new Callback(BrowseAcceptCallback);
            browse.CancelHandler = new Callback(BrowseCancelCallback);
            // The window is parented to the host form's MDI parent, so the lookup has to sit on a
            // form.
            browse.MdiParent = this.ParentForm.MdiParent;
            browse.Show();

        }

        public void EditCompleteCallback(object callBackObject)
        {
            if (!this.IsDisposed)
            {
                // The lookup refreshes its displayed text only if it still exists when the edit
                // form reports acceptance.
                ReloadValue();
            }
        }

        public override void HandleEdit()
        {
            try
            {
                int currentOid = this.IntValue;
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // Loads the branch for the current IntValue, and any failure here or while opening
                // the form is shown in the status strip.
                DataSet ds = service.GetBranchDataSet(true, currentOid);
                BranchEdit editForm = new BranchEdit();
                editForm.MdiParent = this.ParentForm.MdiParent;
                editForm.DataSet = ds; //set dataset before acceptHandler for speed
                editForm.AcceptHandler = new Callback(EditCompleteCallback);
                editForm.CancelHandler = new Callback(BrowseCancelCallback);
                editForm.Show();
            }
            catch (System.Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
    }
}
