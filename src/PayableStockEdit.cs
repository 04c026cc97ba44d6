/*
 * Edits one payable-stock row in a bound form. Load clones DataRowPassed into a private table
 * bound to bindingSource1, so edits stay off the caller's row until accepted. When the row has a
 * national supplier and a supplier stock code, it also shows a read-only description and price
 * looked up through the GarleRix service. HandleAccept checks the unit pair, copies the bound
 * values back into DataRowPassed, rebuilds its PayableAccountString and passes the row to
 * AcceptHandler. HandleCancel drops the edits and passes the untouched row to CancelHandler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Veldazo;

namespace Veldazo
{
	// ############################################################################
	public class PayableStockEdit : BaseEditForm
	{
    #region Fields

    /// <summary>
    /// The row being edited. It must be set before Load runs, and it is written only in
    /// HandleAccept.
    /// </summary>
    public DataRow DataRowPassed;
    /// <summary>
    /// Optional stock record. When it is non-null, its SellingPrice fills the read-only selling
    /// price box on Load.
    /// </summary>
    public StockDR StockDRPassed;

    #endregion Fields
    #region  Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private Veldazo.StockLookUp stockLookUp_Stock;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.BindingSource bindingSource1;
    private System.Windows.Forms.Label label_NationalSupplier;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private Veldazo.PayableAccountLookUp payableAccountLookUp1;
    private Veldazo.UpperCaseEdit upperCaseEdit1;
    private Veldazo.UpperCaseEdit upperCaseEdit2;
    private Veldazo.UpperCaseEdit upperCaseEdit3;
    private Veldazo.UpperCaseEdit upperCaseEdit4;
    private Veldazo.NationalSupplierLookUp nationalSupplierLookUp1;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private Veldazo.IntegerEdit integerEdit_SellingUnit;
    private Veldazo.IntegerEdit integerEdit_BuyingUnit;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label11;
    private Veldazo.PriceEdit priceEdit_TALDAZASellingPrice;
    private Veldazo.GeneralTextEdit generalTextEdit_TALDAZADescription;
    private Veldazo.PriceEdit priceEdit_SellingPrice;
    private System.Windows.Forms.Label label12;
    private Veldazo.UpperCaseEdit upperCaseEdit5;

    /// <summary>
    /// Frees the designer components container, which owns bindingSource1, before the base form is
    /// disposed.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing && components != null )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableStockEdit));
        this.stockLookUp_Stock = new Veldazo.StockLookUp();
        this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
        this.label2 = new System.Windows.Forms.Label();
        this.label_NationalSupplier = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
        this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
        this.upperCaseEdit2 = new Veldazo.UpperCaseEdit();
        this.upperCaseEdit3 = new Veldazo.UpperCaseEdit();
        this.upperCaseEdit4 = new Veldazo.UpperCaseEdit();
        this.nationalSupplierLookUp1 = new Veldazo.NationalSupplierLookUp();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.integerEdit_SellingUnit = new Veldazo.IntegerEdit();
        this.integerEdit_BuyingUnit = new Veldazo.IntegerEdit();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.priceEdit_TALDAZASellingPrice = new Veldazo.PriceEdit();
        this.generalTextEdit_TALDAZADescription = new Veldazo.GeneralTextEdit();
        this.label10 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.priceEdit_SellingPrice = new Veldazo.PriceEdit();
        this.label12 = new System.Windows.Forms.Label();
        this.upperCaseEdit5 = new Veldazo.UpperCaseEdit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // button_Cancel
        // 
        this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
        this.button_Cancel.Location = new System.Drawing.Point(426, 418);
        // 
        // button_Accept
        // 
        this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
        this.button_Accept.Location = new System.Drawing.Point(322, 418);
        this.button_Accept.Text = "Accept (F10)";
        // 
        // stockLookUp_Stock
        // 
        this.stockLookUp_Stock.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Stock", true));
        this.stockLookUp_Stock.IntValue = 0;
        this.stockLookUp_Stock.Location = new System.Drawing.Point(26, 27);
        this.stockLookUp_Stock.Name = "stockLookUp_Stock";
        this.stockLookUp_Stock.ReadOnly = true;
        this.stockLookUp_Stock.Size = new System.Drawing.Size(461, 20);
        this.stockLookUp_Stock.TabIndex = 1;
        this.stockLookUp_Stock.TabStop = false;
        this.stockLookUp_Stock.Value = ((object)(0));
        // 
        // bindingSource1
        // 
        this.bindingSource1.DataSource = typeof(Veldazo.PayableStockDR);
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(26, 9);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(461, 18);
        this.label2.TabIndex = 0;
        this.label2.Text = "Stock Item";
        this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label_NationalSupplier
        // 
        this.label_NationalSupplier.Location = new System.Drawing.Point(15, 27);
        this.label_NationalSupplier.Name = "label_NationalSupplier";
        this.label_NationalSupplier.Size = new System.Drawing.Size(456, 20);
        this.label_NationalSupplier.TabIndex = 16;
        this.label_NationalSupplier.Text = "National Supplier";
        this.label_NationalSupplier.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label6
        // 
        this.label6.Location = new System.Drawing.Point(344, 87);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(139, 20);
        this.label6.TabIndex = 10;
        this.label6.Text = "Supplier Discount Group";
        this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(26, 87);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(139, 20);
        this.label5.TabIndex = 6;
        this.label5.Text = "Supplier Stock Category";
        this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(188, 87);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(139, 20);
        this.label4.TabIndex = 8;
        this.label4.Text = "Supplier Stock Group";
        this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(26, 47);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(301, 20);
        this.label3.TabIndex = 2;
        this.label3.Text = "Payable Account";
        this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(344, 47);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(139, 20);
        this.label1.TabIndex = 4;
        this.label1.Text = "Supplier Stock Code";
        this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // payableAccountLookUp1
        // 
        this.payableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayableAccount", true));
        this.payableAccountLookUp1.IntValue = 0;
        this.payableAccountLookUp1.Location = new System.Drawing.Point(26, 67);
        this.payableAccountLookUp1.Name = "payableAccountLookUp1";
        this.payableAccountLookUp1.ReadOnly = false;
        this.payableAccountLookUp1.Size = new System.Drawing.Size(301, 20);
        this.payableAccountLookUp1.TabIndex = 3;
        this.payableAccountLookUp1.Value = ((object)(0));
        // 
        // upperCaseEdit1
        // 
        this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierStockCode", true));
        this.upperCaseEdit1.Location = new System.Drawing.Point(344, 67);
        this.upperCaseEdit1.Name = "upperCaseEdit1";
        this.upperCaseEdit1.Size = new System.Drawing.Size(139, 20);
        this.upperCaseEdit1.TabIndex = 5;
        // 
        // upperCaseEdit2
        // 
        this.upperCaseEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierStockCategory", true));
        this.upperCaseEdit2.Location = new System.Drawing.Point(26, 107);
        this.upperCaseEdit2.Name = "upperCaseEdit2";
        this.upperCaseEdit2.Size = new System.Drawing.Size(139, 20);
        this.upperCaseEdit2.TabIndex = 7;
        // 
        // upperCaseEdit3
        // 
        this.upperCaseEdit3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierStockGroup", true));
        this.upperCaseEdit3.Location = new System.Drawing.Point(188, 107);
        this.upperCaseEdit3.Name = "upperCaseEdit3";
        this.upperCaseEdit3.Size = new System.Drawing.Size(139, 20);
        this.upperCaseEdit3.TabIndex = 9;
        // 
        // upperCaseEdit4
        // 
        this.upperCaseEdit4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierDiscountGroup", true));
        this.upperCaseEdit4.Location = new System.Drawing.Point(344, 107);
        this.upperCaseEdit4.Name = "upperCaseEdit4";
        this.upperCaseEdit4.Size = new System.Drawing.Size(139, 20);
        this.upperCaseEdit4.TabIndex = 11;
        // 
        // nationalSupplierLookUp1
        // 
        this.nationalSupplierLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "NationalSupplierOid", true));
        this.nationalSupplierLookUp1.IntValue = 0;
        this.nationalSupplierLookUp1.Location = new System.Drawing.Point(15, 47);
        this.nationalSupplierLookUp1.Name = "nationalSupplierLookUp1";
        this.nationalSupplierLookUp1.ReadOnly = false;
        this.nationalSupplierLookUp1.Size = new System.Drawing.Size(456, 20);
        this.nationalSupplierLookUp1.TabIndex = 17;
        this.nationalSupplierLookUp1.Value = ((object)(0));
        // 
        // label7
        // 
        this.label7.Location = new System.Drawing.Point(26, 127);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(139, 20);
        this.label7.TabIndex = 12;
        this.label7.Text = "Selling Unit";
        this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(188, 127);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(139, 20);
        this.label8.TabIndex = 14;
        this.label8.Text = "Buying Unit";
        this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // integerEdit_SellingUnit
        // 
        this.integerEdit_SellingUnit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SellingUnit", true));
        this.integerEdit_SellingUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.integerEdit_SellingUnit.Location = new System.Drawing.Point(26, 147);
        this.integerEdit_SellingUnit.Name = "integerEdit_SellingUnit";
        this.integerEdit_SellingUnit.Size = new System.Drawing.Size(100, 20);
        this.integerEdit_SellingUnit.TabIndex = 13;
        // 
        // integerEdit_BuyingUnit
        // 
        this.integerEdit_BuyingUnit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BuyingUnit", true));
        this.integerEdit_BuyingUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.integerEdit_BuyingUnit.Location = new System.Drawing.Point(188, 147);
        this.integerEdit_BuyingUnit.Name = "integerEdit_BuyingUnit";
        this.integerEdit_BuyingUnit.Size = new System.Drawing.Size(100, 20);
        this.integerEdit_BuyingUnit.TabIndex = 15;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.priceEdit_TALDAZASellingPrice);
        this.groupBox1.Controls.Add(this.generalTextEdit_TALDAZADescription);
        this.groupBox1.Controls.Add(this.label10);
        this.groupBox1.Controls.Add(this.label9);
        this.groupBox1.Controls.Add(this.label_NationalSupplier);
        this.groupBox1.Controls.Add(this.nationalSupplierLookUp1);
        this.groupBox1.Location = new System.Drawing.Point(12, 223);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(498, 174);
        this.groupBox1.TabIndex = 103;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "National Price File";
        // 
        // priceEdit_TALDAZASellingPrice
        // 
        this.priceEdit_TALDAZASellingPrice.BackColor = System.Drawing.Color.DimGray;
        this.priceEdit_TALDAZASellingPrice.ForeColor = System.Drawing.Color.Magenta;
        this.priceEdit_TALDAZASellingPrice.Location = new System.Drawing.Point(15, 127);
        this.priceEdit_TALDAZASellingPrice.Name = "priceEdit_TALDAZASellingPrice";
        this.priceEdit_TALDAZASellingPrice.ReadOnly = true;
        this.priceEdit_TALDAZASellingPrice.Size = new System.Drawing.Size(100, 20);
        this.priceEdit_TALDAZASellingPrice.TabIndex = 21;
        this.priceEdit_TALDAZASellingPrice.TabStop = false;
        // 
        // generalTextEdit_TALDAZADescription
        // 
        this.generalTextEdit_TALDAZADescription.BackColor = System.Drawing.Color.DimGray;
        this.generalTextEdit_TALDAZADescription.ForeColor = System.Drawing.Color.Magenta;
        this.generalTextEdit_TALDAZADescription.Location = new System.Drawing.Point(15, 87);
        this.generalTextEdit_TALDAZADescription.Name = "generalTextEdit_TALDAZADescription";
        this.generalTextEdit_TALDAZADescription.ReadOnly = true;
        this.generalTextEdit_TALDAZADescription.Size = new System.Drawing.Size(451, 20);
        this.generalTextEdit_TALDAZADescription.TabIndex = 20;
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(15, 107);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(160, 20);
        this.label10.TabIndex = 19;
        this.label10.Text = "GarleRix Selling Price";
        this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(15, 67);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(458, 20);
        this.label9.TabIndex = 18;
        this.label9.Text = "GarleRix Description";
        this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label11
        // 
        this.label11.Location = new System.Drawing.Point(344, 127);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(139, 20);
        this.label11.TabIndex = 104;
        this.label11.Text = "Selling Price";
        this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // priceEdit_SellingPrice
        // 
        this.priceEdit_SellingPrice.BackColor = System.Drawing.Color.DimGray;
        this.priceEdit_SellingPrice.ForeColor = System.Drawing.Color.Magenta;
        this.priceEdit_SellingPrice.Location = new System.Drawing.Point(344, 147);
        this.priceEdit_SellingPrice.Name = "priceEdit_SellingPrice";
        this.priceEdit_SellingPrice.ReadOnly = true;
        this.priceEdit_SellingPrice.Size = new System.Drawing.Size(139, 20);
        this.priceEdit_SellingPrice.TabIndex = 105;
        this.priceEdit_SellingPrice.TabStop = false;
        // 
        // label12
        // 
        this.label12.Location = new System.Drawing.Point(26, 167);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(301, 20);
        this.label12.TabIndex = 16;
        this.label12.Text = "Pack Sizes (spaces between options)";
        this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // upperCaseEdit5
        // 
        this.upperCaseEdit5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierPackSizeOptions", true));
        this.upperCaseEdit5.Location = new System.Drawing.Point(26, 187);
        this.upperCaseEdit5.Name = "upperCaseEdit5";
        this.upperCaseEdit5.Size = new System.Drawing.Size(301, 20);
        this.upperCaseEdit5.TabIndex = 17;
        // 
        // PayableStockEdit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(529, 465);
        this.Controls.Add(this.upperCaseEdit5);
        this.Controls.Add(this.label12);
        this.Controls.Add(this.priceEdit_SellingPrice);
        this.Controls.Add(this.label11);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.integerEdit_BuyingUnit);
        this.Controls.Add(this.integerEdit_SellingUnit);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.upperCaseEdit4);
        this.Controls.Add(this.upperCaseEdit3);
        this.Controls.Add(this.upperCaseEdit2);
        this.Controls.Add(this.upperCaseEdit1);
        this.Controls.Add(this.payableAccountLookUp1);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.stockLookUp_Stock);
        this.Controls.Add(this.label2);
        this.Name = "PayableStockEdit";
        this.Text = "Payable Stock";
        this.Load += new System.EventHandler(this.PayableStockEdit_Load);
        this.Controls.SetChildIndex(this.button_Accept, 0);
        this.Controls.SetChildIndex(this.button_Cancel, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.Controls.SetChildIndex(this.stockLookUp_Stock, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.label3, 0);
        this.Controls.SetChildIndex(this.label4, 0);
        this.Controls.SetChildIndex(this.label5, 0);
        this.Controls.SetChildIndex(this.label6, 0);
        this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
        this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
        this.Controls.SetChildIndex(this.upperCaseEdit2, 0);
        this.Controls.SetChildIndex(this.upperCaseEdit3, 0);
        this.Controls.SetChildIndex(this.upperCaseEdit4, 0);
        this.Controls.SetChildIndex(this.label7, 0);
        this.Controls.SetChildIndex(this.label8, 0);
        this.Controls.SetChildIndex(this.integerEdit_SellingUnit, 0);
        this.Controls.SetChildIndex(this.integerEdit_BuyingUnit, 0);
        this.Controls.SetChildIndex(this.groupBox1, 0);
        this.Controls.SetChildIndex(this.label11, 0);
        this.Controls.SetChildIndex(this.priceEdit_SellingPrice, 0);
        this.Controls.SetChildIndex(this.label12, 0);
        this.Controls.SetChildIndex(this.upperCaseEdit5, 0);
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    public PayableStockEdit()
		{
            // The GarleRix login is tried before InitializeComponent, and any exception from it is
            // ignored so the form still builds. A failed lookup later only disables the national
            // price group.
            if( !this.DesignMode )
            {
                try
                {
                    ClientApplicationManager.Instance.LoginGarleRix();
                }
                catch { }
            }

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        // ############################################################################
        private void PayableStockEdit_Load(object sender, System.EventArgs e)
        {
            // setup the dataset
            this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow( this.DataRowPassed );

            // Wraps the caller's row, not the clone, so the title reflects the stored state. An
            // Oid of zero or less marks a record that has not been saved yet.
            PayableStockDR dr = new PayableStockDR( this.DataRowPassed );
            if( dr.Oid <= 0 )
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += " - " + DataRowPassed["PayableAccountString"];
                // fill in the oid showing on the statusStrip
                SetStatusPanelOid( dr.Oid.ToString() );
            }

            // show iff there is a supplier and stock code set
            try
            {
                // The lookup needs both keys. For example, a NationalSupplierOid of 0 or an empty
                // code skips the query, and the description and price boxes stay blank.
                if
                (
                    dr.NationalSupplierOid != 0
                    && !string.IsNullOrEmpty( dr.SupplierStockCode )
                )
                {
                    CommonService nationalCommonService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
                    string query = "SELECT * FROM GarleRix where NationalSupplier=" + dr.NationalSupplierOid +
                                                               " and Code='" + HelperString.SqlSafe( dr.SupplierStockCode ) + "'";
                    System.Data.DataTable table = nationalCommonService.GetDataTableFromSql( query );
                    
                    // if item found create garlerix
                    if( table.Rows.Count > 0 )
                    {
                        // Only the description and price are copied out, into read-only boxes.
                        // They are not bound, so they are never written back to the row.
                        GarleRixDR garleRixDR = new GarleRixDR( table );
                        this.generalTextEdit_TALDAZADescription.Text = garleRixDR.Description;
                        this.priceEdit_TALDAZASellingPrice.DecimalValue = garleRixDR.Price;
                    }
                }
            }
            catch ( System.Exception )
            {
                // Any failure in getting the service or running the query greys out the whole
                // national price group instead of stopping the form.
                groupBox1.Enabled = false;
            }

            if( StockDRPassed != null )
            {
                priceEdit_SellingPrice.DecimalValue = StockDRPassed.SellingPrice;
            }
        }

        // ############################################################################
        public override bool HandleAccept()
        {
            try
            {
                // Pushes any pending control edit into the cloned row, so the unit values and the
                // copy below see the latest input.
                bindingSource1.EndEdit();
                int nSellingUnit = integerEdit_SellingUnit.IntValue;
                int nBuyingUnit = integerEdit_BuyingUnit.IntValue;
                // The units must be both set or both zero. For example, 12 and 0 throws; 0 and 0
                // passes, and so does 12 and 6.
                if
                (
                    ( nSellingUnit == 0 && nBuyingUnit != 0 )
                    || ( nSellingUnit != 0 && nBuyingUnit == 0 )
                )
                {
                    throw new System.Exception( "Selling and Buying Unit must both be entered if either is entered" );
                }

                // copy dataset into dataRow
                VeldazoDR.CopyFromBindingSourceToRow( bindingSource1, DataRowPassed );
                // Re-wrapped after the copy, so PayableAccount holds the account the user just
                // chose.
                PayableStockDR dr = new PayableStockDR( this.DataRowPassed );
                int payableAccount = dr.PayableAccount;

                // refresh the string
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // With this SQL Server setting off, a missing Entity from the LEFT JOIN reads as
                // empty. Entity NULL and Account 'Main' then give ' Main' instead of NULL.
                string query = "SET CONCAT_NULL_YIELDS_NULL OFF ; ";
                query += " SELECT Entity.Description + ' ' + Account.Description ";
                query += " from Account ";
                query += " LEFT JOIN Entity on Entity.oid = Account.MainEntity ";
                query += " WHERE account.Oid = " + payableAccount;
                DataRowPassed["PayableAccountString"] = commonService.GetStringFromSql( query );

                // call delegate to add it to the list
                if( this.AcceptHandler != null )
                {
                    this.AcceptHandler( this.DataRowPassed );
                }

                return true;
            }
            catch ( System.Exception ex )
            {
                // Every failure, including the unit check, ends here. The message goes to the
                // status strip and the method returns false.
                this.StatusStripText = ex.Message;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            // Discards edits on the clone only. DataRowPassed was never written, so the caller
            // gets it back unchanged.
            this.bindingSource1.CancelEdit();

            // call delegate
            if( this.CancelHandler != null )
            {
                this.CancelHandler( this.DataRowPassed );
            }

            return true;
        }
    }
}
