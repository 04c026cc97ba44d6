/*
 * Wraps one Entity row and turns its contact point references into address text.
 * GetContactPointFromTable matches the int contact point fields against the Oid of rows in a
 * ContactPoint table, skipping deleted rows and treating zero or less as none. GetAddress turns a
 * match into ContactPointDR.Address and a miss into an empty string. The actual address, postal
 * address and work phone getters are thin calls into GetAddress. Their static DataSet forms first
 * build the entity from the set and take its ContactPoint table.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// An entity: a customer, supplier or other party, organisation or individual, with its contact points and people.
	/// </summary>
	public class EntityDR : VeldazoDR
	{
		/// <summary>
		/// This list is written by hand, so every property below needs an entry here with the same
		/// name. Type is declared as int because its property stores the enum as its int value.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Code", typeof(string)),
			new DBColumnDefinition("SecondaryCode", typeof(string)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("Type", typeof(int)),
			new DBColumnDefinition("Active", typeof(bool)),
			new DBColumnDefinition("InternalNotes", typeof(string)),
			new DBColumnDefinition("Branch", typeof(int)),
			new DBColumnDefinition("Staff", typeof(int)),
			new DBColumnDefinition("Country", typeof(int)),
			new DBColumnDefinition("Occupation", typeof(int)),
			new DBColumnDefinition("Organisation", typeof(int)),
			new DBColumnDefinition("CompanyOrganisationName", typeof(string)),
			new DBColumnDefinition("CompanyOrganisationNo", typeof(string)),
			new DBColumnDefinition("ExternalIdentityNo", typeof(string)),
			new DBColumnDefinition("TaxDepartmentNo", typeof(string)),
			new DBColumnDefinition("TradingName", typeof(string)),
			new DBColumnDefinition("WebAddress", typeof(string)),
			new DBColumnDefinition("Password", typeof(string)),
			new DBColumnDefinition("NationalEntity", typeof(bool)),
			new DBColumnDefinition("CreditRating", typeof(int)),
			new DBColumnDefinition("GoneNoAddress", typeof(bool)),
			new DBColumnDefinition("DateTradingAgreementSigned", typeof(DateTime)),
			new DBColumnDefinition("EnteredDateTime", typeof(DateTime)),
			new DBColumnDefinition("LastMarketingLetter", typeof(int)),
			new DBColumnDefinition("LastMarketingLetterDate", typeof(DateTime)),
			new DBColumnDefinition("NextMarketingLetter", typeof(int)),
			new DBColumnDefinition("NextMarketingLetterDate", typeof(DateTime)),
			new DBColumnDefinition("PrimaryContact", typeof(int)),
			new DBColumnDefinition("ActualAddressContactPoint", typeof(int)),
			new DBColumnDefinition("PostalAddressContactPoint", typeof(int)),
			new DBColumnDefinition("EmailContactPoint", typeof(int)),
			new DBColumnDefinition("FaxContactPoint", typeof(int)),
			new DBColumnDefinition("HomePhoneContactPoint", typeof(int)),
			new DBColumnDefinition("MobilePhoneContactPoint", typeof(int)),
			new DBColumnDefinition("WorkPhoneContactPoint", typeof(int)),
			new DBColumnDefinition("PreferredTransportContactPoint", typeof(int)),
			new DBColumnDefinition("WithholdingTax", typeof(int)),
			new DBColumnDefinition("Audit", typeof(int)),
		};

		public EntityDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Gives the base class the table name Entity; the static address helpers below rely on
		/// this constructor to find the entity's row.
		/// </summary>
		public EntityDR(DataSet dataSet) : base(dataSet, "Entity")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string SecondaryCode { get { return this.GetString("SecondaryCode"); } set { this.SetValue("SecondaryCode", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		/// <summary>
		/// An int with no matching enum name still casts to enumEntityType without error.
		/// </summary>
		public enumEntityType Type { get { return (enumEntityType)this.GetInt("Type"); } set { this.SetValue("Type", (int)value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int Country { get { return this.GetInt("Country"); } set { this.SetValue("Country", value); } }
		public int Occupation { get { return this.GetInt("Occupation"); } set { this.SetValue("Occupation", value); } }
		public int Organisation { get { return this.GetInt("Organisation"); } set { this.SetValue("Organisation", value); } }
		public string CompanyOrganisationName { get { return this.GetString("CompanyOrganisationName"); } set { this.SetValue("CompanyOrganisationName", value); } }
		public string CompanyOrganisationNo { get { return this.GetString("CompanyOrganisationNo"); } set { this.SetValue("CompanyOrganisationNo", value); } }
		public string ExternalIdentityNo { get { return this.GetString("ExternalIdentityNo"); } set { this.SetValue("ExternalIdentityNo", value); } }
		public string TaxDepartmentNo { get { return this.GetString("TaxDepartmentNo"); } set { this.SetValue("TaxDepartmentNo", value); } }
		public string TradingName { get { return this.GetString("TradingName"); } set { this.SetValue("TradingName", value); } }
		public string WebAddress { get { return this.GetString("WebAddress"); } set { this.SetValue("WebAddress", value); } }
		public string Password { get { return this.GetString("Password"); } set { this.SetValue("Password", value); } }
		public bool NationalEntity { get { return this.GetBool("NationalEntity"); } set { this.SetValue("NationalEntity", value); } }
		public int CreditRating { get { return this.GetInt("CreditRating"); } set { this.SetValue("CreditRating", value); } }
		public bool GoneNoAddress { get { return this.GetBool("GoneNoAddress"); } set { this.SetValue("GoneNoAddress", value); } }
		public DateTime DateTradingAgreementSigned { get { return this.GetDateTime("DateTradingAgreementSigned"); } set { this.SetValue("DateTradingAgreementSigned", value); } }
		/// <summary>
		/// EnteredDateTime and the other DateTime fields are read through GetDateTime, and this
		/// class does no time zone conversion on them.
		/// </summary>
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public int LastMarketingLetter { get { return this.GetInt("LastMarketingLetter"); } set { this.SetValue("LastMarketingLetter", value); } }
		public DateTime LastMarketingLetterDate { get { return this.GetDateTime("LastMarketingLetterDate"); } set { this.SetValue("LastMarketingLetterDate", value); } }
		public int NextMarketingLetter { get { return this.GetInt("NextMarketingLetter"); } set { this.SetValue("NextMarketingLetter", value); } }
		public DateTime NextMarketingLetterDate { get { return this.GetDateTime("NextMarketingLetterDate"); } set { this.SetValue("NextMarketingLetterDate", value); } }
		public int PrimaryContact { get { return this.GetInt("PrimaryContact"); } set { this.SetValue("PrimaryContact", value); } }
		/// <summary>
		/// GetActualAddress, GetPostalAddress and GetWorkPhone look up ActualAddressContactPoint,
		/// PostalAddressContactPoint and WorkPhoneContactPoint by Oid; a value of zero or less
		/// gives an empty string there.
		/// </summary>
		public int ActualAddressContactPoint { get { return this.GetInt("ActualAddressContactPoint"); } set { this.SetValue("ActualAddressContactPoint", value); } }
		public int PostalAddressContactPoint { get { return this.GetInt("PostalAddressContactPoint"); } set { this.SetValue("PostalAddressContactPoint", value); } }
		public int EmailContactPoint { get { return this.GetInt("EmailContactPoint"); } set { this.SetValue("EmailContactPoint", value); } }
		public int FaxContactPoint { get { return this.GetInt("FaxContactPoint"); } set { this.SetValue("FaxContactPoint", value); } }
		public int HomePhoneContactPoint { get { return this.GetInt("HomePhoneContactPoint"); } set { this.SetValue("HomePhoneContactPoint", value); } }
		public int MobilePhoneContactPoint { get { return this.GetInt("MobilePhoneContactPoint"); } set { this.SetValue("MobilePhoneContactPoint", value); } }
		public int WorkPhoneContactPoint { get { return this.GetInt("WorkPhoneContactPoint"); } set { this.SetValue("WorkPhoneContactPoint", value); } }
		public int PreferredTransportContactPoint { get { return this.GetInt("PreferredTransportContactPoint"); } set { this.SetValue("PreferredTransportContactPoint", value); } }
		/// <summary>
		/// WithholdingTax and Audit are int columns, and nothing in this class looks up what they
		/// point to.
		/// </summary>
		public int WithholdingTax { get { return this.GetInt("WithholdingTax"); } set { this.SetValue("WithholdingTax", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }

		/// <summary>
		/// The contact point of that Oid in the set's ContactPoint table, null where there is none.
		/// </summary>
		public static ContactPointDR GetContactPointFromDataSet(DataSet dataSet, int contactPointOid)
		{
			// The table is checked first, so a set without a ContactPoint table gives null rather
			// than an exception.
			return dataSet.Tables.Contains("ContactPoint") ? GetContactPointFromTable(dataSet.Tables["ContactPoint"], contactPointOid) : null;
		}

		public static ContactPointDR GetContactPointFromTable(DataTable contactPointTable, int contactPointOid)
		{
			// An Oid of zero or less returns null at once, so no row is read for an unset
			// reference.
			if (contactPointOid > 0)
			{
				foreach (DataRow row in contactPointTable.Rows)
				{
					// Deleted rows are skipped before Oid is read, because reading the current
					// values of a deleted DataRow throws DeletedRowInaccessibleException. The scan
					// is linear and returns the first match in row order, so a duplicated Oid
					// resolves to the earlier row.
					if (row.RowState != DataRowState.Deleted && new ContactPointDR(row).Oid == contactPointOid)
					{
						// Returns a new wrapper over the matched row; the wrapper built for the
						// comparison is discarded.
						return new ContactPointDR(row);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// All the address getters go through this one method, so they all apply the same not-found
		/// rule.
		/// </summary>
		private static string GetAddress(DataTable contactPointTable, int contactPointOid)
		{
			ContactPointDR contactPointDR = GetContactPointFromTable(contactPointTable, contactPointOid);
			// A missing contact point gives an empty string rather than null, so callers can
			// display or join the result directly. For example, with PostalAddressContactPoint 0,
			// GetPostalAddress returns "".
			return contactPointDR == null ? "" : contactPointDR.Address;
		}

		/// <summary>
		/// The actual address of the set's first entity, from its ContactPoint table.
		/// </summary>
		public static string GetActualAddress(DataSet dataSet)
		{
			// Unlike GetContactPointFromDataSet, this passes Tables["ContactPoint"] without
			// checking it. The indexer gives null when the set lacks that table, so the set must
			// hold it whenever the entity's contact point is above zero.
			return new EntityDR(dataSet).GetActualAddress(dataSet.Tables["ContactPoint"]);
		}

		public static string GetPostalAddress(DataSet dataSet)
		{
			return new EntityDR(dataSet).GetPostalAddress(dataSet.Tables["ContactPoint"]);
		}

		/// <summary>
		/// The instance forms take the ContactPoint table directly, so a caller that already holds
		/// the table skips the set lookup.
		/// </summary>
		public string GetActualAddress(DataTable contactPointTable)
		{
			return GetAddress(contactPointTable, this.ActualAddressContactPoint);
		}

		public string GetPostalAddress(DataTable contactPointTable)
		{
			return GetAddress(contactPointTable, this.PostalAddressContactPoint);
		}

		public string GetWorkPhone(DataTable contactPointTable)
		{
			// Reuses GetAddress, so a phone contact point is formatted by ContactPointDR.Address
			// and an unset one gives an empty string.
			return GetAddress(contactPointTable, this.WorkPhoneContactPoint);
		}
	}
}
