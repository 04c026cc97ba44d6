using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
   /// <summary>
	/// A specific look up class for ReceivableContractGroups. 
	/// </summary>
	public class ReceivableContractGroupLookUp : LookUp
	{
		/// <summary> 
		/// A specific look up class for ReceivableContractGroups.  This class also includes an SQL 
		/// SELECT string which is used to access related information in the database. 
		/// The appropriate properties are set for the ReceivableContractGroup.
		/// </summary>
		public ReceivableContractGroupLookUp()
		{
			// {0} is filled with the selected oid; coalesce keeps the code or description showing
			// when the other is null.
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM ReceivableContractGroup WHERE oid = {0}";
         Factory = ClientApplicationManager.Instance.Factory;
		}

	
		/// <summary>
		/// Accept handler for the browse form
		/// </summary>
		public void BrowseAcceptCallback(object callbackObject)
		{
			InHandleBrowse = false;

			if( IsDisposed )
			{
				return;
			}

			try
			{
				ReceivableContractGroupDR receivableContractGroupDR = callbackObject as ReceivableContractGroupDR;
            if (null != receivableContractGroupDR)
            {
               // Setting 0 first forces a property change when the same group is chosen again, so
               // the text shown is refreshed.
               IntValue  = 0; // ensure property changes on resetting it to the same Value
					IntValue = receivableContractGroupDR.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();

				}
				Focus();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}


		/// <summary>
		/// For use when leaving the look up. If a string has been entered with just one field,
		/// then we are going to validate the entry, without needing to call the browse window as
		/// long as that field is a valid code or name. If not we call browse.
		/// </summary>
		public override void HandleLeaveWhenTextChanged()
		{
			string leftPartOfCodeString = textEditCode.Text;

			// Only single-word text is matched here; several words open the browse as a keyword
			// search.
			if( (!String.IsNullOrEmpty(leftPartOfCodeString)) &&
				 (HelperString.FieldCount(leftPartOfCodeString, ' ') == 1) )
			{
				string sqlSafeString = HelperString.SqlSafe(leftPartOfCodeString);
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// An exact code match is tried first, so a code that is also the start of longer
				// codes is still found.
				DataSet dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [ReceivableContractGroup] WHERE Code = '" + sqlSafeString + "' ");
				if (dataSet.Tables[0].Rows.Count == 1)
				{
               IntValue  = 0; // ensure property changes on resetting it to the same Value
					// Set the ID in datasource
					IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}
				// A prefix match is used only when it gives exactly one group; an empty or
				// ambiguous result falls through to browse.
				dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [ReceivableContractGroup] WHERE Code like '" + sqlSafeString + "%' ");
				if (dataSet.Tables[0].Rows.Count == 1)
				{
               IntValue  = 0; // ensure property changes on resetting it to the same Value
					// Set the ID in datasource
					IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}
			}

			HandleBrowse();
		}


		/// <summary>
		/// This method pops open the ReceivableContractGroup Browse window. If the
		/// look up combo box has some data already then the data in the code
		/// is passed to the browser. The values are gathered in the accept
		/// method.
		/// </summary>
		public override void HandleBrowse()
		{
			InHandleBrowse = true;
		
			Focus();


         // Single-word text goes to the code filter and text with several words to keywords, the
         // same rule used when leaving the field.
         ReceivableContractGroupBrowse receivableContractGroupBrowse = new ReceivableContractGroupBrowse();
         receivableContractGroupBrowse.InLookup                      = true;

         string text = textEditCode.Text;
         if (!String.IsNullOrEmpty(text))
         {
            //set the browser criteria
            if( HelperString.FieldCount(text, ' ') > 1 )
            {
					receivableContractGroupBrowse.upperCaseEdit_Code.Text        = "";
					receivableContractGroupBrowse.upperCaseEdit_Keywords.Text    = textEditCode.Text;
            }
            else
            {
					receivableContractGroupBrowse.upperCaseEdit_Code.Text        = textEditCode.Text;
					receivableContractGroupBrowse.upperCaseEdit_Keywords.Text    = "";
            }
         }
         receivableContractGroupBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
         receivableContractGroupBrowse.CancelHandler = new Callback(BrowseCancelCallback);
         receivableContractGroupBrowse.MdiParent = ParentForm.MdiParent;
         receivableContractGroupBrowse.Show();
		}



      public void EditCompleteCallback(object callBackObject)
      {
         if( !IsDisposed )
         {
            // ensures that the text value is reset (needed as the callback may be after a save with no 
            // field changes
            ReloadValue();
         }
      }

      /// <summary>
      /// an edit hook to edit the selected receivable contract group
      /// </summary>
      public override void HandleEdit()
      {
         try
         {
            int oid = IntValue;
            
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            // The group is loaded with the true flag into the edit form; on save the callback
            // refreshes the text.
            DataSet dataSet = receivableService.GetReceivableContractGroupDataSet(oid, true);

            ReceivableContractGroupEdit receivableContractGroupEdit = new ReceivableContractGroupEdit();
            receivableContractGroupEdit.MdiParent = ParentForm.MdiParent;
            receivableContractGroupEdit.DataSet = dataSet;
            receivableContractGroupEdit.AcceptHandler = new Callback(EditCompleteCallback);
            receivableContractGroupEdit.CancelHandler = new Callback(BrowseCancelCallback);
            receivableContractGroupEdit.Show();
         }
         catch (Exception ex)
         {
            StatusStripText = ex.Message;
         }
      }
	}
}
