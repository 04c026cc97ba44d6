using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The sales order window's controls and the parts of its work the other parts call: saving,
	/// the line handlers, the checks before delivering and invoicing, printing or sending the
	/// packing slips and invoices made, and ordering the goods from suppliers.
	/// </summary>
	public partial class SalesOrderEdit
	{
		public DataSet DataSet;
		private SalesOrderDR salesOrderDR;
		private ReceivableManagerDR receivableManagerDR;
		private ReceivableAccountDR ReceivableAccountDR;
		private BranchDR BranchDR;
		private Timer timer;
		private DateTime lastActionTime = DateTime.Now;
		private int lastAccountOid;

		#region Saving

		/// <summary>
		/// Saves the order; the goods delivered today become packing slips, which are printed or
		/// sent as the account asks, and an order to be invoiced on closing is invoiced once all is
		/// supplied.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				this.lastActionTime = DateTime.Now;
				bool delivering = this.GetSomeDeliveredToday();
				if (delivering)
				{
					this.CheckIsAccountStoppedAndNewPositivePackingSlipLines();
				}
				this.SaveSalesOrderAndResetDataSources(false);
				if (delivering)
				{
					ArrayList packingSlips = this.rService.SalesOrderCreatePackingSlipsIfRequired(ClientApplicationManager.Instance.UserOid, this.DataSet, true);
					this.PrintOrSendPackingSlipsIfRequired(packingSlips);
				}
				SalesOrderDR saved = new SalesOrderDR(this.DataSet);
				if (saved.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.OnClosingOrder
					&& saved.PackingSlipStatus == enumSalesOrderPackingSlipStatus.ALLSUPPLIED && saved.MarginStatus != enumSalesOrderMarginStatus.NotApproved)
				{
					this.PrintOrSendInvoicesIfRequired(this.rService.SalesOrderInvoiceOutstandingPackingSlips(saved.Oid, null, 0, DateTime.Today));
				}
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(this.DataSet);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					return this.HandleAccept();
				}
				if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}

		/// <summary>
		/// Saves, delivers what is delivered today and invoices all the order's packing slips not yet
		/// invoiced, then prints or sends the packing slips and invoices.
		/// </summary>
		private void button_InvoiceAndPrint_Click(object sender, EventArgs e)
		{
			try
			{
				this.CheckAndLoadReceivableAccountDR();
				if (this.ReceivableAccountDR != null && this.ReceivableAccountDR.CashSaleAccount)
				{
					throw new Exception("Cannot invoice cash sale account.  Make sure client pays for goods via the 'Cash Sale Payment Details' tab");
				}
				if (this.salesOrderDR.MarginStatus == enumSalesOrderMarginStatus.NotApproved)
				{
					throw new Exception("Margin has not been approved");
				}
				if (this.salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.HoldInvoice)
				{
					throw new Exception("Cannot invoice a held sales order.  Make sure this is taken off hold before continuing");
				}
				this.CheckIsAccountStoppedAndNewPositivePackingSlipLines();
				this.SaveSalesOrderAndResetDataSources(false);
				ArrayList packingSlips = this.rService.SalesOrderCreatePackingSlipsIfRequired(ClientApplicationManager.Instance.UserOid, this.DataSet, true);
				ArrayList invoices = this.rService.SalesOrderInvoiceOutstandingPackingSlips(this.salesOrderDR.Oid, null, 0, DateTime.Today);
				this.PrintOrSendPackingSlipsIfRequired(packingSlips);
				this.PrintOrSendInvoicesIfRequired(invoices);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(this.DataSet);
				}
				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Prints the packing slips just made (their Oids) unless the order is a cash sale, whose
		/// receipt goes with its invoice.
		/// </summary>
		private void PrintOrSendPackingSlipsIfRequired(ArrayList packingSlips)
		{
			List<int> oids = new List<int>();
			if (packingSlips != null)
			{
				foreach (object oid in packingSlips)
				{
					if (HelperObject.ObjectToInt(oid) > 0)
					{
						oids.Add(HelperObject.ObjectToInt(oid));
					}
				}
			}
			if (oids.Count == 0)
			{
				return;
			}
			Veldazo.Report.PackingSlipReport report = new Veldazo.Report.PackingSlipReport();
			report.Init(oids, false, null, false, false);
			report.Print();
		}

		/// <summary>
		/// Prints the invoices just made (their Oids).
		/// </summary>
		private void PrintOrSendInvoicesIfRequired(ArrayList invoices)
		{
			List<int> oids = new List<int>();
			if (invoices != null)
			{
				foreach (object oid in invoices)
				{
					if (HelperObject.ObjectToInt(oid) > 0)
					{
						oids.Add(HelperObject.ObjectToInt(oid));
					}
				}
			}
			if (oids.Count == 0)
			{
				return;
			}
			Veldazo.Report.ReceivableInvoiceReport report = new Veldazo.Report.ReceivableInvoiceReport();
			report.Init(oids, false, "");
			report.Print();
		}

		#endregion

		#region Checks

		/// <summary>
		/// Refuses delivering more goods (a positive quantity delivered today) to an account that
		/// is stopped.
		/// </summary>
		private void CheckIsAccountStoppedAndNewPositivePackingSlipLines()
		{
			if (!this.HasPositiveLine("DeliveredToday"))
			{
				return;
			}
			AccountDR account = new AccountDR(this.aService.GetAccountDataSet(this.salesOrderDR.ReceivableAccount));
			if (account.AccountStopped)
			{
				throw new Exception("Delivering new or extra goods is not permitted as account [" + account.Code + "] is on Account STOPPED");
			}
		}

		/// <summary>
		/// Refuses ordering more goods for an account that is stopped or over its credit limit.
		/// </summary>
		private void CheckIsAccountOverCreditAndNewPositiveSalesOrderLines()
		{
			if (!this.HasPositiveLine("NotYetSuppliedQuantity"))
			{
				return;
			}
			AccountDR account = new AccountDR(this.aService.GetAccountDataSet(this.salesOrderDR.ReceivableAccount));
			if (account.AccountStopped)
			{
				throw new Exception("Ordering new or extra goods is not permitted as account [" + account.Code + "] is on Account STOPPED");
			}
			if (account.CreditLimit > 0)
			{
				decimal balance = HelperObject.ObjectToDecimal(this.cService.GetStringFromSql("SELECT SUM(Amount) FROM AccountTransaction WHERE Account = @p0", account.Oid));
				if (balance > account.CreditLimit)
				{
					throw new Exception("Account [" + account.Code + "] is over its credit limit of " + account.CreditLimit.ToString("n2") + " (balance " + balance.ToString("n2") + ")");
				}
			}
		}

		private bool HasPositiveLine(string column)
		{
			foreach (DataRow row in this.DataSet.Tables["SalesOrderLine"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToDecimal(row[column]) > 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Refuses a required invoice date outside the receivables' current month.
		/// </summary>
		private void CheckIsRequiredInvoiceDateWithinCurrentMonth(DateTime requiredInvoiceDate)
		{
			DateTime monthEnd = this.rService.GetReceivableManagerDR().MonthEndingDate;
			if (monthEnd == DateTime.MinValue)
			{
				return;
			}
			DateTime monthStart = HelperDate.GetMonthBeginDate(monthEnd);
			if (requiredInvoiceDate.Date < monthStart || requiredInvoiceDate.Date > monthEnd.Date)
			{
				throw new Exception("Required invoice date must be within the current month " + monthStart.ToString("dd-MMM-yyyy") + " to " + monthEnd.ToString("dd-MMM-yyyy"));
			}
		}

		#endregion

		#region Lines

		private void HandleAddEventSalesOrderLine(object sender, EventArgs e)
		{
			this.HandleAddSalesOrderLine();
		}

		private void HandleEditEventSalesOrderLine(object sender, EventArgs e)
		{
			this.HandleEditSalesOrderLine();
		}

		private void HandleDeleteEventSalesOrderLine(object sender, EventArgs e)
		{
			this.HandleDeleteSalesOrderLine();
		}

		private void HandleSetNotDeliveredEventSalesOrderLine(object sender, EventArgs e)
		{
			this.HandleSetNotDeliveredSalesOrderLine();
		}

		/// <summary>
		/// Adds the stock chosen in the line entry (quantity, notes and order number as entered);
		/// without a stock item a line is opened to be filled in.
		/// </summary>
		private void HandleAddSalesOrderLine()
		{
			if (this.stockLookUp_Stock.IntValue != 0)
			{
				this.button_AddSupplied_Click(this, EventArgs.Empty);
				return;
			}
			this.stockLookUp_Stock.Focus();
			throw new Exception("Stock must be entered");
		}

		private void HandleEditSalesOrderLine()
		{
			try
			{
				DataRow row = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				SalesOrderLineEdit edit = new SalesOrderLineEdit();
				edit.DataSet = this.DataSet;
				edit.DataRowPassed = row;
				edit.AcceptHandler = this.AcceptCallbackSalesOrderLine;
				edit.StartPosition = FormStartPosition.CenterScreen;
				edit.MdiParent = this.MdiParent;
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void AcceptCallbackSalesOrderLine(object objRow)
		{
			if (this.IsDisposed)
			{
				return;
			}
			DataRow row = objRow as DataRow;
			if (row != null)
			{
				SalesOrderLineDR line = new SalesOrderLineDR(row);
				line.NotYetSuppliedQuantity = line.Quantity - line.SuppliedQuantity - line.DeliveredToday;
				line.SetMargin();
				this.dataGridViewBase_Lines.SetRowVisibleInDataGridView(row);
			}
			this.redisplaySalesOrderTotals();
		}

		/// <summary>
		/// Numbers the lines 1, 2, 3 … in their present order, new lines after the others.
		/// </summary>
		private void SetSortOrderOnExistingOrder()
		{
			List<DataRow> rows = new List<DataRow>();
			foreach (DataRow row in this.DataSet.Tables["SalesOrderLine"].Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					rows.Add(row);
				}
			}
			rows.Sort(delegate(DataRow a, DataRow b)
			{
				int order = HelperObject.ObjectToInt(a["SortOrder"]).CompareTo(HelperObject.ObjectToInt(b["SortOrder"]));
				return order != 0 ? order : rows.IndexOf(a).CompareTo(rows.IndexOf(b));
			});
			for (int i = 0; i < rows.Count; i++)
			{
				SalesOrderLineDR line = new SalesOrderLineDR(rows[i]);
				if (line.SortOrder != i + 1)
				{
					line.SortOrder = i + 1;
				}
			}
		}

		#endregion

		/// <summary>
		/// Leaving the stock look-up prices the chosen item for the order's customer and branch (the
		/// line entry's helper), shows its unit and sets a quantity of one when none is entered.
		/// </summary>
		private void stockLookUp_Stock_Leave(object sender, EventArgs e)
		{
			try
			{
				int stockOid = this.stockLookUp_Stock.IntValue;
				if (stockOid == 0 || this.stockLookUp_Stock.InHandleBrowse)
				{
					return;
				}
				if (this.quantityEdit_Quantity.DecimalValue == 0)
				{
					this.quantityEdit_Quantity.DecimalValue = 1;
				}
				this.stockAndGarleRixLineHelper.SetBranch(this.branchLookUp_Branch.IntValue);
				this.stockAndGarleRixLineHelper.SetReceivableAccount(this.receivableAccountLookUp_ReceivableAccount.IntValue);
				this.stockAndGarleRixLineHelper.SetStock(this.sService.GetStockDataSet(false, stockOid, true, false, true, true, true, false, false, false), 0);
				this.stockAndGarleRixLineHelper.SetQuantity(this.quantityEdit_Quantity.DecimalValue);
				this.generalTextEdit_UnitDescription.Text = this.stockAndGarleRixLineHelper.UnitDescription;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		#region Ordering goods

		/// <summary>
		/// The lines to order that are marked to go on a purchase order of the supplier already
		/// open (not yet sent) for the branch are added to it; they leave the table.
		/// </summary>
		private void AddLinesToExistingPurchaseOrders(DataTable toOrderTable)
		{
			for (int i = toOrderTable.Rows.Count - 1; i >= 0; i--)
			{
				DataRow row = toOrderTable.Rows[i];
				int purchaseOrderOid = HelperObject.ObjectToInt(row["ProposedPurchaseOrderOidToAddTo"]);
				if (purchaseOrderOid == 0)
				{
					purchaseOrderOid = HelperObject.ObjectToInt(this.cService.GetStringFromSql(
						"SELECT TOP 1 Oid FROM PurchaseOrder WHERE PayableAccount = @p0 AND Branch = @p1 AND PurchaseOrderStatus = @p2 ORDER BY Oid DESC",
						HelperObject.ObjectToInt(row["ProposedSupplierAccountOid"]), this.salesOrderDR.Branch, (int)enumPurchaseOrderStatus.Open));
				}
				if (purchaseOrderOid != 0)
				{
					this.AddLineToPurchaseOrder(this.salesOrderDR, new PurchaseOrderLineDR(row), purchaseOrderOid);
					toOrderTable.Rows.Remove(row);
				}
			}
		}

		/// <summary>
		/// One new purchase order for the branch a supplier of the lines left to order, each line
		/// allocated to its sales order line.
		/// </summary>
		private void CreateOtherPurchaseOrders(DataTable toOrderTable, int branchOid)
		{
			Dictionary<int, int> purchaseOrders = new Dictionary<int, int>();
			foreach (DataRow row in toOrderTable.Rows)
			{
				int supplier = HelperObject.ObjectToInt(row["ProposedSupplierAccountOid"]);
				int purchaseOrderOid;
				if (!purchaseOrders.TryGetValue(supplier, out purchaseOrderOid))
				{
					DataSet dataSet = this.pService.GetNewPurchaseOrderDataSet();
					PurchaseOrderDR order = new PurchaseOrderDR(dataSet);
					order.PayableAccount = supplier;
					order.Branch = branchOid;
					order.ReceivableAccount = this.salesOrderDR.ReceivableAccount;
					order.InternalNotes = "For sales order " + this.salesOrderDR.Code;
					purchaseOrderOid = new PurchaseOrderDR(this.pService.SetPurchaseOrderDataSet(dataSet)).Oid;
					purchaseOrders[supplier] = purchaseOrderOid;
				}
				this.AddLineToPurchaseOrder(this.salesOrderDR, new PurchaseOrderLineDR(row), purchaseOrderOid);
			}
			toOrderTable.Rows.Clear();
			this.RefreshAssociatedPurchaseOrders();
		}

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private BindingSource bindingSource_SalesOrder;
		private BindingSource bindingSource_SalesOrderLines;
		private TabControl tabControl1;
		private TabPage tabPage_SalesOrder;
		private TabPage tabPage_CashSalePaymentDetails;
		private TabPage tabPage_Margin;
		private TabPage tabPage_PromotionPointPackingSlipsInvoices;
		private TabPage tabPage_OrderGoods;
		public ReceivableAccountLookUp receivableAccountLookUp_ReceivableAccount;
		private ReceivableAccountLookUp receivableAccountLookUp_OverrideBillToReceivableAccount;
		private ReceivableAccountDeliveryAddressLookUp receivableAccountDeliveryAddressLookUp_DeliveryAddress;
		private BranchLookUp branchLookUp_Branch;
		public StaffLookup staffLookup_EnteredByStaff;
		public StaffLookup staffLookup_PackingSlipStaff;
		private StaffLookup staffLookup_MarginApprovedBy;
		private UpperCaseEdit upperCaseEdit_ClientOrderNo;
		private NameEdit nameEdit_ClientOrderReference;
		private NameEdit nameEdit_TakenBy;
		private NameEdit nameEdit_OrderedBy;
		private MemoEdit memoEdit_ClientNotes;
		private MemoEdit memoEdit_InternalNotes;
		private MemoEdit memoEdit_PackingSlipNotes;
		private DateEdit dateEdit_RequiredInvoiceDate;
		private SwitchEdit switchEdit_HoldDeliveryUntilComplete;
		private BaseCombo baseCombo_Status;
		private BaseCombo baseCombo_InvoiceStatus;
		private BaseCombo baseCombo_PackingSlipStatus;
		private BaseCombo baseCombo_MarginStatus;
		private BaseCombo baseCombo_InvoiceCreateTime;
		private BaseCombo baseCombo_InvoiceCreateTime1;
		private BaseCombo baseCombo_SalesORderType;
		private BaseCombo baseCombo_PackingSlipFormat;
		private BaseCombo baseCombo_PointsMethod;
		private BaseCombo baseCombo_SalesOrderBackOrderPackingSlipWatermarkText;
		private BaseCombo baseCombo_CashSalePaymentMethod;
		private BaseCombo baseCombo_CashSaleSecondaryPaymentMethod;
		private RateEdit rateEdit_OverridePointsValue;
		private PercentEdit percentEdit_Margin;
		private ContactPointLookUp contactPointLookUp1;
		private ContactPointLookUp contactPointLookUp_ForInvoice;
		private GeneralTextEdit generalTextEdit_EmailSalesOrderDetails;
		private StockLookUp stockLookUp_Stock;
		private QuantityEdit quantityEdit_Quantity;
		private NameEdit nameEdit_CopyLineClientNotes;
		private UpperCaseEdit upperCaseEdit_LineOrderNo;
		private GeneralTextEdit generalTextEdit_UnitDescription;
		private Button button_AddSupplied;
		private Button button_AddToFollow;
		private Button button_AddStock;
		private DataGridViewBase dataGridViewBase_Lines;
		private DataGridViewTextBoxColumn colSort;
		private DataGridViewTextBoxColumn ColStockCode;
		private DataGridViewTextBoxColumn colItem;
		private DataGridViewTextBoxColumn colWarningMessage;
		private DataGridViewTextBoxColumn colOrdered;
		private DataGridViewTextBoxColumn colDeliveredToday;
		private DataGridViewTextBoxColumn colQuantity;
		private DataGridViewTextBoxColumn colBackOrder;
		private DataGridViewTextBoxColumn colPrice;
		private DataGridViewTextBoxColumn colDiscountPercent;
		private DataGridViewTextBoxColumn colNettPrice;
		private DataGridViewTextBoxColumn colTotal;
		private DataGridViewTextBoxColumn colTotalInc;
		private DataGridViewTextBoxColumn colCostPrice;
		private MoneyEdit moneyEdit_TotalExcludingTax;
		private MoneyEdit moneyEdit_TotalIncludingTax;
		private MoneyEdit moneyEdit_ExpectedCashSaleTotal;
		private Button button_InvoiceAndPrint;
		private Button button_CopySalesOrder;
		private Button button_LockOnOff;
		private Button button_HoldOnOff;
		private Button button_ApproOnOff;
		private Button button_SupplyAvailable;
		private Button button_PrintPickList;
		private Button button_PreviewSalesOrderInvoice;
		private Button button_SavePrintConsolidatePackingSlipCreateInvoice;
		private MoneyEdit moneyEdit_CashSaleAdjustedInvoiceTotal;
		private MoneyEdit moneyEdit_ExpectedInvoiceTotal;
		private MoneyEdit moneyEdit_AmountTendered;
		private MoneyEdit moneyEdit_ChangeAmount;
		private MoneyEdit moneyEdit_PrimaryPaymentAmount;
		private MoneyEdit moneyEdit_SecondaryPaymentAmount;
		private UpperCaseEdit upperCaseEdit_ChequeBank;
		private UpperCaseEdit upperCaseEdit_ChequeBranch;
		private UpperCaseEdit upperCaseEdit_ChequeDrawer;
		private Button button_SavePrintInvoiceRecordReceipt;
		private DataGridViewBase dataGridViewBase_MarginAnalysis;
		private DataGridViewTextBoxColumn colOrderedMT;
		private DataGridViewTextBoxColumn colCostPriceMarginReport;
		private Button button_ConfirmMargin;
		private Button button_ConfirmMarginNoPoints;
		private DataGridViewBase dataGridViewBase_PackingSlips;
		private DataGridViewBase dataGridViewBase_Invoices;
		private DataGridViewTextBoxColumn colInvoiceDeliveryDate;
		private Button button_PrintPackingSlip;
		private Button button_PreviewPackingSlip;
		private Button button_PrintConsolidatedPackingSlip;
		private Button button_PreviewConsolidatedPackingSlip;
		private Button button_SendConsolidatedPackingSlips;
		private Button button_PreviewInvoice;
		private DataGridViewBase dataGridViewBase_ToOrder;
		private DataGridViewCheckBoxColumn ColReviewCheckBokColumn;
		private DataGridViewBase dataGridViewBase_AssociatedPurchaseOrders;
		private PayableAccountLookUp payableAccountLookUp_POPayableAccount;
		private Button button_SetSupplier;
		private Button button_ResetReviewedStatus;
		private Button button_CreatePurchaseOrders;

		private static Label AddLabel(Control parent, string text, int x, int y, int width)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new System.Drawing.Point(x, y);
			label.Size = new System.Drawing.Size(width, 18);
			label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			parent.Controls.Add(label);
			return label;
		}

		/// <summary>
		/// Puts the control with its caption above it on the parent, bound to the order's column
		/// when one is named.
		/// </summary>
		private T Place<T>(T control, string name, Control parent, string caption, int x, int y, int width, string property, string column) where T : Control
		{
			control.Name = name;
			if (caption != null)
			{
				AddLabel(parent, caption, x, y, width);
				y += 18;
			}
			control.Location = new System.Drawing.Point(x, y);
			control.Size = new System.Drawing.Size(width, control is MemoEdit ? 40 : 20);
			if (column != null)
			{
				Binding binding = new Binding(property, this.bindingSource_SalesOrder, column, true);
				if (property == "Checked")
				{
					binding.NullValue = false;
				}
				control.DataBindings.Add(binding);
			}
			parent.Controls.Add(control);
			return control;
		}

		private Button PlaceButton(Button button, string name, Control parent, string text, int x, int y, int width, EventHandler click)
		{
			button.Name = name;
			button.Text = text;
			button.Location = new System.Drawing.Point(x, y);
			button.Size = new System.Drawing.Size(width, 23);
			if (click != null)
			{
				button.Click += click;
			}
			parent.Controls.Add(button);
			return button;
		}

		private static T Column<T>(T column, string name, string property, string header, int width) where T : DataGridViewColumn
		{
			column.Name = name;
			column.DataPropertyName = property;
			column.HeaderText = header;
			column.Width = width;
			return column;
		}

		private static DataGridViewBase PlaceGrid(DataGridViewBase grid, string name, Control parent, int x, int y, int width, int height, params DataGridViewColumn[] columns)
		{
			grid.Name = name;
			grid.Location = new System.Drawing.Point(x, y);
			grid.Size = new System.Drawing.Size(width, height);
			grid.AutoGenerateColumns = false;
			grid.Columns.AddRange(columns);
			parent.Controls.Add(grid);
			return grid;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource_SalesOrder = new BindingSource(this.components);
			this.bindingSource_SalesOrderLines = new BindingSource(this.components);
			this.tabControl1 = new TabControl();
			this.tabPage_SalesOrder = new TabPage("Sales Order");
			this.tabPage_CashSalePaymentDetails = new TabPage("Cash Sale Payment Details");
			this.tabPage_Margin = new TabPage("Margin");
			this.tabPage_PromotionPointPackingSlipsInvoices = new TabPage("Points, Packing Slips, Invoices");
			this.tabPage_OrderGoods = new TabPage("Order Goods");
			this.SuspendLayout();
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Size = new System.Drawing.Size(1000, 610);
			this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabPage_SalesOrder, this.tabPage_CashSalePaymentDetails, this.tabPage_Margin,
				this.tabPage_PromotionPointPackingSlipsInvoices, this.tabPage_OrderGoods });
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.baseTabControl1_SelectedIndexChanged_1);
			// each page takes its size in the tab control before its controls are placed, so that those anchored keep their places
			foreach (TabPage tabPage in this.tabControl1.TabPages)
			{
				tabPage.Size = this.tabControl1.DisplayRectangle.Size;
			}
			this.tabPage_SalesOrder.Name = "tabPage_SalesOrder";
			this.tabPage_CashSalePaymentDetails.Name = "tabPage_CashSalePaymentDetails";
			this.tabPage_Margin.Name = "tabPage_Margin";
			this.tabPage_PromotionPointPackingSlipsInvoices.Name = "tabPage_PromotionPointPackingSlipsInvoices";
			this.tabPage_OrderGoods.Name = "tabPage_OrderGoods";

			// the order
			TabPage page = this.tabPage_SalesOrder;
			this.receivableAccountLookUp_ReceivableAccount = this.Place(new ReceivableAccountLookUp(), "receivableAccountLookUp_ReceivableAccount", page, "Receivable Account", 6, 4, 330, "Value", "ReceivableAccount");
			this.receivableAccountLookUp_OverrideBillToReceivableAccount = this.Place(new ReceivableAccountLookUp(), "receivableAccountLookUp_OverrideBillToReceivableAccount", page, "Bill To Account", 342, 4, 300, "Value", "OverrideBillToReceivableAccount");
			this.receivableAccountDeliveryAddressLookUp_DeliveryAddress = this.Place(new ReceivableAccountDeliveryAddressLookUp(), "receivableAccountDeliveryAddressLookUp_DeliveryAddress", page, "Delivery Address", 648, 4, 340, "Value", "DeliveryAddress");
			this.branchLookUp_Branch = this.Place(new BranchLookUp(), "branchLookUp_Branch", page, "Branch", 6, 44, 200, "Value", "Branch");
			this.branchLookUp_Branch.Leave += new EventHandler(this.branchLookUp_Branch_Leave);
			this.staffLookup_EnteredByStaff = this.Place(new StaffLookup(), "staffLookup_EnteredByStaff", page, "Entered By / Responsible Staff", 212, 44, 200, "Value", "EnteredByStaff");
			this.staffLookup_PackingSlipStaff = this.Place(new StaffLookup(), "staffLookup_PackingSlipStaff", page, "This Packing Slip Staff", 418, 44, 200, "Value", "ThisPackingSlipStaff");
			this.upperCaseEdit_ClientOrderNo = this.Place(new UpperCaseEdit(), "upperCaseEdit_ClientOrderNo", page, "Client Order No", 624, 44, 120, "Text", "ClientOrderNo");
			this.nameEdit_ClientOrderReference = this.Place(new NameEdit(), "nameEdit_ClientOrderReference", page, "Client Reference", 750, 44, 238, "Text", "ClientOrderReference");
			this.nameEdit_TakenBy = this.Place(new NameEdit(), "nameEdit_TakenBy", page, "Taken By", 6, 84, 200, "Text", "TakenBy");
			this.nameEdit_OrderedBy = this.Place(new NameEdit(), "nameEdit_OrderedBy", page, "Ordered By", 212, 84, 200, "Text", "OrderedBy");
			this.dateEdit_RequiredInvoiceDate = this.Place(new DateEdit(), "dateEdit_RequiredInvoiceDate", page, "Required Invoice Date", 418, 84, 120, "Value", "RequiredInvoiceDate");
			this.dateEdit_RequiredInvoiceDate.Leave += new EventHandler(this.dateEdit_RequiredInvoiceDate_Leave);
			this.baseCombo_InvoiceCreateTime = this.Place(new BaseCombo(), "baseCombo_InvoiceCreateTime", page, "Invoice", 544, 84, 150, "SelectedValue", "InvoiceCreateTime");
			this.baseCombo_SalesORderType = this.Place(new BaseCombo(), "baseCombo_SalesORderType", page, "Type", 700, 84, 90, "SelectedValue", "SalesOrderType");
			this.baseCombo_Status = this.Place(new BaseCombo(), "baseCombo_Status", page, "Status", 796, 84, 92, "SelectedValue", "Status");
			this.baseCombo_InvoiceStatus = this.Place(new BaseCombo(), "baseCombo_InvoiceStatus", page, "Invoiced", 894, 84, 94, "SelectedValue", "InvoiceStatus");
			this.memoEdit_ClientNotes = this.Place(new MemoEdit(), "memoEdit_ClientNotes", page, "Client Notes", 6, 124, 325, "Text", "ClientNotes");
			this.memoEdit_InternalNotes = this.Place(new MemoEdit(), "memoEdit_InternalNotes", page, "Internal Notes", 337, 124, 325, "Text", "InternalNotes");
			this.memoEdit_PackingSlipNotes = this.Place(new MemoEdit(), "memoEdit_PackingSlipNotes", page, "Packing Slip Notes", 668, 124, 320, "Text", "PackingSlipNotes");
			this.baseCombo_PackingSlipStatus = this.Place(new BaseCombo(), "baseCombo_PackingSlipStatus", page, "Packing Slips", 6, 186, 140, "SelectedValue", "PackingSlipStatus");
			this.baseCombo_PackingSlipFormat = this.Place(new BaseCombo(), "baseCombo_PackingSlipFormat", page, "Packing Slip Format", 152, 186, 140, "SelectedValue", "PackingSlipFormat");
			this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkText = this.Place(new BaseCombo(), "baseCombo_SalesOrderBackOrderPackingSlipWatermarkText", page, "Back Order Watermark", 298, 186, 140, "SelectedValue", "SalesOrderBackOrderPackingSlipWatermarkText");
			this.switchEdit_HoldDeliveryUntilComplete = this.Place(new SwitchEdit(), "switchEdit_HoldDeliveryUntilComplete", page, null, 444, 204, 200, "Checked", "HoldDeliveryUntilComplete");
			this.switchEdit_HoldDeliveryUntilComplete.Text = "Hold Delivery Until Complete";
			this.contactPointLookUp_ForInvoice = this.Place(new ContactPointLookUp(), "contactPointLookUp_ForInvoice", page, "Send Invoice To", 650, 186, 338, "Value", "InvoiceContactPoint");
			this.stockLookUp_Stock = this.Place(new StockLookUp(), "stockLookUp_Stock", page, "Stock", 6, 228, 260, null, null);
			this.stockLookUp_Stock.Leave += new EventHandler(this.stockLookUp_Stock_Leave);
			this.quantityEdit_Quantity = this.Place(new QuantityEdit(), "quantityEdit_Quantity", page, "Quantity", 272, 228, 70, null, null);
			this.quantityEdit_Quantity.Leave += new EventHandler(this.quantityEdit_Quantity_Leave);
			this.nameEdit_CopyLineClientNotes = this.Place(new NameEdit(), "nameEdit_CopyLineClientNotes", page, "Line Notes", 348, 228, 200, null, null);
			this.upperCaseEdit_LineOrderNo = this.Place(new UpperCaseEdit(), "upperCaseEdit_LineOrderNo", page, "Line Order No", 554, 228, 100, null, null);
			this.generalTextEdit_UnitDescription = this.Place(new GeneralTextEdit(), "generalTextEdit_UnitDescription", page, "Unit", 660, 228, 80, null, null);
			this.generalTextEdit_UnitDescription.ReadOnly = true;
			this.button_AddSupplied = this.PlaceButton(new Button(), "button_AddSupplied", page, "Add Supplied", 746, 244, 78, new EventHandler(this.button_AddSupplied_Click));
			this.button_AddToFollow = this.PlaceButton(new Button(), "button_AddToFollow", page, "Add To Follow", 828, 244, 80, new EventHandler(this.button_AddToFollow_Click_1));
			this.button_AddStock = this.PlaceButton(new Button(), "button_AddStock", page, "Add Line", 912, 244, 76, new EventHandler(this.button_AddStock_Click_1));
			this.colSort = Column(new DataGridViewTextBoxColumn(), "colSort", "SortOrder", "#", 30);
			this.ColStockCode = Column(new DataGridViewTextBoxColumn(), "ColStockCode", "StockCode", "Stock", 80);
			this.colItem = Column(new DataGridViewTextBoxColumn(), "colItem", "StockFullDescription", "Item", 200);
			this.colWarningMessage = Column(new DataGridViewTextBoxColumn(), "colWarningMessage", "WarningMessageString", "Warning", 90);
			this.colOrdered = Column(new DataGridViewTextBoxColumn(), "colOrdered", "Quantity", "Ordered", 60);
			this.colDeliveredToday = Column(new DataGridViewTextBoxColumn(), "colDeliveredToday", "DeliveredToday", "Today", 60);
			this.colQuantity = Column(new DataGridViewTextBoxColumn(), "colQuantity", "SuppliedQuantity", "Supplied", 60);
			this.colBackOrder = Column(new DataGridViewTextBoxColumn(), "colBackOrder", "NotYetSuppliedQuantity", "Back Order", 60);
			this.colPrice = Column(new DataGridViewTextBoxColumn(), "colPrice", "Price", "Price", 70);
			this.colDiscountPercent = Column(new DataGridViewTextBoxColumn(), "colDiscountPercent", "DiscountPercent", "Disc %", 50);
			this.colNettPrice = Column(new DataGridViewTextBoxColumn(), "colNettPrice", "DiscountedPrice", "Nett", 70);
			this.colTotal = Column(new DataGridViewTextBoxColumn(), "colTotal", "ExcludingTaxAmount", "Total", 70);
			this.colTotalInc = Column(new DataGridViewTextBoxColumn(), "colTotalInc", "IncludingTaxAmount", "Total Inc", 70);
			this.colCostPrice = Column(new DataGridViewTextBoxColumn(), "colCostPrice", "CostPriceMarginReport", "Cost", 70);
			this.dataGridViewBase_Lines = PlaceGrid(new DataGridViewBase(), "dataGridViewBase_Lines", page, 6, 272, 982, 244, this.colSort, this.ColStockCode, this.colItem,
				this.colWarningMessage, this.colOrdered, this.colDeliveredToday, this.colQuantity, this.colBackOrder, this.colPrice, this.colDiscountPercent, this.colNettPrice,
				this.colTotal, this.colTotalInc, this.colCostPrice);
			this.dataGridViewBase_Lines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase_Lines.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewBase_Lines_CellFormatting);
			this.dataGridViewBase_Lines.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewBase_Lines_CellValidating);
			this.dataGridViewBase_Lines.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridViewBase_Lines_CellBeginEdit);
			this.moneyEdit_TotalExcludingTax = this.Place(new MoneyEdit(), "moneyEdit_TotalExcludingTax", page, "Total Excl", 6, 526, 100, null, null);
			this.moneyEdit_TotalIncludingTax = this.Place(new MoneyEdit(), "moneyEdit_TotalIncludingTax", page, "Total Incl", 112, 526, 100, null, null);
			this.moneyEdit_ExpectedCashSaleTotal = this.Place(new MoneyEdit(), "moneyEdit_ExpectedCashSaleTotal", page, "To Invoice", 218, 526, 100, null, null);
			this.percentEdit_Margin = this.Place(new PercentEdit(), "percentEdit_Margin", page, "Margin %", 324, 526, 70, null, null);
			foreach (Control total in new Control[] { this.moneyEdit_TotalExcludingTax, this.moneyEdit_TotalIncludingTax, this.moneyEdit_ExpectedCashSaleTotal, this.percentEdit_Margin })
			{
				((TextBox)total).ReadOnly = true;
				total.TabStop = false;
			}
			this.button_InvoiceAndPrint = this.PlaceButton(new Button(), "button_InvoiceAndPrint", page, "Invoice and Print", 400, 544, 110, new EventHandler(this.button_InvoiceAndPrint_Click));
			this.button_SavePrintConsolidatePackingSlipCreateInvoice = this.PlaceButton(new Button(), "button_SavePrintConsolidatePackingSlipCreateInvoice", page, "Consolidate and Invoice", 514, 544, 140, new EventHandler(this.button_SavePrintConsolidatePackingSlipCreateInvoice_Click_1));
			this.button_SupplyAvailable = this.PlaceButton(new Button(), "button_SupplyAvailable", page, "Supply Available", 658, 544, 100, new EventHandler(this.button_SupplyAvailable_Click_1));
			this.button_PrintPickList = this.PlaceButton(new Button(), "button_PrintPickList", page, "Pick List", 762, 544, 70, new EventHandler(this.button_PrintPickList_Click_1));
			this.button_PreviewSalesOrderInvoice = this.PlaceButton(new Button(), "button_PreviewSalesOrderInvoice", page, "Preview", 836, 544, 70, new EventHandler(this.button_PreviewSalesOrderInvoice_Click));
			this.button_CopySalesOrder = this.PlaceButton(new Button(), "button_CopySalesOrder", page, "Copy", 910, 544, 78, new EventHandler(this.button_CopySalesOrder_Click_1));
			this.button_HoldOnOff = this.PlaceButton(new Button(), "button_HoldOnOff", page, "Hold On/Off", 400, 518, 110, new EventHandler(this.button_HoldOnOff_Click_1));
			this.button_ApproOnOff = this.PlaceButton(new Button(), "button_ApproOnOff", page, "Appro On/Off", 514, 518, 140, new EventHandler(this.button_ApproOnOff_Click_1));
			this.button_LockOnOff = this.PlaceButton(new Button(), "button_LockOnOff", page, "Lock On/Off", 658, 518, 100, new EventHandler(this.button_LockOnOff_Click_1));
			foreach (Control bottom in page.Controls)
			{
				if (bottom.Top >= 518)
				{
					bottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}

			// cash sale payment
			page = this.tabPage_CashSalePaymentDetails;
			this.baseCombo_InvoiceCreateTime1 = this.Place(new BaseCombo(), "baseCombo_InvoiceCreateTime1", page, "Invoice", 6, 4, 160, "SelectedValue", "InvoiceCreateTime");
			this.moneyEdit_ExpectedInvoiceTotal = this.Place(new MoneyEdit(), "moneyEdit_ExpectedInvoiceTotal", page, "Expected Invoice Total", 6, 44, 160, null, null);
			this.moneyEdit_CashSaleAdjustedInvoiceTotal = this.Place(new MoneyEdit(), "moneyEdit_CashSaleAdjustedInvoiceTotal", page, "Amount To Pay (Cash Rounded)", 172, 44, 160, null, null);
			this.baseCombo_CashSalePaymentMethod = this.Place(new BaseCombo(), "baseCombo_CashSalePaymentMethod", page, "Payment Method", 6, 84, 160, null, null);
			this.moneyEdit_PrimaryPaymentAmount = this.Place(new MoneyEdit(), "moneyEdit_PrimaryPaymentAmount", page, "Primary Payment", 172, 84, 160, null, null);
			this.baseCombo_CashSaleSecondaryPaymentMethod = this.Place(new BaseCombo(), "baseCombo_CashSaleSecondaryPaymentMethod", page, "Secondary Method", 6, 124, 160, null, null);
			this.moneyEdit_SecondaryPaymentAmount = this.Place(new MoneyEdit(), "moneyEdit_SecondaryPaymentAmount", page, "Secondary Payment", 172, 124, 160, null, null);
			this.moneyEdit_SecondaryPaymentAmount.Leave += new EventHandler(this.moneyEdit_SecondaryPaymentAmount_Leave);
			this.moneyEdit_AmountTendered = this.Place(new MoneyEdit(), "moneyEdit_AmountTendered", page, "Amount Tendered", 6, 164, 160, null, null);
			this.moneyEdit_AmountTendered.TextChanged += new EventHandler(this.moneyEdit_AmountTendered_TextChanged_1);
			this.moneyEdit_AmountTendered.Leave += new EventHandler(this.moneyEdit_AmountTendered_Leave);
			this.moneyEdit_ChangeAmount = this.Place(new MoneyEdit(), "moneyEdit_ChangeAmount", page, "Change", 172, 164, 160, null, null);
			this.moneyEdit_ChangeAmount.ReadOnly = true;
			this.upperCaseEdit_ChequeBank = this.Place(new UpperCaseEdit(), "upperCaseEdit_ChequeBank", page, "Cheque Bank", 6, 204, 100, null, null);
			this.upperCaseEdit_ChequeBranch = this.Place(new UpperCaseEdit(), "upperCaseEdit_ChequeBranch", page, "Cheque Branch", 112, 204, 100, null, null);
			this.upperCaseEdit_ChequeDrawer = this.Place(new UpperCaseEdit(), "upperCaseEdit_ChequeDrawer", page, "Cheque Drawer", 218, 204, 160, null, null);
			this.button_SavePrintInvoiceRecordReceipt = this.PlaceButton(new Button(), "button_SavePrintInvoiceRecordReceipt", page, "Save, Print Invoice, Record Receipt", 6, 250, 260, new EventHandler(this.button_SavePrintInvoiceRecordReceipt_Click_1));

			// margin
			page = this.tabPage_Margin;
			this.colOrderedMT = Column(new DataGridViewTextBoxColumn(), "colOrderedMT", "Quantity", "Ordered", 70);
			this.colCostPriceMarginReport = Column(new DataGridViewTextBoxColumn(), "colCostPriceMarginReport", "CostPriceMarginReport", "Cost", 80);
			this.dataGridViewBase_MarginAnalysis = PlaceGrid(new DataGridViewBase(), "dataGridViewBase_MarginAnalysis", page, 6, 6, 982, 450,
				Column(new DataGridViewTextBoxColumn(), "colMarginStock", "StockCode", "Stock", 90), Column(new DataGridViewTextBoxColumn(), "colMarginItem", "StockFullDescription", "Item", 250),
				this.colOrderedMT, Column(new DataGridViewTextBoxColumn(), "colMarginPrice", "DiscountedPrice", "Nett Price", 80), this.colCostPriceMarginReport,
				Column(new DataGridViewTextBoxColumn(), "colMarginPercent", "Margin", "Margin %", 70));
			this.dataGridViewBase_MarginAnalysis.ReadOnly = true;
			this.baseCombo_MarginStatus = this.Place(new BaseCombo(), "baseCombo_MarginStatus", page, "Margin Status", 6, 462, 150, "SelectedValue", "MarginStatus");
			this.staffLookup_MarginApprovedBy = this.Place(new StaffLookup(), "staffLookup_MarginApprovedBy", page, "Margin Approved By", 162, 462, 220, "Value", "MarginApprovedBy");
			this.staffLookup_MarginApprovedBy.ReadOnly = true;
			this.button_ConfirmMargin = this.PlaceButton(new Button(), "button_ConfirmMargin", page, "Confirm Margin", 388, 480, 120, new EventHandler(this.button_ConfirmMargin_Click));
			this.button_ConfirmMarginNoPoints = this.PlaceButton(new Button(), "button_ConfirmMarginNoPoints", page, "Confirm Margin, No Points", 512, 480, 170, new EventHandler(this.button_ConfirmMarginNoPoints_Click));

			// points, packing slips and invoices
			page = this.tabPage_PromotionPointPackingSlipsInvoices;
			this.baseCombo_PointsMethod = this.Place(new BaseCombo(), "baseCombo_PointsMethod", page, "Points Method", 6, 4, 160, "SelectedValue", "PointsCalculationMethod");
			this.rateEdit_OverridePointsValue = this.Place(new RateEdit(), "rateEdit_OverridePointsValue", page, "Override Points Value", 172, 4, 120, "Value", "OverridePointsValue");
			this.generalTextEdit_EmailSalesOrderDetails = this.Place(new GeneralTextEdit(), "generalTextEdit_EmailSalesOrderDetails", page, "Customer E-mail", 298, 4, 300, null, null);
			this.dataGridViewBase_PackingSlips = PlaceGrid(new DataGridViewBase(), "dataGridViewBase_PackingSlips", page, 6, 48, 480, 400,
				Column(new DataGridViewTextBoxColumn(), "colPackingSlipNo", "PackingSlipNoString", "Packing Slip", 100),
				Column(new DataGridViewTextBoxColumn(), "colDispatched", "DispatchedDateTime", "Dispatched", 120),
				Column(new DataGridViewTextBoxColumn(), "colPackingSlipInvoiced", "InvoiceStatus", "Invoiced", 100));
			this.colInvoiceDeliveryDate = Column(new DataGridViewTextBoxColumn(), "colInvoiceDeliveryDate", "InvoiceDeliveredDateTime", "Delivered", 110);
			this.dataGridViewBase_Invoices = PlaceGrid(new DataGridViewBase(), "dataGridViewBase_Invoices", page, 492, 48, 496, 400,
				Column(new DataGridViewTextBoxColumn(), "colInvoiceCode", "Code", "Invoice", 90),
				Column(new DataGridViewTextBoxColumn(), "colInvoiceAccount", "BillToAccountName", "Bill To", 170),
				Column(new DataGridViewTextBoxColumn(), "colInvoiceDate", "TransactionDate", "Date", 90), this.colInvoiceDeliveryDate);
			this.contactPointLookUp1 = this.Place(new ContactPointLookUp(), "contactPointLookUp1", page, "Send Consolidated Packing Slips To", 6, 452, 300, "Value", "ContactPoint");
			this.contactPointLookUp1.Enter += new EventHandler(this.contactPointLookUp1_Enter);
			this.button_PrintPackingSlip = this.PlaceButton(new Button(), "button_PrintPackingSlip", page, "Print", 6, 496, 70, new EventHandler(this.button_PrintPackingSlip_Click_1));
			this.button_PreviewPackingSlip = this.PlaceButton(new Button(), "button_PreviewPackingSlip", page, "Preview", 80, 496, 70, new EventHandler(this.button_PreviewPackingSlip_Click_1));
			this.button_PrintConsolidatedPackingSlip = this.PlaceButton(new Button(), "button_PrintConsolidatedPackingSlip", page, "Print Consolidated", 154, 496, 110, new EventHandler(this.button_PrintConsolidatedPackingSlip_Click_1));
			this.button_PreviewConsolidatedPackingSlip = this.PlaceButton(new Button(), "button_PreviewConsolidatedPackingSlip", page, "Preview Consolidated", 268, 496, 120, new EventHandler(this.button_PreviewConsolidatedPackingSlip_Click_1));
			this.button_SendConsolidatedPackingSlips = this.PlaceButton(new Button(), "button_SendConsolidatedPackingSlips", page, "Send Consolidated", 392, 496, 110, new EventHandler(this.button_SendConsolidatedPackingSlips_Click));
			this.button_PreviewInvoice = this.PlaceButton(new Button(), "button_PreviewInvoice", page, "Preview Invoices", 492, 452, 110, new EventHandler(this.button_PreviewInvoice_Click_1));

			// ordering goods from suppliers
			page = this.tabPage_OrderGoods;
			this.ColReviewCheckBokColumn = Column(new DataGridViewCheckBoxColumn(), "ColReviewCheckBokColumn", "Reviewed", "Reviewed", 60);
			this.dataGridViewBase_ToOrder = PlaceGrid(new DataGridViewBase(), "dataGridViewBase_ToOrder", page, 6, 6, 982, 300, this.ColReviewCheckBokColumn,
				Column(new DataGridViewTextBoxColumn(), "colToOrderStock", "StockCode", "Stock", 90),
				Column(new DataGridViewTextBoxColumn(), "colToOrderItem", "StockFullDescription", "Item", 220),
				Column(new DataGridViewTextBoxColumn(), "colToOrderQuantity", "Quantity", "Quantity", 70),
				Column(new DataGridViewTextBoxColumn(), "colToOrderSupplier", "ProposedSupplierAccountDescription", "Supplier", 200),
				Column(new DataGridViewTextBoxColumn(), "colToOrderPrice", "Price", "Price", 70),
				Column(new DataGridViewTextBoxColumn(), "colToOrderDiscount", "DiscountPercent", "Disc %", 50),
				Column(new DataGridViewTextBoxColumn(), "colToOrderContract", "SupplierContractRef", "Contract", 90));
			this.dataGridViewBase_ToOrder.ReadOnly = true;
			this.dataGridViewBase_ToOrder.Click += new EventHandler(this.dataGridViewBase_ToOrder_Click);
			this.dataGridViewBase_ToOrder.DoubleClick += new EventHandler(this.dataGridViewBase_ToOrder_DoubleClick);
			this.payableAccountLookUp_POPayableAccount = this.Place(new PayableAccountLookUp(), "payableAccountLookUp_POPayableAccount", page, "Supplier", 6, 310, 300, null, null);
			this.button_SetSupplier = this.PlaceButton(new Button(), "button_SetSupplier", page, "Set Supplier", 312, 328, 100, new EventHandler(this.button_SetSupplier_Click_1));
			this.button_ResetReviewedStatus = this.PlaceButton(new Button(), "button_ResetReviewedStatus", page, "Reset Reviewed", 416, 328, 100, new EventHandler(this.button_ResetReviewedStatus_Click));
			this.button_CreatePurchaseOrders = this.PlaceButton(new Button(), "button_CreatePurchaseOrders", page, "Create Purchase Orders", 520, 328, 150, new EventHandler(this.button_CreatePurchaseOrders_Click));
			this.dataGridViewBase_AssociatedPurchaseOrders = PlaceGrid(new DataGridViewBase(), "dataGridViewBase_AssociatedPurchaseOrders", page, 6, 360, 982, 200,
				Column(new DataGridViewTextBoxColumn(), "colPOCode", "Code", "Purchase Order", 110),
				Column(new DataGridViewTextBoxColumn(), "colPODate", "OrderDate", "Ordered", 90),
				Column(new DataGridViewTextBoxColumn(), "colPOSupplier", "PayableAccountName", "Supplier", 250),
				Column(new DataGridViewTextBoxColumn(), "colPOStatus", "PurchaseOrderStatusString", "Status", 120));

			this.button_Cancel.Location = new System.Drawing.Point(900, 616);
			this.button_Accept.Location = new System.Drawing.Point(794, 616);
			this.ClientSize = new System.Drawing.Size(1000, 650);
			this.Controls.Add(this.tabControl1);
			this.Name = "SalesOrderEdit";
			this.Text = "Sales Order";
			this.Load += new EventHandler(this.SalesOrderEdit_Load);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
