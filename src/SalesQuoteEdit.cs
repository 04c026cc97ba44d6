/*
 * Edits a sales quote directly in DataSet: bindingSource1 binds the header controls to the
 * SalesQuote table, and the two grids show the line and attachment tables. Show checks any
 * SecurityCrud row before the window opens. Load adds missing tables, sets up the grid context
 * menus and locks a saved quote on the server, and OnFormClosed unlocks it. Adding a line fetches
 * the account, the stock and the customer's price. The quote value is worked out again after every
 * change to the lines. Accept sends the whole data set to the receivable service, and Cancel
 * offers to save when it finds changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a sales quote: the customer, branch and staff member, its dates, type, status,
	/// probability, options and notes, its lines (stock added by code and quantity, priced for the
	/// customer; quantities, prices, discounts and notes changed in the grid) and its attached files.
	/// The quote is locked for editing while the window is open.
	/// </summary>
	public class SalesQuoteEdit : BaseEditForm
	{
		/// <summary>
		/// Must be set before Show and must hold a SalesQuote table whose row 0 is the quote; it
		/// may also carry a SecurityCrud table.
		/// </summary>
		public DataSet DataSet;

		private BindingSource bindingSource1;
		public ReceivableAccountLookUp receivableAccountLookUp_ReceivableAccount;
		private BranchLookUp branchLookUp_Branch;
		private StaffLookup staffLookup_EnteredByStaff;
		private UpperCaseEdit upperCaseEdit_ClientReferenceNo;
		private NameEdit nameEdit_Description;
		private DateEdit dateEdit_ExpiryDate;
		private DateEdit dateEdit_FollowUpDate;
		private BaseCombo baseCombo_Type;
		private BaseCombo baseCombo_Status;
		private BaseCombo baseCombo_Probability;
		private BaseCombo baseCombo_LossReason;
		private BaseCombo baseCombo_PresentationOption;
		private NameEdit nameEdit_OptionA;
		private NameEdit nameEdit_OptionB;
		private NameEdit nameEdit_OptionC;
		private SwitchEdit switchEdit_WonOptionA;
		private SwitchEdit switchEdit_WonOptionB;
		private SwitchEdit switchEdit_WonOptionC;
		private MemoEdit memoEdit_ClientNotes;
		private MemoEdit memoEdit_InternalNotes;
		private StockLookUp stockLookUp_Stock;
		private QuantityEdit quantityEdit_Quantity;
		private IntegerEdit integerEdit_QuoteOption;
		private Button button_AddLine;
		private DataGridViewBase dataGridViewBase_Lines;
		private DataGridViewBase dataGridViewBase_Attachments;
		private MoneyEdit moneyEdit_QuoteValue;

		public SalesQuoteEdit()
		{
			this.InitializeComponent();
			// The combos are filled here, after InitializeComponent has created them, and each
			// gets its enum default.
			this.baseCombo_Type.InitialiseComboUsingEnum(typeof(enumSalesQuoteType), enumSalesQuoteType.Standard);
			this.baseCombo_Status.InitialiseComboUsingEnum(typeof(enumSalesQuoteStatus), enumSalesQuoteStatus.Active);
			this.baseCombo_Probability.InitialiseComboUsingEnum(typeof(enumSalesQuoteProbability), enumSalesQuoteProbability.Neutral);
			this.baseCombo_LossReason.InitialiseComboUsingEnum(typeof(enumSalesQuoteLossReason), enumSalesQuoteLossReason.None);
			this.baseCombo_PresentationOption.InitialiseComboUsingEnum(typeof(enumSalesQuotePresentationOption), enumSalesQuotePresentationOption.NotSelected);
		}

		/// <summary>
		/// Builds a new wrapper over Rows[0] on each access, so every caller sees the row's current
		/// values.
		/// </summary>
		private SalesQuoteDR SalesQuoteDR
		{
			get { return new SalesQuoteDR(this.DataSet.Tables["SalesQuote"].Rows[0]); }
		}

		/// <summary>
		/// Declared with new rather than override, so the security checks run only when Show is
		/// called through a SalesQuoteEdit reference.
		/// </summary>
		public new void Show()
		{
			// With no SecurityCrud table nothing is checked; without read access this throws
			// before showing, and without update access the form opens read-only with the reason
			// in the status strip.
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				SecurityCrudDR crud = new SecurityCrudDR(this.DataSet.Tables["SecurityCrud"].Rows[0]);
				if (!crud.Read)
				{
					throw new Exception(crud.ReadErrorText);
				}
				if (!crud.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = crud.UpdateErrorText;
				}
			}
			base.Show();
		}

		private void SalesQuoteEdit_Load(object sender, EventArgs e)
		{
			// Must come first, because the three DataSource lines below look the tables up by
			// name.
			this.EnsureTables();
			this.bindingSource1.DataSource = this.DataSet.Tables["SalesQuote"];
			this.dataGridViewBase_Lines.DataSource = this.DataSet.Tables["SalesQuoteLine"];
			this.dataGridViewBase_Attachments.DataSource = this.DataSet.Tables["SalesQuoteFileAttachment"];
			// Both menus get extra items on each load: Shift+F9 deletes a line, F8 adds a file and
			// F12 edits one, while Delete File has no shortcut.
			ContextMenuStrip menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_Lines);
			menu.Items.Add(new ToolStripMenuItem("Delete Sales Quote Line", Veldazo.Image.Clear, this.HandleDeleteLineEvent, Keys.Shift | Keys.F9));
			menu = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_Attachments);
			menu.Items.Add(new ToolStripMenuItem("Add File", Veldazo.Image.Add, this.HandleAddAttachmentEvent, Keys.F8));
			menu.Items.Add(new ToolStripMenuItem("Edit File", Veldazo.Image.Edit, this.HandleEditAttachmentEvent, Keys.F12));
			menu.Items.Add(new ToolStripMenuItem("Delete File", Veldazo.Image.Clear, this.HandleDeleteAttachmentEvent));
			SalesQuoteDR quote = this.SalesQuoteDR;
			// A quote with an Oid of zero or less is unsaved, so it is neither locked nor shown by
			// Oid; OnFormClosed unlocks only under the same Oid > 0 test.
			if (quote.Oid <= 0)
			{
				this.Text += " " + quote.Code + " - NEW";
			}
			else
			{
				this.Text += " " + quote.Code;
				this.SetStatusPanelOid(quote.Oid.ToString());
				ClientApplicationManager.Instance.Factory.GetReceivableService().LockSalesQuote(quote.Oid);
			}
			this.ShowQuoteValue();
		}

		/// <summary>
		/// A quote made elsewhere may come without its line or attachment table.
		/// </summary>
		private void EnsureTables()
		{
			// A missing table is built from the DB column definitions, and the non-DB line columns
			// are then added whether or not the table came with the data set.
			if (!this.DataSet.Tables.Contains("SalesQuoteLine"))
			{
				DataTable lines = new DataTable("SalesQuoteLine");
				VeldazoDR.AddColumnsToTable(lines, SalesQuoteLineDR.DBColumnDefinitions);
				this.DataSet.Tables.Add(lines);
			}
			SalesQuoteLineDR.AddNonDBColumnsToTable(this.DataSet.Tables["SalesQuoteLine"]);
			if (!this.DataSet.Tables.Contains("SalesQuoteFileAttachment"))
			{
				DataTable files = new DataTable("SalesQuoteFileAttachment");
				VeldazoDR.AddColumnsToTable(files, SalesQuoteFileAttachmentDR.DBColumnDefinitions);
				this.DataSet.Tables.Add(files);
			}
		}

		private void ShowQuoteValue()
		{
			// Deleted rows are skipped because their values cannot be read; Calculate still runs
			// on comment lines, but only the other lines count, so stock lines of 100 and 50 plus
			// a comment give 150.
			decimal value = 0;
			foreach (DataRow row in this.DataSet.Tables["SalesQuoteLine"].Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					SalesQuoteLineDR line = new SalesQuoteLineDR(row);
					// Calculate runs on the row before its excluding-tax amount is read.
					LineAmounts.Calculate(row);
					if (line.LineType != enumSalesQuoteLineType.Comment)
					{
						value += line.ExcludingTaxAmount;
					}
				}
			}
			this.moneyEdit_QuoteValue.DecimalValue = value;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// The Oid is read from the row at close time, and any unlock failure is ignored so
			// that closing the window cannot fail.
			SalesQuoteDR quote = this.SalesQuoteDR;
			if (quote.Oid > 0)
			{
				try
				{
					ClientApplicationManager.Instance.Factory.GetReceivableService().UnlockSalesQuote(quote.Oid);
				}
				catch
				{
				}
			}
			base.OnFormClosed(e);
		}

		public override bool HandleAccept()
		{
			// EndEdit comes before the account check so an account just chosen is counted.
			this.bindingSource1.EndEdit();
			try
			{
				if (this.SalesQuoteDR.ReceivableAccount == 0)
				{
					this.receivableAccountLookUp_ReceivableAccount.Focus();
					throw new Exception("Receivable Account must be entered");
				}
				// AcceptHandler gets the data set returned by the service, not this.DataSet.
				DataSet saved = ClientApplicationManager.Instance.Factory.GetReceivableService().SetSalesQuoteDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(saved);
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
			// EndEdit makes an edit still pending in a control count as a change.
			this.bindingSource1.EndEdit();
			// With no change details there is no prompt. Yes returns whatever HandleAccept
			// returns, so a failed save keeps the window open; Cancel returns false; No discards
			// the changes and calls CancelHandler.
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
		/// Adds the stock item entered with its quantity, priced by the customer's contracts (else
		/// its selling price and the customer's discount) and taxed by the customer's tax.
		/// </summary>
		private void button_AddLine_Click(object sender, EventArgs e)
		{
			try
			{
				// Zero means no stock item has been chosen.
				int stockOid = this.stockLookUp_Stock.IntValue;
				if (stockOid == 0)
				{
					this.stockLookUp_Stock.Focus();
					throw new Exception("Stock must be entered");
				}
				decimal quantity = this.quantityEdit_Quantity.DecimalValue;
				// Only zero is refused, so negative quantities can be added here.
				if (quantity == 0)
				{
					this.quantityEdit_Quantity.Focus();
					throw new Exception("Quantity must be entered");
				}
				SalesQuoteDR quote = this.SalesQuoteDR;
				// Pricing and tax both depend on the account, so a line cannot be priced without
				// one.
				if (quote.ReceivableAccount == 0)
				{
					this.receivableAccountLookUp_ReceivableAccount.Focus();
					throw new Exception("Receivable Account must be entered before adding lines");
				}
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet accountDataSet = receivableService.GetReceivableAccountDataSet(false, quote.ReceivableAccount, false, false);
				DataSet stockDataSet = ClientApplicationManager.Instance.Factory.GetStockService().GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
				DataTable lines = this.DataSet.Tables["SalesQuoteLine"];
				SalesQuoteLineDR line = new SalesQuoteLineDR(lines.NewRow());
				// The next sort order is one more than the highest among rows that are not
				// deleted: orders 1, 2 and 5 give 6, and an empty table gives 1.
				int sortOrder = 0;
				foreach (DataRow row in lines.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						sortOrder = Math.Max(sortOrder, new SalesQuoteLineDR(row).SortOrder);
					}
				}
				line.SortOrder = sortOrder + 1;
				line.LineType = enumSalesQuoteLineType.Stock;
				line.QuoteOption = this.integerEdit_QuoteOption.IntValue;
				decimal price, discountPercent;
				string pricingReference, supplierContractReference;
				// Priced for today's date and the quantity entered, so later quantity changes in
				// the grid do not reprice the line.
				receivableService.ReceivableAccountFindDiscountRateAndPrice(quote.ReceivableAccount, DateTime.Today, stockOid, quantity,
					out price, out discountPercent, out pricingReference, out supplierContractReference);
				line.Price = price;
				line.DiscountPercent = discountPercent;
				line.PricingReference = pricingReference;
				line.SupplierContractRef = supplierContractReference;
				line.Quantity = quantity;
				// Tax is set only when the account data carries a V7Tax row; otherwise the line
				// gets no tax from the account.
				if (accountDataSet.Tables.Contains("V7Tax") && accountDataSet.Tables["V7Tax"].Rows.Count > 0)
				{
					line.Tax = new TaxDR(accountDataSet.Tables["V7Tax"].Rows[0]).Oid;
					line.SetTax(new TaxDR(accountDataSet.Tables["V7Tax"].Rows[0]));
				}
				line.SetStock(stockDataSet, new ReceivableAccountDR(accountDataSet), null, false);
				// The row joins the table only after every field is set, so the grid and the total
				// never see a half-built line.
				lines.Rows.Add(line.Row);
				// Stock and quantity are cleared, but the option is kept, so several lines for one
				// option can be entered in a row.
				this.stockLookUp_Stock.IntValue = 0;
				this.quantityEdit_Quantity.DecimalValue = 0;
				this.ShowQuoteValue();
				this.stockLookUp_Stock.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void dataGridViewBase_Lines_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Runs after any cell edit, even in columns that do not affect amounts.
			this.ShowQuoteValue();
		}

		private void HandleDeleteLineEvent(object sender, EventArgs e)
		{
			try
			{
				// Any failure here, such as having no highlighted row, shows in the status strip
				// instead of escaping.
				this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView().Delete();
				this.ShowQuoteValue();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void AttachmentAcceptCallback(object objRow)
		{
			// The attachment window is a separate MDI child and can finish after this window has
			// closed, so a disposed form must not touch its grid.
			if (!this.IsDisposed)
			{
				this.dataGridViewBase_Attachments.SetRowVisibleInDataGridView(objRow as DataRow);
			}
		}

		private void AttachmentCancelAddCallback(object objRow)
		{
			if (!this.IsDisposed)
			{
				// Remove takes the row out of the table entirely rather than marking it deleted,
				// so a cancelled add leaves no change to be saved.
				this.DataSet.Tables["SalesQuoteFileAttachment"].Rows.Remove(objRow as DataRow);
			}
		}

		private void HandleAddAttachmentEvent(object sender, EventArgs e)
		{
			try
			{
				// The row is added to the table before the edit window opens; if that window is
				// cancelled, AttachmentCancelAddCallback removes the row again.
				DataTable files = this.DataSet.Tables["SalesQuoteFileAttachment"];
				DataRow row = files.NewRow();
				files.Rows.Add(row);
				SalesQuoteFileAttachmentEdit edit = new SalesQuoteFileAttachmentEdit();
				edit.DataRow = row;
				edit.MdiParent = this.MdiParent;
				edit.AcceptHandler = this.AttachmentAcceptCallback;
				edit.CancelHandler = this.AttachmentCancelAddCallback;
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void HandleEditAttachmentEvent(object sender, EventArgs e)
		{
			try
			{
				// No CancelHandler is set, so cancelling the edit of an existing file leaves its
				// row as it is.
				SalesQuoteFileAttachmentEdit edit = new SalesQuoteFileAttachmentEdit();
				edit.DataRow = this.dataGridViewBase_Attachments.GetHighlightedDataRowFromDataGridView();
				edit.MdiParent = this.MdiParent;
				edit.AcceptHandler = this.AttachmentAcceptCallback;
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void HandleDeleteAttachmentEvent(object sender, EventArgs e)
		{
			try
			{
				this.dataGridViewBase_Attachments.GetHighlightedDataRowFromDataGridView().Delete();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private T Place<T>(T control, string name, string caption, int x, int y, int width, string property, string column) where T : Control
		{
			// A null caption adds no label, but the control still sits 18 pixels down so it lines
			// up with captioned controls, as the Won switches do.
			if (caption != null)
			{
				Label label = new Label();
				label.Text = caption;
				label.Location = new System.Drawing.Point(x, y);
				label.Size = new System.Drawing.Size(width, 18);
				label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
				this.Controls.Add(label);
			}
			control.Name = name;
			control.Location = new System.Drawing.Point(x, y + 18);
			control.Size = new System.Drawing.Size(width, control is MemoEdit ? 40 : 20);
			if (column != null)
			{
				Binding binding = new Binding(property, this.bindingSource1, column, true);
				if (property == "Checked")
				{
					// A DBNull flag then shows as unchecked rather than failing to bind.
					binding.NullValue = false;
				}
				control.DataBindings.Add(binding);
			}
			this.Controls.Add(control);
			return control;
		}

		/// <summary>
		/// Makes a text column named "col" plus the property and bound to that property through
		/// DataPropertyName.
		/// </summary>
		private static DataGridViewTextBoxColumn Column(string property, string header, int width, bool readOnly)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = "col" + property;
			column.DataPropertyName = property;
			column.HeaderText = header;
			column.Width = width;
			column.ReadOnly = readOnly;
			return column;
		}

		/// <summary>
		/// The grids do not generate their own columns, so only the columns listed are shown;
		/// stock, quantity, option and quote value are unbound and are read or written only in
		/// code.
		/// </summary>
		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.receivableAccountLookUp_ReceivableAccount = this.Place(new ReceivableAccountLookUp(), "receivableAccountLookUp_ReceivableAccount", "Receivable Account", 8, 4, 250, "Value", "ReceivableAccount");
			this.branchLookUp_Branch = this.Place(new BranchLookUp(), "branchLookUp_Branch", "Branch", 264, 4, 160, "Value", "Branch");
			this.staffLookup_EnteredByStaff = this.Place(new StaffLookup(), "staffLookup_EnteredByStaff", "Staff", 430, 4, 160, "Value", "EnteredByStaff");
			this.upperCaseEdit_ClientReferenceNo = this.Place(new UpperCaseEdit(), "upperCaseEdit_ClientReferenceNo", "Client Reference", 596, 4, 120, "Text", "ClientReferenceNo");
			this.nameEdit_Description = this.Place(new NameEdit(), "nameEdit_Description", "Description", 722, 4, 174, "Text", "Description");
			this.dateEdit_ExpiryDate = this.Place(new DateEdit(), "dateEdit_ExpiryDate", "Expiry Date", 8, 44, 100, "Value", "ExpiryDate");
			this.dateEdit_FollowUpDate = this.Place(new DateEdit(), "dateEdit_FollowUpDate", "Follow Up Date", 114, 44, 100, "Value", "FollowUpDate");
			this.baseCombo_Type = this.Place(new BaseCombo(), "baseCombo_Type", "Type", 220, 44, 110, "SelectedValue", "Type");
			this.baseCombo_Status = this.Place(new BaseCombo(), "baseCombo_Status", "Status", 336, 44, 110, "SelectedValue", "Status");
			this.baseCombo_Probability = this.Place(new BaseCombo(), "baseCombo_Probability", "Probability", 452, 44, 110, "SelectedValue", "Probability");
			this.baseCombo_LossReason = this.Place(new BaseCombo(), "baseCombo_LossReason", "Loss Reason", 568, 44, 140, "SelectedValue", "LossReason");
			this.baseCombo_PresentationOption = this.Place(new BaseCombo(), "baseCombo_PresentationOption", "Presentation", 714, 44, 182, "SelectedValue", "PresentationOption");
			this.nameEdit_OptionA = this.Place(new NameEdit(), "nameEdit_OptionA", "Option A (1)", 8, 84, 230, "Text", "OverrideOptionADescription");
			this.switchEdit_WonOptionA = this.Place(new SwitchEdit(), "switchEdit_WonOptionA", null, 244, 84, 60, "Checked", "WonOptionA");
			this.nameEdit_OptionB = this.Place(new NameEdit(), "nameEdit_OptionB", "Option B (2)", 310, 84, 230, "Text", "OverrideOptionBDescription");
			this.switchEdit_WonOptionB = this.Place(new SwitchEdit(), "switchEdit_WonOptionB", null, 546, 84, 60, "Checked", "WonOptionB");
			this.nameEdit_OptionC = this.Place(new NameEdit(), "nameEdit_OptionC", "Option C (3)", 612, 84, 220, "Text", "OverrideOptionCDescription");
			this.switchEdit_WonOptionC = this.Place(new SwitchEdit(), "switchEdit_WonOptionC", null, 838, 84, 60, "Checked", "WonOptionC");
			foreach (SwitchEdit won in new SwitchEdit[] { this.switchEdit_WonOptionA, this.switchEdit_WonOptionB, this.switchEdit_WonOptionC })
			{
				won.Text = "Won";
			}
			this.memoEdit_ClientNotes = this.Place(new MemoEdit(), "memoEdit_ClientNotes", "Client Notes", 8, 124, 440, "Text", "ClientNotes");
			this.memoEdit_InternalNotes = this.Place(new MemoEdit(), "memoEdit_InternalNotes", "Internal Notes", 456, 124, 440, "Text", "InternalNotes");
			this.stockLookUp_Stock = this.Place(new StockLookUp(), "stockLookUp_Stock", "Stock", 8, 186, 300, null, null);
			this.quantityEdit_Quantity = this.Place(new QuantityEdit(), "quantityEdit_Quantity", "Quantity", 314, 186, 80, null, null);
			this.integerEdit_QuoteOption = this.Place(new IntegerEdit(), "integerEdit_QuoteOption", "Option (0 base)", 400, 186, 90, null, null);
			this.button_AddLine = new Button();
			this.button_AddLine.Name = "button_AddLine";
			this.button_AddLine.Text = "Add Line";
			this.button_AddLine.Location = new System.Drawing.Point(496, 203);
			this.button_AddLine.Size = new System.Drawing.Size(90, 23);
			this.button_AddLine.Click += new EventHandler(this.button_AddLine_Click);
			this.Controls.Add(this.button_AddLine);
			this.moneyEdit_QuoteValue = this.Place(new MoneyEdit(), "moneyEdit_QuoteValue", "Quote Value (excl. tax)", 756, 186, 140, null, null);
			this.moneyEdit_QuoteValue.ReadOnly = true;
			this.moneyEdit_QuoteValue.TabStop = false;
			this.dataGridViewBase_Lines = new DataGridViewBase();
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(8, 232);
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(888, 230);
			this.dataGridViewBase_Lines.AutoGenerateColumns = false;
			this.dataGridViewBase_Lines.Columns.AddRange(new DataGridViewColumn[] {
				Column("SortOrder", "#", 40, false), Column("QuoteOption", "Option", 50, false), Column("StockCode", "Stock", 90, true),
				Column("StockFullDescription", "Item", 220, true), Column("ClientNotes", "Notes", 140, false), Column("Quantity", "Quantity", 70, false),
				Column("Price", "Price", 70, false), Column("DiscountPercent", "Disc %", 50, false), Column("ExcludingTaxAmount", "Total", 80, true) });
			this.dataGridViewBase_Lines.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewBase_Lines_CellEndEdit);
			this.Controls.Add(this.dataGridViewBase_Lines);
			this.dataGridViewBase_Attachments = new DataGridViewBase();
			this.dataGridViewBase_Attachments.Name = "dataGridViewBase_Attachments";
			this.dataGridViewBase_Attachments.Location = new System.Drawing.Point(8, 468);
			this.dataGridViewBase_Attachments.Size = new System.Drawing.Size(660, 80);
			this.dataGridViewBase_Attachments.AutoGenerateColumns = false;
			this.dataGridViewBase_Attachments.ReadOnly = true;
			this.dataGridViewBase_Attachments.Columns.Add(Column("PathAndFilename", "Attached File", 600, true));
			this.Controls.Add(this.dataGridViewBase_Attachments);
			this.button_Cancel.Location = new System.Drawing.Point(796, 556);
			this.button_Accept.Location = new System.Drawing.Point(690, 556);
			this.ClientSize = new System.Drawing.Size(904, 590);
			this.Name = "SalesQuoteEdit";
			this.Text = "Sales Quote";
			this.Load += new EventHandler(this.SalesQuoteEdit_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
