/*
 * Wraps one line of a matrix: a band set by minimum and maximum amounts, with a base amount, a
 * minimum, a maximum and a rate, all decimals read and written by column name.
 */
using System.Data;

namespace Veldazo
{
	public class MatrixLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(MatrixLineDR));

		public MatrixLineDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Matrix holds the int of the matrix this line belongs to, so many lines can share one
		/// value.
		/// </summary>
		public int Matrix { get { return this.GetInt("Matrix"); } set { this.SetValue("Matrix", value); } }
		public decimal BandMinimumAmount { get { return this.GetDecimal("BandMinimumAmount"); } set { this.SetValue("BandMinimumAmount", value); } }
		public decimal BandMaximumAmount { get { return this.GetDecimal("BandMaximumAmount"); } set { this.SetValue("BandMaximumAmount", value); } }
		public decimal BaseAmount { get { return this.GetDecimal("BaseAmount"); } set { this.SetValue("BaseAmount", value); } }
		public decimal MinimumAmount { get { return this.GetDecimal("MinimumAmount"); } set { this.SetValue("MinimumAmount", value); } }
		public decimal MaximumAmount { get { return this.GetDecimal("MaximumAmount"); } set { this.SetValue("MaximumAmount", value); } }
		public decimal Rate { get { return this.GetDecimal("Rate"); } set { this.SetValue("Rate", value); } }
	}
}
