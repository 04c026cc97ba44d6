using System;
using System.Data;
using System.Windows.Forms;
using Veldazo;
namespace Veldazo
{
    //-----------------------------------------------------------------------
    //-----------------------------------------------------------------------
    //  Class Declaration
    //-----------------------------------------------------------------------
    //-----------------------------------------------------------------------
    public partial class StaffLookup : LookUp
    {
        public StaffLookup()
            : base()
        {
            InitializeComponent();
            // description shown for the selected staff member
            this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Staff WHERE oid = {0}";
            this.Factory = ClientApplicationManager.Instance.Factory;
        }
        //-----------------------------------------------------
        // this callback is called by the HandleBrowse
        //-----------------------------------------------------
        public void BrowseAcceptCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Cleared before the record is applied, so the Value change is not treated as still
            // inside a browse.
            InHandleBrowse = false;
            try
            {
                StaffDR dataRecord = callbackObject as StaffDR;
                if (dataRecord != null)
                {
                    this.Value = dataRecord.Oid;
                    this.ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// A single-word code first needs an exact match among active staff, then a unique prefix
        /// match. If there are no matches, several, multiple words or empty text, the browse window
        /// opens so the user can choose.
        /// </summary>
        public override void HandleLeaveWhenTextChanged()
        {
            // Called when the text box is left and the text in fact is; Called by handleLeave
            string code = this.textEditCode.Text;
            if ((!String.IsNullOrEmpty(code)) && (HelperString.FieldCount(code, ' ') == 1))
            {
                code = HelperString.SqlSafe(code);
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = service.GetDataSetFromSql(
                    @"SELECT Oid FROM [Staff] WHERE Active=1" +
                    @" AND Code = '" + code + "' ");
                // got it ?
                if (dataSet.Tables[0].Rows.Count == 1)
                {
                    this.Value = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                DataTable dataTable = service.GetDataTableFromSql(
                    @"SELECT Oid FROM [Staff] WHERE Active=1" +
                    @" AND Code like '" + code + "%' ");
                // got just 1?
                if (dataTable.Rows.Count == 1)
                {
                    this.Value = HelperObject.ObjectToInt(dataTable.Rows[0]["Oid"]);
                    return;
                }
            }
            this.HandleBrowse();
        }
        //-----------------------------------------------------
        // we want this control to handle the LinkLabel.Click() event
        //-----------------------------------------------------
        public override void HandleBrowse()
        {
            // InHandleBrowse is set first and cleared in BrowseAcceptCallback, so it marks the
            // time the browse window is open.
            this.InHandleBrowse = true;
            this.Focus();
            //------------------------
            // create the appropriate browse window and set it's properties
            // i.e. it was called from a lookup, what to search on etc
            //------------------------
            StaffBrowse staffBrowse = new StaffBrowse();
            staffBrowse.InLookup = true;
            // active only
            staffBrowse.switchEdit_Active.Checked = true;
            // initialize the searchtext
            string code = this.textEditCode.Text;
            if (!String.IsNullOrEmpty(code))
            {
                // got more than 1 word ?
                if (HelperString.FieldCount(code, ' ') > 1)
                {
                    staffBrowse.upperCaseEdit_Code.Text = "";
                    staffBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    staffBrowse.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    staffBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }
            staffBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
            staffBrowse.CancelHandler = new Callback(BrowseCancelCallback);
            // Uses the parent form's MDI parent, so the control must be hosted on a form inside an
            // MDI container, or this throws.
            staffBrowse.MdiParent = this.ParentForm.MdiParent;
            staffBrowse.Show();
        }
        //-----------------------------------------------------
        // this callback is called from the HandleLinkEdit 
        // we will reload by primary key the item just modified from the Edit Window
        //-----------------------------------------------------
        public void EditCompleteCallback(object callBackObject)
        {
            if (!this.IsDisposed)
            {
                ReloadValue();
            }
        }
        public override void HandleEdit()
        {
            try
            {
                int oid = this.IntValue;
                // get the dataset from the server for this record
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The current IntValue is used as the Oid to load the record shown in the edit
                // window.
                DataSet dataSet = service.GetStaffDataSet(true, oid, true, true, true);
                // show this dataset in the edit window
                StaffEdit staffEdit = new StaffEdit();
                staffEdit.MdiParent = this.ParentForm.MdiParent;
                staffEdit.DataSet = dataSet;
                staffEdit.AcceptHandler = new Callback(EditCompleteCallback);
                staffEdit.CancelHandler = new Callback(BrowseCancelCallback);
                staffEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
    }
}
