/*
 * Gives typed access to one Company row, and can be created from a row, from the first row of a
 * table or from a data set. A static helper extends a table with string columns for the actual and
 * postal address text.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class CompanyDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CompanyDR));

		public CompanyDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Takes Rows[0], so the table must hold at least one row; an empty table makes the indexer
		/// throw IndexOutOfRangeException.
		/// </summary>
		public CompanyDR(DataTable table) : base(table.Rows[0])
		{
		}

		public CompanyDR(DataSet dataSet) : base(dataSet, "Company")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string TaxDepartmentNo { get { return this.GetString("TaxDepartmentNo"); } set { this.SetValue("TaxDepartmentNo", value); } }
		public string ContactDetails { get { return this.GetString("ContactDetails"); } set { this.SetValue("ContactDetails", value); } }
		/// <summary>
		/// Both address fields are stored as ints; the readable address text goes in the separate
		/// ActualAddress and PostalAddress string columns added below.
		/// </summary>
		public int ActualAddressContactPoint { get { return this.GetInt("ActualAddressContactPoint"); } set { this.SetValue("ActualAddressContactPoint", value); } }
		public int PostalAddressContactPoint { get { return this.GetInt("PostalAddressContactPoint"); } set { this.SetValue("PostalAddressContactPoint", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "ActualAddress", typeof(string));
			AddColumnToTable(table, "PostalAddress", typeof(string));
		}
	}
}
