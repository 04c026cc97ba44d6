/*
 * Lets a user pick a stock category by typing a code or by choosing from a browse window, and
 * shows the chosen category as its code and description. When the user leaves the control, typed
 * text is matched against active categories, and HandleBrowse runs when the text does not name
 * exactly one. The browse and edit windows report back through callbacks that set IntValue or
 * reload the display. InHandleBrowse stays true from opening the browse until its accept callback
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	public class StockCategoryLookUp : Veldazo.LookUp
	{
        public StockCategoryLookUp()
            : base()
		{
            // The {0} placeholder takes the category oid. Coalesce turns a NULL code or
            // description into an empty string, so the other part still shows.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM StockCategory WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;

		}
// AcceptHandler for LookUpGrid
        public void BrowseAcceptCallback(object callbackObject)
		{
            // Cleared before the disposed check, so the flag never stays set once the browse
            // window has answered.
            InHandleBrowse = false;
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                // A callback object that is not a StockCategoryDR leaves IntValue unchanged, but
                // focus still returns to this control.
                StockCategoryDR _StockCategoryDR = callbackObject as StockCategoryDR;
                if (_StockCategoryDR != null)
                {
                    IntValue = _StockCategoryDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
		}
		public override void HandleLeaveWhenTextChanged()
        {
            string str = textEditCode.Text;
            // Only single-word text is looked up. An exact active code match is tried first, then
            // a prefix match, and each wins only if it returns exactly one row. For example, with
            // active codes AB and ABC, typing AB resolves by the exact match; with only ABC and
            // ABD, the prefix search returns two rows and the browse opens.
            if( !String.IsNullOrEmpty(str) && HelperString.FieldCount( str, ' ') == 1)
            {
                string safeCode = HelperString.SqlSafe(str );
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = service.GetDataSetFromSql("SELECT Oid FROM [StockCategory] WHERE Active=1 AND Code = '" + safeCode + "' ");
                if (dataSet.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                dataSet = service.GetDataSetFromSql("SELECT Oid FROM [StockCategory] WHERE Active=1 AND Code like '" + safeCode + "%' ");
                if (dataSet.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }

            }
            // Empty text, multi-word text, and zero or several matches all end here.
            HandleBrowse();
            return;
		}


		public override void HandleBrowse()
		{
			InHandleBrowse = true;
            this.Focus();
            StockCategoryBrowse _StockCategoryBrowse = new StockCategoryBrowse();
			_StockCategoryBrowse.InLookup = true;
			_StockCategoryBrowse.switchEdit_Active.Checked = true;
			string str =  textEditCode.Text ;
			if (!String.IsNullOrEmpty(str))
			{
                // Text with more than one space-separated field goes to the keywords filter, and a
                // single field goes to the code filter.
                if (HelperString.FieldCount(str, ' ') > 1)
				{
				    _StockCategoryBrowse.upperCaseEdit_Code.Text = ""; 
					_StockCategoryBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text; 
				}
				else
				{
					_StockCategoryBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
				    _StockCategoryBrowse.upperCaseEdit_Keywords.Text = ""; 
				}
			}
			_StockCategoryBrowse.AcceptHandler  = new Callback(BrowseAcceptCallback);
			_StockCategoryBrowse.CancelHandler  = new Callback(BrowseCancelCallback);
			// This control must sit on a form, and the browse opens under that form's MDI parent.
			_StockCategoryBrowse.MdiParent = this.ParentForm.MdiParent;
			_StockCategoryBrowse.Show();
		}
        public void EditCompleteCallback(Object callBackObject)
        {
            if( !this.IsDisposed)
            {
              // Reloads so the display text picks up any change made in the edit window.
              ReloadValue();
            }
        }


        public override void HandleEdit()
		{
			try
			{
				int dataID = IntValue;
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				DataSet dataSet = stockService.GetStockCategoryDataSet(dataID);
                StockCategoryEdit _StockCategoryEdit = new StockCategoryEdit();
                _StockCategoryEdit.MdiParent = this.ParentForm.MdiParent;
				_StockCategoryEdit.DataSet = dataSet;
                _StockCategoryEdit.AcceptHandler = new Callback(EditCompleteCallback);
                _StockCategoryEdit.CancelHandler = new Callback(BrowseCancelCallback);
                _StockCategoryEdit.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
   }
    
}
