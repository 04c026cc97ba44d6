/*
 * Lookup control for GarleRix categories that reads through the GarleRix factory rather than the
 * main one. It offers no edit path, so the edit button is disabled. Typed text is never resolved
 * directly: leaving the control with changed text always opens the browse window, and its accept
 * callback sets Value from the chosen row.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
    public class GarleRixCategoryLookUp : LookUp
    {

        public  GarleRixCategoryLookUp()
        {
            // The oid fills {0}, and coalesce keeps a null code or description from blanking the
            // whole display text.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM GarleRixCategory WHERE oid = {0}";

            // In design mode no factory is assigned.
            if(!DesignMode)
                Factory = ClientApplicationManager.Instance.GarleRixFactory;

            buttonEdit.Enabled = false;
        }

        public void BrowseAcceptCallback(Object callbackObject)
        {
            InHandleBrowse = false;
            if (IsDisposed)
                return;

            try
            {
                GarleRixCategoryDR garleRixCategoryDR = callbackObject as GarleRixCategoryDR;
                
                // Here the value is set through Value, and focus is not moved back afterwards.
                if (garleRixCategoryDR != null)
                {
                    Value = garleRixCategoryDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            string sText = textEditCode.Text;

            if (!string.IsNullOrEmpty(sText))
                if (HelperString.FieldCount(sText, ' ') == 1)
                {
                    sText = HelperString.SqlSafe(textEditCode.Text);

                    CommonService service = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
                }
            HandleBrowse();
        }

        public override void HandleBrowse()
        {

            InHandleBrowse = true;
            this.Focus();

            GarleRixCategoryBrowse browse = new GarleRixCategoryBrowse();
            browse.InLookup = true;



            string sText = textEditCode.Text;

            // Multi-field text fills the keyword filter and single-field text fills the code
            // filter. Empty text leaves both untouched.
            if (!string.IsNullOrEmpty(sText))
            {
                if (HelperString.FieldCount(sText, ' ') > 1)
                {
                    browse.upperCaseEdit_Code.Text = "";
                    browse.upperCaseEdit_Keywords.Text = textEditCode.Text;

                }
                else
                {
                    browse.upperCaseEdit_Code.Text = textEditCode.Text;
                    browse.upperCaseEdit_Keywords.Text = "";
                }
            }

            browse.AcceptHandler = new Callback(BrowseAcceptCallback);

            browse.MdiParent = ParentForm.MdiParent;
            browse.MaximiseHeight = true;
            browse.Show();
        }

        /// <summary>
        /// Clearing sets the value to zero.
        /// </summary>
        public override void HandleClear()
        {

            Value = 0;

        }

    }
}
