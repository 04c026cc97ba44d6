using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
/// <summary>
/// A specific look up class for LLPrinters. 
/// </summary>
public class LLPrinterLookUp : LookUp
{

   /// <summary> 
   /// A specific look up class for LLPrinters.  This class also includes an SQL 
   /// SELECT string which is used to access related information in the database. 
   /// The appropriate properties are set for the LLPrinter.
   /// </summary>
   public LLPrinterLookUp()
   {
      // The shown text is the printer name on its own, taken from the row whose oid fills {0}.
      SelectStatementFormat = "SELECT PrinterName as Description FROM LLPrinter WHERE oid = {0}";
      Factory = ClientApplicationManager.Instance.Factory;
      // Editing printers from this lookup is turned off, although HandleEdit stays in place.
      buttonEdit.Enabled = false;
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
         LLPrinterDR lLPrinterDR = callbackObject as LLPrinterDR;
         if (null != lLPrinterDR)
         {
            IntValue = lLPrinterDR.Oid;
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
   /// For use when leaving the look up. The entered text is checked against the printer
   /// names, first exactly and then as a prefix. If no single match is found we call browse.
   /// </summary>
   public override void HandleLeaveWhenTextChanged()
   {
      string leftPartOfCodeString = textEditCode.Text;

      // Unlike the other lookups there is no one-word limit here, because printer names can hold
      // spaces.
      if (!String.IsNullOrEmpty(leftPartOfCodeString))
      {
         string sqlSafeString = HelperString.SqlSafe(leftPartOfCodeString);
         CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
         // Exact name first, then a prefix only when it matches one printer; otherwise the browse
         // opens.
         DataSet dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [LLPrinter] WHERE PrinterName = '" + sqlSafeString + "' ");
         if (dataSet.Tables[0].Rows.Count == 1)
         {
            // Set the ID in datasource
            IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
            return;
         }
         dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [LLPrinter] WHERE PrinterName like '" + sqlSafeString + "%' ");
         if (dataSet.Tables[0].Rows.Count == 1)
         {
            IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
            return;
         }
      }

      HandleBrowse();
   }


	/// <summary>
	/// This method pops open the LLPrinter Browse window. If the
	/// look up combo box has some data already then the data in the code
	/// is passed to the browser. The values are gathered in the accept
	/// method.
	/// </summary>
   public override void HandleBrowse()
   {
		InHandleBrowse = true;
			
		Focus();

      // The browse gets no criteria from the typed text, so it opens unfiltered.
      LLPrinterBrowse lLPrinterBrowse = new LLPrinterBrowse();
      lLPrinterBrowse.InLookup = true;
      lLPrinterBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
      lLPrinterBrowse.CancelHandler = new Callback(BrowseCancelCallback);
      lLPrinterBrowse.MdiParent = ParentForm.MdiParent;
      lLPrinterBrowse.Show();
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
   /// an edit hook to edit the selected printer
   /// </summary>
   public override void HandleEdit()
   {
      try
      {
         int oid = IntValue;
         
         CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
         // The selected printer is loaded into the edit form; on save EditCompleteCallback
         // refreshes the text shown.
         DataSet dataSet = commonService.GetLLPrinterDataSet(oid);

         LLPrinterEdit lLPrinterEdit = new LLPrinterEdit();
         lLPrinterEdit.MdiParent = ParentForm.MdiParent;
         lLPrinterEdit.DataSet = dataSet;
         lLPrinterEdit.AcceptHandler = new Callback(EditCompleteCallback);
         lLPrinterEdit.CancelHandler = new Callback(BrowseCancelCallback);
         lLPrinterEdit.Show();
      }
      catch (Exception ex)
      {
	      StatusStripText = ex.Message;
      }
   }
}
}
