/*
 * Look-up of a GarleRix group by oid. A typed code is resolved directly when it matches exactly
 * one group within the linked category. Otherwise a browse window opens, filtered the same way,
 * and the row accepted there sets Value through BrowseAcceptCallback.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Look-up of the price file's groups (in its own database), limited to the category of the
	/// category look-up it is joined to, when that holds one.
	/// </summary>
	public class GarleRixGroupLookUp : LookUp
	{
		public GarleRixCategoryLookUp GarleRixCategoryLookUp;

		public GarleRixGroupLookUp()
		{
			// Gives the text shown for the chosen oid: its code and description joined by a space.
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM GarleRixGroup WHERE oid = {0}";
			// The factory is fetched only outside design mode, so the designer does not touch
			// ClientApplicationManager.Instance.
			if (!DesignMode)
				Factory = ClientApplicationManager.Instance.GarleRixFactory;
			buttonEdit.Enabled = false;
		}

		private int CategoryOid
		{
			// Zero means no category. Both the query and the browse condition treat zero as no
			// limit.
			get { return this.GarleRixCategoryLookUp == null ? 0 : this.GarleRixCategoryLookUp.IntValue; }
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// The browse flag is cleared first, and a look-up that has already been disposed
			// ignores the result.
			InHandleBrowse = false;
			if (IsDisposed)
				return;
			GarleRixGroupDR dr = callbackObject as GarleRixGroupDR;
			if (dr != null)
			{
				Value = dr.Oid;
				ChechAndCallHandleSearchThisControlInABrowseWindow();
			}
		}

		public override void HandleLeaveWhenTextChanged()
		{
			string text = textEditCode.Text;
			// Only a single word is tried as a code. Several words go to the browse window as
			// keywords instead.
			if (!string.IsNullOrEmpty(text) && HelperString.FieldCount(text, ' ') == 1)
			{
				CommonService service = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
				// When CategoryOid is 0, "@p1 = 0" makes the category test pass for every group.
				DataTable table = service.GetDataTableFromSql("SELECT Oid FROM GarleRixGroup WHERE Code = @p0 AND (@p1 = 0 OR GarleRixCategory = @p1)", text, this.CategoryOid);
				// No match, or the same code matching several groups, falls through to the browse
				// window.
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
			CodeTableBrowse browse = CodeTableBrowse.ForGarleRix("GarleRixGroup", "Description", row => new GarleRixGroupDR(row));
			browse.Text = "GarleRix Group Browse";
			// The category oid is an int, so it goes straight into the condition text.
			browse.Condition = this.CategoryOid > 0 ? " AND GarleRixCategory = " + this.CategoryOid : "";
			browse.InLookup = true;
			// One word seeds the browse's code box, and several words seed its keywords box.
			browse.upperCaseEdit_Code.Text = HelperString.FieldCount(textEditCode.Text, ' ') > 1 ? "" : textEditCode.Text;
			browse.upperCaseEdit_Keywords.Text = HelperString.FieldCount(textEditCode.Text, ' ') > 1 ? textEditCode.Text : "";
			browse.AcceptHandler = BrowseAcceptCallback;
			browse.CancelHandler = BrowseCancelCallback;
			// The browse opens in the MDI parent of the form holding this look-up, so ParentForm
			// must be set.
			browse.MdiParent = ParentForm.MdiParent;
			browse.MaximiseHeight = true;
			browse.Show();
		}

		public override void HandleClear()
		{
			// Clearing sets Value to 0, meaning no group.
			Value = 0;
		}
	}
}
