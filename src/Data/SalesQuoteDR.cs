/*
 * Wraps the header row of a sales quote with typed access to its columns, and builds a fresh data
 * set for a new quote. Enum fields are stored as ints and cast both ways, the three Won flags are
 * independent booleans, and the edit-lock fields are plain stored values. ConstructDataSet lays
 * out the quote, line and attachment tables from each type's column definitions. It gives the line
 * table the extra columns that SalesQuoteLineDR reads, and inserts one starting quote row.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A sales quote to a customer: its options and lines, how likely it is to be won, and whether it was won or lost.
	/// </summary>
	public class SalesQuoteDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SalesQuoteDR));

		public SalesQuoteDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Wraps a row of the set's SalesQuote table, which the base constructor finds from that
		/// table name.
		/// </summary>
		public SalesQuoteDR(DataSet dataSet) : base(dataSet, "SalesQuote")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public DateTime ExpiryDate { get { return this.GetDateTime("ExpiryDate"); } set { this.SetValue("ExpiryDate", value); } }
		public DateTime FollowUpDate { get { return this.GetDateTime("FollowUpDate"); } set { this.SetValue("FollowUpDate", value); } }
		public string ClientReferenceNo { get { return this.GetString("ClientReferenceNo"); } set { this.SetValue("ClientReferenceNo", value); } }
		/// <summary>
		/// The int is cast to the enum without a check, so a stored number that matches no named
		/// member comes back as an unnamed enum value rather than failing. The same holds for the
		/// enum properties below.
		/// </summary>
		public enumSalesQuoteType Type { get { return (enumSalesQuoteType)this.GetInt("Type"); } set { this.SetValue("Type", (int)value); } }
		public enumSalesQuoteStatus Status { get { return (enumSalesQuoteStatus)this.GetInt("Status"); } set { this.SetValue("Status", (int)value); } }
		public enumSalesQuoteProbability Probability { get { return (enumSalesQuoteProbability)this.GetInt("Probability"); } set { this.SetValue("Probability", (int)value); } }
		public enumSalesQuotePresentationOption PresentationOption { get { return (enumSalesQuotePresentationOption)this.GetInt("PresentationOption"); } set { this.SetValue("PresentationOption", (int)value); } }
		public enumReceivablePointsCalculationMethod PointsCalculationMethod { get { return (enumReceivablePointsCalculationMethod)this.GetInt("PointsCalculationMethod"); } set { this.SetValue("PointsCalculationMethod", (int)value); } }
		public enumSalesQuoteLossReason LossReason { get { return (enumSalesQuoteLossReason)this.GetInt("LossReason"); } set { this.SetValue("LossReason", (int)value); } }
		/// <summary>
		/// Three independent flags, one per option, each set on its own.
		/// </summary>
		public bool WonOptionA { get { return this.GetBool("WonOptionA"); } set { this.SetValue("WonOptionA", value); } }
		public bool WonOptionB { get { return this.GetBool("WonOptionB"); } set { this.SetValue("WonOptionB", value); } }
		public bool WonOptionC { get { return this.GetBool("WonOptionC"); } set { this.SetValue("WonOptionC", value); } }
		public string OverrideOptionADescription { get { return this.GetString("OverrideOptionADescription"); } set { this.SetValue("OverrideOptionADescription", value); } }
		public string OverrideOptionBDescription { get { return this.GetString("OverrideOptionBDescription"); } set { this.SetValue("OverrideOptionBDescription", value); } }
		public string OverrideOptionCDescription { get { return this.GetString("OverrideOptionCDescription"); } set { this.SetValue("OverrideOptionCDescription", value); } }
		public string ClientNotes { get { return this.GetString("ClientNotes"); } set { this.SetValue("ClientNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public int SalesOrder { get { return this.GetInt("SalesOrder"); } set { this.SetValue("SalesOrder", value); } }
		/// <summary>
		/// Stored values only; this class neither takes nor checks the lock.
		/// </summary>
		public int EditLockByUser { get { return this.GetInt("EditLockByUser"); } set { this.SetValue("EditLockByUser", value); } }
		public DateTime EditLockDateTime { get { return this.GetDateTime("EditLockDateTime"); } set { this.SetValue("EditLockDateTime", value); } }

		/// <summary>
		/// A set holding a new quote (one row) and its empty line and file attachment tables.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("SalesQuote");
			// The quote table's columns come from DBColumnDefinitions alone, with no extra
			// columns.
			AddColumnsToTable(table, DBColumnDefinitions);
			dataSet.Tables.Add(table);
			DataTable lineTable = new DataTable("SalesQuoteLine");
			AddColumnsToTable(lineTable, SalesQuoteLineDR.DBColumnDefinitions);
			// The line table also gets the stock code, description and LineAmounts columns that
			// SalesQuoteLineDR's properties read. The attachment table below gets only its DB
			// columns.
			SalesQuoteLineDR.AddNonDBColumnsToTable(lineTable);
			dataSet.Tables.Add(lineTable);
			DataTable attachmentTable = new DataTable("SalesQuoteFileAttachment");
			AddColumnsToTable(attachmentTable, SalesQuoteFileAttachmentDR.DBColumnDefinitions);
			dataSet.Tables.Add(attachmentTable);
			// The row is filled while still detached and only then added, so the table never holds
			// it without its Oid and entry time.
			SalesQuoteDR dr = new SalesQuoteDR(table.NewRow());
			// A new quote starts with Oid -1 and the entry time as local DateTime.Now; every other
			// column stays as NewRow gives it.
			dr.Oid = -1;
			dr.EnteredDateTime = DateTime.Now;
			table.Rows.Add(dr.Row);
			return dataSet;
		}
	}
}
