/*
 * Edits one stock list and its item rows, both held in the DataSet the caller sets before the form
 * is shown. Load binds the header table "StockList" to the header controls and "StockListItem" to
 * the grid, then titles the window from the first header row. AddItem appends an item row for the
 * stock item in the look-up, filling its code and description from the Stock table. Remove deletes
 * the highlighted row. HandleAccept sends the whole DataSet to the stock service and hands the
 * returned set to AcceptHandler. HandleCancel offers to save unsaved changes first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a stock list (StockService.GetStockListDataSet): its code, description and active
	/// flag and its items, each a stock item with a quantity, added with the look-up and the
	/// quantity under the grid and taken out with Remove. Accept saves the list and its items.
	/// </summary>
	public class StockListEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private NameEdit nameEdit_Description;
		private SwitchEdit switchEdit_Active;
		private DataGridViewBase dataGridView_Items;
		private StockLookUp stockLookUp_Item;
		private QuantityEdit quantityEdit_Quantity;
		private System.Windows.Forms.Button button_AddItem;
		private System.Windows.Forms.Button button_RemoveItem;
		private System.Windows.Forms.BindingSource bindingSource_StockList;

		/// <summary>
		/// Must be set before Load. It needs a "StockList" table with at least one row and a
		/// "StockListItem" table; Load and AddItem fail on a missing table or an empty header
		/// table. Row 0 of "StockList" is always the list being edited.
		/// </summary>
		public DataSet DataSet;

		public StockListEdit()
		{
			this.InitializeComponent();
		}

		private void StockListEdit_Load(object sender, EventArgs e)
		{
			// This replaces the design-time type source set in InitializeComponent. From here on
			// the header controls read and write row 0 of "StockList".
			this.bindingSource_StockList.DataSource = this.DataSet.Tables["StockList"];
			// AutoGenerateColumns is off, so the grid shows only the four columns added in
			// InitializeComponent.
			this.dataGridView_Items.DataSource = this.DataSet.Tables["StockListItem"];
			StockListDR stockListDR = new StockListDR(this.DataSet.Tables["StockList"].Rows[0]);
			// An Oid of zero or less titles the form as new. Only a positive Oid is shown in the
			// status panel.
			if (stockListDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + stockListDR.Code + " " + stockListDR.Description;
				this.SetStatusPanelOid(stockListDR.Oid.ToString());
			}
		}

		/// <summary>
		/// Adds the item in the look-up with the quantity entered (1 when none) after the others.
		/// </summary>
		public void AddItem()
		{
			// The click handler catches this and shows the message in the status strip, so nothing
			// is added.
			if (this.stockLookUp_Item.IntValue == 0)
			{
				throw new Exception("Enter the stock item to add");
			}
			DataTable items = this.DataSet.Tables["StockListItem"];
			// @p0 takes the selected Oid. The code and description are copied into the new row
			// only so the read-only grid columns show them at once.
			DataTable stock = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(
				"SELECT Code, FullDescription FROM Stock WHERE Oid = @p0", this.stockLookUp_Item.IntValue);
			// Finds the highest SortOrder among rows not deleted, because reading a field of a
			// deleted row throws. For example, orders 10, 20 and a deleted 30 give a maximum of
			// 20, so the new row gets 30. An empty table gives 10.
			int sortOrder = 0;
			foreach (DataRow existing in items.Rows)
			{
				if (existing.RowState != DataRowState.Deleted)
				{
					sortOrder = Math.Max(sortOrder, HelperObject.ObjectToInt(existing["SortOrder"]));
				}
			}
			DataRow row = items.NewRow();
			// Links the item to the header row's Oid. For a list not yet saved, that Oid is zero
			// or less.
			row["StockList"] = new StockListDR(this.DataSet.Tables["StockList"].Rows[0]).Oid;
			row["Stock"] = this.stockLookUp_Item.IntValue;
			// A quantity of zero becomes 1; any other value, negative ones included, is kept. For
			// example, 2.5 stays 2.5 and 0 becomes 1.
			row["Quantity"] = HelperObject.ObjectToDecimal(this.quantityEdit_Quantity.Value) == 0 ? 1m : HelperObject.ObjectToDecimal(this.quantityEdit_Quantity.Value);
			row["SortOrder"] = sortOrder + 10;
			// If the stock item is not found (zero rows), the row is still added, but its code and
			// description stay empty.
			if (stock.Rows.Count == 1)
			{
				row["StockCode"] = stock.Rows[0]["Code"];
				row["StockFullDescription"] = stock.Rows[0]["FullDescription"];
			}
			items.Rows.Add(row);
			// Clears the inputs so the next item starts blank.
			this.stockLookUp_Item.IntValue = 0;
			this.quantityEdit_Quantity.Value = 0m;
		}

		private void button_AddItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.AddItem();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_RemoveItem_Click(object sender, EventArgs e)
		{
			// With no highlighted row, nothing happens. Delete removes a row added since the last
			// load outright and marks any other row Deleted, so the save can remove it.
			DataRow row = this.dataGridView_Items.GetHighlightedDataRowFromDataGridView();
			if (row != null)
			{
				row.Delete();
			}
		}

		public override bool HandleAccept()
		{
			// Pushes a value still being typed in a header control into the row; without this, the
			// last edit could be left out of the save.
			this.bindingSource_StockList.EndEdit();
			try
			{
				// this.DataSet itself is not replaced by the returned set. On any error the
				// message goes to the status strip and false keeps the form open.
				DataSet dataSet = ClientApplicationManager.Instance.Factory.GetStockService().SetStockListDataSet(this.DataSet);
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
			this.bindingSource_StockList.EndEdit();
			// A non-empty result is treated as unsaved changes.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					// Yes saves and returns the save's result, so a failed save keeps the form
					// open. Cancel keeps the form open. No falls through and discards the changes.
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

		private void AddColumn(string property, string header, int width, bool readOnly)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = property;
			column.HeaderText = header;
			column.Name = "Column_" + property;
			column.Width = width;
			column.ReadOnly = readOnly;
			this.dataGridView_Items.Columns.Add(column);
		}

		/// <summary>
		/// Each control is bound with formatting enabled to a column of the header row. Grid
		/// columns bind by DataPropertyName to "StockListItem"; code and description are read-only
		/// because AddItem fills them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource_StockList = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_StockList)).BeginInit();
			this.SuspendLayout();
			this.bindingSource_StockList.DataSource = typeof(Veldazo.StockListDR);
			this.upperCaseEdit_Code = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Code", "Code", 12, 8, 140, 1);
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_StockList, "Code", true));
			this.switchEdit_Active = ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_Active", 380, 26, 100, 2);
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_StockList, "Active", true));
			this.nameEdit_Description = ScreenLayout.Field(this, new NameEdit(), "nameEdit_Description", "Description", 12, 48, 468, 3);
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_StockList, "Description", true));
			this.dataGridView_Items = ScreenLayout.Grid(this, "dataGridView_Items", 12, 92, 468, 200, 4);
			this.dataGridView_Items.ReadOnly = false;
			this.dataGridView_Items.AutoGenerateColumns = false;
			this.AddColumn("StockCode", "Code", 90, true);
			this.AddColumn("StockFullDescription", "Description", 220, true);
			this.AddColumn("Quantity", "Quantity", 70, false);
			this.AddColumn("SortOrder", "Order", 50, false);
			this.stockLookUp_Item = ScreenLayout.Field(this, new StockLookUp(), "stockLookUp_Item", "Stock Item", 12, 298, 260, 5);
			this.quantityEdit_Quantity = ScreenLayout.Field(this, new QuantityEdit(), "quantityEdit_Quantity", "Quantity", 280, 298, 70, 6);
			this.button_AddItem = ScreenLayout.Place(this, new System.Windows.Forms.Button(), "button_AddItem", 358, 314, 60, 7);
			this.button_AddItem.Text = "Add";
			this.button_AddItem.Click += new EventHandler(this.button_AddItem_Click);
			this.button_RemoveItem = ScreenLayout.Place(this, new System.Windows.Forms.Button(), "button_RemoveItem", 420, 314, 60, 8);
			this.button_RemoveItem.Text = "Remove";
			this.button_RemoveItem.Click += new EventHandler(this.button_RemoveItem_Click);
			this.button_Cancel.Location = new System.Drawing.Point(392, 350);
			this.button_Accept.Location = new System.Drawing.Point(276, 350);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 400);
			this.Name = "StockListEdit";
			this.Text = "Stock List";
			this.Load += new System.EventHandler(this.StockListEdit_Load);
			ScreenLayout.ButtonsToFront(this);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_StockList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
