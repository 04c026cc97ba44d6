using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public class StockTests
	{
		private static StockService Stock { get { return ClientApplicationManager.Instance.Factory.GetStockService(); } }
		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		private static int Insert(string table, string columns, params object[] values)
		{
			string parameters = "";
			for (int i = 0; i < values.Length; i++)
			{
				parameters += (i > 0 ? ", " : "") + "@p" + i;
			}
			return Convert.ToInt32(Common.GetDataTableFromSql("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values).Rows[0][0]);
		}

		private static decimal Scalar(string sql, params object[] values)
		{
			return Convert.ToDecimal(Common.GetDataTableFromSql(sql, values).Rows[0][0]);
		}

		private static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Last();
		}

		private static T Field<T>(object owner, string name)
		{
			for (System.Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			throw new Exception(owner.GetType().Name + " has no field " + name);
		}

		/// <summary>
		/// Sets a control's text as a user typing it would, through to its binding.
		/// </summary>
		private static void Type(object form, string control, string text)
		{
			Control edit = Field<Control>(form, control);
			edit.Text = text;
			foreach (Binding binding in edit.DataBindings)
			{
				binding.WriteValue();
			}
		}

		/// <summary>
		/// Runs the action, pressing the button of that text on the message box it shows.
		/// </summary>
		private static void Answer(string button, Action action)
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
				{
					foreach (System.Windows.Forms.Button choice in box.Controls.OfType<System.Windows.Forms.Button>())
					{
						if (choice.Text.Replace("&", "") == button)
						{
							timer.Stop();
							choice.PerformClick();
							return;
						}
					}
				}
			};
			timer.Start();
			action();
			timer.Stop();
		}

		/// <summary>
		/// Runs the action, doing the work on the dialog of that type it opens.
		/// </summary>
		private static void OnDialog<T>(Action<T> work, Action action) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				T dialog = Application.OpenForms.OfType<T>().LastOrDefault();
				if (dialog != null && dialog.Visible)
				{
					timer.Stop();
					work(dialog);
				}
			};
			timer.Start();
			action();
			timer.Stop();
		}

		/// <summary>
		/// Presses the form's Accept, as a user does: true when the form saved and closed.
		/// </summary>
		private static bool Accept(BaseForm form)
		{
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.Accept;
			form.Close();
			return form.IsDisposed;
		}

		/// <summary>
		/// Picks a record in a look-up bound to a column, as choosing it in the look-up does.
		/// </summary>
		private static void Pick(object form, string lookUp, int oid)
		{
			LookUp control = Field<LookUp>(form, lookUp);
			control.IntValue = oid;
			foreach (Binding binding in control.DataBindings)
			{
				binding.WriteValue();
			}
		}

		private static DataTable Grid(object form, string grid)
		{
			object source = Field<DataGridView>(form, grid).DataSource;
			return source is DataView ? ((DataView)source).ToTable() : (DataTable)source;
		}

		/// <summary>
		/// The rows of the report preview that opened last.
		/// </summary>
		private static DataTable PreviewRows()
		{
			Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Name == "XtraReportPreview");
			DataTable rows = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			preview.Close();
			return rows;
		}

		/// <summary>
		/// A stock item saved through the service (so it has its full description), at cost 10.
		/// </summary>
		private static int NewStock(string code)
		{
			DataSet dataSet = RecordDataSet.Construct("Stock", StockDR.DBColumnDefinitions);
			StockDR dr = new StockDR(dataSet);
			dr.Code = code;
			dr.Brand = "Acme";
			dr.DescriptionLineOne = "Item " + code;
			dr.StandardCostPrice = 10m;
			dr.SellingPrice = 20m;
			Stock.SetStockDataSet(dataSet);
			return dr.Oid;
		}

		/// <summary>
		/// A supplier: an account (with its entity, type and currency) that is a payable account.
		/// </summary>
		private static int NewSupplier(string code)
		{
			int entity = Insert("Entity", "Code, Description, Active", code, "Supplier " + code, true);
			int type = Insert("AccountType", "Code, Description, Active", "T" + code, "Suppliers", true);
			int currency = Insert("Currency", "Code, Description, Active", "C" + code.Substring(0, 2), "Dollar", true);
			int account = Insert("Account", "Code, Description, Active, MainEntity, AccountType, Currency", code, "Supplier", true, entity, type, currency);
			Common.GetDataTableFromSql("INSERT INTO PayableAccount (Oid) VALUES (@p0)", account);
			return account;
		}

		private static int NewBranch(string code)
		{
			return Insert("Branch", "Code, Description, Company, Active", code, "Branch " + code, 1, true);
		}

		[Fact]
		public void AdjustmentsMoveOnHandAndAreKeptInTheBranchMonth()
		{
			int stock = NewStock("ADJ1");
			Stock.RecordManualAdjustment("Counted", stock, 1, DateTime.Today, 0m, 12m, false, true);
			Stock.RecordManualAdjustment("Cost", stock, 1, DateTime.Today, 7.5m, 0m, true, false);
			StockBranchDR branch = Stock.GetStockBranchDRFromStockAndBranch(stock, 1);
			Assert.Equal(12m, branch.OnHand);
			Assert.Equal(7.5m, branch.CurrentAverageCost);
			Assert.Equal(12m, Scalar("SELECT OnHand FROM Stock WHERE Oid = @p0", stock));
			DataRow month = Stock.GetStockBranchDataSet(branch.Oid).Tables["StockBranchMonth"].Rows[0];
			Assert.Equal(12m, Convert.ToDecimal(month["ChangedQuantity"]));
			Assert.Empty(Stock.CheckStockBranchMonthProofArrayIsValid(Convert.ToInt32(month["Oid"]), Stock.GetStockBranchMonthProofTable(Convert.ToInt32(month["Oid"]))));
			Assert.Throws<Exception>(() => Stock.RecordManualAdjustment("Bad", stock, 0, DateTime.Today, 0m, 1m, false, true));
		}

		[Fact]
		public void TransfersTakeStockOutWhenSentAndInAtTheTransferPriceWhenReceived()
		{
			int stock = NewStock("TRF1");
			int toBranch = NewBranch("TRF");
			Stock.RecordManualAdjustment("Opening", stock, 1, DateTime.Today, 10m, 5m, true, true);
			DataSet transfer = Stock.GetStockTransferDataSet(0);
			VeldazoDR.AddColumnsToTable(transfer.Tables["StockTransfer"], StockTransferDR.DBColumnDefinitions);
			StockTransferDR transferDR = new StockTransferDR(transfer.Tables["StockTransfer"].NewRow());
			transferDR.FromBranch = 1;
			transferDR.ToBranch = toBranch;
			transferDR.Status = enumStockTransferStatus.StockGoodsInTransit;
			transfer.Tables["StockTransfer"].Rows.Add(transferDR.Row);
			VeldazoDR.AddColumnsToTable(transfer.Tables["StockTransferLine"], StockTransferLineDR.DBColumnDefinitions);
			StockTransferLineDR lineDR = new StockTransferLineDR(transfer.Tables["StockTransferLine"].NewRow());
			lineDR.Stock = stock;
			lineDR.Quantity = 2m;
			lineDR.TransferPrice = Stock.GetCostPriceStockTransfer(stock, 1);
			transfer.Tables["StockTransferLine"].Rows.Add(lineDR.Row);
			transfer = Stock.SetStockTransferDataSet(transfer);
			Assert.Equal(3m, Stock.GetOnHandQuantityForABranch(stock, 1));
			Assert.Equal(0m, Stock.GetOnHandQuantityForABranch(stock, toBranch));

			new StockTransferDR(transfer).Status = enumStockTransferStatus.StockGoodsReceived;
			transfer = Stock.SetStockTransferDataSet(transfer);
			Assert.Equal(2m, Stock.GetOnHandQuantityForABranch(stock, toBranch));
			Assert.Equal(10m, Stock.GetStockBranchDRFromStockAndBranch(stock, toBranch).CurrentAverageCost);
			Assert.False(Stock.DeleteStockTransfer(new StockTransferDR(transfer).Oid, enumStockTransferStatus.StockGoodsReceived));
		}

		[Fact]
		public void StockTakePostsTheCountedLessTheExpectedQuantity()
		{
			int stock = NewStock("TAKE1");
			int bin = Insert("BinLocation", "Code, Description, Active", "TK01", "Take bin", true);
			Stock.RecordManualAdjustment("Opening", stock, 1, DateTime.Today, 0m, 10m, false, true);
			Stock.SetBranchBinLocation(stock, 1, bin, 10);
			DataSet take = Stock.GetStockTakeDataSet(0);
			VeldazoDR.AddColumnsToTable(take.Tables["StockTake"], StockTakeDR.DBColumnDefinitions);
			StockTakeDR takeDR = new StockTakeDR(take.Tables["StockTake"].NewRow());
			take.Tables["StockTake"].Rows.Add(takeDR.Row);
			Assert.Throws<Exception>(() => Stock.SetStockTakeDataSet(take));
			takeDR.Description = "Take";
			takeDR.StockTakeDate = DateTime.Today;
			takeDR.Branch = 1;
			takeDR.PreparedDateTime = DateTime.Now;
			take = Stock.SetStockTakeDataSet(take);
			int takeOid = new StockTakeDR(take).Oid;
			StockBranchDR branch = Stock.GetStockBranchDRFromStockAndBranch(stock, 1);
			Common.GetDataTableFromSql("UPDATE StockBranch SET StockTake = @p0, StockTakeExpectedQuantity = OnHand WHERE Oid = @p1; UPDATE StockBranchBinLocation SET StockTakeQuantity = 8, StockTakeQuantityEntered = 1 WHERE StockBranch = @p1", takeOid, branch.Oid);
			Stock.RecordManualAdjustment("Sold meanwhile", stock, 1, DateTime.Today, 0m, 9m, false, true);
			Stock.PostStockAdjustments(takeOid);
			Assert.Equal(7m, Stock.GetOnHandQuantityForABranch(stock, 1));
			Assert.Equal(0, Stock.GetStockBranchDRFromStockAndBranch(stock, 1).StockTake);
			Assert.NotEqual(DateTime.MinValue, new StockTakeDR(Stock.GetStockTakeDataSet(takeOid)).PostedDateTime);
		}

		[Fact]
		public void ReportsShowTheRowsEntered()
		{
			int stock = NewStock("NEG1");
			Stock.RecordManualAdjustment("Oversold", stock, 1, DateTime.Today, 0m, -3m, false, true);
			Report.NegativeStockReport negative = new Report.NegativeStockReport();
			negative.BranchOid = 1;
			negative.Init();
			Assert.Contains(((DataTable)negative.DataSource).Rows.Cast<DataRow>(), row => (string)row["StockCode"] == "NEG1");

			foreach (DevExpress.XtraReports.UI.XtraReport report in new DevExpress.XtraReports.UI.XtraReport[] {
				new Report.StockListingReport(), new Report.StockManagementReport(), new Report.StockExpectedToOrderReport(), new Report.StockAverageCostExceptionReport(),
				new Report.StockMissingBinLocationReport(), new Report.BinLocationReport(), new Report.StockBinLocationReport(), new Report.StockBinLocationLabelReport(),
				new Report.NonStockReturnsReport(), new Report.StockTakeSheetsReport(), new Report.StockTakeExceptionsReport(), new Report.StockTakeValuationAnalysisReport() })
			{
				report.GetType().GetMethod("Init", System.Type.EmptyTypes).Invoke(report, null);
				Assert.IsType<DataTable>(report.DataSource);
			}
		}
		[Fact]
		public void BinLocationsAreAddedFoundLookedUpAndReported()
		{
			BinLocationBrowse browse = new BinLocationBrowse();
			browse.Show();
			browse.HandleAdd();
			BinLocationEdit edit = Open<BinLocationEdit>();
			edit.Show();
			Type(edit, "nameEdit_Description", "Aisle nine");
			Assert.False(edit.HandleAccept());
			Assert.Contains("Code must be entered", edit.StatusStripText);
			Type(edit, "upperCaseEdit_Code", "BINA9");
			Assert.True(Accept(edit));
			browse.upperCaseEdit_Code.Text = "BINA9";
			browse.HandleSearch();
			Assert.Equal("Aisle nine", Grid(browse, "dataGridViewBase1").Rows.Cast<DataRow>().Single()["Description"]);
			browse.Close();

			BinLocationLookUp lookUp = new BinLocationLookUp();
			Type(lookUp, "textEditCode", "BINA9");
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal((int)Scalar("SELECT Oid FROM BinLocation WHERE Code = 'BINA9'"), lookUp.IntValue);

			BinLocationReportEdit report = new BinLocationReportEdit();
			report.Show();
			Field<BinLocationLookUp>(report, "lkupStartBinLocation").IntValue = lookUp.IntValue;
			Field<BinLocationLookUp>(report, "lkupEndBinLocation").IntValue = lookUp.IntValue;
			report.HandleAccept();
			Assert.Equal("BINA9", PreviewRows().Rows.Cast<DataRow>().Single()["Code"]);
			report.Close();
		}

		[Fact]
		public void ThePriceFileIsBrowsedAndItsDiscountGroupsReported()
		{
			ClientApplicationManager.Instance.LoginGarleRix();
			GarleRixCategoryBrowse categories = new GarleRixCategoryBrowse();
			categories.Show();
			categories.upperCaseEdit_Keywords.Text = "TOOLS";
			categories.HandleSearch();
			Assert.Equal("TOOL", Grid(categories, "dataGridView1").Rows.Cast<DataRow>().Single()["Code"]);
			categories.Close();

			GarleRixDiscountGroupLookUp lookUp = new GarleRixDiscountGroupLookUp();
			Type(lookUp, "textEditCode", "FAST-B");
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(2, lookUp.IntValue);

			GarleRixDiscountGroupAdditionsReportEdit additions = new GarleRixDiscountGroupAdditionsReportEdit();
			additions.Show();
			Field<DateEdit>(additions, "dateEdit_Start").DateTimeValue = new DateTime(2026, 3, 1);
			Field<DateEdit>(additions, "dateEdit_End").DateTimeValue = new DateTime(2026, 6, 30);
			additions.HandleAccept();
			Assert.Equal(new[] { "FAST-B", "TOOL-A" }, PreviewRows().Rows.Cast<DataRow>().Select(row => (string)row["Code"]).ToArray());
			additions.Close();

			Insert("DiscountGroup", "Code, Description, Active", "FAST-A", "Fasteners", true);
			string file = Csv("x");
			GarleRixDiscountGroupReportEdit groups = new GarleRixDiscountGroupReportEdit();
			groups.Show();
			Field<NationalSupplierLookUp>(groups, "nationalSupplierLookUp1").IntValue = 1;
			Type(groups, "upperCaseEdit1", "FAST");
			Field<SwitchEdit>(groups, "switchEdit_HasNOLocalDiscountGroup").Checked = true;
			Type(groups, "pathFilenameEdit_ExportPathAndFileName", file);
			groups.HandleAccept();
			groups.Close();
			Assert.Equal("FAST-B", PreviewRows().Rows.Cast<DataRow>().Single()["Code"]);
			Assert.Contains("FAST-B", System.IO.File.ReadAllText(file));
		}
		[Fact]
		public void KitComponentsAreImportedAndKitsExported()
		{
			int kit = NewStock("KITA");
			NewStock("KITPART");
			Common.GetDataTableFromSql("UPDATE Stock SET IsKit = 1 WHERE Oid = @p0", kit);
			string file = System.IO.Path.GetTempFileName() + ".csv";
			System.IO.File.WriteAllText(file, "StockCode,ComponentCode,Quantity\r\nKITA,KITPART,3\r\n");
			StockKitComponentImportForm import = new StockKitComponentImportForm();
			import.Show();
			Type(import, "pathFilenameEdit1", file);
			import.HandleAccept();
			import.Close();
			Assert.Equal(3m, Scalar("SELECT Quantity FROM StockComponent WHERE Stock = @p0", kit));

			StockKitExportForm export = new StockKitExportForm();
			export.Show();
			Type(export, "pathFilenameEdit1", file);
			export.HandleAccept();
			export.Close();
			Assert.Contains("KITPART", System.IO.File.ReadAllText(file));
		}

		[Fact]
		public void SupplierCodesAreImportedForTheItemsPreferredSupplier()
		{
			int stock = NewStock("SUPC1");
			int supplier = NewSupplier("SUPPL1");
			Common.GetDataTableFromSql("UPDATE Stock SET PreferredPayableAccount = @p0 WHERE Oid = @p1", supplier, stock);
			string file = System.IO.Path.GetTempFileName() + ".csv";
			System.IO.File.WriteAllText(file, "StockCode,SupplierStockCode\r\nSUPC1,AB-123\r\nNOSUCH,X\r\n");
			StockSupplierCodeImportForm form = new StockSupplierCodeImportForm();
			form.Show();
			Type(form, "edtFileName", file);
			form.HandleAccept();
			form.Close();
			Assert.Equal("AB-123", Common.GetStringFromSql("SELECT SupplierStockCode FROM PayableStock WHERE Stock = @p0 AND PayableAccount = @p1", stock, supplier));
		}

		[Fact]
		public void UnusedCategoriesAndUnbinnedEmptyItemsAreDeleted()
		{
			int category = Insert("StockCategory", "Code, Description, Active", "UNUSEDCAT", "Unused", true);
			int used = Insert("StockCategory", "Code, Description, Active", "USEDCAT", "Used", true);
			Insert("StockGroup", "Code, Description, Active, StockCategory", "USEDGRP", "Used group", true, used);
			DeleteUnusedStockCategoriesForm categories = new DeleteUnusedStockCategoriesForm();
			categories.Show();
			categories.HandleAccept();
			categories.Close();
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM StockCategory WHERE Oid = @p0", category));
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM StockCategory WHERE Oid = @p0", used));

			int placeholder = NewStock("DELETED");
			int gone = NewStock("GONE1");
			int line = Insert("ReceivableInvoiceLine", "Stock, Quantity", gone, 1m);
			Common.GetDataTableFromSql("UPDATE Stock SET OnHand = 1 WHERE Oid = @p0; UPDATE StockManager SET StockToUseWhenDeletingStock = 0", placeholder);
			DeleteAllNonBinLocatedStockItesmsForm items = new DeleteAllNonBinLocatedStockItesmsForm();
			items.Show();
			items.HandleAccept();
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM Stock WHERE Oid = @p0", gone));
			Common.GetDataTableFromSql("UPDATE StockManager SET StockToUseWhenDeletingStock = @p0", placeholder);
			items.HandleAccept();
			items.Close();
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM Stock WHERE Oid = @p0", gone));
			Assert.Equal(placeholder, (int)Scalar("SELECT Stock FROM ReceivableInvoiceLine WHERE Oid = @p0", line));
			Assert.Equal("Acme Item GONE1", Common.GetStringFromSql("SELECT Description FROM ReceivableInvoiceLine WHERE Oid = @p0", line));
		}



		/// <summary>
		/// Runs the report screen (made ready by the action) and gives the rows it previewed.
		/// </summary>
		private static DataTable Report<T>(Action<T> filters) where T : BaseForm, new()
		{
			T screen = new T();
			screen.Show();
			filters(screen);
			screen.HandleAccept();
			screen.Close();
			return PreviewRows();
		}

		/// <summary>
		/// Writes a .csv file of the lines given and gives its name.
		/// </summary>
		private static string Csv(params string[] lines)
		{
			string file = System.IO.Path.GetTempFileName() + ".csv";
			System.IO.File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n");
			return file;
		}

		[Fact]
		public void TheEndOfDayRebuildsInvoicedQuantitiesAndOnHandFromTheDocuments()
		{
			int branch = NewBranch("EOD");
			int stock = NewStock("EOD1");
			Stock.RecordManualAdjustment("Opening", stock, branch, DateTime.Today, 0m, 10m, false, true);
			int invoice = Insert("ReceivableInvoice", "Branch, InvoiceDate", branch, DateTime.Today);
			Insert("ReceivableInvoiceLine", "ReceivableInvoice, Stock, Quantity", invoice, stock, 3m);
			Common.GetDataTableFromSql("UPDATE StockBranch SET OnHand = 99 WHERE Stock = @p0", stock);
			Stock.EndOfDayStockRebuildInvoicedAndDispatched(DateTime.Today);
			Stock.EndOfDayStockRebuildOnHand();
			Assert.Equal(7m, Stock.GetOnHandQuantityForABranch(stock, branch));
			Assert.Equal(7m, Scalar("SELECT OnHand FROM Stock WHERE Oid = @p0", stock));
			int month = (int)Scalar("SELECT StockBranchMonth.Oid FROM StockBranchMonth JOIN StockBranch ON StockBranch.Oid = StockBranchMonth.StockBranch WHERE StockBranch.Stock = @p0", stock);
			Assert.Empty(Stock.CheckStockBranchMonthProofArrayIsValid(month, Stock.GetStockBranchMonthProofTable(month)));
		}
	}
}
