/*
 * Edits one purchase order held in a caller-supplied DataSet with the tables PurchaseOrder (one
 * row), PurchaseOrderLine, PurchaseOrderLineAllocation and DeliveryNote, plus an optional
 * SecurityCrud table. Load binds these tables, works out the total and filters the allocations
 * grid to the highlighted line. Adding or deleting lines, editing them in the grid, and adding
 * allocations all change the DataSet only in memory, and each change recalculates the total or
 * refilters. New lines get negative Oids from NewLineRow so their allocations can point at them
 * before saving. HandleAccept checks permission and pricing rules, then saves through the payable
 * service and replaces the DataSet with the result. Delete and Receive Goods In act only on an
 * order that is already saved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a purchase order: its supplier, staff, branch, dates, delivery and notes; its lines
	/// (added from a stock item, quantity, price and discount; quantities, prices, notes and
	/// expected dates changed in the grid); what each line is bought for (its allocations to sales
	/// orders and customers); and its delivery notes. It marks the order sent, opens the goods
	/// received in window for it, and deletes an order entered in error.
	/// </summary>
	public class PurchaseOrderEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private UpperCaseEdit upperCaseEdit_PurchaseOrderNo;
		private PayableAccountLookUp payableAccountLookUp1;
		public StaffLookup staffLookup1;
		private BranchLookUp branchLookUp1;
		private DateEdit dateEdit_OrderDate;
		private DateEdit dateEdit_ExpectedDeliveryDate;
		private BaseCombo baseCombo_Status;
		private BaseCombo baseCombo_DeliveryType;
		private UpperCaseEdit upperCaseEdit_SupplierContractRef;
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private MemoEdit memoEdit_SupplierNotes;
		private MemoEdit memoEdit_InternalNotes;
		private MoneyEdit moneyEdit_Total;
		private StockLookUp stockLookUp_Add;
		private QuantityEdit quantityEdit_Add;
		private PriceEdit priceEdit_Add;
		private PercentEdit percentEdit_AddDiscount;
		private NameEdit nameEdit_AddSupplierNotes;
		private System.Windows.Forms.Button button_AddLine;
		private System.Windows.Forms.Button button_DeleteLine;
		private DataGridViewBase dataGridViewBase_Lines;
		private DataGridViewBase dataGridViewBase_Allocations;
		private DataGridViewBase dataGridViewBase_DeliveryNotes;
		private System.Windows.Forms.Button button_AddAllocation;
		private System.Windows.Forms.Button button_EditAllocation;
		private System.Windows.Forms.Button button_EditDeliveryNote;
		private System.Windows.Forms.Button button_MarkSent;
		private System.Windows.Forms.Button button_ReceiveGoodsIn;
		private System.Windows.Forms.Button button_Delete;
		private System.Windows.Forms.BindingSource bindingSource_PurchaseOrder;
		/// <summary>
		/// Allocation rows reach their grid through this binding source, so that its Filter can
		/// limit the grid to the highlighted line's allocations.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource_Allocations;

		/// <summary>
		/// Must be set before Load. HandleAccept replaces it with the DataSet the service returns.
		/// </summary>
		public DataSet DataSet;

		public PurchaseOrderEdit()
		{
			this.InitializeComponent();
			// The status combo is disabled in InitializeComponent, so the status changes only
			// through code such as button_MarkSent_Click.
			this.baseCombo_Status.InitialiseComboUsingEnum(typeof(enumPurchaseOrderStatus), enumPurchaseOrderStatus.Open);
			this.baseCombo_DeliveryType.InitialiseComboUsingEnum(typeof(enumPurchaseOrderDeliveryType), enumPurchaseOrderDeliveryType.Normal);
		}

		/// <summary>
		/// Each read wraps the first PurchaseOrder row anew. It throws if that table has no rows.
		/// </summary>
		private PurchaseOrderDR PurchaseOrderDR
		{
			get { return new PurchaseOrderDR(this.DataSet.Tables["PurchaseOrder"].Rows[0]); }
		}

		private void PurchaseOrderEdit_Load(object sender, EventArgs e)
		{
			// The stock lookup is linked to the supplier lookup before any data is bound.
			this.stockLookUp_Add.PayableAccountLookUp = this.payableAccountLookUp1;
			this.BindDataSet();
			PurchaseOrderDR purchaseOrderDR = this.PurchaseOrderDR;
			if (purchaseOrderDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + purchaseOrderDR.Code;
				this.SetStatusPanelOid(purchaseOrderDR.Oid.ToString());
			}
			// An Invoiced order opens read-only, and the status strip says why.
			if (purchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Invoiced)
			{
				this.SetFormReadOnly();
				this.StatusStripText = "The purchase order is fully invoiced and may not be changed";
			}
		}

		private void BindDataSet()
		{
			this.bindingSource_PurchaseOrder.DataSource = this.DataSet.Tables["PurchaseOrder"];
			this.dataGridViewBase_Lines.DataSource = this.DataSet.Tables["PurchaseOrderLine"];
			this.bindingSource_Allocations.DataSource = this.DataSet.Tables["PurchaseOrderLineAllocation"];
			this.dataGridViewBase_Allocations.DataSource = this.bindingSource_Allocations;
			this.dataGridViewBase_DeliveryNotes.DataSource = this.DataSet.Tables["DeliveryNote"];
			// These run after the grids have their data sources, because FilterAllocations reads
			// the highlighted row of the lines grid.
			this.SetTotal();
			this.FilterAllocations();
		}

		private void SetTotal()
		{
			PurchaseOrderDR purchaseOrderDR = this.PurchaseOrderDR;
			// The whole line table is passed in, and the resulting total is copied into the
			// read-only total box.
			purchaseOrderDR.SetTotalExcludingTaxAmount(this.DataSet.Tables["PurchaseOrderLine"]);
			this.moneyEdit_Total.DecimalValue = purchaseOrderDR.TotalExcludingTaxAmount;
		}

		/// <summary>
		/// Shows the allocations of the highlighted line.
		/// </summary>
		private void FilterAllocations()
		{
			DataRow lineRow = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
			// With no highlighted line, or a deleted one, the Oid is int.MinValue, which no
			// allocation row carries, so the grid shows nothing. A line with Oid -2 gives the
			// filter "PurchaseOrderLine = -2".
			int lineOid = lineRow == null || lineRow.RowState == DataRowState.Deleted ? int.MinValue : new PurchaseOrderLineDR(lineRow).Oid;
			this.bindingSource_Allocations.Filter = "PurchaseOrderLine = " + lineOid;
		}

		/// <summary>
		/// A new line with an Oid below every other one, so its allocations can point at it until
		/// the order is saved.
		/// </summary>
		private DataRow NewLineRow()
		{
			DataTable lineTable = this.DataSet.Tables["PurchaseOrderLine"];
			// The Oid starts at 0 and drops to the lowest Oid among the live rows that have one,
			// so the new Oid is always negative and unused. For example, Oids 15, 22, -1 and -3
			// give -4, and only positive Oids give -1.
			int oid = 0;
			foreach (DataRow row in lineTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row["Oid"] != DBNull.Value)
				{
					oid = Math.Min(oid, Convert.ToInt32(row["Oid"]));
				}
			}
			// The row is created but not added. The caller adds it once its fields are set.
			DataRow lineRow = lineTable.NewRow();
			lineRow["Oid"] = oid - 1;
			return lineRow;
		}

		private void button_AddLine_Click(object sender, EventArgs e)
		{
			try
			{
				// Each check moves focus to the missing input before throwing, and the catch shows
				// the message in the status strip.
				if (this.stockLookUp_Add.IntValue == 0)
				{
					this.stockLookUp_Add.Focus();
					throw new Exception("A stock item must be entered");
				}
				if (this.quantityEdit_Add.DecimalValue == 0)
				{
					this.quantityEdit_Add.Focus();
					throw new Exception("A quantity must be entered");
				}
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				DataSet stockDataSet = stockService.GetStockDataSet(false, this.stockLookUp_Add.IntValue, false, false, false, false, false, false, false, false);
				DataTable lineTable = this.DataSet.Tables["PurchaseOrderLine"];
				DataRow lineRow = this.NewLineRow();
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(lineRow);
				lineDR.SupplierNotes = this.nameEdit_AddSupplierNotes.Text;
				// SetStock runs between the two price assignments. A non-zero typed price
				// therefore overrides whatever SetStock leaves, while a zero price keeps
				// SetStock's value.
				lineDR.Price = this.priceEdit_Add.DecimalValue;
				lineDR.SetStock(stockDataSet, this.payableAccountLookUp1.IntValue);
				if (this.priceEdit_Add.DecimalValue != 0)
				{
					lineDR.Price = this.priceEdit_Add.DecimalValue;
				}
				lineDR.DiscountPercent = this.percentEdit_AddDiscount.DecimalValue;
				lineDR.Quantity = this.quantityEdit_Add.DecimalValue;
				// Nothing has been received for a new line, so its whole quantity is still to
				// come.
				lineDR.NotYetSuppliedQuantity = lineDR.Quantity;
				// The count is taken before the Add and includes deleted rows. With three rows
				// already in the table, the new line gets SortOrder 40.
				lineDR.SortOrder = (lineTable.Rows.Count + 1) * 10;
				lineTable.Rows.Add(lineRow);
				this.dataGridViewBase_Lines.SetRowVisibleInDataGridView(lineRow);
				this.SetTotal();
				// The add inputs are cleared and focus returns to the stock lookup, ready for the
				// next line.
				this.stockLookUp_Add.IntValue = 0;
				this.quantityEdit_Add.DecimalValue = 0;
				this.priceEdit_Add.DecimalValue = 0;
				this.percentEdit_AddDiscount.DecimalValue = 0;
				this.nameEdit_AddSupplierNotes.Text = "";
				this.stockLookUp_Add.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_DeleteLine_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow lineRow = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				if (lineRow == null)
				{
					throw new Exception("Highlight the line to delete");
				}
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(lineRow);
				// A line with any received quantity is refused.
				if (lineDR.SuppliedQuantity != 0)
				{
					throw new Exception("A line that has been received in cannot be deleted");
				}
				// Select skips rows already deleted. The line's allocations are deleted first so
				// none is left pointing at a deleted line.
				foreach (DataRow allocationRow in this.DataSet.Tables["PurchaseOrderLineAllocation"].Select("PurchaseOrderLine = " + lineDR.Oid))
				{
					allocationRow.Delete();
				}
				lineRow.Delete();
				this.SetTotal();
				this.FilterAllocations();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// A quantity, price or discount changed in the grid works out the line's amounts again.
		/// </summary>
		private void dataGridViewBase_Lines_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// The highlighted row is used rather than the event's row index.
			DataRow lineRow = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
			if (lineRow == null || lineRow.RowState == DataRowState.Deleted)
			{
				return;
			}
			PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(lineRow);
			lineDR.Quantity = lineDR.Quantity;
			// The outstanding quantity is worked out again from the edited quantity. For example,
			// a quantity of 10 with 4 supplied leaves 6.
			lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity;
			this.SetTotal();
		}

		private void dataGridViewBase_Lines_SelectionChanged(object sender, EventArgs e)
		{
			this.FilterAllocations();
		}

		private void button_AddAllocation_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow lineRow = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				if (lineRow == null)
				{
					throw new Exception("Highlight the line to allocate");
				}
				DataTable allocationTable = this.DataSet.Tables["PurchaseOrderLineAllocation"];
				DataRow allocationRow = allocationTable.NewRow();
				// The allocation row is added before the dialog opens. AllocationAddCancelCallback
				// removes it if the dialog is cancelled.
				allocationTable.Rows.Add(allocationRow);
				PurchaseOrderLineAllocationDR allocationDR = new PurchaseOrderLineAllocationDR(allocationRow);
				// The line's Oid may still be a negative one from NewLineRow. The customer
				// quantity required starts at the line's full quantity.
				allocationDR.PurchaseOrderLine = new PurchaseOrderLineDR(lineRow).Oid;
				allocationDR.ReceivableQuantityRequired = new PurchaseOrderLineDR(lineRow).Quantity;
				PurchaseOrderLineAllocationEdit allocationEdit = new PurchaseOrderLineAllocationEdit();
				allocationEdit.DataRowPassed = allocationRow;
				allocationEdit.AcceptHandler = new Callback(this.AllocationAcceptCallback);
				allocationEdit.CancelHandler = new Callback(this.AllocationAddCancelCallback);
				allocationEdit.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_EditAllocation_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow allocationRow = this.dataGridViewBase_Allocations.GetHighlightedDataRowFromDataGridView();
				if (allocationRow == null)
				{
					throw new Exception("Highlight the allocation to edit");
				}
				PurchaseOrderLineAllocationEdit allocationEdit = new PurchaseOrderLineAllocationEdit();
				allocationEdit.DataRowPassed = allocationRow;
				// No CancelHandler is set here, so this form does nothing when an edit is
				// cancelled.
				allocationEdit.AcceptHandler = new Callback(this.AllocationAcceptCallback);
				allocationEdit.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void AllocationAcceptCallback(object callbackObject)
		{
			if (this.IsDisposed)
			{
				return;
			}
			// The filter is reapplied so the allocations grid reflects the accepted row.
			this.FilterAllocations();
		}

		private void AllocationAddCancelCallback(object callbackObject)
		{
			if (this.IsDisposed)
			{
				return;
			}
			DataRow allocationRow = callbackObject as DataRow;
			if (allocationRow != null)
			{
				// Remove discards the never-saved row outright instead of marking it Deleted.
				this.DataSet.Tables["PurchaseOrderLineAllocation"].Rows.Remove(allocationRow);
			}
		}

		private void button_EditDeliveryNote_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow deliveryNoteRow = this.dataGridViewBase_DeliveryNotes.GetHighlightedDataRowFromDataGridView();
				if (deliveryNoteRow == null)
				{
					throw new Exception("Highlight the delivery note to edit");
				}
				PayableDeliveryNoteEdit deliveryNoteEdit = new PayableDeliveryNoteEdit();
				deliveryNoteEdit.DataRowPassed = deliveryNoteRow;
				deliveryNoteEdit.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_MarkSent_Click(object sender, EventArgs e)
		{
			PurchaseOrderDR purchaseOrderDR = this.PurchaseOrderDR;
			// The transport time is stamped on every press. The status moves only from Open to
			// Sent, and any other status is kept.
			purchaseOrderDR.TransportDateTime = DateTime.Now;
			if (purchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Open)
			{
				purchaseOrderDR.PurchaseOrderStatus = enumPurchaseOrderStatus.Sent;
			}
			// The values were written to the row directly, so the bound controls are refreshed to
			// show them. Nothing is saved until Accept.
			this.bindingSource_PurchaseOrder.ResetBindings(false);
			this.StatusStripText = "Marked as sent to the supplier; Accept to save";
		}

		private void button_ReceiveGoodsIn_Click(object sender, EventArgs e)
		{
			try
			{
				PurchaseOrderDR purchaseOrderDR = this.PurchaseOrderDR;
				// Goods can only be received in against an order that has been saved.
				if (purchaseOrderDR.Oid <= 0)
				{
					throw new Exception("Save the purchase order before receiving goods in");
				}
				PayableReceiveGoodsInEdit receiveGoodsInEdit = new PayableReceiveGoodsInEdit();
				receiveGoodsInEdit.MdiParent = this.MdiParent;
				receiveGoodsInEdit.MaximiseHeight = true;
				receiveGoodsInEdit.Show();
				// The new window is shown first, and then its purchase order lookup is set to this
				// order's Oid and focused.
				receiveGoodsInEdit.purchaseOrderLookUp1.IntValue = purchaseOrderDR.Oid;
				receiveGoodsInEdit.purchaseOrderLookUp1.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_Delete_Click(object sender, EventArgs e)
		{
			try
			{
				PurchaseOrderDR purchaseOrderDR = this.PurchaseOrderDR;
				if (purchaseOrderDR.Oid <= 0)
				{
					throw new Exception("The purchase order has not been saved");
				}
				// Button2 makes No the default answer.
				if (MessageBox.Show("Delete purchase order " + purchaseOrderDR.Code + " entered in error, with its lines and delivery notes?", "WARNING",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					return;
				}
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				// A false result from the service means the order was not deleted.
				if (!payableService.DeletePurchaseOrder(purchaseOrderDR.Oid))
				{
					throw new Exception("The purchase order has invoiced delivery notes and cannot be deleted");
				}
				// The close is flagged as required by the program before Close is called.
				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override bool HandleAccept()
		{
			this.bindingSource_PurchaseOrder.EndEdit();
			// This commits any cell still being edited in the lines grid, as well as the bound
			// header controls.
			this.dataGridViewBase_Lines.EndEdit();
			try
			{
				// The SecurityCrud table is optional. When present, an unsaved order (Oid zero or
				// less) needs Create permission and a saved one needs Update, and the matching
				// error text is thrown.
				if (this.DataSet.Tables.Contains("SecurityCrud"))
				{
					SecurityCrudDR securityCrudDR = new SecurityCrudDR(this.DataSet.Tables["SecurityCrud"].Rows[0]);
					if (this.PurchaseOrderDR.Oid <= 0 ? !securityCrudDR.Create : !securityCrudDR.Update)
					{
						throw new Exception(this.PurchaseOrderDR.Oid <= 0 ? securityCrudDR.CreateErrorText : securityCrudDR.UpdateErrorText);
					}
				}
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				// When the payable manager requires priced orders, any live line with a zero price
				// blocks the save, and the message names its stock code.
				if (payableService.GetPayableManagerDR().PurchaseOrdersMustBePriced)
				{
					foreach (DataRow lineRow in this.DataSet.Tables["PurchaseOrderLine"].Rows)
					{
						if (lineRow.RowState != DataRowState.Deleted && new PurchaseOrderLineDR(lineRow).Price == 0)
						{
							throw new Exception("Purchase orders must be priced: " + new PurchaseOrderLineDR(lineRow).StockCode + " has no price");
						}
					}
				}
				DataSet dataSet = payableService.SetPurchaseOrderDataSet(this.DataSet);
				// The form keeps the DataSet the service returned, and the AcceptHandler receives
				// all of it.
				this.DataSet = dataSet;
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(dataSet);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource_PurchaseOrder.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					// The answer Yes returns whatever HandleAccept returns. Cancel keeps the form
					// without notifying anyone, while No or no changes passes the DataSet to
					// CancelHandler.
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This counter is raised by each Place call, so tab order follows the order of the calls,
		/// starting at 1.
		/// </summary>
		private int tabIndex;

		/// <summary>
		/// The caption label sits at (x, y) and the control 18 pixels below it. For example,
		/// Place("Code", ..., 21, 12, 90) puts the edit at (21, 30), 90 wide. Memo edits keep their
		/// own height, while every other control is set to 20. Both are moved to the front of the
		/// z-order.
		/// </summary>
		private void Place(string caption, Control control, int x, int y, int width)
		{
			control.TabIndex = ++this.tabIndex;
			Label label = new Label();
			label.Location = new Point(x, y);
			label.Size = new Size(width, 18);
			label.Text = caption;
			label.TextAlign = ContentAlignment.BottomLeft;
			control.Location = new Point(x, y + 18);
			control.Width = width;
			if (!(control is MemoEdit))
			{
				control.Height = 20;
			}
			this.Controls.Add(label);
			this.Controls.Add(control);
			this.Controls.SetChildIndex(label, 0);
			this.Controls.SetChildIndex(control, 0);
		}

		/// <summary>
		/// The column's Name is its data property name. Any non-null format also right-aligns the
		/// column, as used for "N2" amounts and for dates.
		/// </summary>
		private static DataGridViewTextBoxColumn Column(string dataPropertyName, string headerText, int width, string format, bool readOnly)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = dataPropertyName;
			column.HeaderText = headerText;
			column.Name = dataPropertyName;
			column.Width = width;
			column.ReadOnly = readOnly;
			if (format != null)
			{
				column.DefaultCellStyle.Format = format;
				column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			return column;
		}

		private static System.Windows.Forms.Button NewButton(string name, string text, int x, int y, int width, EventHandler click)
		{
			System.Windows.Forms.Button button = new System.Windows.Forms.Button();
			button.Name = name;
			button.Text = text;
			button.Location = new Point(x, y);
			button.Size = new Size(width, 23);
			button.Click += click;
			return button;
		}

		/// <summary>
		/// The lines grid lets users edit cells but not add or delete rows, so rows change only
		/// through the buttons. The allocations and delivery note grids are read-only and open
		/// their edit forms on double-click. The Place calls set positions and tab order, and
		/// Accept and Cancel are brought to the front last.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit_PurchaseOrderNo = new Veldazo.UpperCaseEdit();
			this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
			this.staffLookup1 = new Veldazo.StaffLookup();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.dateEdit_OrderDate = new Veldazo.DateEdit();
			this.dateEdit_ExpectedDeliveryDate = new Veldazo.DateEdit();
			this.baseCombo_Status = new Veldazo.BaseCombo();
			this.baseCombo_DeliveryType = new Veldazo.BaseCombo();
			this.upperCaseEdit_SupplierContractRef = new Veldazo.UpperCaseEdit();
			this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
			this.memoEdit_SupplierNotes = new Veldazo.MemoEdit();
			this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
			this.moneyEdit_Total = new Veldazo.MoneyEdit();
			this.stockLookUp_Add = new Veldazo.StockLookUp();
			this.quantityEdit_Add = new Veldazo.QuantityEdit();
			this.priceEdit_Add = new Veldazo.PriceEdit();
			this.percentEdit_AddDiscount = new Veldazo.PercentEdit();
			this.nameEdit_AddSupplierNotes = new Veldazo.NameEdit();
			this.dataGridViewBase_Lines = new Veldazo.DataGridViewBase();
			this.dataGridViewBase_Allocations = new Veldazo.DataGridViewBase();
			this.dataGridViewBase_DeliveryNotes = new Veldazo.DataGridViewBase();
			this.bindingSource_PurchaseOrder = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSource_Allocations = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_PurchaseOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Allocations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Allocations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryNotes)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(677, 633);
			this.button_Accept.Location = new System.Drawing.Point(561, 633);
			this.bindingSource_PurchaseOrder.DataSource = typeof(Veldazo.PurchaseOrderDR);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.ReadOnly = true;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_PurchaseOrder, "Code", true));
			this.upperCaseEdit_PurchaseOrderNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_PurchaseOrderNo.Name = "upperCaseEdit_PurchaseOrderNo";
			this.upperCaseEdit_PurchaseOrderNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_PurchaseOrder, "PurchaseOrderNo", true));
			this.payableAccountLookUp1.Name = "payableAccountLookUp1";
			this.payableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PurchaseOrder, "PayableAccount", true));
			this.staffLookup1.Name = "staffLookup1";
			this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PurchaseOrder, "Staff", true));
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PurchaseOrder, "Branch", true));
			this.dateEdit_OrderDate.Name = "dateEdit_OrderDate";
			this.dateEdit_OrderDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PurchaseOrder, "OrderDate", true));
			this.dateEdit_ExpectedDeliveryDate.Name = "dateEdit_ExpectedDeliveryDate";
			this.dateEdit_ExpectedDeliveryDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PurchaseOrder, "ExpectedDeliveryDate", true));
			this.baseCombo_Status.Name = "baseCombo_Status";
			this.baseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Status.Enabled = false;
			this.baseCombo_Status.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_PurchaseOrder, "PurchaseOrderStatus", true));
			this.baseCombo_DeliveryType.Name = "baseCombo_DeliveryType";
			this.baseCombo_DeliveryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_DeliveryType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_PurchaseOrder, "PurchaseOrderDeliveryType", true));
			this.upperCaseEdit_SupplierContractRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_SupplierContractRef.Name = "upperCaseEdit_SupplierContractRef";
			this.upperCaseEdit_SupplierContractRef.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_PurchaseOrder, "SupplierContractRef", true));
			this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
			this.receivableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PurchaseOrder, "ReceivableAccount", true));
			this.memoEdit_SupplierNotes.Name = "memoEdit_SupplierNotes";
			this.memoEdit_SupplierNotes.Multiline = true;
			this.memoEdit_SupplierNotes.Height = 40;
			this.memoEdit_SupplierNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_PurchaseOrder, "SupplierNotes", true));
			this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
			this.memoEdit_InternalNotes.Multiline = true;
			this.memoEdit_InternalNotes.Height = 40;
			this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_PurchaseOrder, "InternalNotes", true));
			this.moneyEdit_Total.Name = "moneyEdit_Total";
			this.moneyEdit_Total.ReadOnly = true;
			this.stockLookUp_Add.Name = "stockLookUp_Add";
			this.quantityEdit_Add.Name = "quantityEdit_Add";
			this.priceEdit_Add.Name = "priceEdit_Add";
			this.percentEdit_AddDiscount.Name = "percentEdit_AddDiscount";
			this.nameEdit_AddSupplierNotes.Name = "nameEdit_AddSupplierNotes";
			this.button_AddLine = NewButton("button_AddLine", "&Add Line", 697, 246, 80, new System.EventHandler(this.button_AddLine_Click));
			this.button_DeleteLine = NewButton("button_DeleteLine", "Delete Line", 697, 275, 80, new System.EventHandler(this.button_DeleteLine_Click));
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.AutoGenerateColumns = false;
			this.dataGridViewBase_Lines.ReadOnly = false;
			this.dataGridViewBase_Lines.AllowUserToAddRows = false;
			this.dataGridViewBase_Lines.AllowUserToDeleteRows = false;
			this.dataGridViewBase_Lines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			Column("StockCode", "Stock", 80, null, true),
			Column("StockFullDescription", "Description", 200, null, true),
			Column("SupplierNotes", "Supplier Notes", 120, null, false),
			Column("Quantity", "Quantity", 60, "N2", false),
			Column("Price", "Price", 65, "N2", false),
			Column("DiscountPercent", "Disc%", 45, "N2", false),
			Column("ExcludingTaxAmount", "Amount (exc)", 75, "N2", true),
			Column("SuppliedQuantity", "Supplied", 55, "N2", true),
			Column("NotYetSuppliedQuantity", "Not Yet", 55, "N2", true),
			Column("ExpectedDeliveryDate", "Expected", 70, "dd-MMM-yy", false)});
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(21, 304);
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(756, 150);
			this.dataGridViewBase_Lines.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBase_Lines_CellEndEdit);
			this.dataGridViewBase_Lines.SelectionChanged += new System.EventHandler(this.dataGridViewBase_Lines_SelectionChanged);
			this.dataGridViewBase_Allocations.Name = "dataGridViewBase_Allocations";
			this.dataGridViewBase_Allocations.AutoGenerateColumns = false;
			this.dataGridViewBase_Allocations.ReadOnly = true;
			this.dataGridViewBase_Allocations.AllowUserToAddRows = false;
			this.dataGridViewBase_Allocations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			Column("SalesOrderCode", "Sales Order", 80, null, true),
			Column("SalesOrderLineQuantityRequired", "Required", 60, "N2", true),
			Column("SalesOrderLineQuantitySupplied", "Supplied", 60, "N2", true),
			Column("ReceivableAccountDescription", "Customer", 150, null, true),
			Column("ReceivableAccountSalesOrderCode", "Customer Order", 80, null, true),
			Column("ReceivableQuantityRequired", "Cust. Required", 70, "N2", true)});
			this.dataGridViewBase_Allocations.Location = new System.Drawing.Point(21, 478);
			this.dataGridViewBase_Allocations.Size = new System.Drawing.Size(420, 140);
			this.dataGridViewBase_Allocations.DoubleClick += new System.EventHandler(this.button_EditAllocation_Click);
			this.button_AddAllocation = NewButton("button_AddAllocation", "Allocate Line", 21, 454, 100, new System.EventHandler(this.button_AddAllocation_Click));
			this.button_EditAllocation = NewButton("button_EditAllocation", "Edit Allocation", 127, 454, 100, new System.EventHandler(this.button_EditAllocation_Click));
			this.dataGridViewBase_DeliveryNotes.Name = "dataGridViewBase_DeliveryNotes";
			this.dataGridViewBase_DeliveryNotes.AutoGenerateColumns = false;
			this.dataGridViewBase_DeliveryNotes.ReadOnly = true;
			this.dataGridViewBase_DeliveryNotes.AllowUserToAddRows = false;
			this.dataGridViewBase_DeliveryNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			Column("ReceivedDateTime", "Received", 110, "dd-MMM-yy HH:mm", true),
			Column("SupplierDeliveryNote", "Delivery Note", 90, null, true),
			Column("SupplierGoodsReturnAuthority", "Return Authority", 90, null, true),
			Column("PayableInvoice", "Invoice", 60, null, true)});
			this.dataGridViewBase_DeliveryNotes.Location = new System.Drawing.Point(457, 478);
			this.dataGridViewBase_DeliveryNotes.Size = new System.Drawing.Size(320, 140);
			this.dataGridViewBase_DeliveryNotes.DoubleClick += new System.EventHandler(this.button_EditDeliveryNote_Click);
			this.dataGridViewBase_Allocations.Anchor = this.dataGridViewBase_DeliveryNotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.button_EditDeliveryNote = NewButton("button_EditDeliveryNote", "Edit Delivery Note", 457, 454, 120, new System.EventHandler(this.button_EditDeliveryNote_Click));
			this.button_MarkSent = NewButton("button_MarkSent", "Mark Sent", 21, 633, 100, new System.EventHandler(this.button_MarkSent_Click));
			this.button_ReceiveGoodsIn = NewButton("button_ReceiveGoodsIn", "Receive Goods In", 127, 633, 120, new System.EventHandler(this.button_ReceiveGoodsIn_Click));
			this.button_Delete = NewButton("button_Delete", "Incorrect P/O Delete", 253, 633, 130, new System.EventHandler(this.button_Delete_Click));
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 666);
			this.MaximiseHeight = true;
			this.Place("Code", this.upperCaseEdit_Code, 21, 12, 90);
			this.Place("Order No", this.upperCaseEdit_PurchaseOrderNo, 121, 12, 90);
			this.Place("Supplier", this.payableAccountLookUp1, 221, 12, 360);
			this.Place("Status", this.baseCombo_Status, 597, 12, 180);
			this.Place("Ordered By", this.staffLookup1, 21, 52, 280);
			this.Place("Branch", this.branchLookUp1, 311, 52, 270);
			this.Place("Order Date", this.dateEdit_OrderDate, 597, 52, 85);
			this.Place("Expected", this.dateEdit_ExpectedDeliveryDate, 692, 52, 85);
			this.Place("Delivery", this.baseCombo_DeliveryType, 21, 92, 180);
			this.Place("Supplier Contract Ref", this.upperCaseEdit_SupplierContractRef, 211, 92, 120);
			this.Place("For Customer", this.receivableAccountLookUp1, 341, 92, 300);
			this.Place("Total (exc)", this.moneyEdit_Total, 651, 92, 126);
			this.Place("Supplier Notes", this.memoEdit_SupplierNotes, 21, 132, 370);
			this.Place("Internal Notes", this.memoEdit_InternalNotes, 407, 132, 370);
			this.Place("Stock", this.stockLookUp_Add, 21, 228, 260);
			this.Place("Quantity", this.quantityEdit_Add, 291, 228, 70);
			this.Place("Price", this.priceEdit_Add, 371, 228, 80);
			this.Place("Disc%", this.percentEdit_AddDiscount, 461, 228, 50);
			this.Place("Supplier Notes", this.nameEdit_AddSupplierNotes, 521, 228, 166);
			this.Controls.Add(this.button_AddLine);
			this.Controls.Add(this.button_DeleteLine);
			this.Controls.Add(this.dataGridViewBase_Lines);
			this.Controls.Add(this.button_AddAllocation);
			this.Controls.Add(this.button_EditAllocation);
			this.Controls.Add(this.dataGridViewBase_Allocations);
			this.Controls.Add(this.button_EditDeliveryNote);
			this.Controls.Add(this.dataGridViewBase_DeliveryNotes);
			this.Controls.Add(this.button_MarkSent);
			this.Controls.Add(this.button_ReceiveGoodsIn);
			this.Controls.Add(this.button_Delete);
			this.Name = "PurchaseOrderEdit";
			this.Text = "Purchase Order";
			this.Load += new System.EventHandler(this.PurchaseOrderEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_PurchaseOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Allocations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Allocations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryNotes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
