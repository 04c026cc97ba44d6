using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Picks a person by name: each word typed must be in the person's given, middle or family
	/// names; edits the one picked.
	/// </summary>
	public class PersonLookup : LookUp
	{
		public PersonLookup()
		{
			this.SelectStatementFormat = "SELECT COALESCE(GivenName + ' ', '') + COALESCE(MiddleNames + ' ', '') + COALESCE(FamilyName, '') AS Description FROM Person WHERE Oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		/// <summary>
		/// The active people whose names hold every word of the text.
		/// </summary>
		private DataTable FindPeople(string text)
		{
			string where = "Active = 1";
			object[] values = new object[HelperString.FieldCount(text, ' ')];
			for (int i = 0; i < values.Length; i++)
			{
				where += " AND COALESCE(GivenName, '') + ' ' + COALESCE(MiddleNames, '') + ' ' + COALESCE(FamilyName, '') LIKE @p" + i;
				values[i] = "%" + HelperString.Field(text, i, ' ') + "%";
			}
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			return service.GetDataTableFromSql("SELECT TOP 20 Oid FROM Person WHERE " + where + " ORDER BY FamilyName, GivenName", values);
		}

		public override void HandleLeaveWhenTextChanged()
		{
			this.HandleBrowse();
		}

		/// <summary>
		/// Takes the one person whose names hold the text typed; where several or none do, says so.
		/// </summary>
		public override void HandleBrowse()
		{
			string text = this.textEditCode.Text.Trim();
			if (text.Length == 0)
			{
				this.StatusStripText = "Type the person's names to find them";
				return;
			}
			DataTable people = this.FindPeople(text);
			if (people.Rows.Count == 1)
			{
				this.IntValue = HelperObject.ObjectToInt(people.Rows[0]["Oid"]);
				return;
			}
			this.StatusStripText = people.Rows.Count == 0 ? "No person is named " + text : "Several people are named " + text + ": type more of the name";
		}

		public void EditCompleteCallback(object callBackObject)
		{
			if (!this.IsDisposed)
			{
				ReloadValue();
			}
		}

		public override void HandleEdit()
		{
			try
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				PersonEdit windowEdit = new PersonEdit();
				windowEdit.MdiParent = this.ParentForm.MdiParent;
				windowEdit.DataSet = service.GetPersonDataSet(this.IntValue, true);
				windowEdit.AcceptHandler = this.EditCompleteCallback;
				windowEdit.Show();
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}
	}
}
