/*
 * Lookup control for GarleRix discount groups that turns a typed code into an Oid, or opens a
 * browse window so the user can pick one. When the user leaves the control with changed text, it
 * first tries an exact Code match and falls back to HandleBrowse. The browse form reports back
 * through BrowseAcceptCallback, which sets Value. InHandleBrowse is raised when the browse opens
 * and cleared when the accept callback runs.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
  /// <summary>
  /// Lookup on GarleRixDiscountGroup that reads through the garlerix factory rather than
  /// the main one.
  /// </summary>
  public class GarleRixDiscountGroupLookUp : LookUp
  {
    public GarleRixDiscountGroupLookUp()
    {
      // {0} takes the Oid; coalesce stops a null Code or Description from making the whole
      // concatenated Description null.
      SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM GarleRixDiscountGroup WHERE oid = {0}";
      if (!DesignMode)
        Factory = ClientApplicationManager.Instance.GarleRixFactory;
      buttonEdit.Enabled = false;
    }

    public void BrowseAcceptCallback(object callbackObject)
    {
      // The flag is cleared before the disposal check, so it is reset even if the control has
      // already been disposed.
      InHandleBrowse = false;
      if (IsDisposed)
        return;

      try
      {
        GarleRixDiscountGroupDR tempDR = callbackObject as GarleRixDiscountGroupDR;
        if (tempDR != null)
        {
          this.Value = tempDR.Oid;
          this.ChechAndCallHandleSearchThisControlInABrowseWindow();
        }
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }

    public override void HandleLeaveWhenTextChanged()
    {
      string tempString = textEditCode.Text;
      // Only a single-word entry is tried as an exact Code; text such as "TRADE RETAIL" has two
      // space-separated fields and goes straight to the browse.
      if (!String.IsNullOrEmpty(tempString) && HelperString.FieldCount(tempString, ' ') == 1)
      {
        tempString = HelperString.SqlSafe(tempString);
        CommonService service = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
        string sql = "SELECT Oid FROM [GarleRixDiscountGroup] WHERE ";
        sql += " Code = '" + tempString + "'";
        DataSet tempDS = service.GetDataSetFromSql(sql);
        // Zero matches, or more than one, fall through to HandleBrowse instead of picking a row.
        if (tempDS.Tables[0].Rows.Count == 1)
        {
          this.Value = HelperObject.ObjectToInt(tempDS.Tables[0].Rows[0]["Oid"]);
          return;
        }
      }
      HandleBrowse();
    }

    public override void HandleBrowse()
    {
      InHandleBrowse = true;
      this.Focus();
      GarleRixDiscountGroupBrowse tempForm = new GarleRixDiscountGroupBrowse();
      tempForm.InLookup = true;
      string whatSearchStringTheUserHasEntered = textEditCode.Text;
      if (!String.IsNullOrEmpty(whatSearchStringTheUserHasEntered))
      {
        // Multi-word text seeds the Keywords box and a single word seeds the Code box, with the
        // other box emptied.
        if (HelperString.FieldCount(whatSearchStringTheUserHasEntered, ' ') > 1)
        {
          tempForm.upperCaseEdit_Code.Text = "";
          tempForm.upperCaseEdit_Keywords.Text = textEditCode.Text;
        }
        else
        {
          tempForm.upperCaseEdit_Code.Text = textEditCode.Text;
          tempForm.upperCaseEdit_Keywords.Text = "";
        }
      }
      tempForm.AcceptHandler = BrowseAcceptCallback;
      tempForm.CancelHandler = BrowseCancelCallback;
      // ParentForm is dereferenced here, so the lookup must be hosted on a form when it browses.
      tempForm.MdiParent = ParentForm.MdiParent;
      tempForm.MaximiseHeight = true;
      tempForm.Show();
    }

    public override void HandleClear()
    {
      Value = 0;
    }
  }
}
