/*
 * Edits one supplier contract held in the PayableContract table of a DataSet the caller supplies,
 * through a single binding source whose column names also become the control names. Save ends
 * pending edits, checks that the user holds the contract maintenance security role taken from the
 * payable manager record, and writes the DataSet through the payable service. Accept and Save &
 * Next both use Save. Save & Next then hands the saved set to MoveNextAndEditHandler and closes
 * the form itself, while Cancel offers to save unsaved changes first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a supplier's buying contract: the supplier, its kind, what it covers (a stock item,
	/// stock group, category or discount group, or the supplier's own groups), the branch, when it
	/// is in force, its price or discount, minimum quantity and rebate.
	/// </summary>
	public class PayableContractEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private PayableAccountLookUp payableAccountLookUp1;
		private BaseCombo baseCombo_ContractType;
		private UpperCaseEdit upperCaseEdit_SupplierContractRef;
		private BranchLookUp branchLookUp1;
		private StockLookUp stockLookUp1;
		private StockGroupLookUp stockGroupLookUp1;
		private StockCategoryLookUp stockCategoryLookUp1;
		private DiscountGroupLookUp discountGroupLookUp1;
		private UpperCaseEdit upperCaseEdit_SupplierStockGroup;
		private UpperCaseEdit upperCaseEdit_SupplierStockCategory;
		private UpperCaseEdit upperCaseEdit_SupplierDiscountGroup;
		private DateEdit dateEdit_EffectiveDate;
		private DateEdit dateEdit_ExpiryDate;
		private PriceEdit priceEdit_Price;
		private PercentEdit percentEdit_DiscountPercent;
		private QuantityEdit quantityEdit_MinimumOrderQuantity;
		private PayableRebateLookup payableRebateLookup1;
		private MemoEdit memoEdit_InternalNotes;
		private MemoEdit memoEdit_DetailsOfContract;
		private System.Windows.Forms.Button button_SaveAndNext;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataSet DataSet;

		/// <summary>
		/// Called, after the contract is saved, when the user asks to go on to the next one.
		/// </summary>
		public Veldazo.Callback MoveNextAndEditHandler;

		public PayableContractEdit()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent so the combo already exists; StandardBuy is the
			// combo's starting choice.
			this.baseCombo_ContractType.InitialiseComboUsingEnum(typeof(PayableService.enumPayableContractType), PayableService.enumPayableContractType.StandardBuy);
		}

		private void PayableContractEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["PayableContract"];
			// Links the stock look-up to the supplier look-up on this same form.
			this.stockLookUp1.PayableAccountLookUp = this.payableAccountLookUp1;
			PayableContractDR payableContractDR = new PayableContractDR(this.DataSet.Tables["PayableContract"].Rows[0]);
			// An Oid of zero or less marks a contract that has not been saved yet.
			if (payableContractDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + payableContractDR.SupplierContractRef;
				this.SetStatusPanelOid(payableContractDR.Oid.ToString());
			}
		}

		private DataSet Save()
		{
			this.bindingSource1.EndEdit();
			PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
			// If this check throws, the write below is skipped and the caller shows the message on
			// the status strip.
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableService.GetPayableManagerDR().ContractMaintenanceSecurityRole);
			return payableService.SetPayableContractDataSet(this.DataSet);
		}

		public override bool HandleAccept()
		{
			try
			{
				DataSet dataSet = this.Save();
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

		private void button_SaveAndNext_Click(object sender, EventArgs e)
		{
			try
			{
				DataSet dataSet = this.Save();
				if (this.MoveNextAndEditHandler != null)
				{
					// The next-record handler runs before this form closes and receives the set
					// the service returned.
					this.MoveNextAndEditHandler(dataSet);
				}
				// Set before Close so the close is recorded as requested by the program rather
				// than by the user.
				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			// An empty description means nothing changed and the form closes without asking. Yes
			// saves through HandleAccept and stays open if that fails, No discards and closes, and
			// Cancel keeps the form open.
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private int tabIndex;

		/// <summary>
		/// Tab order follows the order of Place calls. Each label sits 18 pixels above its control,
		/// and both are brought to the front.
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
			// Memo edits keep the 40-pixel height set in InitializeComponent; every other control
			// is forced to 20 pixels high.
			if (!(control is MemoEdit))
			{
				control.Height = 20;
			}
			this.Controls.Add(label);
			this.Controls.Add(control);
			this.Controls.SetChildIndex(label, 0);
			this.Controls.SetChildIndex(control, 0);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
			this.baseCombo_ContractType = new Veldazo.BaseCombo();
			this.upperCaseEdit_SupplierContractRef = new Veldazo.UpperCaseEdit();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.stockLookUp1 = new Veldazo.StockLookUp();
			this.stockGroupLookUp1 = new Veldazo.StockGroupLookUp();
			this.stockCategoryLookUp1 = new Veldazo.StockCategoryLookUp();
			this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
			this.upperCaseEdit_SupplierStockGroup = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit_SupplierStockCategory = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit_SupplierDiscountGroup = new Veldazo.UpperCaseEdit();
			this.dateEdit_EffectiveDate = new Veldazo.DateEdit();
			this.dateEdit_ExpiryDate = new Veldazo.DateEdit();
			this.priceEdit_Price = new Veldazo.PriceEdit();
			this.percentEdit_DiscountPercent = new Veldazo.PercentEdit();
			this.quantityEdit_MinimumOrderQuantity = new Veldazo.QuantityEdit();
			this.payableRebateLookup1 = new Veldazo.PayableRebateLookup();
			this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
			this.memoEdit_DetailsOfContract = new Veldazo.MemoEdit();
			this.button_SaveAndNext = new System.Windows.Forms.Button();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(557, 403);
			this.button_Accept.Location = new System.Drawing.Point(441, 403);
			this.bindingSource1.DataSource = typeof(Veldazo.PayableContractDR);
			this.Bind(this.payableAccountLookUp1, "Value", "PayableAccount");
			this.baseCombo_ContractType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Bind(this.baseCombo_ContractType, "SelectedValue", "PayableContractType");
			this.upperCaseEdit_SupplierContractRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.Bind(this.upperCaseEdit_SupplierContractRef, "Text", "SupplierContractRef");
			this.Bind(this.branchLookUp1, "Value", "Branch");
			this.Bind(this.stockLookUp1, "Value", "Stock");
			this.Bind(this.stockGroupLookUp1, "Value", "StockGroup");
			this.Bind(this.stockCategoryLookUp1, "Value", "StockCategory");
			this.Bind(this.discountGroupLookUp1, "Value", "DiscountGroup");
			this.upperCaseEdit_SupplierStockGroup.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.Bind(this.upperCaseEdit_SupplierStockGroup, "Text", "SupplierStockGroup");
			this.upperCaseEdit_SupplierStockCategory.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.Bind(this.upperCaseEdit_SupplierStockCategory, "Text", "SupplierStockCategory");
			this.upperCaseEdit_SupplierDiscountGroup.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.Bind(this.upperCaseEdit_SupplierDiscountGroup, "Text", "SupplierDiscountGroup");
			this.Bind(this.dateEdit_EffectiveDate, "Value", "EffectiveDate");
			this.Bind(this.dateEdit_ExpiryDate, "Value", "ExpiryDate");
			this.Bind(this.priceEdit_Price, "Value", "Price");
			this.Bind(this.percentEdit_DiscountPercent, "Value", "DiscountPercent");
			this.Bind(this.quantityEdit_MinimumOrderQuantity, "Value", "MinimumOrderQuantity");
			this.Bind(this.payableRebateLookup1, "Value", "Rebate");
			this.memoEdit_InternalNotes.Multiline = true;
			this.memoEdit_InternalNotes.Height = 40;
			this.Bind(this.memoEdit_InternalNotes, "Text", "InternalNotes");
			this.memoEdit_DetailsOfContract.Multiline = true;
			this.memoEdit_DetailsOfContract.Height = 40;
			this.Bind(this.memoEdit_DetailsOfContract, "Text", "DetailsOfContract");
			this.button_SaveAndNext.Name = "button_SaveAndNext";
			this.button_SaveAndNext.Text = "Save && Next";
			this.button_SaveAndNext.Location = new System.Drawing.Point(325, 403);
			this.button_SaveAndNext.Size = new System.Drawing.Size(110, 23);
			this.button_SaveAndNext.Click += new System.EventHandler(this.button_SaveAndNext_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 443);
			this.Place("Supplier", this.payableAccountLookUp1, 21, 12, 400);
			this.Place("Contract Type", this.baseCombo_ContractType, 431, 12, 120);
			this.Place("Supplier Contract Ref", this.upperCaseEdit_SupplierContractRef, 561, 12, 110);
			this.Place("Stock", this.stockLookUp1, 21, 52, 320);
			this.Place("Stock Group", this.stockGroupLookUp1, 351, 52, 320);
			this.Place("Stock Category", this.stockCategoryLookUp1, 21, 92, 320);
			this.Place("Discount Group", this.discountGroupLookUp1, 351, 92, 320);
			this.Place("Supplier Stock Group", this.upperCaseEdit_SupplierStockGroup, 21, 132, 200);
			this.Place("Supplier Stock Category", this.upperCaseEdit_SupplierStockCategory, 236, 132, 200);
			this.Place("Supplier Discount Group", this.upperCaseEdit_SupplierDiscountGroup, 451, 132, 220);
			this.Place("Branch (none for all)", this.branchLookUp1, 21, 172, 320);
			this.Place("Effective", this.dateEdit_EffectiveDate, 351, 172, 100);
			this.Place("Expiry", this.dateEdit_ExpiryDate, 461, 172, 100);
			this.Place("Price", this.priceEdit_Price, 21, 212, 100);
			this.Place("Discount %", this.percentEdit_DiscountPercent, 131, 212, 100);
			this.Place("Minimum Quantity", this.quantityEdit_MinimumOrderQuantity, 241, 212, 100);
			this.Place("Rebate", this.payableRebateLookup1, 351, 212, 320);
			this.Place("Internal Notes", this.memoEdit_InternalNotes, 21, 252, 650);
			this.Place("Details Of Contract", this.memoEdit_DetailsOfContract, 21, 318, 650);
			this.Controls.Add(this.button_SaveAndNext);
			this.Name = "PayableContractEdit";
			this.Text = "Payable Contract";
			this.Load += new System.EventHandler(this.PayableContractEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void Bind(Control control, string property, string column)
		{
			// The control is renamed after its column, so control names always match bound column
			// names.
			control.Name = column;
			// Formatting is enabled so that values are converted for display and back. The source
			// points at the PayableContractDR type until Load swaps in the real table.
			control.DataBindings.Add(new System.Windows.Forms.Binding(property, this.bindingSource1, column, true));
		}
	}
}
