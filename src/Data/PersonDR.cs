/*
 * Wraps a person row and resolves the person's contact point columns into rows of a separate
 * ContactPoint table. Each contact point property holds an int that the static lookups match
 * against ContactPoint Oids, scanning the table and skipping deleted rows; the address helpers
 * turn a failed lookup into an empty string. The static DataSet overloads build the person from
 * the set and then take that set's ContactPoint table, so both tables must be in the same set.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class PersonDR : VeldazoDR
	{
		/// <summary>
		/// Listed by hand rather than taken from the type, so a new column needs both an entry here
		/// and a property below. Enum columns such as Gender are declared as int because their
		/// properties cast to and from int.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Title", typeof(string)),
			new DBColumnDefinition("GivenName", typeof(string)),
			new DBColumnDefinition("MiddleNames", typeof(string)),
			new DBColumnDefinition("FamilyName", typeof(string)),
			new DBColumnDefinition("Salutation", typeof(string)),
			new DBColumnDefinition("Position", typeof(string)),
			new DBColumnDefinition("BirthDate", typeof(DateTime)),
			new DBColumnDefinition("DeceasedDate", typeof(DateTime)),
			new DBColumnDefinition("DriversLicenseNo", typeof(string)),
			new DBColumnDefinition("Gender", typeof(int)),
			new DBColumnDefinition("MaritalStatus", typeof(int)),
			new DBColumnDefinition("AddressStatus", typeof(int)),
			new DBColumnDefinition("Active", typeof(bool)),
			new DBColumnDefinition("ActualAddressContactPoint", typeof(int)),
			new DBColumnDefinition("PostalAddressContactPoint", typeof(int)),
			new DBColumnDefinition("EmailContactPoint", typeof(int)),
			new DBColumnDefinition("FaxContactPoint", typeof(int)),
			new DBColumnDefinition("HomePhoneContactPoint", typeof(int)),
			new DBColumnDefinition("MobilePhoneContactPoint", typeof(int)),
			new DBColumnDefinition("WorkPhoneContactPoint", typeof(int)),
			new DBColumnDefinition("PreferredTransportContactPoint", typeof(int)),
		};

		public PersonDR(DataRow row) : base(row)
		{
		}

		public PersonDR(DataSet dataSet) : base(dataSet, "Person")
		{
		}

		public string Title { get { return this.GetString("Title"); } set { this.SetValue("Title", value); } }
		public string GivenName { get { return this.GetString("GivenName"); } set { this.SetValue("GivenName", value); } }
		public string MiddleNames { get { return this.GetString("MiddleNames"); } set { this.SetValue("MiddleNames", value); } }
		public string FamilyName { get { return this.GetString("FamilyName"); } set { this.SetValue("FamilyName", value); } }
		public string Salutation { get { return this.GetString("Salutation"); } set { this.SetValue("Salutation", value); } }
		public string Position { get { return this.GetString("Position"); } set { this.SetValue("Position", value); } }
		public DateTime BirthDate { get { return this.GetDateTime("BirthDate"); } set { this.SetValue("BirthDate", value); } }
		public DateTime DeceasedDate { get { return this.GetDateTime("DeceasedDate"); } set { this.SetValue("DeceasedDate", value); } }
		public string DriversLicenseNo { get { return this.GetString("DriversLicenseNo"); } set { this.SetValue("DriversLicenseNo", value); } }
		public enumGender Gender { get { return (enumGender)this.GetInt("Gender"); } set { this.SetValue("Gender", (int)value); } }
		public enumMaritalStatus MaritalStatus { get { return (enumMaritalStatus)this.GetInt("MaritalStatus"); } set { this.SetValue("MaritalStatus", (int)value); } }
		public enumAddressStatus AddressStatus { get { return (enumAddressStatus)this.GetInt("AddressStatus"); } set { this.SetValue("AddressStatus", (int)value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public int ActualAddressContactPoint { get { return this.GetInt("ActualAddressContactPoint"); } set { this.SetValue("ActualAddressContactPoint", value); } }
		public int PostalAddressContactPoint { get { return this.GetInt("PostalAddressContactPoint"); } set { this.SetValue("PostalAddressContactPoint", value); } }
		public int EmailContactPoint { get { return this.GetInt("EmailContactPoint"); } set { this.SetValue("EmailContactPoint", value); } }
		public int FaxContactPoint { get { return this.GetInt("FaxContactPoint"); } set { this.SetValue("FaxContactPoint", value); } }
		public int HomePhoneContactPoint { get { return this.GetInt("HomePhoneContactPoint"); } set { this.SetValue("HomePhoneContactPoint", value); } }
		public int MobilePhoneContactPoint { get { return this.GetInt("MobilePhoneContactPoint"); } set { this.SetValue("MobilePhoneContactPoint", value); } }
		public int WorkPhoneContactPoint { get { return this.GetInt("WorkPhoneContactPoint"); } set { this.SetValue("WorkPhoneContactPoint", value); } }
		public int PreferredTransportContactPoint { get { return this.GetInt("PreferredTransportContactPoint"); } set { this.SetValue("PreferredTransportContactPoint", value); } }

		/// <summary>
		/// The contact point of that Oid in the set's ContactPoint table, null where there is none.
		/// </summary>
		public static ContactPointDR GetContactPointFromDataSet(DataSet dataSet, int contactPointOid)
		{
			// A set without a ContactPoint table gives null instead of an exception, so callers
			// must test the result before reading it.
			return dataSet.Tables.Contains("ContactPoint") ? GetContactPointFromTable(dataSet.Tables["ContactPoint"], contactPointOid) : null;
		}

		public static ContactPointDR GetContactPointFromTable(DataTable contactPointTable, int contactPointOid)
		{
			// A zero or negative Oid returns null at once without touching the table, so the table
			// is only dereferenced when the Oid is positive.
			if (contactPointOid > 0)
			{
				foreach (DataRow row in contactPointTable.Rows)
				{
					// Deleted rows are skipped because reading their current values throws
					// DeletedRowInaccessibleException. The first live row with the Oid wins, so a
					// duplicate Oid later in the table is never returned.
					if (row.RowState != DataRowState.Deleted && new ContactPointDR(row).Oid == contactPointOid)
					{
						return new ContactPointDR(row);
					}
				}
			}
			return null;
		}

		private static string GetAddress(DataTable contactPointTable, int contactPointOid)
		{
			ContactPointDR contactPointDR = GetContactPointFromTable(contactPointTable, contactPointOid);
			// A missing contact point becomes an empty string, so an unset address and an empty
			// stored address look the same to callers.
			return contactPointDR == null ? "" : contactPointDR.Address;
		}

		/// <summary>
		/// The actual address of the set's first person, from its ContactPoint table.
		/// </summary>
		public static string GetActualAddress(DataSet dataSet)
		{
			// The set must hold a ContactPoint table whenever the person's actual address Oid is
			// positive. The string indexer yields null for a missing table, so an Oid of 12 makes
			// the scan read Rows of null and throw, while an Oid of 0 gives an empty string.
			return new PersonDR(dataSet).GetActualAddress(dataSet.Tables["ContactPoint"]);
		}

		public static string GetPostalAddress(DataSet dataSet)
		{
			return new PersonDR(dataSet).GetPostalAddress(dataSet.Tables["ContactPoint"]);
		}

		public string GetActualAddress(DataTable contactPointTable)
		{
			return GetAddress(contactPointTable, this.ActualAddressContactPoint);
		}

		public string GetPostalAddress(DataTable contactPointTable)
		{
			return GetAddress(contactPointTable, this.PostalAddressContactPoint);
		}

		/// <summary>
		/// Goes through the same lookup as the address getters. It returns the matched contact
		/// point's Address text, or an empty string when the work phone Oid finds no row.
		/// </summary>
		public string GetWorkPhone(DataTable contactPointTable)
		{
			return GetAddress(contactPointTable, this.WorkPhoneContactPoint);
		}
	}
}
