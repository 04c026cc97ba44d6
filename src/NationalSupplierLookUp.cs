/*
 * Lets the user pick a national supplier from the price file's separate database, reached through
 * GarleRixFactory rather than the main factory. On leaving the code box, a single-field entry is
 * looked up by exact code, and it is taken only when exactly one row matches. Otherwise a generic
 * code table browse opens, and its accept callback sets the chosen Oid. The edit button is
 * disabled, and clearing sets the value to 0.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Look-up of the price file's national suppliers (in its own database).
	/// </summary>
	public class NationalSupplierLookUp : LookUp
	{
		public NationalSupplierLookUp()
		{
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Name,'') as Description FROM NationalSupplier WHERE oid = {0}";
			// The factory is not read in the designer, where the application instance may not
			// exist.
			if (!DesignMode)
				Factory = ClientApplicationManager.Instance.GarleRixFactory;
			buttonEdit.Enabled = false;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			InHandleBrowse = false;
			if (IsDisposed)
				return;
			NationalSupplierDR dr = callbackObject as NationalSupplierDR;
			if (dr != null)
			{
				// The value is set through Value here, where the letter master look-up uses
				// IntValue.
				Value = dr.Oid;
				ChechAndCallHandleSearchThisControlInABrowseWindow();
			}
		}

		public override void HandleLeaveWhenTextChanged()
		{
			string text = textEditCode.Text;
			if (!string.IsNullOrEmpty(text) && HelperString.FieldCount(text, ' ') == 1)
			{
				CommonService service = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
				// Only an exact code match is tried, with no active filter and no prefix fallback;
				// for example, "AB" matches only Code = 'AB'.
				DataTable table = service.GetDataTableFromSql("SELECT Oid FROM NationalSupplier WHERE Code = @p0", text);
				if (table.Rows.Count == 1)
				{
					Value = HelperObject.ObjectToInt(table.Rows[0]["Oid"]);
					return;
				}
			}
			HandleBrowse();
		}

		public override void HandleBrowse()
		{
			InHandleBrowse = true;
			this.Focus();
			CodeTableBrowse browse = CodeTableBrowse.ForGarleRix("NationalSupplier", "Name", row => new NationalSupplierDR(row));
			browse.Text = "National Supplier Browse";
			browse.InLookup = true;
			// Multi-field text goes only to the keywords box and single-field text only to the
			// code box; the other box is blanked.
			browse.upperCaseEdit_Code.Text = HelperString.FieldCount(textEditCode.Text, ' ') > 1 ? "" : textEditCode.Text;
			browse.upperCaseEdit_Keywords.Text = HelperString.FieldCount(textEditCode.Text, ' ') > 1 ? textEditCode.Text : "";
			browse.AcceptHandler = BrowseAcceptCallback;
			browse.CancelHandler = BrowseCancelCallback;
			browse.MdiParent = ParentForm.MdiParent;
			browse.MaximiseHeight = true;
			browse.Show();
		}

		public override void HandleClear()
		{
			Value = 0;
		}
	}
}
