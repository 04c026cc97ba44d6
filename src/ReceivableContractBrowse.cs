/*
 * Provides a Windows Forms browse screen that lists receivable contracts in a grid and filters
 * them with the lookup, text, switch and number controls placed below it. A search builds SQL from
 * GetBaseSelectSql plus a WHERE clause with one condition for each control that is not at its
 * empty value, runs it through CommonService, and binds the first result table to the grid and to
 * the DataTable field. Add and Edit open a ReceivableContractEdit window whose accept callback
 * inserts or refreshes a single grid row by re-running the base select for that Oid. Delete calls
 * ReceivableService, then drops the row from the cached table, and Accept either hands the
 * highlighted row to a lookup caller or opens it for editing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    #region ReceivableContractBrowse
    /// <summary>
    /// Browse form for receivable contracts built on BaseBrowseForm, which supplies the Search,
    /// Clear, Accept and Cancel buttons, the status strip text and the lookup-mode state that the
    /// overrides below respond to.
    /// </summary>
    public class ReceivableContractBrowse : BaseBrowseForm
    {
        #region Private: Handling Close
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private: Variables
        /// <summary>
        /// Designer container for components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label3;
        private Label label_ReceivableContractReference;
        private Label label_DiscountGroupLookUp;
        private Label label_StockCategoryLookup;
        private Label label_StockGroupLookup;
        private Label label_StockLookup;
        private Label label2;
        private Label label1;
        private Label label4;
        private SwitchEdit switchEdit_StockSpecialPrice;
        private DataGridViewBase dataGridViewBase1;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private BranchLookUp branchLookUp1;
        private DiscountGroupLookUp discountGroupLookUp1;
        private UpperCaseEdit upperCaseEdit1;
        private StockGroupLookUp stockGroupLookUp1;
        private StockCategoryLookUp stockCategoryLookUp1;
        private IntegerEdit integerEdit1;
        public ReceivableContractGroupLookUp receivableContractGroupLookUp1;
        private PayableAccountLookUp payableAccountLookUp1;
        private Label label5;
        private StockLookUp stockLookUp1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceivableContractGroupCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContractRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountGroupCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCategoryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockGroupCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStockCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinimumInvoiceQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn EffectiveDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpiryDate;
        /// <summary>
        /// Result table currently bound to the grid. It is null until a search or the first add
        /// callback sets it, and EditCompleteCallback and HandleDelete both work on this reference
        /// rather than on the grid.
        /// </summary>
        private DataTable DataTable;
        #endregion

        #region Private: Constructor Initializations
        /// <summary>
        /// Designer layout. Each grid column binds by DataPropertyName to a column name produced by
        /// GetBaseSelectSql, such as AccountCode, ReceivableContractGroupCode, Description and
        /// StockCode, so renaming an alias there also requires changing the matching
        /// DataPropertyName here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableContractBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label3 = new System.Windows.Forms.Label();
            this.label_ReceivableContractReference = new System.Windows.Forms.Label();
            this.label_DiscountGroupLookUp = new System.Windows.Forms.Label();
            this.label_StockCategoryLookup = new System.Windows.Forms.Label();
            this.label_StockGroupLookup = new System.Windows.Forms.Label();
            this.label_StockLookup = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.switchEdit_StockSpecialPrice = new SwitchEdit();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.receivableContractGroupLookUp1 = new ReceivableContractGroupLookUp();
            this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
            this.branchLookUp1 = new BranchLookUp();
            this.discountGroupLookUp1 = new DiscountGroupLookUp();
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.stockGroupLookUp1 = new StockGroupLookUp();
            this.stockCategoryLookUp1 = new StockCategoryLookUp();
            this.integerEdit1 = new IntegerEdit();
            this.payableAccountLookUp1 = new PayableAccountLookUp();
            this.label5 = new System.Windows.Forms.Label();
            this.stockLookUp1 = new StockLookUp();
            this.ReceivableContractGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContractRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockCategoryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinimumInvoiceQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EffectiveDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpiryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(359, 525);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(469, 525);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(689, 525);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(579, 525);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(22, 422);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(264, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Receivable Account Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_ReceivableContractReference
            // 
            this.label_ReceivableContractReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ReceivableContractReference.Location = new System.Drawing.Point(22, 502);
            this.label_ReceivableContractReference.Name = "label_ReceivableContractReference";
            this.label_ReceivableContractReference.Size = new System.Drawing.Size(264, 20);
            this.label_ReceivableContractReference.TabIndex = 9;
            this.label_ReceivableContractReference.Text = "Receivable Contract Reference";
            this.label_ReceivableContractReference.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_DiscountGroupLookUp
            // 
            this.label_DiscountGroupLookUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_DiscountGroupLookUp.Location = new System.Drawing.Point(22, 462);
            this.label_DiscountGroupLookUp.Name = "label_DiscountGroupLookUp";
            this.label_DiscountGroupLookUp.Size = new System.Drawing.Size(264, 20);
            this.label_DiscountGroupLookUp.TabIndex = 7;
            this.label_DiscountGroupLookUp.Text = "Discount Group";
            this.label_DiscountGroupLookUp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_StockCategoryLookup
            // 
            this.label_StockCategoryLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_StockCategoryLookup.Location = new System.Drawing.Point(320, 422);
            this.label_StockCategoryLookup.Name = "label_StockCategoryLookup";
            this.label_StockCategoryLookup.Size = new System.Drawing.Size(266, 20);
            this.label_StockCategoryLookup.TabIndex = 15;
            this.label_StockCategoryLookup.Text = "Stock Category";
            this.label_StockCategoryLookup.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_StockGroupLookup
            // 
            this.label_StockGroupLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_StockGroupLookup.Location = new System.Drawing.Point(320, 382);
            this.label_StockGroupLookup.Name = "label_StockGroupLookup";
            this.label_StockGroupLookup.Size = new System.Drawing.Size(266, 20);
            this.label_StockGroupLookup.TabIndex = 13;
            this.label_StockGroupLookup.Text = "Stock Group";
            this.label_StockGroupLookup.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_StockLookup
            // 
            this.label_StockLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_StockLookup.Location = new System.Drawing.Point(320, 342);
            this.label_StockLookup.Name = "label_StockLookup";
            this.label_StockLookup.Size = new System.Drawing.Size(266, 20);
            this.label_StockLookup.TabIndex = 11;
            this.label_StockLookup.Text = "Stock";
            this.label_StockLookup.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(22, 342);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(264, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Receivable Contract Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(22, 382);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Receivable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(611, 342);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 20);
            this.label4.TabIndex = 19;
            this.label4.Text = "Top Number";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_StockSpecialPrice
            // 
            this.switchEdit_StockSpecialPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_StockSpecialPrice.Location = new System.Drawing.Point(611, 402);
            this.switchEdit_StockSpecialPrice.Name = "switchEdit_StockSpecialPrice";
            this.switchEdit_StockSpecialPrice.Size = new System.Drawing.Size(131, 20);
            this.switchEdit_StockSpecialPrice.TabIndex = 21;
            this.switchEdit_StockSpecialPrice.Text = "Stock Special Price";
            this.switchEdit_StockSpecialPrice.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReceivableContractGroupCode,
            this.AccountCode,
            this.ContractRef,
            this.Description,
            this.DiscountGroupCode,
            this.StockCategoryCode,
            this.StockGroupCode,
            this.colStockCode,
            this.Price,
            this.DiscountPercent,
            this.MinimumInvoiceQuantity,
            this.EffectiveDate,
            this.ExpiryDate});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 339);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // receivableContractGroupLookUp1
            // 
            this.receivableContractGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableContractGroupLookUp1.IntValue = 0;
            this.receivableContractGroupLookUp1.Location = new System.Drawing.Point(22, 362);
            this.receivableContractGroupLookUp1.Name = "receivableContractGroupLookUp1";
            this.receivableContractGroupLookUp1.ReadOnly = false;
            this.receivableContractGroupLookUp1.Size = new System.Drawing.Size(264, 20);
            this.receivableContractGroupLookUp1.TabIndex = 2;
            this.receivableContractGroupLookUp1.Value = ((object)(0));
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(22, 402);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(264, 20);
            this.receivableAccountLookUp1.TabIndex = 4;
            this.receivableAccountLookUp1.Value = ((object)(0));
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(22, 442);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(264, 20);
            this.branchLookUp1.TabIndex = 6;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // discountGroupLookUp1
            // 
            this.discountGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.discountGroupLookUp1.IntValue = 0;
            this.discountGroupLookUp1.Location = new System.Drawing.Point(22, 482);
            this.discountGroupLookUp1.Name = "discountGroupLookUp1";
            this.discountGroupLookUp1.ReadOnly = false;
            this.discountGroupLookUp1.Size = new System.Drawing.Size(264, 20);
            this.discountGroupLookUp1.TabIndex = 8;
            this.discountGroupLookUp1.Value = ((object)(0));
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.Location = new System.Drawing.Point(22, 522);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(152, 20);
            this.upperCaseEdit1.TabIndex = 10;
            // 
            // stockGroupLookUp1
            // 
            this.stockGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stockGroupLookUp1.IntValue = 0;
            this.stockGroupLookUp1.Location = new System.Drawing.Point(320, 402);
            this.stockGroupLookUp1.Name = "stockGroupLookUp1";
            this.stockGroupLookUp1.ReadOnly = false;
            this.stockGroupLookUp1.Size = new System.Drawing.Size(266, 20);
            this.stockGroupLookUp1.TabIndex = 14;
            this.stockGroupLookUp1.Value = ((object)(0));
            // 
            // stockCategoryLookUp1
            // 
            this.stockCategoryLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stockCategoryLookUp1.IntValue = 0;
            this.stockCategoryLookUp1.Location = new System.Drawing.Point(320, 442);
            this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
            this.stockCategoryLookUp1.ReadOnly = false;
            this.stockCategoryLookUp1.Size = new System.Drawing.Size(266, 20);
            this.stockCategoryLookUp1.TabIndex = 16;
            this.stockCategoryLookUp1.Value = ((object)(0));
            // 
            // integerEdit1
            // 
            this.integerEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(611, 362);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(131, 20);
            this.integerEdit1.TabIndex = 20;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(320, 481);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(266, 20);
            this.payableAccountLookUp1.TabIndex = 18;
            this.payableAccountLookUp1.Value = ((object)(0));
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(320, 462);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(266, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "Preferred Payable Account";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new System.Drawing.Point(323, 366);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(263, 20);
            this.stockLookUp1.TabIndex = 12;
            this.stockLookUp1.Value = ((object)(0));
            // 
            // ReceivableContractGroupCode
            // 
            this.ReceivableContractGroupCode.DataPropertyName = "ReceivableContractGroupCode";
            this.ReceivableContractGroupCode.HeaderText = "Contract Group";
            this.ReceivableContractGroupCode.Name = "ReceivableContractGroupCode";
            // 
            // AccountCode
            // 
            this.AccountCode.DataPropertyName = "AccountCode";
            this.AccountCode.HeaderText = "Account Code";
            this.AccountCode.Name = "AccountCode";
            // 
            // ContractRef
            // 
            this.ContractRef.DataPropertyName = "ContractRef";
            this.ContractRef.HeaderText = "Contract Ref";
            this.ContractRef.Name = "ContractRef";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 300F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // DiscountGroupCode
            // 
            this.DiscountGroupCode.DataPropertyName = "DiscountGroupCode";
            this.DiscountGroupCode.HeaderText = "Discount Group";
            this.DiscountGroupCode.Name = "DiscountGroupCode";
            // 
            // StockCategoryCode
            // 
            this.StockCategoryCode.DataPropertyName = "StockCategoryCode";
            this.StockCategoryCode.HeaderText = "Stock Category";
            this.StockCategoryCode.Name = "StockCategoryCode";
            // 
            // StockGroupCode
            // 
            this.StockGroupCode.DataPropertyName = "StockGroupCode";
            this.StockGroupCode.HeaderText = "Stock Group";
            this.StockGroupCode.Name = "StockGroupCode";
            // 
            // colStockCode
            // 
            this.colStockCode.DataPropertyName = "StockCode";
            this.colStockCode.HeaderText = "Stock Code";
            this.colStockCode.Name = "colStockCode";
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n3";
            this.Price.DefaultCellStyle = dataGridViewCellStyle1;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            // 
            // DiscountPercent
            // 
            this.DiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.DiscountPercent.DefaultCellStyle = dataGridViewCellStyle2;
            this.DiscountPercent.HeaderText = "Discount Percent";
            this.DiscountPercent.Name = "DiscountPercent";
            // 
            // MinimumInvoiceQuantity
            // 
            this.MinimumInvoiceQuantity.DataPropertyName = "MinimumInvoiceQuantity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n1";
            this.MinimumInvoiceQuantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.MinimumInvoiceQuantity.HeaderText = "Minimum Invoice Quantity";
            this.MinimumInvoiceQuantity.Name = "MinimumInvoiceQuantity";
            // 
            // EffectiveDate
            // 
            this.EffectiveDate.DataPropertyName = "EffectiveDate";
            this.EffectiveDate.HeaderText = "Effective Date";
            this.EffectiveDate.Name = "EffectiveDate";
            // 
            // ExpiryDate
            // 
            this.ExpiryDate.DataPropertyName = "ExpiryDate";
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            this.ExpiryDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.ExpiryDate.HeaderText = "Expiry Date";
            this.ExpiryDate.Name = "ExpiryDate";
            // 
            // ReceivableContractBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.stockLookUp1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.stockCategoryLookUp1);
            this.Controls.Add(this.stockGroupLookUp1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.discountGroupLookUp1);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.receivableContractGroupLookUp1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.switchEdit_StockSpecialPrice);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_ReceivableContractReference);
            this.Controls.Add(this.label_DiscountGroupLookUp);
            this.Controls.Add(this.label_StockCategoryLookup);
            this.Controls.Add(this.label_StockGroupLookup);
            this.Controls.Add(this.label_StockLookup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ReceivableContractBrowse";
            this.Text = "Receivable Contract Browse";
            this.Load += new System.EventHandler(this.ReceivableContractBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label_StockLookup, 0);
            this.Controls.SetChildIndex(this.label_StockGroupLookup, 0);
            this.Controls.SetChildIndex(this.label_StockCategoryLookup, 0);
            this.Controls.SetChildIndex(this.label_DiscountGroupLookUp, 0);
            this.Controls.SetChildIndex(this.label_ReceivableContractReference, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.switchEdit_StockSpecialPrice, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.receivableContractGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.discountGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.stockCategoryLookUp1, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.stockLookUp1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Builds the controls, then, at run time only, checks that the user holds one of the two
        /// contract group roles before the form is used.
        /// </summary>
        public ReceivableContractBrowse()
        {
            InitializeComponent();

            // If we are not in design mode (i.e. the app is being run)
            // Then we will do a security check to ensure the user has the rights to be here
            if (!DesignMode)
            {
                // 1. Get the security roles from the server via the Service Instance
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // The receivable manager record supplies the role ids for contract group
                // maintenance and contract group view.
                ReceivableManagerDR dr = service.GetReceivableManagerDR();

                // 2. Check if user contains any of those security roles
                List<int> securityRoleList = new List<int>(2);
                securityRoleList.Add(dr.ContractGroupMaintenanceSecurityRole);
                securityRoleList.Add(dr.ContractGroupViewSecurityRole);
                // Either role is enough, because both ids go into one list; how a user with
                // neither role is handled is left to CheckUserContainsSecurityRole.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(securityRoleList);
            }
        }
        #endregion
        #region Private: GetBaseSelectSql
        /// <summary>
        /// Returns the SELECT and FROM part of the browse query, with no WHERE clause, so callers
        /// append their own filter. A topNumber of 0 adds no TOP and returns every matching row;
        /// for example, 50 yields "SELECT  TOP 50  ReceivableContract.*, ...".
        /// </summary>
        private string GetBaseSelectSql(int topNumber)
        {
            // SQL Server session option under which concatenating a string with NULL yields the
            // string rather than NULL.
            string selectSql = "SET CONCAT_NULL_YIELDS_NULL OFF ; " +
                "SELECT ";
            if (topNumber != 0)
            {
                selectSql += " TOP " + topNumber;
            }
            selectSql += " ReceivableContract.*, ";
            selectSql += " Account.Code as AccountCode, ";
            selectSql += " ReceivableContractGroup.Code as ReceivableContractGroupCode, ";
            // A contract shows the first description that is not null, in the order discount
            // group, stock category, stock group, stock. For example, a contract with only a stock
            // group set shows StockGroup.Description.
            selectSql += " COALESCE(DiscountGroup.Description, StockCategory.Description, StockGroup.Description ,Stock.FullDescription) as Description, "; 
            selectSql += " DiscountGroup.Code as DiscountGroupCode, ";
            selectSql += " DiscountGroup.Description as DiscountGroupDescription, ";
            selectSql += " StockCategory.Code as StockCategoryCode, ";
            selectSql += " StockCategory.Description as StockCategoryDescription, ";
            selectSql += " StockGroup.Code as StockGroupCode, ";
            selectSql += " StockGroup.Description as StockGroupDescription, ";
            selectSql += " Stock.Code as StockCode ";
         
            selectSql += " FROM ReceivableContract ";
            // Every join is a LEFT OUTER JOIN, so a contract keeps its row when any of its
            // references is unset, and the joined columns are then NULL.
            selectSql += "	LEFT OUTER JOIN Account on Account.Oid = ReceivableContract.ReceivableAccount ";
            selectSql += "	LEFT OUTER JOIN ReceivableContractGroup on ReceivableContractGroup.Oid = ReceivableContract.ReceivableContractGroup ";
            selectSql += "	LEFT OUTER JOIN DiscountGroup on DiscountGroup.Oid = ReceivableContract.DiscountGroup ";
            selectSql += "	LEFT OUTER JOIN StockCategory on StockCategory.Oid = ReceivableContract.StockCategory ";
            selectSql += "	LEFT OUTER JOIN StockGroup on StockGroup.Oid = ReceivableContract.StockGroup ";
            selectSql += "	LEFT OUTER JOIN Stock on Stock.Oid = ReceivableContract.Stock ";

            return selectSql;
        }
        #endregion
        #region Public: LoadDataSetAndAssignToGrid
        /// <summary>
        /// Rebuilds the grid contents from the filter controls. Lookups use IntValue 0, the switch
        /// uses unchecked and the text box uses empty to mean "no filter", which matches what
        /// HandleClear resets them to.
        /// </summary>
        public void LoadDataSetAndAssignToGrid()
        {

            // Where Clause
            string whereSql = " WHERE ReceivableContract.OID is not null ";
            if (switchEdit_StockSpecialPrice.Checked)
            {
                // The special price switch keeps only contracts that have neither a receivable
                // account nor a contract group.
                whereSql += " AND ReceivableContract.ReceivableAccount is null AND ReceivableContractGroup is null ";
            }
            // Where on the Contract reference (any part of the reference is searched on)
            if (!string.IsNullOrEmpty(upperCaseEdit1.Text))
            {
                // The typed reference passes through HelperString.SqlSafe and is then wrapped in %
                // wildcards, so "AB" becomes like '%AB%' and matches the reference anywhere in
                // ContractRef.
                string str = HelperString.SqlSafe(upperCaseEdit1.Text);
                whereSql += " AND ReceivableContract.ContractRef like '%" + str + "%'";
            }

            // Where on Receivable Account
            if (receivableAccountLookUp1.IntValue != 0)
            {
                whereSql += " AND ReceivableContract.ReceivableAccount=" + receivableAccountLookUp1.IntValue;
            }
            // Where on Branch
            if (branchLookUp1.IntValue != 0)
            {
                // The branch filter is tested on the joined Account row, so contracts without a
                // receivable account fall out whenever a branch is chosen.
                whereSql += " AND Account.Branch=" + branchLookUp1.IntValue;
            }
            // Where on Contract Group
            if (receivableContractGroupLookUp1.IntValue != 0)
            {
                whereSql += " AND ReceivableContract.ReceivableContractGroup=" + receivableContractGroupLookUp1.IntValue;
            }

            // Where on Discount Group
            if (discountGroupLookUp1.IntValue != 0)
            {
                whereSql += " AND ReceivableContract.DiscountGroup=" + discountGroupLookUp1.IntValue;
            }
            // Where on Stock
            if (stockLookUp1.IntValue != 0)
            {
                whereSql += " AND ReceivableContract.Stock=" + stockLookUp1.IntValue;
            }
            // Where on Stock Group
            if (stockGroupLookUp1.IntValue != 0)
            {
                whereSql += " AND ReceivableContract.StockGroup=" + stockGroupLookUp1.IntValue;
            }
            // Where on Stock Category
            if (stockCategoryLookUp1.IntValue != 0)
            {
                whereSql += " AND ReceivableContract.StockCategory=" + stockCategoryLookUp1.IntValue;
            }

            if (payableAccountLookUp1.IntValue != 0)
            {
                // The preferred payable account belongs to the joined Stock row, so this filter
                // also limits the results to contracts set at stock level.
                whereSql += " AND ReceivableContract.Stock IS NOT NULL AND Stock.PreferredPayableAccount=" + payableAccountLookUp1.IntValue;
            }

            // The Top Number box sets the row limit; leaving it at 0 returns all matching rows.
            string selectSql = GetBaseSelectSql(integerEdit1.IntValue);
            selectSql += whereSql;
            // Oid is last in the ORDER BY, so rows that tie on every code keep a fixed order
            // between searches.
            selectSql += " ORDER BY ReceivableContractGroup.Code, DiscountGroup.Code, StockCategory.Code, StockGroup.Code, Stock.Code, ReceivableContract.Oid ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            // Execute the SQL and get the results as a DataSet
            DataSet ds = commonService.GetDataSetFromSql(selectSql);

            // Assign results to DataGridView
            if (ds != null)
            {
                setNonDBFieldsInDataSet(ds);
                // The table is kept in the field as well as bound to the grid, so the edit
                // callback and delete can find rows later.
                DataTable = ds.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
                StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
                dataGridViewBase1.Focus();
            }
            else
            {
                // When there is no result, the grid is cleared and focus returns to the first
                // filter control.
                dataGridViewBase1.DataSource = null;
                receivableContractGroupLookUp1.Focus();
            }
        }
        #endregion
        #region Public: HandleAccept
        /// <summary>
        /// In lookup mode, wraps the highlighted row in a ReceivableContractDR and passes it to
        /// AcceptHandler. It returns true on success, even when no handler is set, and false with
        /// the message in the status strip if anything throws. Outside lookup mode it opens the
        /// highlighted contract for editing and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    // Check that the AcceptHandler is not null before proceeding
                    if (AcceptHandler != null)
                    {
                        // Get the DataRow of the highlighted row in the DataGridView
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                        // Create a new ReceivableContractDR from the DataRow
                        ReceivableContractDR dr = new ReceivableContractDR(row);

                        // Called the associated callback for the lookup control with the new ReceivableContractDR
                        AcceptHandler(dr);
                    }
                }
                catch (Exception e)
                {
                    StatusStripText = e.Message;
                    return false;
                }

                return true;
            }
            else
            {
                HandleEdit();
                return false;
            }
        }
        #endregion
        #region Public: HandleClear
        /// <summary>
        /// Puts every filter back to its "no filter" value. The grid keeps its current rows until
        /// the next search.
        /// </summary>
        public override void HandleClear()
        {
            switchEdit_StockSpecialPrice.Checked = false;
            integerEdit1.IntValue = 0;
            receivableContractGroupLookUp1.IntValue = 0;
            receivableAccountLookUp1.IntValue = 0;
            discountGroupLookUp1.IntValue = 0;
            stockCategoryLookUp1.IntValue = 0;
            stockGroupLookUp1.IntValue = 0;
            stockLookUp1.IntValue = 0;
            payableAccountLookUp1.IntValue = 0;
            upperCaseEdit1.Text = "";
            branchLookUp1.IntValue = 0;
            receivableContractGroupLookUp1.Focus();
        }
        #endregion
        #region Public: HandleSearch
        /// <summary>
        /// LoadDataSetAndAssignToGrid may move focus to the contract group lookup when nothing
        /// comes back; this final call moves it to the grid in every case.
        /// </summary>
        public override void HandleSearch()
        {
            LoadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
        #endregion
        #region Private: UpdateRowFromSelectQuery
        /// <summary>
        /// Re-runs the base select, with no TOP limit, for one Oid and copies the result into an
        /// existing grid row. This lets the row show the joined codes and the COALESCE description,
        /// not only the contract's own columns.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string selectSql = GetBaseSelectSql(0);
            selectSql += " WHERE ReceivableContract.Oid=" + oid + " ";
            // Execute the SQL and get the results as a DataSet
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(selectSql);

            // Assign results to DataGridView
            if (dataSet != null)
            {
                setNonDBFieldsInDataSet(dataSet);
                // The values are copied only when exactly one row comes back; otherwise browseRow
                // keeps whatever it held.
                if (dataSet.Tables[0].Rows.Count == 1)
                {
                    DataRow dataRow = dataSet.Tables[0].Rows[0];
                    VeldazoDR.CopyFromOneRowToAnotherRow(dataRow, browseRow);
                }
            }

            // Called whether or not the copy happened, so the row is brought into view in the grid
            // either way.
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);

        }
        #endregion
        #region Private: setNonDBFieldsInDataSet
        /// <summary>
        /// Returns the first table of the DataSet; the callers here ignore the return value.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            
            DataTable dt = ds.Tables[0];

            return dt;

        }
        #endregion

        #region Private: EditCallback
        //CallBack is used after add of a Receivable Contract record
        private void AddCompleteCallback(object callBackObject)
        {
            // The edit window's accept callback after a new contract is saved. It expects a
            // DataSet whose first table holds the new record in row 0, and any failure ends up as
            // status strip text.
            try
            {
                // If this form has been disposed, then ignore the callback call
                if (IsDisposed) return;

                DataSet dataSet = callBackObject as DataSet;
                if (dataSet == null) return;

                // Construct a ReceivableContractDR from the new record
                ReceivableContractDR dr = new ReceivableContractDR(dataSet.Tables[0].Rows[0]);

                // Check whether there has been a performing a search and there are some results
                // Check the DataSource of the DataGridView
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;

                // If no search has bound a table yet, the grid is loaded with just the new record.
                // Otherwise a blank row is appended to the bound table, given the new Oid, and
                // filled by UpdateRowFromSelectQuery.
                if (dataTable == null)
                {
                    // If no, data was loaded into the grid, then build the query, to find the record again.
                    string selectSql = GetBaseSelectSql(0);
                    // Unlike the else branch, this path replaces the DataTable field, so later
                    // edits and deletes use the one-row table.
                    selectSql += " WHERE ReceivableContract.Oid = " + dr.Oid ;

                    // Send the SQL to the service and retrieve the results as a DataSet
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet ds = commonService.GetDataSetFromSql(selectSql);

                    // Set non database fields in the DataSet
                    setNonDBFieldsInDataSet(ds);


                    // Assign the DataSource of the DataGridView to the DataTable from the DataSet
                    DataTable = ds.Tables[0];
                    // Setting the DataSource here makes the one-row table the bound source for the
                    // next add callback as well.
                    dataGridViewBase1.DataSource = DataTable;
                }
                else
                {

                    // Create a new empty row
                    DataRow row = dataTable.NewRow();

                    // Add the row to the DataTable
                    dataTable.Rows.Add(row);

                    // Set the OID
                    row["Oid"] = dr.Oid;

                    // Update the DataRow with a query
                    UpdateRowFromSelectQuery(dr.Oid, row);
                }
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }

        }

        /// <summary>
        /// Opens an empty contract in a new edit window after checking create permission. A denied
        /// check or any other error shows only as status strip text.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                // 1. Check the user has create permission on "ReceivableContract"
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // The service returns the CRUD permission table for new contracts, and
                // SecurityCrudDR reads the create right from it.
                DataTable securityDataTable = service.GetReceivableContractNewCrudTable();

                SecurityCrudDR.CheckCreatePermitted(securityDataTable);

                // 2. create an empty datatable
                DataTable dataTable = new DataTable("ReceivableContract");
                // The new table gets the column set from ReceivableContractDR.DBColumnDefinitions,
                // so the edit window receives the same shape it would get for an existing record.
                VeldazoDR.AddColumnsToTable(dataTable, ReceivableContractDR.DBColumnDefinitions);

                // 3. Create a ReceivableContractDR from the new DataRow
                // Add the new row with defaults to the DataTable
                DataRow row = dataTable.NewRow();
                ReceivableContractDR dr = new ReceivableContractDR(row);
                dataTable.Rows.Add(row);

                // 4. Create a new ReceivableContract edit window
                ReceivableContractEdit receivableContractEdit = new ReceivableContractEdit();
                receivableContractEdit.MdiParent = MdiParent;
                receivableContractEdit.DataSet = new DataSet();
                receivableContractEdit.DataSet.Tables.Add(dataTable);
                // When the user saves, AddCompleteCallback puts the new record into this grid.
                receivableContractEdit.AcceptHandler = AddCompleteCallback;
                receivableContractEdit.Show();
                // Focus is set after Show, because Windows Forms does not move focus to a control
                // on a form that is not yet visible.
                receivableContractEdit.discountGroupLookUp1.Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        #endregion
        #region Public: HandleEdit
        /// <summary>
        /// Wraps whichever grid row is highlighted; HandleEdit and HandleDelete both start from it.
        /// </summary>
        private ReceivableContractDR GetFromCurrentRow()
        {
            // Get the DataRow of the highlighted row in the DataGridView
            DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

            // Create a new ReceivableContractDR from the DataRow
            return new ReceivableContractDR(row);
        }

        /// <summary>
        /// The edit window's accept callback after an existing contract is saved. It finds the grid
        /// row with the returned Oid in the DataTable field and refreshes that row in place from
        /// the database.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            // If this form has been disposed, then ignore the callback call
            if (IsDisposed) return;

            try
            {
                DataSet dataSet = callbackObject as DataSet;

                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    // should only go in here if one record found
                    int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];

                    // Search through the DataTable rows until we find the DataRow with matching Oid
                    foreach (DataRow row in DataTable.Rows)
                    {
                        // Create a ReceivableContractDR from the DataRow
                        ReceivableContractDR dr = new ReceivableContractDR(row);

                        // When we find the row (by its Oid being equal to the one passed back on the callback object, then
                        // Update the row
                        if (dr.Oid == oid)
                        {
                            // The first row with a matching Oid is refreshed and the search stops
                            // there.
                            UpdateRowFromSelectQuery(oid, row);
                            break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        
        /// <summary>
        /// Fetches a fresh DataSet for the highlighted Oid from ReceivableService instead of
        /// reusing the grid row. The edit window is then shown, and EditCompleteCallback refreshes
        /// the row after a save.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                // Locate highlighted ReceivableContract
                ReceivableContractDR dr = GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception( "Highlighted record not found to edit" );
                }

                // Send the Oid of the highlighted row to the ReceivableService to get the ReceivableContract DataSet
                int oid = dr.Oid;
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet dataSet = service.GetReceivableContractDataSet(oid);

                // Create a new ReceivableContract edit window, passing the DataSet along
                ReceivableContractEdit editWindow = new ReceivableContractEdit();
                editWindow.MdiParent = MdiParent;
                editWindow.DataSet = dataSet;
                editWindow.AcceptHandler = EditCompleteCallback;
                editWindow.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }
        #endregion
        #region Public: HandleDelete
        /// <summary>
        /// Deletes the highlighted contract on the server first and removes its row from the cached
        /// table only after that call returns. If the service throws, the grid keeps the row and
        /// the message goes to the status strip.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                // Locate highlighted ReceivableContract
                ReceivableContractDR dr = GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception( "Highlighted record not found to delete" );
                }

                // Send the Oid of the highlighted row to the ReceivableService to delete it
                int oid = dr.Oid;
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                service.DeleteReceivableContract(oid);

                // Remove the deleted row from the DataTable
                DataTable.Rows.Remove(dr.Row);

            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }
        #endregion

        /// <summary>
        /// Once the form loads, passes the grid to the base form's SetDefaultControlDetails.
        /// </summary>
        private void ReceivableContractBrowse_Load_1(object sender, EventArgs e)
        {
            SetDefaultControlDetails(dataGridViewBase1);
        }


    }
    #endregion
}
