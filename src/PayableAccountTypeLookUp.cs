/*
 * A lookup control for payable account types that turns typed text into an account type oid and
 * shows the code and description for the current oid. On leaving after an edit, single-word text
 * is matched against active codes, first exactly and then as a prefix. A unique row sets IntValue;
 * no match, several matches or multi-word text opens the browse window instead. The browse and
 * edit windows report back through callbacks. InHandleBrowse is set while a browse is open and
 * cleared when a row is accepted.
 */
using System;


namespace Veldazo
{
	public class PayableAccountTypeLookUp : LookUp
	{

		#region Constructors

		public PayableAccountTypeLookUp()
		{
			// The {0} at the end takes the oid; nulls become empty strings, so the label is code
			// and description joined by a space.
			SelectStatementFormat = "SELECT coalesce(AccountType.Code,'') +' '+ coalesce(AccountType.Description,'')  as Description FROM PayableAccountType ";

			SelectStatementFormat += " INNER JOIN AccountType on AccountType.Oid = PayableAccountType.Oid ";

			SelectStatementFormat += "WHERE AccountType.oid = {0}";
			
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		#endregion

		#region Callbacks

		public void BrowseAcceptCallback(object callbackObject)
		{
			// Cleared before the dispose check, so the flag resets even if the control is gone.
			InHandleBrowse = false;
			if (this.IsDisposed) return;
			try
			{

				PayableAccountTypeDR dr = callbackObject as PayableAccountTypeDR;

				if (dr != null)
				{
					IntValue = dr.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}

				this.Focus();
			}
			catch (Exception ex) {StatusStripText = ex.Message;}
		}

		#endregion 

		#region Methods
		public override void HandleLeaveWhenTextChanged()
		{

			string code = textEditCode.Text;

			// Empty or multi-word text skips both queries and falls through to the browse window.
			if (!String.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
			{
				string sqlSafeCode = HelperString.SqlSafe(code);
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				System.Data.DataSet ds;
				
				string sqlStatement = "SELECT PayableAccountType.Oid FROM [PayableAccountType] ";
				
				sqlStatement +=" INNER JOIN AccountType on AccountType.Oid = PayableAccountType.Oid ";

				sqlStatement += " WHERE AccountType.OID is not null AND AccountType.Active=1 ";



				// Exact match first: typing "AB" with an active code "AB" sets IntValue at once.
				ds = cs.GetDataSetFromSql(sqlStatement + " AND AccountType.Code = '" + sqlSafeCode + "' ");
				
				if (ds.Tables[0].Rows.Count == 1)
				{
					IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
					return;
				}

				// Prefix match: if "AB" matches both "AB1" and "AB2", two rows come back, so the
				// browse window opens.
				ds = cs.GetDataSetFromSql(sqlStatement + " AND AccountType.Code like '" + sqlSafeCode + "%' ");

				if (ds.Tables[0].Rows.Count == 1)
				{
					IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
					return;
				}
			}

			HandleBrowse();
		}

		public override void HandleBrowse()
		{
			InHandleBrowse = true;
			this.Focus();

			PayableAccountTypeBrowse browse = new PayableAccountTypeBrowse();
			browse.InLookup = true;
			browse.switchEdit_Active.Checked = true;

			string text = textEditCode.Text;
			if (!string.IsNullOrEmpty(text))
			{
				// Multi-word text fills the keyword filter, while a single word fills the code
				// filter.
				if (HelperString.FieldCount(text, ' ') > 1)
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
			browse.CancelHandler = new Callback(BrowseCancelCallback);

			browse.MdiParent = ParentForm.MdiParent;
			browse.Show();
		}

		#region Edit Callback

		public void EditCompleteCallback(object callBackObject)
		{
			if (!this.IsDisposed)
			{
				int rowOid = IntValue;
				// The callback object is ignored, and IntValue is set again to its own current
				// oid.
				IntValue = rowOid;
			}
		}

		#endregion

		public override void HandleEdit()
		{
			try
			{
				int rowOid = IntValue;
				
				PayableService ws = ClientApplicationManager.Instance.Factory.GetPayableService();
				System.Data.DataSet ds = ws.GetPayableAccountTypeDataSet(true, rowOid);
				PayableAccountTypeEdit edit = new PayableAccountTypeEdit();
				edit.MdiParent = ParentForm.MdiParent;
				edit.DataSet = ds;
				edit.AcceptHandler = new Callback(EditCompleteCallback);
				edit.CancelHandler = new Callback(BrowseCancelCallback);
				edit.Show();
			}
			catch (Exception ex) { StatusStripText = ex.Message; }
		}

		#endregion
	}
}
