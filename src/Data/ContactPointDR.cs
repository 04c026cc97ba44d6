/*
 * Wraps one ContactPoint row and turns its stored address pieces into display text. AddressParts
 * trims the five address fields and drops the blank ones. Address and SingleLineAddress join that
 * same list, with line breaks or with commas. SetAddressRow first makes sure the table has the
 * four display columns, then writes the joined strings and the type's enum name into them.
 * ConstructDataSet builds a new set with one row from the hand-written column list; that set has
 * no display columns until SetAddressRow adds them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Veldazo
{
	public class ContactPointDR : VeldazoDR
	{
		/// <summary>
		/// This list is written out by hand, so it alone decides the columns ConstructDataSet
		/// creates. A new stored property needs an entry here with the same name and the type its
		/// getter reads; Type and Country are int.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Type", typeof(int)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("DeliveryAddress", typeof(string)),
			new DBColumnDefinition("Street", typeof(string)),
			new DBColumnDefinition("Suburb", typeof(string)),
			new DBColumnDefinition("City", typeof(string)),
			new DBColumnDefinition("PostCode", typeof(string)),
			new DBColumnDefinition("Country", typeof(int)),
			new DBColumnDefinition("EnteredDate", typeof(DateTime)),
			new DBColumnDefinition("NumberYears", typeof(int)),
			new DBColumnDefinition("Active", typeof(bool)),
			new DBColumnDefinition("Entity", typeof(int)),
			new DBColumnDefinition("Person", typeof(int)),
			new DBColumnDefinition("Staff", typeof(int)),
		};

		public ContactPointDR(DataRow row) : base(row)
		{
		}

		public ContactPointDR(DataSet dataSet) : base(dataSet, "ContactPoint")
		{
		}

		/// <summary>
		/// The column holds an int. Casting it back yields an enum value even when no name matches,
		/// and TypeName then shows that value as a number.
		/// </summary>
		public enumContactPointType Type { get { return (enumContactPointType)this.GetInt("Type"); } set { this.SetValue("Type", (int)value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string DeliveryAddress { get { return this.GetString("DeliveryAddress"); } set { this.SetValue("DeliveryAddress", value); } }
		public string Street { get { return this.GetString("Street"); } set { this.SetValue("Street", value); } }
		public string Suburb { get { return this.GetString("Suburb"); } set { this.SetValue("Suburb", value); } }
		public string City { get { return this.GetString("City"); } set { this.SetValue("City", value); } }
		public string PostCode { get { return this.GetString("PostCode"); } set { this.SetValue("PostCode", value); } }
		public int Country { get { return this.GetInt("Country"); } set { this.SetValue("Country", value); } }
		public DateTime EnteredDate { get { return this.GetDateTime("EnteredDate"); } set { this.SetValue("EnteredDate", value); } }
		public int NumberYears { get { return this.GetInt("NumberYears"); } set { this.SetValue("NumberYears", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public int Entity { get { return this.GetInt("Entity"); } set { this.SetValue("Entity", value); } }
		public int Person { get { return this.GetInt("Person"); } set { this.SetValue("Person", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }

		/// <summary>
		/// The address on separate lines (delivery address, street, suburb, city and post code),
		/// blank parts left out; for a phone, fax or e-mail just the number or address.
		/// </summary>
		public string Address
		{
			get { return string.Join("\r\n", this.AddressParts()); }
		}

		/// <summary>
		/// The address parts on one line, separated by commas.
		/// </summary>
		public string SingleLineAddress
		{
			get { return string.Join(", ", this.AddressParts()); }
		}

		private string[] AddressParts()
		{
			List<string> parts = new List<string>();
			// The order in this array fixes the order of the lines in Address and of the items in
			// SingleLineAddress.
			foreach (string part in new string[] { this.DeliveryAddress, this.Street, this.Suburb, this.City, this.PostCode })
			{
				// The null check runs before Trim, so a null part is skipped without throwing.
				// Whitespace-only parts are dropped and kept parts are trimmed. For example,
				// DeliveryAddress " ", Street "1 Main St ", an empty Suburb, City "Town" and
				// PostCode "123" give three parts, so SingleLineAddress is "1 Main St, Town, 123".
				// When every part is blank, the array is empty and both joins return an empty
				// string.
				if (!string.IsNullOrEmpty(part) && part.Trim().Length > 0)
				{
					parts.Add(part.Trim());
				}
			}
			return parts.ToArray();
		}

		/// <summary>
		/// Fills the row's display columns (Address, SingleLineAddress, TypeDescription, TypeString)
		/// from its stored columns, adding those columns to the table where it lacks them.
		/// </summary>
		public void SetAddressRow()
		{
			// This must run before the SetValue calls below, which write to display columns that
			// the stored table does not have.
			AddNonDBColumnsToTable(this.row.Table);
			this.SetValue("Address", this.Address);
			// The column name comes from an enumContactPointDR member name both here and in
			// AddNonDBColumnsToTable. Both places must use the same expression, or the write
			// misses the added column.
			this.SetValue(enumContactPointDR.SingleLineAddress.ToString(), this.SingleLineAddress);
			this.SetValue(enumContactPointDR.TypeDescription.ToString(), this.TypeName);
			this.SetValue("TypeString", this.TypeName);
		}

		/// <summary>
		/// The first name of the type (its other names stand for the same value).
		/// </summary>
		public string TypeName
		{
			get
			{
				// Enum constants are public static fields, so this walks them and returns the
				// first name whose boxed value equals Type. A value with no matching field falls
				// through to Type.ToString(), which gives the number, for example "99".
				foreach (FieldInfo name in typeof(enumContactPointType).GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					if (this.Type.Equals(name.GetValue(null)))
					{
						return name.Name;
					}
				}
				return this.Type.ToString();
			}
		}

		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "Address", typeof(string));
			AddColumnToTable(table, enumContactPointDR.SingleLineAddress.ToString(), typeof(string));
			AddColumnToTable(table, enumContactPointDR.TypeDescription.ToString(), typeof(string));
			AddColumnToTable(table, "TypeString", typeof(string));
		}

		/// <summary>
		/// A set whose ContactPoint table holds one new active row.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			// The table joins the set and the row joins the table before ContactPointDR sets
			// Active and EnteredDate. The caller reads that row back as
			// Tables["ContactPoint"].Rows[0].
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("ContactPoint");
			AddColumnsToTable(table, DBColumnDefinitions);
			dataSet.Tables.Add(table);
			DataRow row = table.NewRow();
			table.Rows.Add(row);
			ContactPointDR contactPointDR = new ContactPointDR(row);
			contactPointDR.Active = true;
			contactPointDR.EnteredDate = DateTime.Now;
			return dataSet;
		}
	}
}
