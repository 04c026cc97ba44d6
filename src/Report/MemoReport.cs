using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A communication printed as a memo: its date, type, description, who it is to and from, its
	/// body and the files attached.
	/// </summary>
	public class MemoReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Reads the communication of the set (a CommunicationEdit's or GetCommunicationDataSet's)
		/// with the names of its entity, person, staff member and type.
		/// </summary>
		public void Initialise(DataSet dataSet)
		{
			CommunicationDR communicationDR = new CommunicationDR(dataSet);
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable table = commonService.GetDataTableFromSql(
				"SELECT (SELECT Description FROM CommunicationType WHERE Oid = @p0) AS Type, (SELECT Description FROM Entity WHERE Oid = @p1) AS Entity,"
				+ " (SELECT COALESCE(GivenName + ' ', '') + COALESCE(FamilyName, '') FROM Person WHERE Oid = @p2) AS Person,"
				+ " (SELECT Description FROM Staff WHERE Oid = @p3) AS Staff",
				communicationDR.CommunicationType, communicationDR.Entity, communicationDR.Person, communicationDR.EnteredByStaff);
			DataTable memo = new DataTable("Memo");
			memo.Columns.Add("Field", typeof(string));
			memo.Columns.Add("Value", typeof(string));
			memo.Rows.Add("Date", communicationDR.EnteredDateTime == DateTime.MinValue ? "" : communicationDR.EnteredDateTime.ToString("dd-MMM-yyyy HH:mm"));
			memo.Rows.Add("Type", Convert.ToString(table.Rows[0]["Type"]));
			memo.Rows.Add("To", (Convert.ToString(table.Rows[0]["Person"]) + " " + Convert.ToString(table.Rows[0]["Entity"])).Trim());
			memo.Rows.Add("From", Convert.ToString(table.Rows[0]["Staff"]));
			memo.Rows.Add("Subject", communicationDR.Description);
			memo.Rows.Add("Body", communicationDR.BodyNotes);
			if (dataSet.Tables.Contains("CommunicationAttachment"))
			{
				foreach (DataRow row in dataSet.Tables["CommunicationAttachment"].Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						memo.Rows.Add("Attachment", new CommunicationAttachmentDR(row).PathAndFilename);
					}
				}
			}
			this.DataSource = memo;
			this.DisplayName = "Memo - " + communicationDR.Description;
		}
	}
}
