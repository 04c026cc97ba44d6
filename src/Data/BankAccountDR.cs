/*
 * Holds one bank account row with its entity, staff and currency references, names and the four
 * number parts, and turns written account numbers into those parts. Parse fills BankNo, BranchNo,
 * AccountNo and SuffixNo from one string, and IsValid checks those same four columns, so it
 * applies equally after Parse or after the parts are set one by one. ConstructDataSet gives an
 * empty BankAccount set with this type's columns.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class BankAccountDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(BankAccountDR));

		public BankAccountDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Takes the table's first row, so the table must hold at least one row or the indexer
		/// throws.
		/// </summary>
		public BankAccountDR(DataTable table) : base(table.Rows[0])
		{
		}

		public BankAccountDR(DataSet dataSet) : base(dataSet, "BankAccount")
		{
		}

		public int Entity { get { return this.GetInt("Entity"); } set { this.SetValue("Entity", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int Currency { get { return this.GetInt("Currency"); } set { this.SetValue("Currency", value); } }
		public string AccountName { get { return this.GetString("AccountName"); } set { this.SetValue("AccountName", value); } }
		public string BankNo { get { return this.GetString("BankNo"); } set { this.SetValue("BankNo", value); } }
		public string BranchNo { get { return this.GetString("BranchNo"); } set { this.SetValue("BranchNo", value); } }
		public string AccountNo { get { return this.GetString("AccountNo"); } set { this.SetValue("AccountNo", value); } }
		public string SuffixNo { get { return this.GetString("SuffixNo"); } set { this.SetValue("SuffixNo", value); } }
		public string BankName { get { return this.GetString("BankName"); } set { this.SetValue("BankName", value); } }
		public string BranchName { get { return this.GetString("BranchName"); } set { this.SetValue("BranchName", value); } }
		public DateTime ChangedDateTime { get { return this.GetDateTime("ChangedDateTime"); } set { this.SetValue("ChangedDateTime", value); } }

		public static DataSet ConstructDataSet()
		{
			// Builds the set through AccountDR's builder, passing this table name and column list.
			return AccountDR.ConstructDataSet("BankAccount", DBColumnDefinitions);
		}

		/// <summary>
		/// Splits a written bank account "BB-bbbb-AAAAAAA-SS" (dashes or spaces between the parts) into
		/// its bank, branch, account and suffix numbers.
		/// </summary>
		public void Parse(string bankAccount)
		{
			// Null becomes empty and doubled separators are dropped, so "01 0002--0000003 04"
			// splits into four parts; an empty string gives no parts and every number becomes "",
			// and parts past the fourth are ignored.
			string[] parts = (bankAccount ?? "").Trim().Split(new char[] { '-', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			this.BankNo = parts.Length > 0 ? parts[0] : "";
			this.BranchNo = parts.Length > 1 ? parts[1] : "";
			this.AccountNo = parts.Length > 2 ? parts[2] : "";
			this.SuffixNo = parts.Length > 3 ? parts[3] : "";
		}

		/// <summary>
		/// True when every part is present and numeric; otherwise false with the reason.
		/// </summary>
		public bool IsValid(ref string reason)
		{
			string[] names = { "Bank", "Branch", "Account", "Suffix" };
			string[] values = { this.BankNo, this.BranchNo, this.AccountNo, this.SuffixNo };
			// Parts are checked in Bank, Branch, Account, Suffix order and the first failure sets
			// reason and returns; on success reason is left as it was. Only presence and digit
			// characters are tested, and char.IsDigit also accepts non-ASCII decimal digits.
			for (int i = 0; i < values.Length; i++)
			{
				if (string.IsNullOrEmpty(values[i]))
				{
					reason = names[i] + " number missing";
					return false;
				}
				foreach (char c in values[i])
				{
					if (!char.IsDigit(c))
					{
						reason = names[i] + " number must be numeric";
						return false;
					}
				}
			}
			return true;
		}
	}
}
