/*
 * Provides a lookup control for staff teams that resolves typed codes to an oid, falls back to a
 * browse window and opens an edit window for the chosen team. On leaving the text box, a
 * single-word entry is matched first exactly and then by prefix among active teams, and a unique
 * hit sets Value; anything else opens the browse form. The browse and edit forms are shown
 * non-modally as MDI children of the host form's parent and report back through
 * BrowseAcceptCallback, EditCompleteCallback and the inherited BrowseCancelCallback.
 * InHandleBrowse is set while a browse is open and cleared when a selection is accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    public class StaffTeamLookup : LookUp
    {
        #region Instance Members
        private System.ComponentModel.IContainer components;
        #endregion

        #region Static Members and Methods
        #endregion

        #region Constructors and Finalizers
        /// <summary>
        /// Initializes a new instance of the StaffTeamLookup class.
        /// </summary>
        public StaffTeamLookup()
        {
            InitializeComponent();

            // {0} takes the team oid; coalesce keeps a null code or description from blanking the
            // combined text.
            SelectStatementFormat = @"SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM StaffTeam WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }
        #endregion

        #region Event Handlers and Members
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the result of a browse selection into this control
        /// </summary>
        /// <param name="callbackObject"></param>
        public void BrowseAcceptCallback(object callbackObject)
        {
            // The browse window can outlive this control, so a callback arriving after disposal is
            // ignored.
            if (IsDisposed) return;

            InHandleBrowse = false;

            try
            {
                // Only a StaffTeamDR sets the value; any other object just returns focus to the
                // control.
                StaffTeamDR staffTeamDR = callbackObject as StaffTeamDR;

                if (staffTeamDR != null)
                {
                    Value = staffTeamDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                Focus();
            }
            catch (System.Exception exc)
            {
                StatusStripText = exc.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            string searchString = textEditCode.Text;
            // Multi-word text is treated as keywords and goes straight to the browse form.
            if (!String.IsNullOrEmpty(searchString) && HelperString.FieldCount(searchString, ' ') == 1)
            {
                // The entry is passed through HelperString.SqlSafe before it is concatenated into
                // both queries.
                searchString = HelperString.SqlSafe(searchString);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                // limit the search to active staffTeams

                DataSet dataSet = commonService.GetDataSetFromSql(
                    "SELECT Oid FROM [StaffTeam] WHERE Active=1 AND Code = '" + searchString + "' "
                    );
                // An exact code wins even when other codes start with the same text; for example,
                // with AB and AB1 active, typing AB selects AB without a browse.
                if (dataSet.Tables[0].Rows.Count == 1)
                {
                    Value = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                System.Data.DataTable dataTable =
                    commonService.GetDataTableFromSql(
                    "SELECT Oid FROM [StaffTeam] WHERE Active=1 AND Code like '" + searchString + "%' "
                        );


                // The prefix search resolves only a single match; zero matches or several, such as
                // AB1 and AB2 for AB, fall through to the browse.
                if (dataTable.Rows.Count == 1)
                {
                    Value = HelperObject.ObjectToInt(dataTable.Rows[0]["Oid"]);
                    return;
                }
            }
            // Reached for empty text, multi-word text and codes that did not resolve to one team.
            HandleBrowse();
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;

            Focus();

            // The browse opens filtered to active teams and seeded from the typed text: several
            // words go to the keywords field, a single word to the code field.
            StaffTeamBrowse staffTeamBrowse = new StaffTeamBrowse();
            staffTeamBrowse.InLookup = true;

            // set Active on in the staffTeam browse form          
            staffTeamBrowse.switchEdit_Active.Checked = true;

            string searchString = textEditCode.Text;

            if (!String.IsNullOrEmpty(searchString))
            {
                if (HelperString.FieldCount(searchString, ' ') > 1)
                {
                    staffTeamBrowse.upperCaseEdit_Code.Text = "";
                    staffTeamBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    staffTeamBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
                    staffTeamBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }

            staffTeamBrowse.AcceptHandler = BrowseAcceptCallback;
            staffTeamBrowse.CancelHandler = BrowseCancelCallback;

            // The host form must be an MDI child, since the browse joins the same MDI parent and
            // is shown non-modally; the result arrives later through the callbacks.
            staffTeamBrowse.MdiParent = ParentForm.MdiParent;
            staffTeamBrowse.Show();
        }

        /// <summary>
        /// Ignored after disposal for the same reason as BrowseAcceptCallback.
        /// </summary>
        public void EditCompleteCallback(object callBackObject)
        {
            if (!IsDisposed) IntValue = IntValue;     // simulate the modification to the underlying value (Oid) and cause the selectstatement to rebound
        }

        public override void HandleEdit()
        {
            try
            {
                // Opens the team currently held in IntValue; accepting the edit refreshes this
                // control's description through EditCompleteCallback, and load errors go to the
                // status bar.
                int staffTeamOid = IntValue;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet dataSet = commonService.GetStaffTeamDataSet(true, staffTeamOid);

                StaffTeamEdit staffTeamEdit = new StaffTeamEdit();

                staffTeamEdit.MdiParent = ParentForm.MdiParent;
                staffTeamEdit.DataSet = dataSet;
                staffTeamEdit.AcceptHandler = EditCompleteCallback;
                staffTeamEdit.CancelHandler = BrowseCancelCallback;

                staffTeamEdit.Show();

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

    }
}
