/*
 * Wraps one communication row and builds the data set a new communication starts from.
 * ConstructDataSet makes a Communication table with the stored and display columns, an empty
 * CommunicationAttachment table shaped by CommunicationAttachmentDR, and one row filled with
 * defaults, the given links and a staff member with matching display text. The display columns
 * have to be on the table before that row is filled, since the builder writes two of them by name.
 * OwnedBy and TransportMethod are exposed as enums cast from stored ints.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A communication with an entity, person, staff member or account: a memo, letter or e-mail, sent or received.
	/// </summary>
	public class CommunicationDR : VeldazoDR
	{
		/// <summary>
		/// Written out by hand; OwnedBy and TransportMethod are stored as int to match the enum
		/// casts in their properties.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("BodyNotes", typeof(string)),
			new DBColumnDefinition("InternalNotes", typeof(string)),
			new DBColumnDefinition("CommunicationType", typeof(int)),
			new DBColumnDefinition("Entity", typeof(int)),
			new DBColumnDefinition("Person", typeof(int)),
			new DBColumnDefinition("Staff", typeof(int)),
			new DBColumnDefinition("Account", typeof(int)),
			new DBColumnDefinition("EnteredByStaff", typeof(int)),
			new DBColumnDefinition("EnteredDateTime", typeof(DateTime)),
			new DBColumnDefinition("OwnedBy", typeof(int)),
			new DBColumnDefinition("OwnedByStaff", typeof(int)),
			new DBColumnDefinition("TransportMethod", typeof(int)),
			new DBColumnDefinition("TransportAddress", typeof(string)),
			new DBColumnDefinition("TransportDateTime", typeof(DateTime)),
			new DBColumnDefinition("DeleteDate", typeof(DateTime)),
			new DBColumnDefinition("Active", typeof(bool)),
		};

		public CommunicationDR(DataRow row) : base(row)
		{
		}

		public CommunicationDR(DataSet dataSet) : base(dataSet, "Communication")
		{
		}

		/// <summary>
		/// Takes the table's first row; an empty table makes the indexer throw.
		/// </summary>
		public CommunicationDR(DataTable table) : base(table.Rows[0])
		{
		}

		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string BodyNotes { get { return this.GetString("BodyNotes"); } set { this.SetValue("BodyNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public int CommunicationType { get { return this.GetInt("CommunicationType"); } set { this.SetValue("CommunicationType", value); } }
		public int Entity { get { return this.GetInt("Entity"); } set { this.SetValue("Entity", value); } }
		public int Person { get { return this.GetInt("Person"); } set { this.SetValue("Person", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public enumOwnedBy OwnedBy { get { return (enumOwnedBy)this.GetInt("OwnedBy"); } set { this.SetValue("OwnedBy", (int)value); } }
		public int OwnedByStaff { get { return this.GetInt("OwnedByStaff"); } set { this.SetValue("OwnedByStaff", value); } }
		public enumCommunicationTransportMethod TransportMethod { get { return (enumCommunicationTransportMethod)this.GetInt("TransportMethod"); } set { this.SetValue("TransportMethod", (int)value); } }
		public string TransportAddress { get { return this.GetString("TransportAddress"); } set { this.SetValue("TransportAddress", value); } }
		public DateTime TransportDateTime { get { return this.GetDateTime("TransportDateTime"); } set { this.SetValue("TransportDateTime", value); } }
		public DateTime DeleteDate { get { return this.GetDateTime("DeleteDate"); } set { this.SetValue("DeleteDate", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// A new communication for the manager's memo type, tied to the entity and person of the
		/// sets given (either may be null) and entered by the staff member of the staff set (the
		/// signed-in staff member where none is given), in a set with an empty CommunicationAttachment
		/// table.
		/// </summary>
		public static DataSet ConstructDataSet(CommunicationManagerDR communicationManagerDR, DataSet entityDataSet, DataSet personDataSet, DataSet staffDataSet)
		{
			// Columns go onto each table before it joins the set, and the attachment table gets
			// only its stored columns, with no display columns and no rows.
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("Communication");
			AddColumnsToTable(table, DBColumnDefinitions);
			AddNonDBColumnsToTable(table);
			dataSet.Tables.Add(table);
			DataTable attachmentTable = new DataTable("CommunicationAttachment");
			AddColumnsToTable(attachmentTable, CommunicationAttachmentDR.DBColumnDefinitions);
			dataSet.Tables.Add(attachmentTable);

			// The row is added to the table before being wrapped and filled, so every setter below
			// writes into a row already in the set.
			DataRow row = table.NewRow();
			table.Rows.Add(row);
			CommunicationDR communicationDR = new CommunicationDR(row);
			communicationDR.Active = true;
			communicationDR.Description = "";
			communicationDR.BodyNotes = "";
			// Stamped with local time at the moment the set is built.
			communicationDR.EnteredDateTime = DateTime.Now;
			communicationDR.TransportMethod = enumCommunicationTransportMethod.DoNotSend;
			communicationDR.OwnedBy = enumOwnedBy.Staff;
			// With no manager, CommunicationType is never set and keeps whatever the new row
			// holds.
			if (communicationManagerDR != null)
			{
				communicationDR.CommunicationType = communicationManagerDR.MemoType;
			}
			// Linking needs an Entity table with at least one row, otherwise Entity is left unset;
			// the Oid comes from the EntityDR built on that set, and Person works the same way
			// with the Person table.
			if (entityDataSet != null && entityDataSet.Tables.Contains("Entity") && entityDataSet.Tables["Entity"].Rows.Count > 0)
			{
				communicationDR.Entity = new EntityDR(entityDataSet).Oid;
			}
			if (personDataSet != null && personDataSet.Tables.Contains("Person") && personDataSet.Tables["Person"].Rows.Count > 0)
			{
				communicationDR.Person = new PersonDR(personDataSet).Oid;
			}
			// Both values are fetched up front as the fallback and then replaced together from the
			// Staff row, so the Oid and description always come from the same source.
			int staffOid = ClientApplicationManager.Instance.StaffOid;
			string staffDescription = ClientApplicationManager.Instance.StaffDescription;
			if (staffDataSet != null && staffDataSet.Tables.Contains("Staff") && staffDataSet.Tables["Staff"].Rows.Count > 0)
			{
				DataRow staffRow = staffDataSet.Tables["Staff"].Rows[0];
				// Read straight from the first Staff row: Convert.ToInt32 throws if Oid holds
				// DBNull, while Convert.ToString turns DBNull into an empty string.
				staffOid = Convert.ToInt32(staffRow["Oid"]);
				staffDescription = Convert.ToString(staffRow["Description"]);
			}
			// One staff Oid fills both EnteredByStaff and OwnedByStaff, in line with OwnedBy being
			// set to Staff above.
			communicationDR.EnteredByStaff = staffOid;
			communicationDR.OwnedByStaff = staffOid;
			// These two display columns exist only because AddNonDBColumnsToTable ran above, and
			// writing them to a table without them fails; OwnedByStaffDescription and
			// TypeDescription are left unfilled.
			row["EnteredByStaffDescription"] = staffDescription;
			row["StaffDescription"] = staffDescription;
			return dataSet;
		}

		/// <summary>
		/// The display columns that lists of communications show beside the stored ones.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// Only adds the four text columns to the given table; filling them is left to the
			// caller, and ConstructDataSet fills two of them.
			AddColumnToTable(table, "TypeDescription", typeof(string));
			AddColumnToTable(table, "StaffDescription", typeof(string));
			AddColumnToTable(table, "EnteredByStaffDescription", typeof(string));
			AddColumnToTable(table, "OwnedByStaffDescription", typeof(string));
		}
	}
}
