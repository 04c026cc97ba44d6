using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace Veldazo
{
/// <summary>
/// A specific look up class for SecurityRoles. 
/// </summary>
public class SecurityRoleLookup : LookUp
{
	private System.ComponentModel.Container components = null;

   protected override void Dispose(bool disposing)
   {
      if( disposing )
      {
         if (components != null) 
         {
            components.Dispose();
         }
      }

      base.Dispose( disposing );
   }
   #region Designer generated code
   private void InitializeComponent()
   {
      components = new System.ComponentModel.Container();
      // 
      // SecurityRoleLookup
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

   }
   #endregion Designer generated code

   /// <summary> 
   /// A specific look up class for SecurityRoles.  This class also includes an SQL 
   /// SELECT string which is used to access related information in the database. 
   /// The appropriate properties are set for the SecurityRole.
   /// </summary>
   public SecurityRoleLookup()
   {
      InitializeComponent();

      // {0} is filled by the base LookUp with the selected oid to make the text shown; a missing
      // Code or Description becomes an empty string, so the other part still shows.
      SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM SecurityRole WHERE oid = {0}";
      Factory = ClientApplicationManager.Instance.Factory;
      // Editing security roles from this lookup is turned off, although HandleEdit stays in place.
      buttonEdit.Enabled = false;
   }


   /// <summary>
   /// Accept handler for the browse form
   /// </summary>
   public void BrowseAcceptCallback(object callbackObject)
   {
      // InHandleBrowse is cleared before the disposed check, so the flag is reset even when the
      // control has gone by the time the browse closes.
      InHandleBrowse = false;

      if( IsDisposed )
      {
         return;
      }

      try
      {
         SecurityRoleDR securityRoleDR = callbackObject as SecurityRoleDR;
         if (null != securityRoleDR)
         {
            // This sets Value, where the other lookups set IntValue and reset it to 0 first, so
            // choosing the role that is already selected may not refresh the text.
            Value = securityRoleDR.Oid;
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
   /// For use when leaving the look up. If a single field has been entered it is
   /// checked against the codes of the active security roles. If not found we call browse.
   /// </summary>
   public override void HandleLeaveWhenTextChanged()
   {
      string leftPartOfCodeString = textEditCode.Text;

      // Only a single-word entry is matched as a code; text with spaces goes straight to the
      // browse as keywords.
      if( (!String.IsNullOrEmpty(leftPartOfCodeString)) &&
           (HelperString.FieldCount(leftPartOfCodeString, ' ') == 1) )
      {
         // The text is passed through SqlSafe because it is joined straight into the SQL string
         // below.
         leftPartOfCodeString = HelperString.SqlSafe(leftPartOfCodeString);

         CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
         DataSet dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [SecurityRole] WHERE Active=1 AND Code = '" + leftPartOfCodeString + "' ");
         // Only active roles with exactly one code match are accepted; no match or more than one
         // opens the browse.
         if (dataSet.Tables[0].Rows.Count == 1)
         {
            // Set the ID in datasource
            Value = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
            return;
         }
      }

      HandleBrowse();
   }


	/// <summary>
	/// This method pops open the SecurityRole Browse window. If the
	/// look up combo box has some data already then the data in the code
	/// is passed to the browser. The values are gathered in the accept
	/// method.
	/// </summary>
   public override void HandleBrowse()
   {
		InHandleBrowse = true;
			
		Focus();

         SecurityRoleBrowse securityRoleBrowse = new SecurityRoleBrowse();
         securityRoleBrowse.InLookup = true;
         // The browse starts limited to active roles, with standard roles shown and non-standard
         // roles hidden.
         securityRoleBrowse.switchEdit_Active.Checked = true;
         securityRoleBrowse.switchEdit_IsStandard.Checked = true;
         securityRoleBrowse.switchEdit_NotStandard.Checked = false;

         string text = textEditCode.Text;

         if (!String.IsNullOrEmpty(text))
         {
            //set the browser criteria
            if (HelperString.FieldCount(text, ' ') > 1)
            {
               securityRoleBrowse.upperCaseEdit_Code.Text        = "";
               securityRoleBrowse.upperCaseEdit_Keywords.Text    = textEditCode.Text;
            }
            else
            {
               securityRoleBrowse.upperCaseEdit_Code.Text        = textEditCode.Text;
               securityRoleBrowse.upperCaseEdit_Keywords.Text    = "";
            }
         }
         securityRoleBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
         securityRoleBrowse.CancelHandler = new Callback(BrowseCancelCallback);
         // The browse opens as a child of the same MDI parent, so this lookup must sit on a form
         // inside an MDI container or ParentForm.MdiParent fails.
         securityRoleBrowse.MdiParent = ParentForm.MdiParent;
         securityRoleBrowse.Show();
   }


   /// <summary>
   /// This method clears the value in the Value property (ie no value of any type is
   /// within the look up.
   /// </summary>
   public override void HandleClear()
   {
      Value = 0;
   }


   public void EditCompleteCallback(object callBackObject)
   {
      if( !IsDisposed )
      {
         // Clearing and setting IntValue again makes the text be read again after an edit, even when no
         // field changed.
         ReloadValue();
      }
   }


   /// <summary>
   /// an edit hook to edit the selected security role
   /// </summary>
   public override void HandleEdit()
   {
      try
      {
         int oid = IntValue;

         CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
         
         DataSet dataSet = commonService.GetSecurityRoleDataSet(oid);

         SecurityRoleEdit securityRoleEdit = new SecurityRoleEdit();
         securityRoleEdit.MdiParent = ParentForm.MdiParent;
         securityRoleEdit.DataSet = dataSet;
         securityRoleEdit.AcceptHandler = new Callback(EditCompleteCallback);
         securityRoleEdit.CancelHandler = new Callback(BrowseCancelCallback);
         securityRoleEdit.Show();
      }
      catch (Exception ex)
      {
	      StatusStripText = ex.Message;
      }
   }
}
}
