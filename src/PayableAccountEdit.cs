/*
 * Edits a supplier that is split over the "Account" and "PayableAccount" tables of one DataSet,
 * each bound through its own binding source. The "PayableStock" table of that DataSet lists the
 * supplier's stock codes. Loading makes sure that table and its display columns exist before the
 * grid is bound to it. Each stock row is edited in PayableStockEdit, whose accept callback
 * refreshes the row's stock code and description from the Stock table. Accept saves the whole
 * DataSet, stock rows included, through the payable service. Cancel warns about unsaved changes
 * just as accept and cancel do in the other edit forms.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a supplier: its account (code, description, type, entity, company, branch, bank
	/// account to pay it into, notes), its payable settings (payment terms, delivery, freight,
	/// buying instructions, national price file link and what updates from the price file) and its
	/// codes for stock items, each edited in the supplier stock edit.
	/// </summary>
	public class PayableAccountEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private NameEdit nameEdit_Description;
		private UpperCaseEdit upperCaseEdit_ClientAccountNo;
		private SwitchEdit switchEdit_Active;
		private PayableAccountTypeLookUp payableAccountTypeLookUp1;
		private EntityLookup entityLookup1;
		private CompanyLookUp companyLookUp1;
		private BranchLookUp branchLookUp1;
		private BankAccountLookUp bankAccountLookUp_DirectCredit;
		private GeneralTextEdit generalTextEdit_DirectCreditReference;
		private MemoEdit memoEdit_InternalNotes;
		private BaseCombo baseCombo_PaymentTerms;
		private BaseCombo baseCombo_DeliveryType;
		private MemoEdit memoEdit_SpecialBuyingInstructions;
		private MoneyEdit moneyEdit_FreightValue;
		private MoneyEdit moneyEdit_UrgentFreightValue;
		private MoneyEdit moneyEdit_ReceivableExtraFreightValue;
		private MoneyEdit moneyEdit_MinimumValueFreightFree;
		private NationalSupplierLookUp nationalSupplierLookUp1;
		private GroupBox groupBox_GarleRix;
		private DataGridViewBase dataGridViewBase_PayableStock;
		private DataGridViewTextBoxColumn StockCode;
		private DataGridViewTextBoxColumn StockFullDescription;
		private DataGridViewTextBoxColumn SupplierStockCode;
		private System.Windows.Forms.Button button_EditStock;
		private System.Windows.Forms.Button button_DeleteStock;
		private System.Windows.Forms.BindingSource bindingSource_Account;
		private System.Windows.Forms.BindingSource bindingSource_PayableAccount;

		/// <summary>
		/// Boolean PayableAccount columns, each turned in InitializeComponent into a bound check
		/// box laid out two to a row in the group box. Every name must exist as a column, and its
		/// caption is derived from the name with "GarleRix" removed.
		/// </summary>
		private static readonly string[] garleRixSwitches = {
			"GarleRixUpdateStockCode", "GarleRixUpdateStockDescription", "GarleRixUpdateSellingPrice", "GarleRixUpdateStandardCostPrice",
			"GarleRixUpdateStockGroup", "GarleRixUpdateSecondaryStockGroup", "GarleRixUpdateDiscountGroup", "GarleRixUpdateSecondaryDiscountGroup",
			"GarleRixUpdateStockGroupAndDiscountDescription", "GarleRixUpdateManufactureMarking", "GarleRixOverwriteAlternateCode",
			"GarleRixAlternateCodeUpdateAlternateCode" };

		/// <summary>
		/// Must be set before Load, with "Account" and "PayableAccount" tables whose first rows are
		/// the supplier; "PayableStock" may be absent.
		/// </summary>
		public DataSet DataSet;

		public PayableAccountEdit()
		{
			this.InitializeComponent();
			// Payment terms and delivery type are both filled from enums before their
			// SelectedValue bindings apply.
			this.baseCombo_PaymentTerms.InitialiseComboUsingEnum(typeof(enumPayablePaymentTerms), enumPayablePaymentTerms.TwentiethOfTheFollowingMonth);
			this.baseCombo_DeliveryType.InitialiseComboUsingEnum(typeof(enumPurchaseOrderDeliveryType), enumPurchaseOrderDeliveryType.Normal);
		}

		private void PayableAccountEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource_Account.DataSource = this.DataSet.Tables["Account"];
			this.bindingSource_PayableAccount.DataSource = this.DataSet.Tables["PayableAccount"];
			// When no PayableStock table came with the DataSet, an empty one is built from
			// PayableStockDR's column definitions so that the grid and later saves still have a
			// table.
			if (!this.DataSet.Tables.Contains("PayableStock"))
			{
				DataTable table = new DataTable("PayableStock");
				VeldazoDR.AddColumnsToTable(table, PayableStockDR.DBColumnDefinitions);
				this.DataSet.Tables.Add(table);
			}
			DataTable payableStockTable = this.DataSet.Tables["PayableStock"];
			// Display columns the grid reads; StockCode and StockFullDescription feed its first
			// two columns and are filled by PayableStockAcceptCallback.
			VeldazoDR.AddColumnToTable(payableStockTable, "StockCode", typeof(string));
			VeldazoDR.AddColumnToTable(payableStockTable, "StockFullDescription", typeof(string));
			VeldazoDR.AddColumnToTable(payableStockTable, "PayableAccountString", typeof(string));
			this.dataGridViewBase_PayableStock.SetDefaultsForADataGridView();
			this.dataGridViewBase_PayableStock.DataSource = payableStockTable;
			AccountDR accountDR = new AccountDR(this.DataSet.Tables["Account"].Rows[0]);
			if (accountDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + accountDR.Code + " " + accountDR.Description;
				this.SetStatusPanelOid(accountDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			// Both sources are ended because the fields are split over two tables, and an unended
			// edit would not be saved.
			this.bindingSource_Account.EndEdit();
			this.bindingSource_PayableAccount.EndEdit();
			try
			{
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				DataSet dataSet = payableService.SetPayableAccountDataSet(this.DataSet);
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
			this.bindingSource_Account.EndEdit();
			this.bindingSource_PayableAccount.EndEdit();
			// Both sources are ended first so that pending control edits count as changes.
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
				this.CancelHandler(this.DataSet);
			}
			return true;
		}

		private void button_EditStock_Click(object sender, EventArgs e)
		{
			try
			{
				// Also runs on a double-click of the grid, through the same handler.
				DataRow row = this.dataGridViewBase_PayableStock.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Highlight the stock item to edit");
				}
				// The stock edit is given the grid row itself and reports back through
				// PayableStockAcceptCallback.
				PayableStockEdit payableStockEdit = new PayableStockEdit();
				payableStockEdit.DataRowPassed = row;
				payableStockEdit.AcceptHandler = new Callback(this.PayableStockAcceptCallback);
				payableStockEdit.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_DeleteStock_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow row = this.dataGridViewBase_PayableStock.GetHighlightedDataRowFromDataGridView();
				if (row != null)
				{
					// For a row loaded from the database, Delete only marks it Deleted, so the
					// removal reaches the server with the next accept; a row added since loading
					// is dropped at once.
					row.Delete();
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void PayableStockAcceptCallback(object callbackObject)
		{
			// The callback can arrive after this form has closed, in which case nothing is
			// touched.
			if (this.IsDisposed)
			{
				return;
			}
			DataRow row = callbackObject as DataRow;
			// The fields of a deleted row cannot be read, so deleted rows are skipped.
			if (row != null && row.RowState != DataRowState.Deleted)
			{
				PayableStockDR payableStockDR = new PayableStockDR(row);
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataTable stock = commonService.GetDataTableFromSql("SELECT Code, FullDescription FROM Stock WHERE Oid = @p0", payableStockDR.Stock);
				// If the Stock Oid does not match exactly one row, the old code and description
				// stay as they were.
				if (stock.Rows.Count == 1)
				{
					row["StockCode"] = stock.Rows[0]["Code"];
					row["StockFullDescription"] = stock.Rows[0]["FullDescription"];
				}
				this.dataGridViewBase_PayableStock.SetRowVisibleInDataGridView(row);
			}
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
		/// Counter shared by Place calls; pre-increment gives the first placed control tab index 1,
		/// so the tab order follows the call order.
		/// </summary>
		private int tabIndex;

		/// <summary>
		/// Puts an 18-pixel caption label at (x, y) and the control at y + 18, and brings both to
		/// the front. Single-line controls are forced to a height of 20. A MemoEdit at least 20
		/// high keeps its height and only takes the width, so its Height must be set before Place
		/// is called; for example, Internal Notes at y 330 gets its label at 330 and a 56-high memo
		/// at 348.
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
			if (control.Height < 20 || !(control is MemoEdit))
			{
				control.Size = new Size(width, 20);
			}
			else
			{
				control.Width = width;
			}
			this.Controls.Add(label);
			this.Controls.Add(control);
			this.Controls.SetChildIndex(label, 0);
			this.Controls.SetChildIndex(control, 0);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.upperCaseEdit_ClientAccountNo = new Veldazo.UpperCaseEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.payableAccountTypeLookUp1 = new Veldazo.PayableAccountTypeLookUp();
			this.entityLookup1 = new Veldazo.EntityLookup();
			this.companyLookUp1 = new Veldazo.CompanyLookUp();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.bankAccountLookUp_DirectCredit = new Veldazo.BankAccountLookUp();
			this.generalTextEdit_DirectCreditReference = new Veldazo.GeneralTextEdit();
			this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
			this.baseCombo_PaymentTerms = new Veldazo.BaseCombo();
			this.baseCombo_DeliveryType = new Veldazo.BaseCombo();
			this.memoEdit_SpecialBuyingInstructions = new Veldazo.MemoEdit();
			this.moneyEdit_FreightValue = new Veldazo.MoneyEdit();
			this.moneyEdit_UrgentFreightValue = new Veldazo.MoneyEdit();
			this.moneyEdit_ReceivableExtraFreightValue = new Veldazo.MoneyEdit();
			this.moneyEdit_MinimumValueFreightFree = new Veldazo.MoneyEdit();
			this.nationalSupplierLookUp1 = new Veldazo.NationalSupplierLookUp();
			this.groupBox_GarleRix = new System.Windows.Forms.GroupBox();
			this.dataGridViewBase_PayableStock = new Veldazo.DataGridViewBase();
			this.StockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StockFullDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SupplierStockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_EditStock = new System.Windows.Forms.Button();
			this.button_DeleteStock = new System.Windows.Forms.Button();
			this.bindingSource_Account = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSource_PayableAccount = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Account)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_PayableAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PayableStock)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(677, 563);
			this.button_Accept.Location = new System.Drawing.Point(561, 563);
			this.bindingSource_Account.DataSource = typeof(Veldazo.AccountDR);
			this.bindingSource_PayableAccount.DataSource = typeof(Veldazo.PayableAccountDR);
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "Code", true));
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "Description", true));
			this.upperCaseEdit_ClientAccountNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_ClientAccountNo.Name = "upperCaseEdit_ClientAccountNo";
			this.upperCaseEdit_ClientAccountNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "ClientAccountNo", true));
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.Location = new System.Drawing.Point(673, 30);
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_Account, "Active", true));
			this.payableAccountTypeLookUp1.Name = "payableAccountTypeLookUp1";
			this.payableAccountTypeLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "AccountType", true));
			this.entityLookup1.Name = "entityLookup1";
			this.entityLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "MainEntity", true));
			this.companyLookUp1.Name = "companyLookUp1";
			this.companyLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Company", true));
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "Branch", true));
			this.bankAccountLookUp_DirectCredit.Name = "bankAccountLookUp_DirectCredit";
			this.bankAccountLookUp_DirectCredit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Account, "DirectCreditBankAccount", true));
			this.generalTextEdit_DirectCreditReference.Name = "generalTextEdit_DirectCreditReference";
			this.generalTextEdit_DirectCreditReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "DirectCreditBankReference", true));
			this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
			this.memoEdit_InternalNotes.Multiline = true;
			this.memoEdit_InternalNotes.Height = 56;
			this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Account, "InternalNotes", true));
			this.baseCombo_PaymentTerms.Name = "baseCombo_PaymentTerms";
			this.baseCombo_PaymentTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_PaymentTerms.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_PayableAccount, "PayablePaymentTerms", true));
			this.baseCombo_DeliveryType.Name = "baseCombo_DeliveryType";
			this.baseCombo_DeliveryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_DeliveryType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_PayableAccount, "DefaultPurchaseOrderDeliveryType", true));
			this.memoEdit_SpecialBuyingInstructions.Name = "memoEdit_SpecialBuyingInstructions";
			this.memoEdit_SpecialBuyingInstructions.Multiline = true;
			this.memoEdit_SpecialBuyingInstructions.Height = 56;
			this.memoEdit_SpecialBuyingInstructions.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_PayableAccount, "SpecialBuyingInstructions", true));
			this.moneyEdit_FreightValue.Name = "moneyEdit_FreightValue";
			this.moneyEdit_FreightValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PayableAccount, "FreightValue", true));
			this.moneyEdit_UrgentFreightValue.Name = "moneyEdit_UrgentFreightValue";
			this.moneyEdit_UrgentFreightValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PayableAccount, "UrgentFreightValue", true));
			this.moneyEdit_ReceivableExtraFreightValue.Name = "moneyEdit_ReceivableExtraFreightValue";
			this.moneyEdit_ReceivableExtraFreightValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PayableAccount, "ReceivableExtraFreightValue", true));
			this.moneyEdit_MinimumValueFreightFree.Name = "moneyEdit_MinimumValueFreightFree";
			this.moneyEdit_MinimumValueFreightFree.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PayableAccount, "MinimumValueFreightFree", true));
			this.nationalSupplierLookUp1.Name = "nationalSupplierLookUp1";
			this.nationalSupplierLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_PayableAccount, "NationalSupplier", true));
			this.groupBox_GarleRix.Name = "groupBox_GarleRix";
			this.groupBox_GarleRix.Text = "National price file updates";
			this.groupBox_GarleRix.Location = new System.Drawing.Point(400, 252);
			this.groupBox_GarleRix.Size = new System.Drawing.Size(377, 134);
			for (int i = 0; i < garleRixSwitches.Length; i++)
			{
				SwitchEdit switchEdit = new SwitchEdit();
				switchEdit.Name = "switchEdit_" + garleRixSwitches[i];
				switchEdit.Text = HelperString.ExplodePascalCaseString(garleRixSwitches[i].Replace("GarleRix", ""));
				switchEdit.Location = new System.Drawing.Point(8 + (i % 2) * 184, 18 + (i / 2) * 19);
				switchEdit.Size = new System.Drawing.Size(182, 18);
				switchEdit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_PayableAccount, garleRixSwitches[i], true));
				this.groupBox_GarleRix.Controls.Add(switchEdit);
			}
			this.dataGridViewBase_PayableStock.Name = "dataGridViewBase_PayableStock";
			this.dataGridViewBase_PayableStock.AutoGenerateColumns = false;
			this.dataGridViewBase_PayableStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.StockCode,
			this.StockFullDescription,
			this.SupplierStockCode});
			this.dataGridViewBase_PayableStock.Location = new System.Drawing.Point(21, 410);
			this.dataGridViewBase_PayableStock.Size = new System.Drawing.Size(640, 140);
			this.dataGridViewBase_PayableStock.DoubleClick += new System.EventHandler(this.button_EditStock_Click);
			this.StockCode.DataPropertyName = "StockCode";
			this.StockCode.HeaderText = "Stock";
			this.StockCode.Name = "StockCode";
			this.StockFullDescription.DataPropertyName = "StockFullDescription";
			this.StockFullDescription.HeaderText = "Description";
			this.StockFullDescription.Name = "StockFullDescription";
			this.StockFullDescription.Width = 300;
			this.SupplierStockCode.DataPropertyName = "SupplierStockCode";
			this.SupplierStockCode.HeaderText = "Supplier Stock Code";
			this.SupplierStockCode.Name = "SupplierStockCode";
			this.button_EditStock.Name = "button_EditStock";
			this.button_EditStock.Text = "Edit Stock Code";
			this.button_EditStock.Location = new System.Drawing.Point(677, 410);
			this.button_EditStock.Size = new System.Drawing.Size(100, 23);
			this.button_EditStock.Click += new System.EventHandler(this.button_EditStock_Click);
			this.button_DeleteStock.Name = "button_DeleteStock";
			this.button_DeleteStock.Text = "Delete Stock Code";
			this.button_DeleteStock.Location = new System.Drawing.Point(677, 439);
			this.button_DeleteStock.Size = new System.Drawing.Size(100, 23);
			this.button_DeleteStock.Click += new System.EventHandler(this.button_DeleteStock_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 596);
			this.Place("Code", this.upperCaseEdit_Code, 21, 12, 160);
			this.Place("Description", this.nameEdit_Description, 200, 12, 460);
			this.Place("Account Type", this.payableAccountTypeLookUp1, 21, 52, 360);
			this.Place("Our Account No with the Supplier", this.upperCaseEdit_ClientAccountNo, 400, 52, 377);
			this.Place("Entity", this.entityLookup1, 21, 92, 360);
			this.Place("Company", this.companyLookUp1, 400, 92, 377);
			this.Place("Branch", this.branchLookUp1, 21, 132, 360);
			this.Place("National Supplier (Price File)", this.nationalSupplierLookUp1, 400, 132, 377);
			this.Place("Direct Credit Bank Account", this.bankAccountLookUp_DirectCredit, 21, 172, 360);
			this.Place("Direct Credit Reference", this.generalTextEdit_DirectCreditReference, 400, 172, 377);
			this.Place("Payment Terms", this.baseCombo_PaymentTerms, 21, 212, 175);
			this.Place("Default Delivery", this.baseCombo_DeliveryType, 206, 212, 175);
			this.Place("Freight", this.moneyEdit_FreightValue, 400, 212, 85);
			this.Place("Urgent Freight", this.moneyEdit_UrgentFreightValue, 497, 212, 85);
			this.Place("Extra To Customer", this.moneyEdit_ReceivableExtraFreightValue, 594, 212, 85);
			this.Place("Freight Free Over", this.moneyEdit_MinimumValueFreightFree, 691, 212, 86);
			this.Place("Special Buying Instructions", this.memoEdit_SpecialBuyingInstructions, 21, 252, 360);
			this.Place("Internal Notes", this.memoEdit_InternalNotes, 21, 330, 360);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.groupBox_GarleRix);
			this.Controls.Add(this.dataGridViewBase_PayableStock);
			this.Controls.Add(this.button_EditStock);
			this.Controls.Add(this.button_DeleteStock);
			this.Name = "PayableAccountEdit";
			this.Text = "Payable Account";
			this.Load += new System.EventHandler(this.PayableAccountEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Account)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_PayableAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PayableStock)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
