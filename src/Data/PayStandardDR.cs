using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A line of a staff member's standard pay: the pay item with its quantity, rates and reference, that each new pay starts from.
	/// </summary>
	public class PayStandardDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayStandardDR));

		public PayStandardDR(DataRow row) : base(row)
		{
		}

		public PayStandardDR(DataSet dataSet) : base(dataSet, "PayStandard")
		{
		}

		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int PayItem { get { return this.GetInt("PayItem"); } set { this.SetValue("PayItem", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int BankAccount { get { return this.GetInt("BankAccount"); } set { this.SetValue("BankAccount", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public decimal Rate { get { return this.GetDecimal("Rate"); } set { this.SetValue("Rate", value); } }
		public decimal SecondaryRate { get { return this.GetDecimal("SecondaryRate"); } set { this.SetValue("SecondaryRate", value); } }
		public string Reference { get { return this.GetString("Reference"); } set { this.SetValue("Reference", value); } }

		/// <summary>
		/// Points at the pay item and copies its description and unit for the grid.
		/// </summary>
		public void SetPayItem(PayItemDR payItemDR)
		{
			this.PayItem = payItemDR.Oid;
			this.SetValue("PayItemDescription", payItemDR.Description);
			this.SetValue("PayItemUnitString", payItemDR.Unit.ToString());
		}

		public void CheckValidAndSetLastError()
		{
			if (this.PayItem == 0)
			{
				throw new Exception("Pay item must be entered");
			}
		}
	}
}
