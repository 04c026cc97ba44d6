using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A supplier account type: the payable side of an account type, its Oid the AccountType's.
	/// </summary>
	public class PayableAccountTypeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayableAccountTypeDR));

		public PayableAccountTypeDR(DataRow row) : base(row)
		{
		}

		public PayableAccountTypeDR(DataSet dataSet) : base(dataSet, "PayableAccountType")
		{
		}

		public int PurchasesGeneralLedgerAccount { get { return this.GetInt("PurchasesGeneralLedgerAccount"); } set { this.SetValue("PurchasesGeneralLedgerAccount", value); } }
	}
}
