/*
 * Builds payables documents in two independent flows, each saving its database rows through one
 * Work that is committed only after every insert succeeds. MakeRemittanceAdvice reads the supplier
 * account, builds a tab-separated text of the transactions paid and writes it to a file. It then
 * records an outbound Communication, with a CommunicationAttachment pointing at that file.
 * CreatePromptPaymentDiscount reads its settings row and optional per-branch rows from the data
 * set and builds the analysis lines through PromptPaymentLine. It inserts the AccountTransaction,
 * the lines and a PayableInvoice, and recalculates the account's month totals only after the
 * commit.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>
		/// Makes the supplier's remittance advice for a payment: a text file in the document folder
		/// listing the transactions paid, attached to a new outbound communication with the supplier
		/// (to be e-mailed when the account's statement contact point is an e-mail address, else kept
		/// unsent). Returns the communication's Oid.
		/// </summary>
		public int MakeRemittanceAdvice(int staffOid, int payableAccountOid, DateTime paymentDate, DataTable transactionsDue)
		{
			// The LEFT JOINs keep the row when the account has no main entity or no statement
			// contact point; those columns then come back as DBNull.
			DataTable account = this.GetDataTableFromSql(
				"SELECT Account.Code, Account.Description, Account.MainEntity, Account.RemittanceAdviceNotes, Entity.Description AS EntityDescription,"
				+ " ContactPoint.DeliveryAddress, ContactPoint.Type AS ContactPointType"
				+ " FROM Account LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN ContactPoint ON ContactPoint.Oid = Account.StatementContactPoint"
				+ " WHERE Account.Oid = @p0", payableAccountOid);
			if (account.Rows.Count == 0)
			{
				throw new Exception("Account " + payableAccountOid + " not found");
			}
			DataRow row = account.Rows[0];
			// Convert.ToString turns DBNull into an empty string, so an account with no entity
			// gives just its own description once Trim removes the leading space.
			string supplier = (Convert.ToString(row["EntityDescription"]) + " " + Convert.ToString(row["Description"])).Trim();
			StringBuilder text = new StringBuilder();
			text.AppendLine("Remittance Advice");
			text.AppendLine(this.Factory.GetCommonService().GetDatabaseManagerDR().Name);
			text.AppendLine("To: " + supplier + " (" + row["Code"] + ")");
			// The "MMM" month abbreviation follows the current culture, so the header text depends
			// on the machine's language settings.
			text.AppendLine("Payment date: " + paymentDate.ToString("dd-MMM-yyyy"));
			text.AppendLine();
			// The header and every transaction line are tab-separated, in the same five columns.
			text.AppendLine("Date\tOur Reference\tYour Reference\tDescription\tAmount Paid");
			decimal total = 0;
			foreach (DataRow due in transactionsDue.Rows)
			{
				// The amount paid is the negated difference of the two columns. For example,
				// UnallocatedAmount -150.00 and DisputedAmount -20.00 give -(-150 + 20) = 130.00.
				decimal amount = -(HelperDecimal(due, "UnallocatedAmount") - HelperDecimal(due, "DisputedAmount"));
				total += amount;
				// "N2" also follows the current culture, so 1234.5 prints as 1,234.50 under an
				// English culture.
				text.AppendLine(Date(due["TransactionDate"]) + "\t" + due["OurReference"] + "\t" + due["YourReference"] + "\t" + due["Description"] + "\t" + amount.ToString("N2"));
			}
			text.AppendLine();
			text.AppendLine("Total paid\t" + total.ToString("N2"));
			string notes = Convert.ToString(row["RemittanceAdviceNotes"]);
			// Null or empty notes give an empty string and add no line.
			if (notes.Length > 0)
			{
				text.AppendLine(notes);
			}
			// Without a DocumentFolder app setting, the path is the relative "var/documents",
			// resolved against the process's working directory.
			string folder = Path.Combine(ConfigurationManager.AppSettings["DocumentFolder"] ?? "var/documents", "Remittance");
			// CreateDirectory does nothing when the folder already exists.
			Directory.CreateDirectory(folder);
			// Characters that are invalid in file names are removed from the account code by
			// splitting on them and rejoining. The millisecond timestamp keeps repeated advices
			// for the same account in separate files.
			string file = Path.Combine(folder, "Remittance " + string.Concat(Convert.ToString(row["Code"]).Split(Path.GetInvalidFileNameChars()))
				+ " " + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
			// The file is written before the Work opens, so it is already on disk if any insert
			// below fails.
			File.WriteAllText(file, text.ToString());
			// E-mail is chosen only when the contact point's type is Email and its address holds
			// an "@". The DBNull test comes first because Convert.ToInt32 throws on DBNull.
			bool email = row["ContactPointType"] != DBNull.Value && Convert.ToInt32(row["ContactPointType"]) == (int)enumContactPointType.Email
				&& Convert.ToString(row["DeliveryAddress"]).Contains("@");
			// Takes the outbound type from the lowest-Oid CommunicationManager row; with no row
			// GetScalar's result is not DBNull and passes through as is.
			object communicationType = this.GetScalar("SELECT TOP 1 OutboundCommunicationType FROM CommunicationManager ORDER BY Oid");
			using (Work work = new Work(this))
			{
				Dictionary<string, object> communication = new Dictionary<string, object>();
				communication["Description"] = "Remittance Advice " + row["Code"] + " " + paymentDate.ToString("dd-MMM-yyyy");
				communication["BodyNotes"] = text.ToString();
				communication["CommunicationType"] = communicationType == DBNull.Value ? null : communicationType;
				communication["Entity"] = row["MainEntity"] == DBNull.Value ? null : row["MainEntity"];
				communication["Account"] = payableAccountOid;
				communication["Staff"] = staffOid;
				communication["EnteredByStaff"] = staffOid;
				communication["OwnedByStaff"] = staffOid;
				communication["EnteredDateTime"] = DateTime.Now;
				// With DoNotSend the communication is still stored, just not transported, and its
				// TransportAddress is left empty.
				communication["TransportMethod"] = (int)(email ? enumCommunicationTransportMethod.Email : enumCommunicationTransportMethod.DoNotSend);
				communication["TransportAddress"] = email ? Convert.ToString(row["DeliveryAddress"]) : "";
				// The new Communication's Oid returned here links the attachment and is the
				// method's result.
				int oid = work.Insert("Communication", communication);
				Dictionary<string, object> attachment = new Dictionary<string, object>();
				attachment["Communication"] = oid;
				attachment["PathAndFilename"] = file;
				attachment["Description"] = "Remittance Advice";
				work.Insert("CommunicationAttachment", attachment);
				work.Commit();
				// Returning inside the using disposes the Work only after Commit has run.
				return oid;
			}
		}

		/// <summary>
		/// Gives the supplier's prompt payment discount (the set of PayablePromptPaymentDiscountForm:
		/// its settings row, then its amounts by branch) in one transaction: a journal on the
		/// supplier's account reducing what is owed by the discount, analysed to the discount's
		/// general ledger account by branch (the tax part the difference between the amounts with and
		/// without tax), and a supplier credit recording it. Returns what was done.
		/// </summary>
		public string CreatePromptPaymentDiscount(DataSet promptPaymentDataSet)
		{
			// Only the first row of the first table is read; a data set without it throws on the
			// indexer.
			DataRow settings = promptPaymentDataSet.Tables[0].Rows[0];
			int payableAccountOid = HelperInt(settings, "PayableAccount");
			int generalLedgerAccount = HelperInt(settings, "OverrideGeneralLedgerAccount");
			int overrideBranch = HelperInt(settings, "OverrideBranch");
			decimal amount = HelperDecimal(settings, "PromptPaymentAmount");
			if (generalLedgerAccount == 0)
			{
				throw new Exception("The general ledger account for the prompt payment discount must be entered");
			}
			// Only zero is refused; a negative amount goes through and produces a negative
			// discount.
			if (amount == 0)
			{
				throw new Exception("There is no prompt payment discount to give");
			}
			// A null transaction date means today. Both TransactionDate and DueDate below use the
			// date part only.
			DateTime transactionDate = settings["TransactionDate"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(settings["TransactionDate"]);
			// Picks the lowest-Oid active type whose Ledger is null or 0 and whose Analysis is
			// Journal.
			object type = this.GetScalar("SELECT TOP 1 Oid FROM AccountTransactionType WHERE Active = 1 AND COALESCE(Ledger, 0) = 0 AND Analysis = @p0 ORDER BY Oid",
				(int)enumAccountTransactionAnalysis.Journal);
			// GetScalar yields null when no row matches; the DBNull test also covers a row with a
			// null Oid.
			if (type == null || type == DBNull.Value)
			{
				throw new Exception("No active account transaction type has the analysis " + enumAccountTransactionAnalysis.Journal);
			}
			DataTable account = this.GetDataTableFromSql("SELECT Branch, Department, Currency FROM Account WHERE Oid = @p0", payableAccountOid);
			if (account.Rows.Count == 0)
			{
				throw new Exception("Account " + payableAccountOid + " not found");
			}
			string ourReference = Convert.ToString(settings["OurReference"]);
			string supplierReference = Convert.ToString(settings["SupplierReference"]);
			// The transaction, its analysis lines and the invoice are inserted in this one Work
			// and committed together.
			using (Work work = new Work(this))
			{
				Dictionary<string, object> transaction = new Dictionary<string, object>();
				transaction["Account"] = payableAccountOid;
				transaction["AccountTransactionType"] = type;
				transaction["TransactionDate"] = transactionDate.Date;
				transaction["DueDate"] = transactionDate.Date;
				transaction["EnteredDateTime"] = DateTime.Now;
				transaction["EnteredUser"] = ClientApplicationManager.Instance.UserOid;
				transaction["OurReference"] = ourReference;
				transaction["YourReference"] = supplierReference;
				transaction["Description"] = "Prompt payment discount";
				// Amount and LocalCurrencyAmount are the same value, in line with the invoice's
				// ExchangeRate of 1 below.
				transaction["Amount"] = amount;
				transaction["LocalCurrencyAmount"] = amount;
				transaction["Currency"] = account.Rows[0]["Currency"];
				transaction["AllocatedAmount"] = 0m;
				// The whole discount starts unallocated, with nothing allocated or disputed.
				transaction["UnallocatedAmount"] = amount;
				transaction["DisputedAmount"] = 0m;
				transaction["Ledger"] = (int)enumAccountTransactionLedger.Main;
				transaction["Analysis"] = (int)enumAccountTransactionAnalysis.Journal;
				transaction["Branch"] = account.Rows[0]["Branch"];
				transaction["Department"] = account.Rows[0]["Department"];
				transaction["PostedToGeneralLedger"] = false;
				transaction["OtherSystemAllocated"] = false;
				decimal taxTotal = 0;
				List<Dictionary<string, object>> lines = new List<Dictionary<string, object>>();
				// The branch table is optional; without it, or with no rows in it, the discount
				// becomes a single line.
				DataTable branches = promptPaymentDataSet.Tables.Count > 1 ? promptPaymentDataSet.Tables[1] : null;
				if (branches == null || branches.Rows.Count == 0)
				{
					// A zero excluding amount is replaced by the full amount, so the line carries
					// no tax.
					decimal excluding = HelperDecimal(settings, "PromptPaymentAmountExcl");
					lines.Add(this.PromptPaymentLine(generalLedgerAccount, overrideBranch, amount, excluding == 0 ? amount : excluding));
				}
				else
				{
					// The branch amounts are the discount at the percent the screen started with; they
					// are scaled to the amount given.
					decimal branchTotal = 0;
					foreach (DataRow branch in branches.Rows)
					{
						branchTotal += HelperDecimal(branch, "PromptPaymentAmount");
					}
					// The remainder in left goes to the last line, so the lines always sum exactly
					// to amount. For example, 100.00 over branches of 10, 10 and 10 gives 33.33,
					// 33.33, then 100 - 66.66 = 33.34.
					decimal left = amount;
					for (int i = 0; i < branches.Rows.Count; i++)
					{
						DataRow branch = branches.Rows[i];
						// When the branch amounts total zero every share is zero, so every line
						// but the last gets 0 and the last takes the whole amount.
						decimal share = branchTotal == 0 ? 0 : HelperDecimal(branch, "PromptPaymentAmount") / branchTotal;
						decimal lineAmount = i == branches.Rows.Count - 1 ? left : Math.Round(amount * share, 2);
						// The excluding amount keeps the branch's own ratio of excluding to
						// including. For example, a line of 33.33 on a branch of 10.00 including
						// and 8.70 excluding gives 28.9971, which rounds to 29.00, leaving tax of
						// 4.33. A branch amount of zero means no tax.
						decimal lineExcluding = HelperDecimal(branch, "PromptPaymentAmount") == 0 ? lineAmount
							: Math.Round(lineAmount * HelperDecimal(branch, "PromptPaymentAmountExcl") / HelperDecimal(branch, "PromptPaymentAmount"), 2);
						left -= lineAmount;
						// A non-zero override branch replaces every branch row's own Branch.
						lines.Add(this.PromptPaymentLine(generalLedgerAccount, overrideBranch != 0 ? overrideBranch : HelperInt(branch, "Branch"), lineAmount, lineExcluding));
					}
				}
				// The tax total has to be summed before the transaction is inserted, because it is
				// one of the transaction's columns.
				foreach (Dictionary<string, object> line in lines)
				{
					taxTotal += (decimal)line["TaxAmount1"];
				}
				transaction["TaxAmount"] = taxTotal;
				int transactionOid = work.Insert("AccountTransaction", transaction);
				foreach (Dictionary<string, object> line in lines)
				{
					// Each line dictionary gets its parent's new Oid only after the transaction's
					// insert has returned it.
					line["AccountTransaction"] = transactionOid;
					work.Insert("AccountTransactionAnalysis", line);
				}
				Dictionary<string, object> invoice = new Dictionary<string, object>();
				invoice["PayableAccount"] = payableAccountOid;
				invoice["AccountTransaction"] = transactionOid;
				// The invoice branch is the override branch when one is set, otherwise the
				// account's own branch.
				invoice["Branch"] = overrideBranch != 0 ? overrideBranch : account.Rows[0]["Branch"];
				invoice["InvoiceDate"] = transactionDate.Date;
				invoice["SupplierInvoiceNo"] = supplierReference;
				// Convert.ToDecimal throws on DBNull, so the settings row must hold a percent.
				// "N1" prints 2.5 as "2.5".
				invoice["PurchaseOrderDetails"] = "Prompt payment discount " + Convert.ToDecimal(settings["PromptPaymentDiscountPercent"]).ToString("N1") + "% for "
					+ Date(settings["StartDate"]) + " to " + Date(settings["EndDate"]);
				invoice["RoundingAmount"] = 0m;
				invoice["ExchangeRate"] = 1m;
				work.Insert("PayableInvoice", invoice);
				work.Commit();
			}
			// Runs after the commit, so the month totals are worked out from the saved
			// transaction. If it throws, the discount stays saved.
			this.Factory.GetAccountService().CalculateAndSaveAccountMonthTotals(payableAccountOid);
			return "Prompt payment discount of " + amount.ToString("N2") + " created (" + ourReference + ")";
		}

		/// <summary>
		/// Builds one analysis line whose TaxAmount1 is amount minus excluding, for example 33.33 -
		/// 29.00 = 4.33. Branch 0 is stored as null; the (object) cast is needed so the conditional
		/// can mix null and int. The AccountTransaction link is added by the caller.
		/// </summary>
		private Dictionary<string, object> PromptPaymentLine(int generalLedgerAccount, int branch, decimal amount, decimal excluding)
		{
			Dictionary<string, object> line = new Dictionary<string, object>();
			line["GeneralLedgerAccount"] = generalLedgerAccount;
			line["OverrideBranch"] = branch == 0 ? (object)null : branch;
			line["Amount"] = amount;
			line["TaxAmount1"] = amount - excluding;
			line["TaxAmount2"] = 0m;
			line["TaxAmount3"] = 0m;
			return line;
		}
	}
}
