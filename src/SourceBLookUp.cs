/*
 * A lookup control for SourceB records, whose description is loaded by Oid from Code and
 * Description, with nulls turned into empty text. When typed text is left changed, a one-word code
 * is matched first exactly and then by prefix against active records, and a match is taken only
 * when exactly one row comes back. Otherwise a browse window opens, prefilled from the text. The
 * browse and edit windows report back through callbacks that set IntValue or reload the
 * description.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Summary description for SourceBLookUp.
	/// </summary>
	public class SourceBLookUp : LookUp
	{
		public SourceBLookUp()
		{
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM SourceB WHERE oid = {0}";
			Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// The flag is cleared before the disposed check, so the control never stays marked as
			// browsing.
			InHandleBrowse = false;
			if (this.IsDisposed)
				return;

			try
			{
				// A callback object of any other type, or null, gives null here, so nothing is set
				// and only focus returns.
				SourceBDR SourceBDR = callbackObject as SourceBDR;
				if (null != SourceBDR)
				{
					this.IntValue = SourceBDR.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		public override void HandleLeaveWhenTextChanged()
		{
			string code = this.textEditCode.Text;
			// FieldCount of 1 means a single space-separated word. For example, "AB" is looked up
			// here, while "AB CD" goes straight to the browse window.
			if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
			{
				string codeSafe = HelperString.SqlSafe(code);
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = service.GetDataSetFromSql("SELECT Oid FROM [SourceB] WHERE Active=1 AND Code = '" + codeSafe + "' ");
				// Zero or several matches fall through. For example, a prefix "AB" that matches
				// both "AB1" and "AB2" ends in the browse window.
				if (ds.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
					return;
				}

				ds = service.GetDataSetFromSql("SELECT Oid FROM [SourceB] WHERE Active=1 AND Code like '" + codeSafe + "%' ");
				if (ds.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
					return;
				}
			}

			HandleBrowse();
		}


		public override void HandleBrowse()
		{
			this.InHandleBrowse = true;
			this.Focus();
			SourceBBrowse SourceBBrowse = new SourceBBrowse();
			SourceBBrowse.InLookup = true;
			SourceBBrowse.switchEdit_Active.Checked = true;

			string code = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(code))
			{
				// Multi-word text goes into the keyword search, and single-word text goes into the
				// code field.
				if (HelperString.FieldCount(code, ' ') > 1)
				{
					SourceBBrowse.upperCaseEdit_Code.Text = "";
					SourceBBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
				}
				else
				{
					SourceBBrowse.upperCaseEdit_Code.Text = this.textEditCode.Text;
					SourceBBrowse.upperCaseEdit_Keywords.Text = "";
				}
			}

			SourceBBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
			SourceBBrowse.CancelHandler = new Callback(this.BrowseCancelCallback);
			SourceBBrowse.MdiParent = ParentForm.MdiParent;
			SourceBBrowse.Show();
		}

		public void EditCompleteCallback(object callBackObject)
		{
			if (!this.IsDisposed)
			{
				// Clearing and assigning the value again reloads the description after the record has been
				// edited.
				ReloadValue();
			}
		}

		public override void HandleEdit()
		{
			try
			{
				// Opens the edit window for the current IntValue. On accept, EditCompleteCallback
				// reloads the shown description.
				int oid = IntValue;
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = service.GetSourceBDataSet(oid);
				SourceBEdit SourceBEdit = new SourceBEdit();
				SourceBEdit.MdiParent = ParentForm.MdiParent;
				SourceBEdit.DataSet = ds;
				SourceBEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
				SourceBEdit.CancelHandler = new Callback(this.BrowseCancelCallback);
				SourceBEdit.Show();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

	}
}
