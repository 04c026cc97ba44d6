/*
 * A lookup control that turns typed text into a BinLocation oid, either by a direct database match
 * or through a browse window, and opens an edit window for the current value. When the user leaves
 * after changing the text, a single word is matched against active codes, first exactly and then
 * by prefix, and only a unique hit sets IntValue. Otherwise the browse form opens prefilled. The
 * browse and edit forms report back through callbacks.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class BinLocationLookUp : LookUp
	{
		public BinLocationLookUp() : base()
		{
			// Sql to get display value from oid
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM BinLocation WHERE oid = {0}";
			Factory = ClientApplicationManager.Instance.Factory;
			buttonEdit.Enabled = false;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// The flag is cleared before the disposal check, so it is reset even if the control is
			// already gone.
			InHandleBrowse = false;
			if(IsDisposed) return;
			try 
			{
				BinLocationDR dr = (callbackObject as BinLocationDR) ;
				if (dr != null)
				{
					IntValue = dr.Oid; 
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				Focus();
			}
			catch(System.Exception x) 
			{
				StatusStripText = x.Message;
				return; 
			} 
		}
		public override void HandleLeaveWhenTextChanged()
		{
			string text = textEditCode.Text;
			if (! string.IsNullOrEmpty(text))
			{
				// Only single-word text is tried as a code; multi-word text goes straight to the
				// browse form as keywords.
				if (HelperString.FieldCount(text, ' ') == 1)
				{
					// The text is concatenated into a SQL literal, so it passes through SqlSafe
					// first.
					string textquote = HelperString.SqlSafe(text);
					CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
					DataSet ds = commonService.GetDataSetFromSql("SELECT Oid FROM [BinLocation] WHERE Active=1 AND Code = '"+textquote+"' ");
					if (ds.Tables[0].Rows.Count == 1)
					{
						IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
						return;
					}
					else
					{
						// Falls back to a prefix match. For example, "A1" with no exact code but
						// only "A12" matching selects A12, while two prefix hits fall through to
						// browsing.
						ds = commonService.GetDataSetFromSql("SELECT Oid FROM [BinLocation] WHERE Active=1 AND Code like '"+textquote+"%' ");
						if (ds.Tables[0].Rows.Count == 1)
						{
							IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
							return;
						}
					}
				}
			}
			// Reached on empty text, multi-word text, or zero or several matches.
			HandleBrowse();
		}

		public override void HandleBrowse()
		{
			InHandleBrowse = true;
			Focus();
			BinLocationBrowse form = new BinLocationBrowse();
			form.DefaultsArePermittedOnForm = true;
			form.GetDefaults();
			form.InLookup = true;
			form.switchEdit_Active.Checked = true;
			string text = textEditCode.Text;
			if (! string.IsNullOrEmpty(text))
			{
				if (HelperString.FieldCount(text, ' ') > 1)
				{
					form.upperCaseEdit_Code.Text = "";
					form.upperCaseEdit_Keywords.Text = textEditCode.Text;
				}
				else
				{
					form.upperCaseEdit_Code.Text = textEditCode.Text;
					form.upperCaseEdit_Keywords.Text = "";
				}
			}
			form.AcceptHandler = new Callback(BrowseAcceptCallback);
			form.CancelHandler = new Callback(BrowseCancelCallback);
			form.MdiParent = ParentForm.MdiParent;
			form.Show();
			// Rows are loaded only after the form is shown with its filters set.
			form.LoadDataSetAndAssignToGrid();
		}

		public void EditCompleteCallback(object callBackObject)
		{
			if(IsDisposed) return;
			// Clearing and reassigning the value reloads the display text, so edits to code or description
			// show up.
			ReloadValue();
		}

		public override void HandleEdit()
		{
			try 
			{
				int id = IntValue;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = commonService.GetBinLocationDataSet(id);
				BinLocationEdit form = new BinLocationEdit();
				form.MdiParent = ParentForm.MdiParent;
				form.DataSet = ds;
				form.AcceptHandler = new Callback(EditCompleteCallback);
				form.CancelHandler = new Callback(BrowseCancelCallback);
				form.Show();
			}
			catch(System.Exception x) 
			{
				StatusStripText = x.Message;
				return; 

			}
		}
	}
}
