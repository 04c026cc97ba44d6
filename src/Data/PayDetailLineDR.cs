/*
 * Wraps one line of a pay, linked to its pay by PayDetail and to a pay item, a branch, a ledger
 * account and a bank account. The entered quantity and rate are kept beside the quantity, rate,
 * amount, secondary and ESCT figures stored with them. A screen adds the display columns with
 * AddNonDBColumnsToTable. SetPayItem then fills most of those columns from a PayItemDR, and
 * CheckValidAndSetLastError rejects a line that has no pay item.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A line of a pay: the pay item, what was entered and what the calculation made of it.
	/// </summary>
	public class PayDetailLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayDetailLineDR));

		public PayDetailLineDR(DataRow row) : base(row)
		{
		}

		public int PayDetail { get { return this.GetInt("PayDetail"); } set { this.SetValue("PayDetail", value); } }
		public int PayItem { get { return this.GetInt("PayItem"); } set { this.SetValue("PayItem", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int BankAccount { get { return this.GetInt("BankAccount"); } set { this.SetValue("BankAccount", value); } }
		public string Reference { get { return this.GetString("Reference"); } set { this.SetValue("Reference", value); } }
		public decimal EnteredQuantity { get { return this.GetDecimal("EnteredQuantity"); } set { this.SetValue("EnteredQuantity", value); } }
		public decimal EnteredRate { get { return this.GetDecimal("EnteredRate"); } set { this.SetValue("EnteredRate", value); } }
		/// <summary>
		/// SecondaryRate has no entered counterpart, unlike Quantity and Rate, which both have an
		/// entered column.
		/// </summary>
		public decimal SecondaryRate { get { return this.GetDecimal("SecondaryRate"); } set { this.SetValue("SecondaryRate", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public decimal Rate { get { return this.GetDecimal("Rate"); } set { this.SetValue("Rate", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public decimal SecondaryAmount { get { return this.GetDecimal("SecondaryAmount"); } set { this.SetValue("SecondaryAmount", value); } }
		/// <summary>
		/// ESCTAmount is a per-line figure, apart from the KiwiESCT and OtherESCT totals kept on
		/// PayDetailDR.
		/// </summary>
		public decimal ESCTAmount { get { return this.GetDecimal("ESCTAmount"); } set { this.SetValue("ESCTAmount", value); } }
		public string CalculationNotes { get { return this.GetString("CalculationNotes"); } set { this.SetValue("CalculationNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }

		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// SetPayItem writes to five of these columns by name; PayItemCalcMethod and
			// PayItemSortOrder are ints, so they compare and sort as numbers.
			AddColumnToTable(table, "PayItemCode", typeof(string));
			AddColumnToTable(table, "PayItemDescription", typeof(string));
			AddColumnToTable(table, "PayItemUnitString", typeof(string));
			AddColumnToTable(table, "PayItemCalcMethod", typeof(int));
			AddColumnToTable(table, "PayItemSortOrder", typeof(int));
			// BranchCode is added here but SetPayItem does not set it.
			AddColumnToTable(table, "BranchCode", typeof(string));
		}

		/// <summary>
		/// Points at the pay item and copies its code, description, unit and method for the grid.
		/// </summary>
		public void SetPayItem(PayItemDR payItemDR)
		{
			// The pay item's Oid becomes the line's PayItem link; a null payItemDR throws
			// NullReferenceException at this first step, before any column is written.
			this.PayItem = payItemDR.Oid;
			this.SetValue("PayItemCode", payItemDR.Code);
			this.SetValue("PayItemDescription", payItemDR.Description);
			// Unit.ToString() gives the enum member's name, or the number itself when the stored
			// int matches no member.
			this.SetValue("PayItemUnitString", payItemDR.Unit.ToString());
			// CalcMethod is written as its int value to match the int column added for it.
			this.SetValue("PayItemCalcMethod", (int)payItemDR.CalcMethod);
			this.SetValue("PayItemSortOrder", payItemDR.SortOrder);
		}

		public void CheckValidAndSetLastError()
		{
			// A PayItem of zero means no item is linked; the check throws a plain Exception with
			// this message and sets nothing, so a caller learns of the failure only by catching
			// it.
			if (this.PayItem == 0)
			{
				throw new Exception("Pay item must be entered");
			}
		}
	}
}
