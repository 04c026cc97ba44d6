/*
 * Gives typed access to one DiscountGroup row, and can be created from a row, a data set or the
 * first row of a table. A static builder returns a blank set. The Taldaza fields hold a code, a
 * maintained flag and four decimal discount percents (low, high, mean and mode), beside the plain
 * distribution percentage.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class DiscountGroupDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(DiscountGroupDR));

		public DiscountGroupDR(DataRow row) : base(row)
		{
		}

		public DiscountGroupDR(DataSet dataSet) : base(dataSet, "DiscountGroup")
		{
		}

		/// <summary>
		/// The first row of the table.
		/// </summary>
		public DiscountGroupDR(DataTable table) : base(table.Rows[0])
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		/// <summary>
		/// Rebate is a plain int column, and this class does not look up what it refers to.
		/// </summary>
		public int Rebate { get { return this.GetInt("Rebate"); } set { this.SetValue("Rebate", value); } }
		public string TaldazaRalbedorCode { get { return this.GetString("TaldazaRalbedorCode"); } set { this.SetValue("TaldazaRalbedorCode", value); } }
		public bool TaldazaMaintained { get { return this.GetBool("TaldazaMaintained"); } set { this.SetValue("TaldazaMaintained", value); } }
		public decimal TaldazaLowDiscountPercent { get { return this.GetDecimal("TaldazaLowDiscountPercent"); } set { this.SetValue("TaldazaLowDiscountPercent", value); } }
		public decimal TaldazaHighDiscountPercent { get { return this.GetDecimal("TaldazaHighDiscountPercent"); } set { this.SetValue("TaldazaHighDiscountPercent", value); } }
		public decimal TaldazaMeanDiscountPercent { get { return this.GetDecimal("TaldazaMeanDiscountPercent"); } set { this.SetValue("TaldazaMeanDiscountPercent", value); } }
		public decimal TaldazaModeDiscountPercent { get { return this.GetDecimal("TaldazaModeDiscountPercent"); } set { this.SetValue("TaldazaModeDiscountPercent", value); } }
		public decimal DistributionOfDiscountPercent { get { return this.GetDecimal("DistributionOfDiscountPercent"); } set { this.SetValue("DistributionOfDiscountPercent", value); } }

		/// <summary>
		/// A set holding one new row of the table, its columns and the display columns.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("DiscountGroup");
			AddColumnsToTable(table, DBColumnDefinitions);
			// The new row is added without setting any column. Unlike the ContactPoint builder, it
			// fills in no Active flag or date and carries whatever defaults the columns have.
			table.Rows.Add(table.NewRow());
			dataSet.Tables.Add(table);
			return dataSet;
		}
	}
}
