/*
 * Edits one stock item bound to the Stock table of a data set that the caller sets before Show.
 * Load binds that table, and adds any tables the set lacks, so the component and code grids always
 * have something to show. Component, supplier-code and customer-code rows are changed in place in
 * the set by their own edit windows. A new row is deleted again if its window is cancelled. Accept
 * pushes pending field edits into the row, checks the role, saves the whole set through the
 * service and hands the saved set to AcceptHandler. Cancel warns about unsaved changes first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a stock item (a StockService.GetStockDataSet set, or a new Stock row): its codes,
	/// descriptions, group, discount group, preferred supplier, prices, stock control, policy and
	/// purchase control, with its on hand and (when the set holds them) its branches' on hand
	/// and reorder levels to read, a kit's components (added and changed in StockComponentEdit),
	/// and its supplier and customer codes (PayableStockEdit, ReceivableStockEdit).
	/// Accept saves it with its components and codes through StockService.SetStockDataSet, which makes the
	/// full description; saving needs the stock maintenance role (a new item, the create item role).
	/// </summary>
	public class StockEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private UpperCaseEdit upperCaseEdit_AlternateCode;
		private NameEdit nameEdit_Brand;
		private NameEdit nameEdit_DescriptionLineOne;
		private NameEdit nameEdit_ManufactureMarking;
		private NameEdit nameEdit_UnitDescription;
		private NameEdit nameEdit_FullDescription;
		private StockGroupLookUp stockGroupLookUp1;
		private DiscountGroupLookUp discountGroupLookUp_Override;
		private PayableAccountLookUp payableAccountLookUp_Preferred;
		private MoneyEdit moneyEdit_SellingPrice;
		private MoneyEdit moneyEdit_StandardCostPrice;
		private QuantityEdit quantityEdit_OnHand;
		private BaseCombo baseCombo_StockControl;
		private BaseCombo baseCombo_StockPolicy;
		private BaseCombo baseCombo_PurchaseControl;
		private SwitchEdit switchEdit_IsKit;
		private SwitchEdit switchEdit_IsMiscStock;
		private MemoEdit memoEdit_BuyingInstructions;
		private MemoEdit memoEdit_SellingNote;
		private DataGridViewBase dataGridView_StockBranch;
		private DataGridViewBase dataGridView_Components;
		private Button button_AddComponent;
		private Button button_EditComponent;
		private DataGridViewBase dataGridView_PayableStock;
		private DataGridViewBase dataGridView_ReceivableStock;
		private System.Windows.Forms.BindingSource bindingSource_Stock;

		/// <summary>
		/// Must be set before Show, which reads its security table, and before Load, which binds
		/// its tables.
		/// </summary>
		public DataSet DataSet;

		public StockEdit()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Shows the window once the set's security says the user may read it; one who may not
		/// change it sees it read-only, with the reason.
		/// </summary>
		public new void Show()
		{
			// The security check runs only when the set carries a SecurityCrud table; without one,
			// the window opens editable. Show is declared new, so the check runs only when it is
			// called through a StockEdit reference.
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(this.DataSet.Tables["SecurityCrud"].Rows[0]);
				if (!securityCrudDR.Read)
				{
					// The window is not shown, and the caller's catch reports the text.
					throw new Exception(securityCrudDR.ReadErrorText);
				}
				if (!securityCrudDR.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}
			base.Show();
		}

		private void StockEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource_Stock.DataSource = this.DataSet.Tables["Stock"];
			// A new item's set has no branch records, so the branch grid is hidden.
			if (this.DataSet.Tables.Contains("StockBranch"))
			{
				this.dataGridView_StockBranch.DataSource = this.DataSet.Tables["StockBranch"];
			}
			else
			{
				this.dataGridView_StockBranch.Visible = false;
			}
			// An empty component table is made when the set has none, so Add Component always has
			// a table to add to.
			if (!this.DataSet.Tables.Contains("StockComponent"))
			{
				DataTable components = new DataTable("StockComponent");
				VeldazoDR.AddColumnsToTable(components, StockComponentDR.DBColumnDefinitions);
				this.DataSet.Tables.Add(components);
			}
			VeldazoDR.AddColumnToTable(this.DataSet.Tables["StockComponent"], "StockString", typeof(string));
			this.dataGridView_Components.DataSource = this.DataSet.Tables["StockComponent"];
			this.dataGridView_PayableStock.DataSource = this.CodeTable("PayableStock", PayableStockDR.DBColumnDefinitions, "PayableAccount");
			this.dataGridView_ReceivableStock.DataSource = this.CodeTable("ReceivableStock", ReceivableStockDR.DBColumnDefinitions, "ReceivableAccount");
			StockDR stockDR = new StockDR(this.DataSet.Tables["Stock"].Rows[0]);
			// An Oid of 0 or below marks an item not yet saved.
			if (stockDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + stockDR.Code + " " + stockDR.FullDescription;
				this.SetStatusPanelOid(stockDR.Oid.ToString());
			}
		}

		/// <summary>
		/// A kit's component is added or changed in StockComponentEdit, and saved with the item.
		/// </summary>
		private void button_AddComponent_Click(object sender, EventArgs e)
		{
			DataTable components = this.DataSet.Tables["StockComponent"];
			StockComponentDR componentDR = new StockComponentDR(components.NewRow());
			// The component points at the item's Oid, which is 0 or below for an unsaved item. It
			// starts at a quantity of one.
			componentDR.Stock = new StockDR(this.DataSet.Tables["Stock"].Rows[0]).Oid;
			componentDR.Quantity = 1;
			// The row is added before its window opens, so the grid shows it at once.
			components.Rows.Add(componentDR.Row);
			this.ShowComponent(componentDR.Row, true);
		}

		private void button_EditComponent_Click(object sender, EventArgs e)
		{
			DataRow row = this.dataGridView_Components.GetHighlightedDataRowFromDataGridView();
			if (row != null)
			{
				this.ShowComponent(row, false);
			}
		}

		/// <summary>
		/// Edits the component row; a new one that is cancelled goes again.
		/// </summary>
		private void ShowComponent(DataRow row, bool isNew)
		{
			StockComponentEdit form = new StockComponentEdit();
			form.MdiParent = this.MdiParent;
			form.DataRowPassed = row;
			if (isNew)
			{
				// Deleting a row that was only added takes it out of the table altogether, so a
				// cancelled new component leaves no trace.
				form.CancelHandler = callbackObject => row.Delete();
			}
			form.Show();
		}

		/// <summary>
		/// The set's table of supplier or customer codes (an empty one for a new item), each row
		/// naming its account as the code's edit window does.
		/// </summary>
		private DataTable CodeTable(string tableName, DBColumnDefinition[] definitions, string accountColumn)
		{
			if (!this.DataSet.Tables.Contains(tableName))
			{
				DataTable table = new DataTable(tableName);
				VeldazoDR.AddColumnsToTable(table, definitions);
				this.DataSet.Tables.Add(table);
			}
			DataTable codes = this.DataSet.Tables[tableName];
			VeldazoDR.AddColumnToTable(codes, accountColumn + "String", typeof(string));
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			foreach (DataRow row in codes.Rows)
			{
				// Writing the account text marks an unchanged row as modified. AcceptChanges then
				// puts it back, so the lookup alone never counts as a change in HandleCancel or in
				// the save. Rows already added or modified keep their state.
				bool unchanged = row.RowState == DataRowState.Unchanged;
				// In SQL, a null entity description plus a space is null, and COALESCE turns that
				// into an empty string. Entity "North" with account "Trade" gives "North Trade";
				// an account with no entity gives "Trade".
				row[accountColumn + "String"] = service.GetStringFromSql("SELECT COALESCE(Entity.Description + ' ', '') + Account.Description FROM Account"
					+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity WHERE Account.Oid = @p0", row[accountColumn]);
				if (unchanged)
				{
					row.AcceptChanges();
				}
			}
			return codes;
		}

		/// <summary>
		/// A supplier or customer code is added, changed (in its edit window) and deleted here,
		/// and saved with the item.
		/// </summary>
		private void AddCode(string tableName)
		{
			DataTable table = this.DataSet.Tables[tableName];
			DataRow row = table.NewRow();
			// Like a component, a new code row points at the item's Oid and opens in its window.
			row["Stock"] = new StockDR(this.DataSet.Tables["Stock"].Rows[0]).Oid;
			table.Rows.Add(row);
			this.ShowCode(tableName, row, true);
		}

		private void EditCode(string tableName)
		{
			DataRow row = (tableName == "PayableStock" ? this.dataGridView_PayableStock : this.dataGridView_ReceivableStock).GetHighlightedDataRowFromDataGridView();
			if (row != null)
			{
				this.ShowCode(tableName, row, false);
			}
		}

		private void DeleteCode(string tableName)
		{
			DataRow row = (tableName == "PayableStock" ? this.dataGridView_PayableStock : this.dataGridView_ReceivableStock).GetHighlightedDataRowFromDataGridView();
			if (row != null)
			{
				// Delete marks a loaded row as deleted, so the deletion is saved with the item. A
				// row added since loading is removed outright.
				row.Delete();
			}
		}

		private void ShowCode(string tableName, DataRow row, bool isNew)
		{
			BaseEditForm form;
			if (tableName == "PayableStock")
			{
				PayableStockEdit payableStockEdit = new PayableStockEdit();
				payableStockEdit.DataRowPassed = row;
				// Only the supplier-code window is given the item itself.
				payableStockEdit.StockDRPassed = new StockDR(this.DataSet.Tables["Stock"].Rows[0]);
				form = payableStockEdit;
			}
			else
			{
				ReceivableStockEdit receivableStockEdit = new ReceivableStockEdit();
				receivableStockEdit.DataRowPassed = row;
				form = receivableStockEdit;
			}
			form.MdiParent = this.MdiParent;
			if (isNew)
			{
				form.CancelHandler = callbackObject => row.Delete();
			}
			form.Show();
		}

		public override bool HandleAccept()
		{
			// EndEdit pushes what is still in the focused field into the Stock row before it is
			// saved.
			this.bindingSource_Stock.EndEdit();
			try
			{
				StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR stockManagerDR = service.GetStockManagerDR();
				// An unsaved item, with an Oid of 0 or below, needs the role for creating items;
				// an existing one needs the maintenance role.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(new StockDR(this.DataSet.Tables["Stock"].Rows[0]).Oid <= 0 ? stockManagerDR.CreateNewStockItemSecurityRole : stockManagerDR.MaintenanceSecurityRole);
				DataSet dataSet = service.SetStockDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					// The handler gets the set returned by the save, not the one edited.
					this.AcceptHandler(dataSet);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			// On failure, the message stays in the status strip and the window reports false.
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource_Stock.EndEdit();
			// A non-empty text means unsaved changes. Yes returns the result of saving, Cancel
			// keeps the window, and No falls through and discards.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			if (this.CancelHandler != null)
			{
				// The handler receives the edited, unsaved set.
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

		private T Bound<T>(T control, string property, string column) where T : Control
		{
			// The binding has formatting on, and every field binds to the same source, whose
			// DataSource Load sets to the Stock table.
			control.DataBindings.Add(new System.Windows.Forms.Binding(property, this.bindingSource_Stock, column, true));
			return control;
		}

		private BaseCombo EnumCombo(Type enumType, object defaultValue, string column)
		{
			BaseCombo combo = new BaseCombo();
			// DropDownList limits the choice to the enum's values, and SelectedValue carries the
			// chosen value to the column.
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.InitialiseComboUsingEnum(enumType, defaultValue);
			return this.Bound(combo, "SelectedValue", column);
		}

		private void AddColumn(DataGridViewBase grid, string property, string header, int width)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = property;
			column.HeaderText = header;
			column.Name = "Column_" + property;
			column.Width = width;
			grid.Columns.Add(column);
		}

		/// <summary>
		/// The grid of the item's supplier or customer codes, with its add, edit and delete buttons
		/// under it.
		/// </summary>
		private DataGridViewBase CodeGrid(string tableName, string accountHeader, string codeColumn, string codeHeader, int y, ref int tab)
		{
			// tab is passed by reference, so the grid and its three buttons continue the form's
			// tab order. Buttons sit 112 apart, 106 below the grid's top. For y = 206, they land
			// at x 500, 612 and 724, y 312.
			DataGridViewBase grid = ScreenLayout.Grid(this, "dataGridView_" + tableName, 500, y, 330, 100, ++tab);
			grid.AutoGenerateColumns = false;
			this.AddColumn(grid, tableName == "PayableStock" ? "PayableAccountString" : "ReceivableAccountString", accountHeader, 200);
			this.AddColumn(grid, codeColumn, codeHeader, 110);
			string[] actions = { "Add", "Edit", "Delete" };
			EventHandler[] handlers = { delegate { this.AddCode(tableName); }, delegate { this.EditCode(tableName); }, delegate { this.DeleteCode(tableName); } };
			for (int i = 0; i < actions.Length; i++)
			{
				Button button = ScreenLayout.Place(this, new Button(), "button_" + actions[i] + tableName, 500 + i * 112, y + 106, 106, ++tab);
				button.Text = actions[i] + " " + accountHeader;
				button.Click += handlers[i];
			}
			// Handler 1 is Edit, so a double-click on the grid also opens the highlighted code.
			grid.DoubleClick += handlers[1];
			return grid;
		}

		/// <summary>
		/// The binding source starts with the StockDR type only for design, and Load replaces it
		/// with the Stock table. Full description and on hand are read-only, because the save makes
		/// the one and the stock movements keep the other.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource_Stock = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Stock)).BeginInit();
			this.SuspendLayout();
			this.bindingSource_Stock.DataSource = typeof(Veldazo.StockDR);
			int tab = 0;
			this.upperCaseEdit_Code = ScreenLayout.Field(this, this.Bound(new UpperCaseEdit(), "Text", "Code"), "upperCaseEdit_Code", "Code", 12, 8, 140, ++tab);
			this.upperCaseEdit_AlternateCode = ScreenLayout.Field(this, this.Bound(new UpperCaseEdit(), "Text", "AlternateCode"), "upperCaseEdit_AlternateCode", "Alternate Code", 160, 8, 140, ++tab);
			this.nameEdit_Brand = ScreenLayout.Field(this, this.Bound(new NameEdit(), "Text", "Brand"), "nameEdit_Brand", "Brand", 308, 8, 180, ++tab);
			this.nameEdit_DescriptionLineOne = ScreenLayout.Field(this, this.Bound(new NameEdit(), "Text", "DescriptionLineOne"), "nameEdit_DescriptionLineOne", "Description", 12, 48, 476, ++tab);
			this.nameEdit_ManufactureMarking = ScreenLayout.Field(this, this.Bound(new NameEdit(), "Text", "ManufactureMarking"), "nameEdit_ManufactureMarking", "Manufacturer Markings", 12, 88, 300, ++tab);
			this.nameEdit_UnitDescription = ScreenLayout.Field(this, this.Bound(new NameEdit(), "Text", "UnitDescription"), "nameEdit_UnitDescription", "Unit", 320, 88, 168, ++tab);
			this.nameEdit_FullDescription = ScreenLayout.Field(this, this.Bound(new NameEdit(), "Text", "FullDescription"), "nameEdit_FullDescription", "Full Description (made on saving)", 12, 128, 476, ++tab);
			this.nameEdit_FullDescription.ReadOnly = true;
			this.stockGroupLookUp1 = ScreenLayout.Field(this, this.Bound(new StockGroupLookUp(), "Value", "StockGroup"), "stockGroupLookUp1", "Stock Group", 12, 168, 236, ++tab);
			this.discountGroupLookUp_Override = ScreenLayout.Field(this, this.Bound(new DiscountGroupLookUp(), "Value", "OverrideDiscountGroup"), "discountGroupLookUp_Override", "Discount Group", 256, 168, 232, ++tab);
			this.payableAccountLookUp_Preferred = ScreenLayout.Field(this, this.Bound(new PayableAccountLookUp(), "Value", "PreferredPayableAccount"), "payableAccountLookUp_Preferred", "Preferred Supplier", 12, 208, 476, ++tab);
			this.moneyEdit_SellingPrice = ScreenLayout.Field(this, this.Bound(new MoneyEdit(), "Value", "SellingPrice"), "moneyEdit_SellingPrice", "Selling Price", 12, 248, 110, ++tab);
			this.moneyEdit_StandardCostPrice = ScreenLayout.Field(this, this.Bound(new MoneyEdit(), "Value", "StandardCostPrice"), "moneyEdit_StandardCostPrice", "Standard Cost", 130, 248, 110, ++tab);
			this.quantityEdit_OnHand = ScreenLayout.Field(this, this.Bound(new QuantityEdit(), "Value", "OnHand"), "quantityEdit_OnHand", "On Hand", 248, 248, 90, ++tab);
			this.quantityEdit_OnHand.ReadOnly = true;
			this.switchEdit_IsKit = ScreenLayout.Place(this, this.Bound(new SwitchEdit(), "Checked", "IsKit"), "switchEdit_IsKit", 348, 266, 60, ++tab);
			this.switchEdit_IsKit.Text = "Kit";
			this.switchEdit_IsMiscStock = ScreenLayout.Place(this, this.Bound(new SwitchEdit(), "Checked", "IsMiscStock"), "switchEdit_IsMiscStock", 410, 266, 80, ++tab);
			this.switchEdit_IsMiscStock.Text = "Misc";
			this.baseCombo_StockControl = ScreenLayout.Field(this, this.EnumCombo(typeof(enumStockControl), enumStockControl.Stock, "StockControl"), "baseCombo_StockControl", "Stock Control", 12, 288, 150, ++tab);
			this.baseCombo_StockPolicy = ScreenLayout.Field(this, this.EnumCombo(typeof(enumStockPolicy), enumStockPolicy.HoldStock, "StockPolicy"), "baseCombo_StockPolicy", "Stock Policy", 170, 288, 160, ++tab);
			this.baseCombo_PurchaseControl = ScreenLayout.Field(this, this.EnumCombo(typeof(enumStockPurchaseControl), enumStockPurchaseControl.Full, "PurchaseControl"), "baseCombo_PurchaseControl", "Purchase Control", 338, 288, 150, ++tab);
			this.memoEdit_BuyingInstructions = ScreenLayout.Field(this, this.Bound(new MemoEdit(), "Text", "BuyingInstructions"), "memoEdit_BuyingInstructions", "Buying Instructions", 12, 328, 236, ++tab);
			this.memoEdit_SellingNote = ScreenLayout.Field(this, this.Bound(new MemoEdit(), "Text", "SellingNote"), "memoEdit_SellingNote", "Selling Note", 256, 328, 232, ++tab);
			this.memoEdit_BuyingInstructions.Multiline = true;
			this.memoEdit_BuyingInstructions.Height = 40;
			this.memoEdit_SellingNote.Multiline = true;
			this.memoEdit_SellingNote.Height = 40;
			this.dataGridView_StockBranch = ScreenLayout.Grid(this, "dataGridView_StockBranch", 12, 394, 476, 110, ++tab);
			this.dataGridView_StockBranch.AutoGenerateColumns = false;
			this.AddColumn(this.dataGridView_StockBranch, "BranchCode", "Branch", 80);
			this.AddColumn(this.dataGridView_StockBranch, "OnHand", "On Hand", 80);
			this.AddColumn(this.dataGridView_StockBranch, "ReorderLevel", "Reorder Level", 90);
			this.AddColumn(this.dataGridView_StockBranch, "ReorderQuantity", "Reorder Qty", 90);
			this.AddColumn(this.dataGridView_StockBranch, "CurrentAverageCost", "Average Cost", 90);
			this.dataGridView_Components = ScreenLayout.Grid(this, "dataGridView_Components", 500, 26, 330, 140, ++tab);
			this.dataGridView_Components.AutoGenerateColumns = false;
			this.AddColumn(this.dataGridView_Components, "StockString", "Kit Component", 250);
			this.AddColumn(this.dataGridView_Components, "Quantity", "Quantity", 70);
			this.button_AddComponent = ScreenLayout.Place(this, new Button(), "button_AddComponent", 500, 172, 160, ++tab);
			this.button_AddComponent.Text = "Add Component";
			this.button_AddComponent.Click += new System.EventHandler(this.button_AddComponent_Click);
			this.button_EditComponent = ScreenLayout.Place(this, new Button(), "button_EditComponent", 670, 172, 160, ++tab);
			this.button_EditComponent.Text = "Edit Component";
			this.button_EditComponent.Click += new System.EventHandler(this.button_EditComponent_Click);
			this.dataGridView_PayableStock = this.CodeGrid("PayableStock", "Supplier", "SupplierStockCode", "Supplier Code", 206, ref tab);
			this.dataGridView_ReceivableStock = this.CodeGrid("ReceivableStock", "Customer", "ClientCode", "Customer Code", 346, ref tab);
			// the grids stacked in the right-hand column widen with the window, and the branch grid beside them grows down
			this.dataGridView_Components.Anchor = this.dataGridView_PayableStock.Anchor = this.dataGridView_ReceivableStock.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridView_StockBranch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.button_Cancel.Location = new System.Drawing.Point(730, 514);
			this.button_Accept.Location = new System.Drawing.Point(614, 514);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(842, 566);
			this.Name = "StockEdit";
			this.Text = "Stock";
			this.Load += new System.EventHandler(this.StockEdit_Load);
			ScreenLayout.ButtonsToFront(this);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Stock)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
