/*
 * Edits one payable invoice line in a dialog whose data is a one-row copy of the caller's row,
 * bound through bindingSource1, so edits stay in the copy until accept. Leaving the stock field
 * loads the stock and the payable account, and from them sets the purchases ledger account and the
 * description. Leaving quantity, price, discount or tax writes those values into the working row
 * and resets the bindings, so the bound read-only amount fields re-read it. Accept requires stock,
 * ledger account and tax, copies the binding source into DataRowPassed and calls AcceptHandler.
 * Cancel drops edits in the copy and calls CancelHandler. DataRowPassed must be set before Load
 * runs, and PayableAccountOid before the stock is changed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;




namespace Veldazo
{
	public class PayableInvoiceLineEdit : BaseEditForm
	{
		// Designer variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label27;
		private StockLookUp stockLookUp_Stock;
        private QuantityEdit quantityEdit_Quantity;
		private System.Windows.Forms.Label label5;
        private PriceEdit priceEdit_Price;
		private System.Windows.Forms.Label label6;
        private PercentEdit percentEdit_DiscountPercent;
		private System.Windows.Forms.Label label7;
        private MoneyEdit moneyEdit_IncludingTaxAmount;
        private MoneyEdit moneyEdit_ExcludingTaxAmount;
        private RateEdit rateEdit_DiscountAmount;
        private MoneyEdit moneyEdit_GrossAmount;
        private PriceEdit priceEdit_DiscountedPrice;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private TaxLookUp taxLookUp1;
		private System.Windows.Forms.Label label3;
        private GeneralTextEdit generalTextEdit_Description;
        private DateTimeReadOnly dateTimeReadOnly_StockStdCost;
        private PriceEdit priceEdit_NegotiatedCost;
        private PriceEdit priceEdit_LastReceivedCost;
        private PriceEdit priceEdit_LastPurchaseCostAdjusted;
        private PriceEdit priceEdit_StockStdCost;
        private DateEdit dateEdit_LastReceivedIn;
        private DateEdit dateEdit_LastPurchase;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label25;
        private Button button_Bought;
        private Button button_Sold;
        private Label label4;
        private PayableRebateLookup payableRebateLookup1;
        /// <summary>
        /// The caller's row: Load reads it, and only HandleAccept writes to it, so a cancelled
        /// dialog leaves it unchanged.
        /// </summary>
        public System.Data.DataRow DataRowPassed;
        /// <summary>
        /// Working copy, the only row of the cloned table; every leave handler reads and writes the
        /// line through this row.
        /// </summary>
        private System.Data.DataRow DataRow;
        /// <summary>
        /// Used only when the stock changes, to load the account whose PayableAccountType row feeds
        /// the ledger account choice.
        /// </summary>
        public int PayableAccountOid;
        /// <summary>
        /// Stock Oid last applied; stock leave stops early while the field still holds it, so
        /// tabbing through an unchanged stock doesn't overwrite an edited ledger account or
        /// description.
        /// </summary>
        int storeStockOid;
		
		public PayableInvoiceLineEdit()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Preparation for form begins - executed after InitializeComponent
		/// </summary>
		private void PayableInvoiceLineEdit_Load( object sender, EventArgs e )
		{
            // table created with clone
            DataTable dataTable = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);
            // The design-time DataSource was the PayableInvoiceLineDR type; replacing it with the
            // cloned table binds every control to the copy.
            this.bindingSource1.DataSource = dataTable;
            // Copy the dataRow read into the table created
            this.DataRow = dataTable.Rows[0];

            // Display the data within the dataSet object
            PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(this.DataRowPassed);
            // An Oid of zero or less marks an unsaved line and adds " - NEW" to the title;
            // otherwise the Oid is shown in the status panel.
            if (payableInvoiceLineDR.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += "";
                this.SetStatusPanelOid(payableInvoiceLineDR.Oid.ToString());
            }

            this.CheckAndDisplayStockDetails();
            // Seeded from the loaded line, so leaving the stock field without changing it skips
            // the service calls.
            this.storeStockOid = payableInvoiceLineDR.Stock;

		}
        /// <summary>
        /// Fills the read-only cost and date fields from the stock held in the working row; with
        /// stock 0 the fields keep whatever they showed before.
        /// </summary>
        private void CheckAndDisplayStockDetails()
        {
            // Update extra information
            PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(this.DataRow);
            if( payableInvoiceLineDR.Stock != 0 ) 
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                // Fetches by the stock Oid with every boolean option false, whereas a stock change
                // passes true for the first two options.
                DataSet dataSet = stockService.GetStockDataSet(false, payableInvoiceLineDR.Stock, false, false, false, false, false, false, false, false);

                StockDR stockDR = new StockDR(dataSet);

                this.priceEdit_StockStdCost.DecimalValue = stockDR.StandardCostPrice;
                this.dateTimeReadOnly_StockStdCost.Value = stockDR.LastPriceFeedStandardCostPriceUpdateDateTime;
                this.priceEdit_LastPurchaseCostAdjusted.DecimalValue = stockDR.LastPurchaseCostPriceAdjusted;
                this.dateEdit_LastPurchase.DateTimeValue = stockDR.LastPurchasedDate;
                this.priceEdit_LastReceivedCost.DecimalValue = stockDR.LastReceivedInCostPrice;
                this.dateEdit_LastReceivedIn.DateTimeValue = stockDR.LastReceivedInDate;
                this.priceEdit_NegotiatedCost.DecimalValue = stockDR.NegotiatedCostPrice;
            }
        }
		public override bool HandleAccept()
		{
			try
			{
                // Commits the value in the focused control to the working row before the checks
                // read the lookups and the row is copied.
                this.bindingSource1.EndEdit();

                // Check for missing data
                if (this.stockLookUp_Stock.IntValue == 0)
                {
                    this.stockLookUp_Stock.Focus();
                    throw new Exception("Stock must be entered");
                }
                if (this.generalLedgerAccountLookUp1.IntValue == 0)
                {
                    this.generalLedgerAccountLookUp1.Focus();
                    throw new Exception("General Ledger Account must be entered");
                }
                if (this.taxLookUp1.IntValue == 0)
                {
                    this.taxLookUp1.Focus();
                    throw new Exception("Tax Code must be entered");
                }

                // Reached only when all three are set, so a failed accept never touches
                // DataRowPassed.
                VeldazoDR.CopyFromBindingSourceToRow(this.bindingSource1, this.DataRowPassed);

                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(this.DataRowPassed);

                // The handler is optional; accept still returns true without one.
                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(this.DataRowPassed);
                }
				return true;
			}
			catch(Exception ex)
			{
				// Any failure, including one from the copy or the handler, ends up as status text
				// with false returned, and the dialog stays open.
				this.StatusStripText = ex.Message;
			}
			return false;
		}
		public override bool HandleCancel()
		{
			// Discards pending edits in the copy; the caller's row was never written, so the
			// handler gets it as it was passed in.
			this.bindingSource1.CancelEdit();
            if (this.CancelHandler != null)
            {
                this.CancelHandler(this.DataRowPassed);
            }
			return true;
		}

        private void stockLookUp_Stock_Leave(object sender, EventArgs e)
        {
            // Skipped while the lookup is browsing or read-only, but the stock details below are
            // refreshed in either case.
            if (!this.stockLookUp_Stock.InHandleBrowse && !this.stockLookUp_Stock.ReadOnly)
            {
                try
                {
                    if (this.stockLookUp_Stock.InHandleBrowse) return;

                    PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(this.DataRow);

                    if (this.stockLookUp_Stock.IntValue == 0)
                    {
                        this.stockLookUp_Stock.Focus();
                        throw new Exception("A Stock Code is Compulsory");
                    }

                    // Returning here also skips the stock detail refresh at the end of the method.
                    if (this.stockLookUp_Stock.IntValue == this.storeStockOid) return;

                    StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                    DataSet dataSet = stockService.GetStockDataSet(false, this.stockLookUp_Stock.IntValue, true, true, false, false, false, false, false, false);
                    StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                    StockDR stockDR = new StockDR(dataSet);

                    // Applies the fetched stock to the working row through the line's own setter.
                    payableInvoiceLineDR.SetStock(stockDR);

                    //Get account detail
                    AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                    DataSet dataSetAccount = accountService.GetAccountDataSet(this.PayableAccountOid);
                    // Needs a PayableAccountType table with at least one row for this account;
                    // otherwise the exception goes to the status strip and the stock isn't
                    // remembered.
                    PayableAccountTypeDR payableAccountTypeDR = new PayableAccountTypeDR(dataSetAccount.Tables["PayableAccountType"].Rows[0]);

                    // set checked account
                    this.generalLedgerAccountLookUp1.IntValue = StockDR.GetPurchasesGeneralLedgerAccount(dataSet, stockManagerDR, payableAccountTypeDR);

                    // Description is replaced unless the stock is miscellaneous and the line
                    // already has text: a misc stock with "Freight" keeps it, any other stock
                    // always takes FullDescription. It is set on the bound control, so it reaches
                    // the row on the next EndEdit.
                    if (!stockDR.IsMiscStock || String.IsNullOrEmpty(payableInvoiceLineDR.Description))
                        this.generalTextEdit_Description.Text = stockDR.FullDescription;
                    
                    // Stored only after every step succeeds, so a failed change is retried on the
                    // next leave.
                    this.storeStockOid = this.stockLookUp_Stock.IntValue;
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                }
            }
            this.CheckAndDisplayStockDetails();
        }
        /// <summary>
        /// Commits control values, loads and applies the tax when it differs from the row's tax and
        /// isn't zero, then writes price, discount and quantity through the line object.
        /// </summary>
        private void SetLineTotals()
        {
            this.bindingSource1.EndEdit();

            PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(this.DataRow);
            
            int taxOid = this.taxLookUp1.IntValue;
            if (taxOid != payableInvoiceLineDR.Tax && taxOid != 0)
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = commonService.GetTaxDataSet(false, taxOid);
                TaxDR taxDR = new TaxDR(dataSet);
                payableInvoiceLineDR.SetTax(taxDR);
            }
            payableInvoiceLineDR.Price = this.priceEdit_Price.DecimalValue;
            payableInvoiceLineDR.DiscountPercent = this.percentEdit_DiscountPercent.DecimalValue;
            payableInvoiceLineDR.Quantity = this.quantityEdit_Quantity.DecimalValue;

            // Makes every bound control re-read the row, including the read-only discounted price,
            // gross, discount, and excluding and including tax amounts.
            this.bindingSource1.ResetBindings(false);
        }
        /// <summary>
        /// Quantity, price and discount leave handlers all run the same recalculation.
        /// </summary>
        private void quantityEdit_Quantity_Leave(object sender, EventArgs e)
        {
            this.SetLineTotals();
        }
        private void priceEdit_Price_Leave(object sender, EventArgs e)
        {
            this.SetLineTotals();
        }
        private void percentEdit_DiscountPercent_Leave(object sender, EventArgs e)
        {
            this.SetLineTotals();
        }
        private void taxLookUp1_Leave(object sender, EventArgs e)
        {
            // Same tax lookup as SetLineTotals but without EndEdit; bindings reset only when a
            // different, nonzero tax was applied, and nothing happens while browsing.
            if (!this.taxLookUp1.InHandleBrowse)
            {
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(this.DataRow);
                if (taxLookUp1.IntValue != payableInvoiceLineDR.Tax && taxLookUp1.IntValue != 0)
                {
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet dataSet = commonService.GetTaxDataSet(false, taxLookUp1.IntValue);
                    TaxDR taxDR = new TaxDR(dataSet);
                    payableInvoiceLineDR.SetTax(taxDR);
                    this.bindingSource1.ResetBindings(false);
                }
            }
        }

        /// <summary>
        /// Opens a non-modal purchase history window as a sibling in the same MDI parent; nothing
        /// opens when no stock is chosen. The finally block restores the cursor even if the window
        /// fails to open.
        /// </summary>
        private void button_Bought_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if(stockLookUp_Stock.IntValue != 0)
                { 
                    StockLastBoughtForm stockLastBoughtForm = new StockLastBoughtForm(stockLookUp_Stock.IntValue);
                    stockLastBoughtForm.MdiParent = this.MdiParent;
                    stockLastBoughtForm.Show();
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Same as the Bought button, but opens the sales history window.
        /// </summary>
        private void button_Sold_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (stockLookUp_Stock.IntValue != 0)
                {
                    StockLastSoldForm stockLastSoldForm = new StockLastSoldForm(stockLookUp_Stock.IntValue);
                    stockLastSoldForm.MdiParent = this.MdiParent;
                    stockLastSoldForm.Show();
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }
        #region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing components also releases bindingSource1, which was created inside that
			// container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the controls, binds each editable control and each amount field to a column of
		/// the line, and hooks Leave only on stock, quantity, price, discount and tax; the ledger
		/// account, description and rebate have no handlers. The amount and cost fields are
		/// read-only and skipped by Tab, and SetChildIndex brings each control, including the
		/// inherited Accept and Cancel buttons, to the front.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label27 = new System.Windows.Forms.Label();
            this.stockLookUp_Stock = new Veldazo.StockLookUp();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.quantityEdit_Quantity = new Veldazo.QuantityEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.priceEdit_Price = new Veldazo.PriceEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.percentEdit_DiscountPercent = new Veldazo.PercentEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.moneyEdit_IncludingTaxAmount = new Veldazo.MoneyEdit();
            this.moneyEdit_ExcludingTaxAmount = new Veldazo.MoneyEdit();
            this.rateEdit_DiscountAmount = new Veldazo.RateEdit();
            this.moneyEdit_GrossAmount = new Veldazo.MoneyEdit();
            this.priceEdit_DiscountedPrice = new Veldazo.PriceEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.taxLookUp1 = new Veldazo.TaxLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.generalTextEdit_Description = new Veldazo.GeneralTextEdit();
            this.dateTimeReadOnly_StockStdCost = new Veldazo.DateTimeReadOnly();
            this.priceEdit_NegotiatedCost = new Veldazo.PriceEdit();
            this.priceEdit_LastReceivedCost = new Veldazo.PriceEdit();
            this.priceEdit_LastPurchaseCostAdjusted = new Veldazo.PriceEdit();
            this.priceEdit_StockStdCost = new Veldazo.PriceEdit();
            this.dateEdit_LastReceivedIn = new Veldazo.DateEdit();
            this.dateEdit_LastPurchase = new Veldazo.DateEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.button_Bought = new Button();
            this.button_Sold = new Button();
            this.label4 = new System.Windows.Forms.Label();
            this.payableRebateLookup1 = new Veldazo.PayableRebateLookup();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(563, 392);
            this.button_Cancel.TabIndex = 26;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(463, 392);
            this.button_Accept.TabIndex = 25;
            this.button_Accept.Text = "Accept  (F10)";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(12, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(417, 20);
            this.label27.TabIndex = 0;
            this.label27.Text = "Stock";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp_Stock
            // 
            this.stockLookUp_Stock.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Stock", true));
            this.stockLookUp_Stock.IntValue = 0;
            this.stockLookUp_Stock.Location = new System.Drawing.Point(12, 32);
            this.stockLookUp_Stock.Name = "stockLookUp_Stock";
            this.stockLookUp_Stock.ReadOnly = false;
            this.stockLookUp_Stock.Size = new System.Drawing.Size(417, 20);
            this.stockLookUp_Stock.TabIndex = 1;
            this.stockLookUp_Stock.Value = ((object)(0));
            this.stockLookUp_Stock.Leave += new System.EventHandler(this.stockLookUp_Stock_Leave);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.PayableInvoiceLineDR);
            // 
            // quantityEdit_Quantity
            // 
            this.quantityEdit_Quantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Quantity", true));
            this.quantityEdit_Quantity.Location = new System.Drawing.Point(12, 118);
            this.quantityEdit_Quantity.Name = "quantityEdit_Quantity";
            this.quantityEdit_Quantity.Size = new System.Drawing.Size(105, 20);
            this.quantityEdit_Quantity.TabIndex = 5;
            this.quantityEdit_Quantity.Leave += new System.EventHandler(this.quantityEdit_Quantity_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Quantity";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // priceEdit_Price
            // 
            this.priceEdit_Price.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Price", true));
            this.priceEdit_Price.Location = new System.Drawing.Point(170, 118);
            this.priceEdit_Price.Name = "priceEdit_Price";
            this.priceEdit_Price.Size = new System.Drawing.Size(105, 20);
            this.priceEdit_Price.TabIndex = 7;
            this.priceEdit_Price.Leave += new System.EventHandler(this.priceEdit_Price_Leave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(170, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Price";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // percentEdit_DiscountPercent
            // 
            this.percentEdit_DiscountPercent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DiscountPercent", true));
            this.percentEdit_DiscountPercent.Location = new System.Drawing.Point(324, 118);
            this.percentEdit_DiscountPercent.Name = "percentEdit_DiscountPercent";
            this.percentEdit_DiscountPercent.Size = new System.Drawing.Size(105, 20);
            this.percentEdit_DiscountPercent.TabIndex = 9;
            this.percentEdit_DiscountPercent.Leave += new System.EventHandler(this.percentEdit_DiscountPercent_Leave);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(324, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 20);
            this.label7.TabIndex = 8;
            this.label7.Text = "Discount";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit_IncludingTaxAmount
            // 
            this.moneyEdit_IncludingTaxAmount.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_IncludingTaxAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "IncludingTaxAmount", true));
            this.moneyEdit_IncludingTaxAmount.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_IncludingTaxAmount.Location = new System.Drawing.Point(478, 189);
            this.moneyEdit_IncludingTaxAmount.Name = "moneyEdit_IncludingTaxAmount";
            this.moneyEdit_IncludingTaxAmount.ReadOnly = true;
            this.moneyEdit_IncludingTaxAmount.Size = new System.Drawing.Size(122, 20);
            this.moneyEdit_IncludingTaxAmount.TabIndex = 24;
            this.moneyEdit_IncludingTaxAmount.TabStop = false;
            // 
            // moneyEdit_ExcludingTaxAmount
            // 
            this.moneyEdit_ExcludingTaxAmount.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_ExcludingTaxAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ExcludingTaxAmount", true));
            this.moneyEdit_ExcludingTaxAmount.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_ExcludingTaxAmount.Location = new System.Drawing.Point(478, 149);
            this.moneyEdit_ExcludingTaxAmount.Name = "moneyEdit_ExcludingTaxAmount";
            this.moneyEdit_ExcludingTaxAmount.ReadOnly = true;
            this.moneyEdit_ExcludingTaxAmount.Size = new System.Drawing.Size(122, 20);
            this.moneyEdit_ExcludingTaxAmount.TabIndex = 22;
            this.moneyEdit_ExcludingTaxAmount.TabStop = false;
            // 
            // rateEdit_DiscountAmount
            // 
            this.rateEdit_DiscountAmount.BackColor = System.Drawing.Color.DimGray;
            this.rateEdit_DiscountAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DiscountAmount", true));
            this.rateEdit_DiscountAmount.ForeColor = System.Drawing.Color.Magenta;
            this.rateEdit_DiscountAmount.Location = new System.Drawing.Point(478, 109);
            this.rateEdit_DiscountAmount.Name = "rateEdit_DiscountAmount";
            this.rateEdit_DiscountAmount.ReadOnly = true;
            this.rateEdit_DiscountAmount.Size = new System.Drawing.Size(122, 20);
            this.rateEdit_DiscountAmount.TabIndex = 20;
            this.rateEdit_DiscountAmount.TabStop = false;
            // 
            // moneyEdit_GrossAmount
            // 
            this.moneyEdit_GrossAmount.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_GrossAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GrossAmount", true));
            this.moneyEdit_GrossAmount.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_GrossAmount.Location = new System.Drawing.Point(478, 69);
            this.moneyEdit_GrossAmount.Name = "moneyEdit_GrossAmount";
            this.moneyEdit_GrossAmount.ReadOnly = true;
            this.moneyEdit_GrossAmount.Size = new System.Drawing.Size(122, 20);
            this.moneyEdit_GrossAmount.TabIndex = 18;
            this.moneyEdit_GrossAmount.TabStop = false;
            // 
            // priceEdit_DiscountedPrice
            // 
            this.priceEdit_DiscountedPrice.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_DiscountedPrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DiscountedPrice", true));
            this.priceEdit_DiscountedPrice.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_DiscountedPrice.Location = new System.Drawing.Point(478, 29);
            this.priceEdit_DiscountedPrice.Name = "priceEdit_DiscountedPrice";
            this.priceEdit_DiscountedPrice.ReadOnly = true;
            this.priceEdit_DiscountedPrice.Size = new System.Drawing.Size(122, 20);
            this.priceEdit_DiscountedPrice.TabIndex = 16;
            this.priceEdit_DiscountedPrice.TabStop = false;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(478, 169);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(122, 20);
            this.label18.TabIndex = 23;
            this.label18.Text = "Including Tax Amount";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(478, 129);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(122, 20);
            this.label17.TabIndex = 21;
            this.label17.Text = "Amount Before Tax";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(478, 89);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(122, 20);
            this.label16.TabIndex = 19;
            this.label16.Text = "Discount Amount";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(478, 49);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(122, 20);
            this.label15.TabIndex = 17;
            this.label15.Text = "Gross Amount";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(478, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(122, 20);
            this.label14.TabIndex = 15;
            this.label14.Text = "Discounted Price";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 181);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(417, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "General Ledger Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 221);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(417, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "Tax Code";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(12, 201);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(417, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 12;
            this.generalLedgerAccountLookUp1.Value = ((object)(0));
            // 
            // taxLookUp1
            // 
            this.taxLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Tax", true));
            this.taxLookUp1.IntValue = 0;
            this.taxLookUp1.Location = new System.Drawing.Point(12, 241);
            this.taxLookUp1.Name = "taxLookUp1";
            this.taxLookUp1.ReadOnly = false;
            this.taxLookUp1.Size = new System.Drawing.Size(417, 20);
            this.taxLookUp1.TabIndex = 13;
            this.taxLookUp1.Value = ((object)(0));
            this.taxLookUp1.Leave += new System.EventHandler(this.taxLookUp1_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(417, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Supplier Notes";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit_Description
            // 
            this.generalTextEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.generalTextEdit_Description.Location = new System.Drawing.Point(15, 75);
            this.generalTextEdit_Description.Name = "generalTextEdit_Description";
            this.generalTextEdit_Description.Size = new System.Drawing.Size(414, 20);
            this.generalTextEdit_Description.TabIndex = 3;
            // 
            // dateTimeReadOnly_StockStdCost
            // 
            this.dateTimeReadOnly_StockStdCost.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly_StockStdCost.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly_StockStdCost.Location = new System.Drawing.Point(18, 335);
            this.dateTimeReadOnly_StockStdCost.Name = "dateTimeReadOnly_StockStdCost";
            this.dateTimeReadOnly_StockStdCost.ReadOnly = true;
            this.dateTimeReadOnly_StockStdCost.Size = new System.Drawing.Size(90, 20);
            this.dateTimeReadOnly_StockStdCost.TabIndex = 112;
            this.dateTimeReadOnly_StockStdCost.TabStop = false;
            // 
            // priceEdit_NegotiatedCost
            // 
            this.priceEdit_NegotiatedCost.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_NegotiatedCost.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_NegotiatedCost.Location = new System.Drawing.Point(339, 296);
            this.priceEdit_NegotiatedCost.Name = "priceEdit_NegotiatedCost";
            this.priceEdit_NegotiatedCost.ReadOnly = true;
            this.priceEdit_NegotiatedCost.Size = new System.Drawing.Size(90, 20);
            this.priceEdit_NegotiatedCost.TabIndex = 109;
            this.priceEdit_NegotiatedCost.TabStop = false;
            // 
            // priceEdit_LastReceivedCost
            // 
            this.priceEdit_LastReceivedCost.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_LastReceivedCost.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_LastReceivedCost.Location = new System.Drawing.Point(232, 296);
            this.priceEdit_LastReceivedCost.Name = "priceEdit_LastReceivedCost";
            this.priceEdit_LastReceivedCost.ReadOnly = true;
            this.priceEdit_LastReceivedCost.Size = new System.Drawing.Size(90, 20);
            this.priceEdit_LastReceivedCost.TabIndex = 106;
            this.priceEdit_LastReceivedCost.TabStop = false;
            // 
            // priceEdit_LastPurchaseCostAdjusted
            // 
            this.priceEdit_LastPurchaseCostAdjusted.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_LastPurchaseCostAdjusted.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_LastPurchaseCostAdjusted.Location = new System.Drawing.Point(125, 296);
            this.priceEdit_LastPurchaseCostAdjusted.Name = "priceEdit_LastPurchaseCostAdjusted";
            this.priceEdit_LastPurchaseCostAdjusted.ReadOnly = true;
            this.priceEdit_LastPurchaseCostAdjusted.Size = new System.Drawing.Size(90, 20);
            this.priceEdit_LastPurchaseCostAdjusted.TabIndex = 111;
            this.priceEdit_LastPurchaseCostAdjusted.TabStop = false;
            // 
            // priceEdit_StockStdCost
            // 
            this.priceEdit_StockStdCost.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_StockStdCost.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_StockStdCost.Location = new System.Drawing.Point(18, 295);
            this.priceEdit_StockStdCost.Name = "priceEdit_StockStdCost";
            this.priceEdit_StockStdCost.ReadOnly = true;
            this.priceEdit_StockStdCost.Size = new System.Drawing.Size(90, 20);
            this.priceEdit_StockStdCost.TabIndex = 104;
            this.priceEdit_StockStdCost.TabStop = false;
            // 
            // dateEdit_LastReceivedIn
            // 
            this.dateEdit_LastReceivedIn.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit_LastReceivedIn.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit_LastReceivedIn.Location = new System.Drawing.Point(232, 336);
            this.dateEdit_LastReceivedIn.Name = "dateEdit_LastReceivedIn";
            this.dateEdit_LastReceivedIn.ReadOnly = true;
            this.dateEdit_LastReceivedIn.Size = new System.Drawing.Size(90, 20);
            this.dateEdit_LastReceivedIn.TabIndex = 116;
            this.dateEdit_LastReceivedIn.TabStop = false;
            // 
            // dateEdit_LastPurchase
            // 
            this.dateEdit_LastPurchase.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit_LastPurchase.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit_LastPurchase.Location = new System.Drawing.Point(125, 336);
            this.dateEdit_LastPurchase.Name = "dateEdit_LastPurchase";
            this.dateEdit_LastPurchase.ReadOnly = true;
            this.dateEdit_LastPurchase.Size = new System.Drawing.Size(90, 20);
            this.dateEdit_LastPurchase.TabIndex = 114;
            this.dateEdit_LastPurchase.TabStop = false;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(232, 277);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 19);
            this.label24.TabIndex = 107;
            this.label24.Text = "Last Rec in Cost";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(125, 316);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 20);
            this.label23.TabIndex = 113;
            this.label23.Text = "Last Purch Date";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(18, 277);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 18);
            this.label11.TabIndex = 103;
            this.label11.Text = "Std Cost";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(125, 277);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 19);
            this.label22.TabIndex = 105;
            this.label22.Text = "Last Purch Cost";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(18, 315);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(90, 20);
            this.label37.TabIndex = 110;
            this.label37.Text = "Last Std Date";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(339, 278);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(90, 18);
            this.label33.TabIndex = 108;
            this.label33.Text = "Negotiated Cost";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(232, 316);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 20);
            this.label25.TabIndex = 115;
            this.label25.Text = "Last Rec in Date";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_Bought
            // 
            this.button_Bought.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Bought.Location = new System.Drawing.Point(236, 390);
            this.button_Bought.Name = "button_Bought";
            this.button_Bought.Size = new System.Drawing.Size(100, 22);
            this.button_Bought.TabIndex = 117;
            this.button_Bought.Text = "&Bought";
            this.button_Bought.UseVisualStyleBackColor = true;
            this.button_Bought.Click += new System.EventHandler(this.button_Bought_Click);
            // 
            // button_Sold
            // 
            this.button_Sold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Sold.Location = new System.Drawing.Point(342, 390);
            this.button_Sold.Name = "button_Sold";
            this.button_Sold.Size = new System.Drawing.Size(100, 22);
            this.button_Sold.TabIndex = 118;
            this.button_Sold.Text = "Sold";
            this.button_Sold.UseVisualStyleBackColor = true;
            this.button_Sold.Click += new System.EventHandler(this.button_Sold_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(417, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Override Rebate";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableRebateLookup1
            // 
            this.payableRebateLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Rebate", true));
            this.payableRebateLookup1.IntValue = 0;
            this.payableRebateLookup1.Location = new System.Drawing.Point(12, 161);
            this.payableRebateLookup1.Name = "payableRebateLookup1";
            this.payableRebateLookup1.ReadOnly = false;
            this.payableRebateLookup1.Size = new System.Drawing.Size(417, 20);
            this.payableRebateLookup1.TabIndex = 11;
            this.payableRebateLookup1.Value = ((object)(0));
            // 
            // PayableInvoiceLineEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 439);
            this.Controls.Add(this.payableRebateLookup1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_Bought);
            this.Controls.Add(this.button_Sold);
            this.Controls.Add(this.dateTimeReadOnly_StockStdCost);
            this.Controls.Add(this.priceEdit_NegotiatedCost);
            this.Controls.Add(this.priceEdit_LastReceivedCost);
            this.Controls.Add(this.priceEdit_LastPurchaseCostAdjusted);
            this.Controls.Add(this.priceEdit_StockStdCost);
            this.Controls.Add(this.dateEdit_LastReceivedIn);
            this.Controls.Add(this.dateEdit_LastPurchase);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.generalTextEdit_Description);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.taxLookUp1);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.moneyEdit_IncludingTaxAmount);
            this.Controls.Add(this.moneyEdit_ExcludingTaxAmount);
            this.Controls.Add(this.rateEdit_DiscountAmount);
            this.Controls.Add(this.moneyEdit_GrossAmount);
            this.Controls.Add(this.priceEdit_DiscountedPrice);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.percentEdit_DiscountPercent);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.priceEdit_Price);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.quantityEdit_Quantity);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.stockLookUp_Stock);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayableInvoiceLineEdit";
            this.Text = "Payable Invoice Line";
            this.Load += new System.EventHandler(this.PayableInvoiceLineEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.stockLookUp_Stock, 0);
            this.Controls.SetChildIndex(this.label27, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.quantityEdit_Quantity, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.priceEdit_Price, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.percentEdit_DiscountPercent, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.priceEdit_DiscountedPrice, 0);
            this.Controls.SetChildIndex(this.moneyEdit_GrossAmount, 0);
            this.Controls.SetChildIndex(this.rateEdit_DiscountAmount, 0);
            this.Controls.SetChildIndex(this.moneyEdit_ExcludingTaxAmount, 0);
            this.Controls.SetChildIndex(this.moneyEdit_IncludingTaxAmount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.taxLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Description, 0);
            this.Controls.SetChildIndex(this.label25, 0);
            this.Controls.SetChildIndex(this.label33, 0);
            this.Controls.SetChildIndex(this.label37, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label23, 0);
            this.Controls.SetChildIndex(this.label24, 0);
            this.Controls.SetChildIndex(this.dateEdit_LastPurchase, 0);
            this.Controls.SetChildIndex(this.dateEdit_LastReceivedIn, 0);
            this.Controls.SetChildIndex(this.priceEdit_StockStdCost, 0);
            this.Controls.SetChildIndex(this.priceEdit_LastPurchaseCostAdjusted, 0);
            this.Controls.SetChildIndex(this.priceEdit_LastReceivedCost, 0);
            this.Controls.SetChildIndex(this.priceEdit_NegotiatedCost, 0);
            this.Controls.SetChildIndex(this.dateTimeReadOnly_StockStdCost, 0);
            this.Controls.SetChildIndex(this.button_Sold, 0);
            this.Controls.SetChildIndex(this.button_Bought, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.payableRebateLookup1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
