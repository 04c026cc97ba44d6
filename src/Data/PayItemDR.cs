/*
 * Wraps a pay item row, loaded from a single row or from a data set by the PayItem table name. Its
 * enum settings are stored as ints and cast on read, so a stored number that matches no member
 * still comes back without error. PayDetailLineDR.SetPayItem copies this item's Code, Description,
 * Unit, CalcMethod and SortOrder onto a pay line. NetSign reads only the three AddAmountTo slots,
 * while AccessLevel and the ledger account links are plain columns that nothing in this class
 * reads.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A pay item: how a line of pay works out its quantity, rate and amount, which totals of the pay it adds to, and the general ledger accounts it posts to.
	/// </summary>
	public class PayItemDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayItemDR));

		public PayItemDR(DataRow row) : base(row)
		{
		}

		public PayItemDR(DataSet dataSet) : base(dataSet, "PayItem")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		public enumPayItemCalcMethod CalcMethod { get { return (enumPayItemCalcMethod)this.GetInt("CalcMethod"); } set { this.SetValue("CalcMethod", (int)value); } }
		public enumPayUnit Unit { get { return (enumPayUnit)this.GetInt("Unit"); } set { this.SetValue("Unit", (int)value); } }
		/// <summary>
		/// GetQuantityFrom and GetRateFrom share the enum type enumPayItemGet, so both choose from
		/// the same set of sources.
		/// </summary>
		public enumPayItemGet GetQuantityFrom { get { return (enumPayItemGet)this.GetInt("GetQuantityFrom"); } set { this.SetValue("GetQuantityFrom", (int)value); } }
		public enumPayItemGet GetRateFrom { get { return (enumPayItemGet)this.GetInt("GetRateFrom"); } set { this.SetValue("GetRateFrom", (int)value); } }
		/// <summary>
		/// The quantity and the amount each have three enumPayItemAdd slots, so one item can add to
		/// up to three totals.
		/// </summary>
		public enumPayItemAdd AddQuantityTo1 { get { return (enumPayItemAdd)this.GetInt("AddQuantityTo1"); } set { this.SetValue("AddQuantityTo1", (int)value); } }
		public enumPayItemAdd AddQuantityTo2 { get { return (enumPayItemAdd)this.GetInt("AddQuantityTo2"); } set { this.SetValue("AddQuantityTo2", (int)value); } }
		public enumPayItemAdd AddQuantityTo3 { get { return (enumPayItemAdd)this.GetInt("AddQuantityTo3"); } set { this.SetValue("AddQuantityTo3", (int)value); } }
		public enumPayItemAdd AddAmountTo1 { get { return (enumPayItemAdd)this.GetInt("AddAmountTo1"); } set { this.SetValue("AddAmountTo1", (int)value); } }
		public enumPayItemAdd AddAmountTo2 { get { return (enumPayItemAdd)this.GetInt("AddAmountTo2"); } set { this.SetValue("AddAmountTo2", (int)value); } }
		public enumPayItemAdd AddAmountTo3 { get { return (enumPayItemAdd)this.GetInt("AddAmountTo3"); } set { this.SetValue("AddAmountTo3", (int)value); } }
		public enumPayItemAccessLevel AccessLevel { get { return (enumPayItemAccessLevel)this.GetInt("AccessLevel"); } set { this.SetValue("AccessLevel", (int)value); } }
		/// <summary>
		/// GeneralLedgerAccount is followed by the secondary expense, secondary clearing, ESCT and
		/// ESCT clearing accounts, each a separate int link.
		/// </summary>
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int SecondaryExpenseGeneralLedgerAccount { get { return this.GetInt("SecondaryExpenseGeneralLedgerAccount"); } set { this.SetValue("SecondaryExpenseGeneralLedgerAccount", value); } }
		public int SecondaryClearingGeneralLedgerAccount { get { return this.GetInt("SecondaryClearingGeneralLedgerAccount"); } set { this.SetValue("SecondaryClearingGeneralLedgerAccount", value); } }
		public int ESCTGeneralLedgerAccount { get { return this.GetInt("ESCTGeneralLedgerAccount"); } set { this.SetValue("ESCTGeneralLedgerAccount", value); } }
		public int ESCTClearingGeneralLedgerAccount { get { return this.GetInt("ESCTClearingGeneralLedgerAccount"); } set { this.SetValue("ESCTClearingGeneralLedgerAccount", value); } }

		/// <summary>
		/// Whether the item's amount adds to (1), takes off (-1) or leaves (0) the net pay.
		/// </summary>
		public int NetSign
		{
			get
			{
				// Slots are checked in the order 1, 2, 3 and the first Net or NetDeduct decides.
				// For example, if slot 1 is neither, slot 2 is NetDeduct and slot 3 is Net, the
				// loop returns -1 at slot 2 and never reaches slot 3.
				foreach (enumPayItemAdd add in new enumPayItemAdd[] { this.AddAmountTo1, this.AddAmountTo2, this.AddAmountTo3 })
				{
					if (add == enumPayItemAdd.Net)
					{
						return 1;
					}
					if (add == enumPayItemAdd.NetDeduct)
					{
						return -1;
					}
				}
				// Zero is returned when no amount slot holds Net or NetDeduct; the quantity slots
				// are never checked.
				return 0;
			}
		}
	}
}
