using System;
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The Receivable module's jobs and the rules they rest on, on the test database.
	/// </summary>
	[Collection("Database")]
	public class ReceivableTests
	{
		private static ReceivableService Rs { get { return ClientApplicationManager.Instance.Factory.GetReceivableService(); } }
		private static CommonService Cs { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }
		private static int counter;

		private static string Code(string prefix)
		{
			return prefix + (++counter) + DateTime.Now.ToString("mmssfff");
		}

		private static int Scalar(string sql, params object[] values)
		{
			return Convert.ToInt32(Convert.ToDecimal(Cs.GetStringFromSql(sql, values)));
		}

		/// <summary>
		/// A new receivable account (and its entity) saved through the service.
		/// </summary>
		internal static int NewAccount(decimal defaultDiscount)
		{
			string code = Code("RA");
			Cs.GetDataTableFromSql("INSERT INTO Entity (Code, Description, Active) VALUES (@p0, @p1, 1)", code, "Customer " + code);
			DataSet ds = Rs.GetNewReceivableAccountDataSet();
			AccountDR account = new AccountDR(ds.Tables["Account"].Rows[0]);
			account.Code = code;
			account.Description = "Trade";
			account.Active = true;
			account.Branch = 1;
			account.Company = 1;
			account.MainEntity = Scalar("SELECT Oid FROM Entity WHERE Code = @p0", code);
			new ReceivableAccountDR(ds.Tables["ReceivableAccount"].Rows[0]).DefaultDiscountPercent = defaultDiscount;
			Rs.SetReceivableAccountDataSet(true, ds);
			return account.Oid;
		}

		internal static int NewStock(decimal sellingPrice, decimal cost)
		{
			string code = Code("ST");
			Cs.GetDataTableFromSql("INSERT INTO Stock (Code, FullDescription, SellingPrice, StandardCostPrice) VALUES (@p0, @p1, @p2, @p3)", code, "Item " + code, sellingPrice, cost);
			return Scalar("SELECT Oid FROM Stock WHERE Code = @p0", code);
		}

		private static DataSet NewRecord(string table, DBColumnDefinition[] definitions, out DataRow row)
		{
			DataTable dataTable = new DataTable(table);
			VeldazoDR.AddColumnsToTable(dataTable, definitions);
			row = dataTable.NewRow();
			dataTable.Rows.Add(row);
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(dataTable);
			return dataSet;
		}

		private static int SaveContract(int account, int group, int stock, decimal price, decimal discount, DateTime expiry)
		{
			DataRow row;
			DataSet ds = NewRecord("ReceivableContract", ReceivableContractDR.DBColumnDefinitions, out row);
			ReceivableContractDR contract = new ReceivableContractDR(row);
			contract.ReceivableAccount = account;
			contract.ReceivableContractGroup = group;
			contract.Stock = stock;
			contract.Price = price;
			contract.DiscountPercent = discount;
			contract.ContractRef = "REF" + price;
			contract.ExpiryDate = expiry;
			Rs.SetReceivableContractDataSet(ds);
			return contract.Oid;
		}

		[Fact]
		public void PricingTakesTheAccountsContractBeforeItsGroupsAndTheDefaultDiscountLast()
		{
			int account = NewAccount(5m);
			int stock = NewStock(10m, 6m);
			decimal price, discount;
			string reference, supplierReference;
			Rs.ReceivableAccountFindDiscountRateAndPrice(account, DateTime.Today, stock, 1, out price, out discount, out reference, out supplierReference);
			Assert.Equal(10m, price);
			Assert.Equal(5m, discount);

			DataRow groupRow;
			DataSet group = NewRecord("ReceivableContractGroup", ReceivableContractGroupDR.DBColumnDefinitions, out groupRow);
			new ReceivableContractGroupDR(groupRow).Code = Code("G");
			Rs.SetReceivableContractGroupDataSet(group);
			int groupOid = new ReceivableContractGroupDR(groupRow).Oid;
			SaveContract(0, groupOid, stock, 8m, 2m, DateTime.MinValue);
			DataSet accountSet = Rs.GetReceivableAccountDataSet(false, account, false, false);
			new ReceivableAccountDR(accountSet).ThirdReceivableContractGroup = groupOid;
			Rs.SetReceivableAccountContractGroups(accountSet);
			Rs.ReceivableAccountFindDiscountRateAndPrice(account, DateTime.Today, stock, 1, out price, out discount, out reference, out supplierReference);
			Assert.Equal(8m, price);
			Assert.Equal(2m, discount);

			SaveContract(account, 0, stock, 7m, 0m, DateTime.Today.AddDays(-1));
			Rs.ReceivableAccountFindDiscountRateAndPrice(account, DateTime.Today, stock, 1, out price, out discount, out reference, out supplierReference);
			Assert.Equal(8m, price);
			SaveContract(account, 0, stock, 7.5m, 1m, DateTime.Today);
			Rs.ReceivableAccountFindDiscountRateAndPrice(account, DateTime.Today, stock, 1, out price, out discount, out reference, out supplierReference);
			Assert.Equal(7.5m, price);
			Assert.Equal("REF7.5", reference.Substring(0, 6));
		}

		[Fact]
		public void ARecurringInvoiceFallingDueIsInvoicedAndCountsDown()
		{
			int account = NewAccount(0m);
			DataRow row;
			DataSet ds = NewRecord("ReceivableRecurringInvoice", ReceivableRecurringInvoiceDR.DBColumnDefinitions, out row);
			ReceivableRecurringInvoiceDR recurring = new ReceivableRecurringInvoiceDR(row);
			recurring.ReceivableAccount = account;
			recurring.Reference = Code("RENT");
			recurring.Description = "Rent";
			recurring.Quantity = 2;
			recurring.Price = 50;
			recurring.Frequency = enumFrequency.Monthly;
			recurring.NextDate = new DateTime(2026, 10, 31);
			recurring.RemainingPayments = 2;
			Rs.SetReceivableRecurringInvoiceDataSet(ds);

			Rs.RunEndOfDayReceivable(null);
			Assert.Equal(2, Scalar("SELECT COUNT(*) FROM ReceivableInvoice WHERE ReceivableRecurringInvoice = @p0", recurring.Oid));
			Assert.Equal(200, Scalar("SELECT Balance FROM Account WHERE Oid = @p0", account));
			DataRow after = Cs.GetDataTableFromSql("SELECT * FROM ReceivableRecurringInvoice WHERE Oid = @p0", recurring.Oid).Rows[0];
			Assert.Equal(0, Convert.ToInt32(after["RemainingPayments"]));
			Assert.Equal(new DateTime(2026, 12, 31), Convert.ToDateTime(after["NextDate"]));
			Exception refused = Assert.Throws<Exception>(() => Rs.ReceivableInvoiceCreateSundryInvoiceFromRecurringInvoice(recurring.Oid));
			Assert.Contains("no payments remaining", refused.Message);

			Rs.ReceivableAccountWriteOffSmallBalance(account, 0);
			Assert.Equal(0, Scalar("SELECT Balance FROM Account WHERE Oid = @p0", account));
			Assert.Throws<Exception>(() => Rs.ReceivableAccountWriteOffSmallBalance(account, 0));
		}

		[Fact]
		public void RecordsMissingARequiredValueAreRefused()
		{
			DataRow row;
			DataSet address = NewRecord("ReceivableAccountDeliveryAddress", ReceivableAccountDeliveryAddressDR.DBColumnDefinitions, out row);
			new ReceivableAccountDeliveryAddressDR(row).Code = "SITE";
			Assert.Contains("Receivable Account not entered", Assert.Throws<Exception>(() => Rs.SetReceivableAccountDeliveryAddressDataSet(address)).Message);

			DataSet contract = NewRecord("ReceivableContract", ReceivableContractDR.DBColumnDefinitions, out row);
			new ReceivableContractDR(row).ReceivableAccount = NewAccount(0m);
			Assert.Contains("needs a stock item", Assert.Throws<Exception>(() => Rs.SetReceivableContractDataSet(contract)).Message);

			DataSet discountGroup = DiscountGroupDR.ConstructDataSet();
			Assert.Contains("Code not entered", Assert.Throws<Exception>(() => Rs.SetDiscountGroupDataSet(false, discountGroup)).Message);
		}

		[Fact]
		public void AJobIsRefusedToAUserWithoutItsRole()
		{
			Cs.GetDataTableFromSql("UPDATE ReceivableManager SET CloseMonthSecurityRole = 9999");
			try
			{
				Assert.Throws<Exception>(() => Rs.InactivateDormantAccounts());
			}
			finally
			{
				Cs.GetDataTableFromSql("UPDATE ReceivableManager SET CloseMonthSecurityRole = 1005");
			}
			int dormant = NewAccount(0m);
			Cs.GetDataTableFromSql("UPDATE Account SET OpenedDate = @p0 WHERE Oid = @p1", DateTime.Today.AddYears(-3), dormant);
			Assert.True(Rs.InactivateDormantAccounts() >= 1);
			Assert.Equal(0, Scalar("SELECT CASE WHEN Active = 1 THEN 1 ELSE 0 END FROM Account WHERE Oid = @p0", dormant));
		}

		[Fact]
		public void ContractsExportedToCsvLoadIntoAnotherAccount()
		{
			int from = NewAccount(0m);
			int to = NewAccount(0m);
			int stock = NewStock(20m, 10m);
			SaveContract(from, 0, stock, 15m, 3m, new DateTime(2027, 6, 30));
			string file = System.IO.Path.GetTempFileName();
			Rs.ReceivableContractExportAsCsv(from, 0, null, file);
			Rs.ReceivableContractImportFromCsv(file, true, to, 0, false, null);
			DataRow loaded = Cs.GetDataTableFromSql("SELECT * FROM ReceivableContract WHERE ReceivableAccount = @p0", to).Rows[0];
			Assert.Equal(stock, Convert.ToInt32(loaded["Stock"]));
			Assert.Equal(15m, Convert.ToDecimal(loaded["Price"]));
			Assert.Equal(new DateTime(2027, 6, 30), Convert.ToDateTime(loaded["ExpiryDate"]));

			System.IO.File.WriteAllText(file, "StockCode,Price\r\nNOSUCHITEM,1\r\n");
			Assert.Contains("not found", Assert.Throws<Exception>(() => Rs.ReceivableContractImportFromCsv(file, true, to, 0, false, null)).Message);
		}
	}
}
