// Stand-in for the government PPSR register (a web service in the real product): it keeps the
// finance statements registered in its own small tab-separated data file, searches that file, and
// answers a registration with a registration number and PIN of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace PPSRRegister
{
	/// <summary>
	/// A finance statement as posted to the register, and the register's answer.
	/// </summary>
	public class FinanceStatement
	{
		public string RegistrationNumber;
		public string Pin;
		public string SecuredParty;
		public string DebtorName;
		public string DebtorOrganisationNo;
		public string CollateralType;
		public string CollateralDescription;
		public DateTime StartDate;
		public DateTime ExpiryDate;
		public DateTime RegisteredAt;
	}

	public class PPSRRegisterException : Exception
	{
		public PPSRRegisterException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// The register, kept in the data file given: one finance statement a line after a header line.
	/// A new data file starts as a copy of register.tsv beside this assembly.
	/// </summary>
	public class PPSRRegisterClient
	{
		private readonly string dataFile;

		public PPSRRegisterClient(string dataFile)
		{
			if (string.IsNullOrEmpty(dataFile))
			{
				throw new PPSRRegisterException("No PPSR register data file is set");
			}
			this.dataFile = Path.GetFullPath(dataFile);
			if (!File.Exists(this.dataFile))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(this.dataFile));
				string start = Path.Combine(Path.GetDirectoryName(new Uri(typeof(PPSRRegisterClient).Assembly.CodeBase).LocalPath), "register.tsv");
				File.Copy(start, this.dataFile);
			}
		}

		/// <summary>
		/// The current statements (not yet expired) whose debtor has the organisation number given,
		/// or where that is empty the name given (ignoring case).
		/// </summary>
		public List<FinanceStatement> SearchByDebtor(string debtorName, string debtorOrganisationNo)
		{
			return this.Read().Where(s => s.ExpiryDate >= DateTime.Today && (string.IsNullOrEmpty(debtorOrganisationNo)
				? string.Equals(s.DebtorName.Trim(), (debtorName ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
				: s.DebtorOrganisationNo.Trim() == debtorOrganisationNo.Trim())).ToList();
		}

		/// <summary>
		/// Registers the statement from today for the years given and answers with its registration
		/// number, PIN, start and expiry. Refuses a statement without secured party, debtor or
		/// collateral, a term outside 1 to 25 years, and a second current statement of the same secured
		/// party over the same debtor and collateral type.
		/// </summary>
		public FinanceStatement Register(string securedParty, string debtorName, string debtorOrganisationNo, string collateralType, string collateralDescription, int termYears)
		{
			if (string.IsNullOrEmpty(securedParty))
			{
				throw new PPSRRegisterException("The finance statement has no secured party");
			}
			if (string.IsNullOrEmpty(debtorName))
			{
				throw new PPSRRegisterException("The finance statement has no debtor");
			}
			if (string.IsNullOrEmpty(collateralType) || string.IsNullOrEmpty(collateralDescription))
			{
				throw new PPSRRegisterException("The finance statement has no collateral");
			}
			if (termYears < 1 || termYears > 25)
			{
				throw new PPSRRegisterException("The term of a finance statement is 1 to 25 years");
			}
			FinanceStatement existing = this.SearchByDebtor(debtorName, debtorOrganisationNo).FirstOrDefault(s =>
				string.Equals(s.SecuredParty, securedParty, StringComparison.OrdinalIgnoreCase) && string.Equals(s.CollateralType, collateralType, StringComparison.OrdinalIgnoreCase));
			if (existing != null)
			{
				throw new PPSRRegisterException("A finance statement over this debtor and collateral is already registered as " + existing.RegistrationNumber);
			}
			List<FinanceStatement> all = this.Read();
			int last = all.Select(s => int.Parse(s.RegistrationNumber.Substring(2))).DefaultIfEmpty(10000000).Max();
			FinanceStatement statement = new FinanceStatement();
			statement.RegistrationNumber = "FS" + (last + 1);
			statement.Pin = NewPin();
			statement.SecuredParty = securedParty;
			statement.DebtorName = debtorName;
			statement.DebtorOrganisationNo = debtorOrganisationNo ?? "";
			statement.CollateralType = collateralType;
			statement.CollateralDescription = collateralDescription;
			statement.StartDate = DateTime.Today;
			statement.ExpiryDate = DateTime.Today.AddYears(termYears);
			statement.RegisteredAt = DateTime.Now;
			File.AppendAllText(this.dataFile, string.Join("\t", new string[] { statement.RegistrationNumber, statement.Pin, Clean(statement.SecuredParty), Clean(statement.DebtorName),
				Clean(statement.DebtorOrganisationNo), Clean(statement.CollateralType), Clean(statement.CollateralDescription), statement.StartDate.ToString("yyyy-MM-dd"),
				statement.ExpiryDate.ToString("yyyy-MM-dd"), statement.RegisteredAt.ToString("yyyy-MM-ddTHH:mm:ss") }) + Environment.NewLine);
			return statement;
		}

		private List<FinanceStatement> Read()
		{
			List<FinanceStatement> list = new List<FinanceStatement>();
			foreach (string line in File.ReadAllLines(this.dataFile).Skip(1))
			{
				string[] f = line.Split('\t');
				if (f.Length < 10)
				{
					continue;
				}
				list.Add(new FinanceStatement
				{
					RegistrationNumber = f[0], Pin = f[1], SecuredParty = f[2], DebtorName = f[3], DebtorOrganisationNo = f[4], CollateralType = f[5],
					CollateralDescription = f[6], StartDate = DateTime.Parse(f[7]), ExpiryDate = DateTime.Parse(f[8]), RegisteredAt = DateTime.Parse(f[9])
				});
			}
			return list;
		}

		private static string Clean(string value)
		{
			return (value ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
		}

		private static string NewPin()
		{
			const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
			byte[] bytes = new byte[6];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				random.GetBytes(bytes);
			}
			return new string(bytes.Select(b => letters[b % letters.Length]).ToArray());
		}
	}
}
