/*
 * Lets a user enter counted quantities for one stock take and save them through the stock web
 * service. The constructor checks the user and the stock take security roles, and then
 * Init(stockTakeOid) must be called. Init loads every stock/bin row of the stock take into a
 * DataTable behind grdBinLocationsBindingSource, builds the bin list for the filter combo, and
 * loads the stock take header into StockTake. Entering a row fills the quantity box, Next and Zero
 * Bin write counts into the table, Add Extra Stock inserts or updates rows, and the filter
 * controls rebuild the binding source's Filter string. Changed rows carry ActiveNeedsToBeSaved =
 * true until SaveDetails sends the whole table back and clears the flag.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraReports.UI;
using Veldazo;
using System.Collections.Generic;
namespace Veldazo
{
	/// <summary>
	/// Uses button_Accept, button_Cancel, StatusStripText and DisplayProgress from BaseEditForm;
	/// each event handler here catches its errors and shows the message in StatusStripText instead
	/// of letting it escape.
	/// </summary>
	public class StockTakeResultsEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		private GeneralTextEdit edtDescription;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DataGridViewBase grdBinLocations;
		private StockLookUp lkupStock;
		private BinLocationLookUp lkupBinLocation;
		private System.Windows.Forms.Label label4;
		private QuantityEdit edtQuantityNewStock;
        private IntegerEdit edtSortOrder;
		private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
		private UpperCaseEdit edtStockCode;
		private System.Windows.Forms.Label label7;
		private GeneralTextEdit edtDescriptionReadOnly;
		private System.Windows.Forms.Label label8;
		private QuantityEdit edtQuantity;
		private System.Windows.Forms.Label label9;
        private Button btnAddStock;
		private Button btnNext;
        /// <summary>
        /// Bound to the StockTakeDR type at design time; Init replaces its source with the first
        /// table of StockTake so the description and date boxes show the stock take header.
        /// </summary>
        private System.Windows.Forms.BindingSource stockTakeDRBindingSource;
		private DateEditReadOnly edtStockTakeDate;
        private System.Windows.Forms.Label label10;
		private Button btnZeroBin;
        /// <summary>
        /// Holds the grid's DataTable; every handler reads that table back from DataSource, and
        /// filterGrid sets its Filter string.
        /// </summary>
        private System.Windows.Forms.BindingSource grdBinLocationsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn BinLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Expected;
        private System.Windows.Forms.DataGridViewTextBoxColumn Actual;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Entered;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Saved;
        /// <summary>
        /// Stock take header as returned by the service; CheckAndAddToStockTake reads its first row
        /// for the branch and the stock take Oid.
        /// </summary>
        private System.Data.DataSet StockTake;
        /// <summary>
        /// Items for the filter combo: an "All" row with Oid -1, followed by one row per bin in
        /// grid order, so a combo index is also a row index in this table.
        /// </summary>
        private System.Data.DataTable BinLocationList;
		private SwitchEdit switchEdit_NotEntered;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox_FilterDataGrid;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_BinLocation;
        private UpperCaseEdit upperCaseEdit_StockKeywords;
		private Button btnSaveDetails;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Besides layout, this wires the grid's RowEnter, the button clicks and the filter events
		/// to their handlers. It makes Next the form's AcceptButton so Enter records a count, and
		/// it hides and disables the inherited Accept and Cancel buttons; Expected and Actual show
		/// one decimal place.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.edtDescription = new Veldazo.GeneralTextEdit();
            this.stockTakeDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grdBinLocations = new Veldazo.DataGridViewBase();
            this.BinLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Expected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Actual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Entered = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Saved = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lkupStock = new Veldazo.StockLookUp();
            this.lkupBinLocation = new Veldazo.BinLocationLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.edtQuantityNewStock = new Veldazo.QuantityEdit();
            this.edtSortOrder = new Veldazo.IntegerEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.edtStockCode = new Veldazo.UpperCaseEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.edtDescriptionReadOnly = new Veldazo.GeneralTextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.edtQuantity = new Veldazo.QuantityEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.btnAddStock = new Button();
            this.btnNext = new Button();
            this.btnZeroBin = new Button();
            this.btnSaveDetails = new Button();
            this.edtStockTakeDate = new Veldazo.DateEditReadOnly();
            this.label10 = new System.Windows.Forms.Label();
            this.switchEdit_NotEntered = new Veldazo.SwitchEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_FilterDataGrid = new System.Windows.Forms.GroupBox();
            this.upperCaseEdit_StockKeywords = new Veldazo.UpperCaseEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_BinLocation = new System.Windows.Forms.ComboBox();
            this.grdBinLocationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.stockTakeDRBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinLocations)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_FilterDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinLocationsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Enabled = false;
            this.button_Cancel.Location = new System.Drawing.Point(658, 524);
            this.button_Cancel.Visible = false;
            // 
            // button_Accept
            // 
            this.button_Accept.Enabled = false;
            this.button_Accept.Location = new System.Drawing.Point(552, 524);
            this.button_Accept.Visible = false;
            // 
            // edtDescription
            // 
            this.edtDescription.BackColor = System.Drawing.Color.DimGray;
            this.edtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockTakeDRBindingSource, "Description", true));
            this.edtDescription.Enabled = false;
            this.edtDescription.ForeColor = System.Drawing.Color.Magenta;
            this.edtDescription.Location = new System.Drawing.Point(15, 25);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.ReadOnly = true;
            this.edtDescription.Size = new System.Drawing.Size(380, 20);
            this.edtDescription.TabIndex = 1;
            this.edtDescription.TabStop = false;
            // 
            // stockTakeDRBindingSource
            // 
            this.stockTakeDRBindingSource.DataSource = typeof(Veldazo.StockTakeDR);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Description";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(421, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "Stock Take Date";
            // 
            // grdBinLocations
            // 
            this.grdBinLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBinLocations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBinLocations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BinLocation,
            this.SortOrder,
            this.Stock,
            this.Description,
            this.Expected,
            this.Actual,
            this.Entered,
            this.Saved});
            this.grdBinLocations.Location = new System.Drawing.Point(15, 51);
            this.grdBinLocations.Name = "grdBinLocations";
            this.grdBinLocations.Size = new System.Drawing.Size(743, 312);
            this.grdBinLocations.TabIndex = 3;
            this.grdBinLocations.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBinLocations_RowEnter);
            // 
            // BinLocation
            // 
            this.BinLocation.HeaderText = "Bin Location";
            this.BinLocation.Name = "BinLocation";
            // 
            // SortOrder
            // 
            this.SortOrder.HeaderText = "Sort Order";
            this.SortOrder.Name = "SortOrder";
            // 
            // Stock
            // 
            this.Stock.HeaderText = "Stock";
            this.Stock.Name = "Stock";
            // 
            // Description
            // 
            this.Description.FillWeight = 300F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Expected
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N1";
            dataGridViewCellStyle1.NullValue = null;
            this.Expected.DefaultCellStyle = dataGridViewCellStyle1;
            this.Expected.HeaderText = "Expected";
            this.Expected.Name = "Expected";
            // 
            // Actual
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N1";
            dataGridViewCellStyle2.NullValue = null;
            this.Actual.DefaultCellStyle = dataGridViewCellStyle2;
            this.Actual.HeaderText = "Actual";
            this.Actual.Name = "Actual";
            // 
            // Entered
            // 
            this.Entered.HeaderText = "Entered";
            this.Entered.Name = "Entered";
            this.Entered.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Entered.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Saved
            // 
            this.Saved.HeaderText = "Not Saved";
            this.Saved.Name = "Saved";
            this.Saved.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Saved.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // lkupStock
            // 
            this.lkupStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(15, 19);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(402, 20);
            this.lkupStock.TabIndex = 4;
            this.lkupStock.Value = 0;
            // 
            // lkupBinLocation
            // 
            this.lkupBinLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lkupBinLocation.IntValue = 0;
            this.lkupBinLocation.Location = new System.Drawing.Point(12, 58);
            this.lkupBinLocation.Name = "lkupBinLocation";
            this.lkupBinLocation.ReadOnly = false;
            this.lkupBinLocation.Size = new System.Drawing.Size(190, 20);
            this.lkupBinLocation.TabIndex = 5;
            this.lkupBinLocation.Value = 0;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "Bin Location";
            // 
            // edtQuantityNewStock
            // 
            this.edtQuantityNewStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtQuantityNewStock.Location = new System.Drawing.Point(211, 58);
            this.edtQuantityNewStock.Name = "edtQuantityNewStock";
            this.edtQuantityNewStock.Size = new System.Drawing.Size(100, 20);
            this.edtQuantityNewStock.TabIndex = 6;
            // 
            // edtSortOrder
            // 
            this.edtSortOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edtSortOrder.Location = new System.Drawing.Point(317, 58);
            this.edtSortOrder.Name = "edtSortOrder";
            this.edtSortOrder.Size = new System.Drawing.Size(100, 20);
            this.edtSortOrder.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(208, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 115;
            this.label5.Text = "Quantity";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(362, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 116;
            this.label6.Text = "Sort Order";
            // 
            // edtStockCode
            // 
            this.edtStockCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtStockCode.BackColor = System.Drawing.Color.DimGray;
            this.edtStockCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtStockCode.ForeColor = System.Drawing.Color.Magenta;
            this.edtStockCode.Location = new System.Drawing.Point(440, 431);
            this.edtStockCode.Name = "edtStockCode";
            this.edtStockCode.ReadOnly = true;
            this.edtStockCode.Size = new System.Drawing.Size(100, 20);
            this.edtStockCode.TabIndex = 9;
            this.edtStockCode.TabStop = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(437, 415);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 118;
            this.label7.Text = "Stock";
            // 
            // edtDescriptionReadOnly
            // 
            this.edtDescriptionReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtDescriptionReadOnly.BackColor = System.Drawing.Color.DimGray;
            this.edtDescriptionReadOnly.ForeColor = System.Drawing.Color.Magenta;
            this.edtDescriptionReadOnly.Location = new System.Drawing.Point(547, 430);
            this.edtDescriptionReadOnly.Name = "edtDescriptionReadOnly";
            this.edtDescriptionReadOnly.ReadOnly = true;
            this.edtDescriptionReadOnly.Size = new System.Drawing.Size(211, 20);
            this.edtDescriptionReadOnly.TabIndex = 10;
            this.edtDescriptionReadOnly.TabStop = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(544, 415);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 120;
            this.label8.Text = "Description";
            // 
            // edtQuantity
            // 
            this.edtQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtQuantity.Location = new System.Drawing.Point(440, 470);
            this.edtQuantity.Name = "edtQuantity";
            this.edtQuantity.Size = new System.Drawing.Size(100, 20);
            this.edtQuantity.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(437, 454);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 122;
            this.label9.Text = "Quantity";
            // 
            // btnAddStock
            // 
            this.btnAddStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddStock.Location = new System.Drawing.Point(12, 89);
            this.btnAddStock.Name = "btnAddStock";
            this.btnAddStock.Size = new System.Drawing.Size(402, 23);
            this.btnAddStock.TabIndex = 8;
            this.btnAddStock.Text = "Add Extra Stock Details (if already in this bin location will replace total)";
            this.btnAddStock.UseVisualStyleBackColor = true;
            this.btnAddStock.Click += new System.EventHandler(this.btnAddStock_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Location = new System.Drawing.Point(547, 470);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 12;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnZeroBin
            // 
            this.btnZeroBin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnZeroBin.Location = new System.Drawing.Point(639, 470);
            this.btnZeroBin.Name = "btnZeroBin";
            this.btnZeroBin.Size = new System.Drawing.Size(119, 23);
            this.btnZeroBin.TabIndex = 13;
            this.btnZeroBin.Text = "Zero Bin Location";
            this.btnZeroBin.UseVisualStyleBackColor = true;
            this.btnZeroBin.Click += new System.EventHandler(this.btnZeroBin_Click);
            // 
            // btnSaveDetails
            // 
            this.btnSaveDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveDetails.Location = new System.Drawing.Point(440, 496);
            this.btnSaveDetails.Name = "btnSaveDetails";
            this.btnSaveDetails.Size = new System.Drawing.Size(318, 23);
            this.btnSaveDetails.TabIndex = 14;
            this.btnSaveDetails.Text = "Save Details (continue working)";
            this.btnSaveDetails.UseVisualStyleBackColor = true;
            this.btnSaveDetails.Click += new System.EventHandler(this.btnSaveDetails_Click);
            // 
            // edtStockTakeDate
            // 
            this.edtStockTakeDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "StockTakeDate", true));
            this.edtStockTakeDate.Location = new System.Drawing.Point(424, 25);
            this.edtStockTakeDate.Name = "edtStockTakeDate";
            this.edtStockTakeDate.ReadOnly = true;
            this.edtStockTakeDate.Size = new System.Drawing.Size(142, 20);
            this.edtStockTakeDate.TabIndex = 123;
            this.edtStockTakeDate.TabStop = false;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(95, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 13);
            this.label10.TabIndex = 125;
            this.label10.Text = "Bin Location";
            // 
            // switchEdit_NotEntered
            // 
            this.switchEdit_NotEntered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NotEntered.AutoSize = true;
            this.switchEdit_NotEntered.Location = new System.Drawing.Point(6, 15);
            this.switchEdit_NotEntered.Name = "switchEdit_NotEntered";
            this.switchEdit_NotEntered.Size = new System.Drawing.Size(83, 17);
            this.switchEdit_NotEntered.TabIndex = 130;
            this.switchEdit_NotEntered.Text = "Not Entered";
            this.switchEdit_NotEntered.UseVisualStyleBackColor = true;
            this.switchEdit_NotEntered.CheckedChanged += new System.EventHandler(this.switchEdit_NotEntered_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lkupStock);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lkupBinLocation);
            this.groupBox1.Controls.Add(this.btnAddStock);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.edtQuantityNewStock);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.edtSortOrder);
            this.groupBox1.Location = new System.Drawing.Point(0, 415);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 118);
            this.groupBox1.TabIndex = 131;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add Stock";
            // 
            // groupBox_FilterDataGrid
            // 
            this.groupBox_FilterDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_FilterDataGrid.Controls.Add(this.upperCaseEdit_StockKeywords);
            this.groupBox_FilterDataGrid.Controls.Add(this.label3);
            this.groupBox_FilterDataGrid.Controls.Add(this.comboBox_BinLocation);
            this.groupBox_FilterDataGrid.Controls.Add(this.label10);
            this.groupBox_FilterDataGrid.Controls.Add(this.switchEdit_NotEntered);
            this.groupBox_FilterDataGrid.Location = new System.Drawing.Point(15, 369);
            this.groupBox_FilterDataGrid.Name = "groupBox_FilterDataGrid";
            this.groupBox_FilterDataGrid.Size = new System.Drawing.Size(743, 43);
            this.groupBox_FilterDataGrid.TabIndex = 132;
            this.groupBox_FilterDataGrid.TabStop = false;
            this.groupBox_FilterDataGrid.Text = "Filter Data Grid";
            // 
            // upperCaseEdit_StockKeywords
            // 
            this.upperCaseEdit_StockKeywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_StockKeywords.Location = new System.Drawing.Point(408, 12);
            this.upperCaseEdit_StockKeywords.Name = "upperCaseEdit_StockKeywords";
            this.upperCaseEdit_StockKeywords.Size = new System.Drawing.Size(329, 20);
            this.upperCaseEdit_StockKeywords.TabIndex = 136;
            this.upperCaseEdit_StockKeywords.Leave += new System.EventHandler(this.upperCaseEdit_StockKeywords_Leave);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(318, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 132;
            this.label3.Text = "Stock Keywords";
            // 
            // comboBox_BinLocation
            // 
            this.comboBox_BinLocation.FormattingEnabled = true;
            this.comboBox_BinLocation.Location = new System.Drawing.Point(167, 13);
            this.comboBox_BinLocation.Name = "comboBox_BinLocation";
            this.comboBox_BinLocation.Size = new System.Drawing.Size(142, 21);
            this.comboBox_BinLocation.TabIndex = 135;
            this.comboBox_BinLocation.SelectedIndexChanged += new System.EventHandler(this.comboBox_BinLocation_SelectedIndexChanged);
            // 
            // StockTakeResultsEdit
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 571);
            this.Controls.Add(this.groupBox_FilterDataGrid);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.edtStockTakeDate);
            this.Controls.Add(this.btnSaveDetails);
            this.Controls.Add(this.btnZeroBin);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.edtQuantity);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.edtDescriptionReadOnly);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.edtStockCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtDescription);
            this.Controls.Add(this.grdBinLocations);
            this.Name = "StockTakeResultsEdit";
            this.Text = "Stock Take Results Edit";
            this.Controls.SetChildIndex(this.grdBinLocations, 0);
            this.Controls.SetChildIndex(this.edtDescription, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.edtStockCode, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.edtDescriptionReadOnly, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.edtQuantity, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnZeroBin, 0);
            this.Controls.SetChildIndex(this.btnSaveDetails, 0);
            this.Controls.SetChildIndex(this.edtStockTakeDate, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox_FilterDataGrid, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.stockTakeDRBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinLocations)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_FilterDataGrid.ResumeLayout(false);
            this.groupBox_FilterDataGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinLocationsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public StockTakeResultsEdit()
			: base()
		{
            // This call is required by the Windows Form Designer.
			InitializeComponent();

            // Check security
            if ((ClientApplicationManager.Instance.UserOid <= 0))
            {
                // A user with no positive Oid is refused before any service call is made.
                throw new Exception("Unknown User - Access denied");
            }

            // Get stock manager settings from web service
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            // Only the first row of the stock manager data set is read; it supplies the two role
            // ids passed to the check below.
            StockManagerDR stockManagerDR = new StockManagerDR(stockService.GetStockManagerDataSet().Tables[0].Rows[0]);

            // Check security
            List<int> lstSecurityRoles = new List<int>();
            lstSecurityRoles.Add(stockManagerDR.StockTakeDataEntrySecurityRole);
            lstSecurityRoles.Add(stockManagerDR.StockTakeMaintenanceSecurityRole);

            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(lstSecurityRoles);
		}

		/// <summary>
		/// Must run before the form is used, because filterGrid, the handlers and
		/// CheckAndAddToStockTake depend on the grid table, BinLocationList and StockTake that it
		/// fills. GetBinLocations runs first because the combo binding at the end needs
		/// BinLocationList.
		/// </summary>
		public void Init( int stockTakeOid )
		{
            // Get bin locations
            GetBinLocations(stockTakeOid);

			grdBinLocations.SetDefaultsForADataGridView();

			// Setup datasource
			// ----------------
			grdBinLocations.DataSource = grdBinLocationsBindingSource;
						
			// Setup column names
			grdBinLocations.Columns["BinLocation"].DataPropertyName = "BinLocationFullDescription";
			// Each DataPropertyName links a designer column to a column alias from the query in
			// GetBinLocations, or to the client-side ActiveNeedsToBeSaved flag.
			grdBinLocations.Columns["Stock"].DataPropertyName = "StockCode";
			grdBinLocations.Columns["SortOrder"].DataPropertyName = "SortOrder";
			grdBinLocations.Columns["Description"].DataPropertyName = "StockFullDescription";
			grdBinLocations.Columns["Expected"].DataPropertyName = "StockTakeExpectedQuantity";
			grdBinLocations.Columns["Actual"].DataPropertyName = "StockTakeQuantity";
			grdBinLocations.Columns["Entered"].DataPropertyName = "StockTakeQuantityEntered";
			// Saved shows ActiveNeedsToBeSaved, which is true while a row holds unsaved edits;
			// this is why its header reads Not Saved.
			grdBinLocations.Columns["Saved"].DataPropertyName = "ActiveNeedsToBeSaved";
			grdBinLocations.Columns["Saved"].HeaderText = "Not Saved";

            // Get stock take from web service
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            StockTake = stockService.GetStockTakeDataSet(stockTakeOid);
            stockTakeDRBindingSource.DataSource = StockTake.Tables[0];

            comboBox_BinLocation.DataSource = BinLocationList.DefaultView;
            comboBox_BinLocation.BindingContext = this.BindingContext;
            comboBox_BinLocation.DisplayMember = "BinLocationFullDescription";
            comboBox_BinLocation.ValueMember = "BinLocationOid";
            // Value -1 selects the "All" row, so the grid starts with no bin restriction.
            comboBox_BinLocation.SelectedValue = -1;
		}

        /// <summary>
        /// Loads every StockBranchBinLocation row whose StockBranch belongs to the stock take,
        /// joins display columns from Stock and BinLocation, and binds the result to the grid. The
        /// stock take id is an int, so it enters the SQL only as digits.
        /// </summary>
        private void GetBinLocations(int stockTakeOid)
        {
            // Get services from web service
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            // Get data from web service
            // -------------------------
            string strSql = "SELECT StockBranchBinLocation.*, ";
            strSql += "	(BinLocation.Code + ' ' + BinLocation.Description) AS BinLocationFullDescription, ";
            strSql += "	BinLocation.Oid AS BinLocationOid, ";
            strSql += "	Stock.Code AS StockCode, ";
            strSql += "	(Stock.Brand + ' ' + Stock.DescriptionLineOne) AS StockFullDescription, ";
            strSql += "	Stock.Oid AS StockOid, ";
            strSql += "	StockBranch.StockTakeExpectedQuantity ";
            strSql += "FROM StockBranchBinLocation ";
            strSql += "	LEFT JOIN StockBranch ON StockBranchBinLocation.StockBranch=StockBranch.Oid ";
            strSql += "	LEFT JOIN Stock ON StockBranch.Stock=Stock.Oid ";
            strSql += "	LEFT JOIN BinLocation ON StockBranchBinLocation.BinLocation=BinLocation.Oid ";
            strSql += "WHERE StockBranchBinLocation.OID is not null ";
            strSql += "	AND StockBranch.StockTake=" + stockTakeOid + " ";
            // Sorting by bin code first keeps the rows of one bin next to each other, which the
            // bin-list loop below relies on.
            strSql += "ORDER BY BinLocation.Code, StockBranchBinLocation.SortOrder, Stock.Code ";

            DataTable dataTable = commonService.GetDataTableFromSql(strSql);

            // Add active column to the grid
            dataTable.Columns.Add(new DataColumn("ActiveNeedsToBeSaved", typeof(bool)));

            // ActiveNeedsToBeSaved exists only in this client table; the loop below sets it to
            // false on each row before any edit.
            grdBinLocationsBindingSource.DataSource = dataTable;

            // Read the grid and prepare a bin locations combobox
            BinLocationList = new DataTable();
            BinLocationList.Columns.Add(new DataColumn("BinLocationOid", typeof(int)));
            BinLocationList.Columns.Add(new DataColumn("BinLocationFullDescription", typeof(string)));
            // -1 stands for "All"; filterGrid adds no bin condition when this row is chosen.
            BinLocationList.Rows.Add(-1, "All");

            int rowCount = 0;
            int oldBinLocationOid = -1;
            int binLocationOid = -1;
            foreach (DataRow orow in dataTable.Rows)
            {
                orow["ActiveNeedsToBeSaved"] = false;
                binLocationOid = HelperObject.ObjectToInt(orow["BinLocationOid"]);
                // A bin is added only when it differs from the previous row's bin. For example,
                // rows with bin Oids 4, 4, 9 give combo rows All, 4, 9.
                if (oldBinLocationOid != binLocationOid)
                {
                    rowCount++;

                    // Update state of current
                    oldBinLocationOid = binLocationOid;
                    BinLocationList.Rows.Add(binLocationOid,
                        HelperObject.ObjectToString(orow["BinLocationFullDescription"]));
                }
            }
        }

		/// <summary>
		/// Validates the Add Stock inputs, then inserts or updates the row through
		/// CheckAndAddToStockTake. A zero quantity is allowed and a negative one is rejected. The
		/// inputs are cleared only after a successful add, so a failed attempt keeps them for
		/// correction.
		/// </summary>
		private void btnAddStock_Click(object sender, EventArgs e)
		{
			try
			{
				int stockOid = lkupStock.IntValue;
				int binLocationOid = lkupBinLocation.IntValue;
				decimal quantity = edtQuantityNewStock.DecimalValue;
                int sortOrder = edtSortOrder.IntValue;

				if (stockOid <= 0)
				{
					throw new Exception("Stock item to add not entered");
				}

				if (binLocationOid <= 0)
				{
					throw new Exception("Bin location to add not entered");
				}

				if (quantity < 0)
				{
					throw new Exception("Quantity has to be at least zero");
				}
				
				// Add stock
				CheckAndAddToStockTake(stockOid, binLocationOid, sortOrder, quantity);

                // Clear out data entry uis
				lkupStock.IntValue = 0;
                edtQuantityNewStock.DecimalValue = 0;
				edtSortOrder.IntValue = 0;
				lkupBinLocation.IntValue = 0;

				lkupStock.Focus();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}

		}

		/// <summary>
		/// Stores edtQuantity as the counted quantity of the selected row and marks the row entered
		/// and unsaved. It then moves to the next row, whose RowEnter reloads the quantity box
		/// through refreshQuantity.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			try
			{
                if (grdBinLocations.SelectedRows.Count <= 0)
                {
                    return;
                }

                // Get current selected row
                if (grdBinLocations.SelectedRows[0] == null)
                    return;

                DataGridViewRow orow = grdBinLocations.SelectedRows[0];
                // Each grid row is bound to a DataRowView, so its Row is the DataTable row that
                // SaveDetails later sends to the service.
                DataRow drow = ((DataRowView)(orow.DataBoundItem)).Row;
                StockBranchBinLocationDR dr = new StockBranchBinLocationDR(drow);

                // Update quantity
                dr.StockTakeQuantity = edtQuantity.DecimalValue;
                dr.StockTakeQuantityEntered = true;
                dr.Row["ActiveNeedsToBeSaved"] = true;

                this.grdBinLocations.Refresh();

				// Move to next row
				grdBinLocations.MoveNextRow();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// After a Yes/No warning that defaults to No, zeroes every row in the selected row's bin
		/// that has not been entered yet. Counts already entered are left as they are, and the
		/// whole table is scanned, including rows hidden by the filter. Example: a bin with three
		/// rows, one entered as 5, ends with 5, 0, 0, all entered, and the two zeroed rows are
		/// flagged unsaved.
		/// </summary>
		private void btnZeroBin_Click(object sender, EventArgs e)
		{
			try
			{
                if (grdBinLocations.SelectedRows.Count <= 0)
                {
                    return;
                }

                // Get current selected row
                if (grdBinLocations.SelectedRows[0] == null)
                    return;

                DataGridViewRow orow = grdBinLocations.SelectedRows[0];
                DataRow drow = ((DataRowView)(orow.DataBoundItem)).Row;
                StockBranchBinLocationDR dr = new StockBranchBinLocationDR(drow);

                int binLocationOid = dr.BinLocation;
			
				// Confirm yes
				if (MessageBox.Show("Set all items in selected bin location to zero quantity.  Are you sure",
					"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
					== DialogResult.Yes)
				{
                    DataTable dataTable = grdBinLocationsBindingSource.DataSource as DataTable;

                    foreach (DataRow drTemp in dataTable.Rows)
	                {
                        StockBranchBinLocationDR drRead = new StockBranchBinLocationDR(drTemp);
                        if ( drRead.BinLocation == binLocationOid
                            &&  !drRead.StockTakeQuantityEntered)
                        {
                            drRead.StockTakeQuantity = 0;
                            drRead.StockTakeQuantityEntered = true;
                            drRead.Row["ActiveNeedsToBeSaved"] = true;
                        }
                    }
                }

                // Runs whether or not the user confirmed.
                this.grdBinLocations.Refresh();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

        /// <summary>
        /// A failed save is shown in the status strip, and the quantity box is refreshed in either
        /// case.
        /// </summary>
        private void btnSaveDetails_Click(object sender, EventArgs e)
        {
            try
            {
                SaveDetails();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            refreshQuantity();
        }

        /// <summary>
        /// Fills the stock code, description and quantity boxes for the selected row, fetching the
        /// stock branch and stock from the service on each call. A row not yet entered shows the
        /// expected quantity from the service's stock branch. An entered row shows the count held
        /// in the grid row, so unsaved edits are shown.
        /// </summary>
        private void refreshQuantity()
        {
            try
            {
                if (grdBinLocations.SelectedRows.Count <= 0)
                {
                    return;
                }

                // Get current selected row
                if (grdBinLocations.SelectedRows[0] == null)
                    return;

                DataGridViewRow orow = grdBinLocations.SelectedRows[0];
                DataRow drow = ((DataRowView)(orow.DataBoundItem)).Row;
                StockBranchBinLocationDR dr = new StockBranchBinLocationDR(drow);

                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                StockBranchDR stockBranchDR = new StockBranchDR(stockService.GetStockBranchDataSet(dr.StockBranch).Tables[0].Rows[0]);
                StockDR stockDR = new StockDR(stockService.GetStockDataSet(false, stockBranchDR.Stock, false,
                    false, false, false, false, false, false, false ).Tables[0].Rows[0]);

                edtDescriptionReadOnly.Text = stockDR.FullDescription;
                edtStockCode.Text = stockDR.Code;

                // Show expected quantity
                if (!dr.StockTakeQuantityEntered)
                {
                    edtQuantity.DecimalValue = stockBranchDR.StockTakeExpectedQuantity;
                }
                else
                {
                    edtQuantity.DecimalValue = dr.StockTakeQuantity;
                }
                // Select all in entry box & focus
                edtQuantity.SelectAll();
                // With the text selected, focusing the box lets the next typed count replace the
                // value shown.
                edtQuantity.Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

		/// <summary>
		/// Fires on each change of row, including the moves made by btnNext and by filterGrid.
		/// </summary>
		private void grdBinLocations_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
                refreshQuantity();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
        }

        /// <summary>
        /// Adds or updates one stock/bin row in the grid table with the given sort order and count,
        /// and marks it entered and unsaved. It first checks the rows already in the grid, with no
        /// service call. Next it moves the stock's branch record into this stock take if needed.
        /// Then it looks for the server's existing row for that branch and bin, and otherwise
        /// builds a new row.
        /// </summary>
        private void CheckAndAddToStockTake(int stockOid, int binLocationOid, int sortOrder, decimal quantity)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            DataTable dataTable = grdBinLocationsBindingSource.DataSource as DataTable;

            // See if line already exists
            foreach (DataRow drTemp in dataTable.Rows)
            {
                StockBranchBinLocationDR drRead = new StockBranchBinLocationDR(drTemp);

                int tempStockOid = HelperObject.ObjectToInt(drTemp["StockOid"]);
                int tempBinLocationOid = HelperObject.ObjectToInt(drTemp["BinLocationOid"]);

                // Matching uses only stock and bin; a match replaces the sort order and quantity
                // rather than adding to them.
                if ((tempStockOid == stockOid)
                    && (tempBinLocationOid == binLocationOid))
                {
                    // Save details
                    drRead.SortOrder = sortOrder;
                    drRead.StockTakeQuantity = quantity;
                    drRead.StockTakeQuantityEntered = true;
                    drRead.Row["ActiveNeedsToBeSaved"] = true;
                    return;
                }
            }

            // Work out current stock take
            StockTakeDR stockTakeDR = new StockTakeDR(StockTake.Tables[0].Rows[0]);

            // See if stock item has been assigned to this stock take (or another one!)
            StockBranchDR stockBranchDR = new StockBranchDR(
                stockService.GetStockBranchDataSetFromStockAndBranch(stockOid, stockTakeDR.Branch, false, false).
                Tables[0].Rows[0]);

            // If the stock's branch record belongs to no stock take or to a different one, it is
            // moved to this stock take and its expected quantity is set to the current on-hand
            // figure. This write is saved to the server at once, unlike the bin rows.
            if (stockBranchDR.StockTake != stockTakeDR.Oid)
            {
                // Add stock to stock take
                stockBranchDR.StockTake = stockTakeDR.Oid;
                stockBranchDR.StockTakeExpectedQuantity = stockBranchDR.OnHand;
                stockService.SetStockBranchDataSet(stockBranchDR.Row.Table.DataSet);
            }

            // Add item to bin location
            // Run sql from stockbranchbinlocation combo
            string strSql = "SELECT StockBranchBinLocation.*, ";
            strSql += "(BinLocation.Code + ' ' + BinLocation.Description) AS BinLocationFullDescription, ";
            strSql += "BinLocation.Oid AS BinLocationOid, ";
            strSql += "Stock.Code AS StockCode, (Stock.Brand + ' ' + Stock.DescriptionLineOne) AS StockFullDescription, ";
            strSql += "Stock.Oid AS StockOid, StockBranch.StockTakeExpectedQuantity ";
            strSql += "FROM StockBranchBinLocation ";
            strSql += "LEFT JOIN StockBranch ON StockBranchBinLocation.StockBranch=StockBranch.Oid ";
            strSql += "LEFT JOIN Stock ON StockBranch.Stock=Stock.Oid ";
            strSql += "LEFT JOIN BinLocation ON StockBranchBinLocation.BinLocation=BinLocation.Oid ";
            strSql += "WHERE StockBranchBinLocation.OID is not null ";
            // Same columns as the grid query, limited to this stock branch and bin, so the merged
            // rows line up with the grid's columns.
            strSql += "AND StockBranchBinLocation.StockBranch=" + stockBranchDR.Oid + " ";
            strSql += "AND StockBranchBinLocation.BinLocation=" + binLocationOid + " ";
            strSql += "ORDER BY BinLocation.Code, StockBranchBinLocation.SortOrder, Stock.Code ";

            DataSet dataSet = commonService.GetDataSetFromSql(strSql);

            // Add datacolumn for changed
            dataSet.Tables[0].Columns.Add(new DataColumn("ActiveNeedsToBeSaved", typeof(bool)));

            foreach (DataRow drTemp in dataSet.Tables[0].Rows)
            {
                drTemp["ActiveNeedsToBeSaved"] = false;
            }

            // Table name is generic - set sensibly
            dataSet.Tables[0].TableName = "StockBranchBinLocation";

            if (dataSet.Tables["StockBranchBinLocation"].Rows.Count > 0)
            {
                // Detail already assigned to bin location so just update rather than insert
                StockBranchBinLocationDR drRead = new StockBranchBinLocationDR(
                    dataSet.Tables[0].Rows[0]);

                // Save details
                drRead.SortOrder = sortOrder;
                drRead.StockTakeQuantity = quantity;
                drRead.StockTakeQuantityEntered = true;
                drRead.Row["ActiveNeedsToBeSaved"] = true;
            }
            else
            {
                // Need to add new line
                // ---create read only data for current row
                BinLocationDR binLocationDR = new BinLocationDR(commonService.GetBinLocationDataSet(binLocationOid).Tables[0].Rows[0]);
                StockDR stockDRTemp = new StockDR(stockService.GetStockDataSet(false, stockBranchDR.Stock, false,
                    false, false, false, false, false, false, false ).Tables[0].Rows[0]);

                // --set read only details
                DataRow drTemp = dataSet.Tables[0].NewRow();
                // The display columns are filled by hand because a row created here gets no values
                // from the query's joins.
                drTemp["BinLocationFullDescription"] = binLocationDR.Code + " "
                    + binLocationDR.Description;
                drTemp["StockCode"] = stockDRTemp.Code;
                drTemp["StockOid"] = stockBranchDR.Stock;
                drTemp["BinLocationOid"] = binLocationOid;
                drTemp["StockFullDescription"] = stockDRTemp.Brand + " "
                    + stockDRTemp.DescriptionLineOne;
                dataSet.Tables["StockBranchBinLocation"].Rows.Add(drTemp);

                // --create dr for current row
                StockBranchBinLocationDR drRead = new StockBranchBinLocationDR(drTemp);
                drRead.StockBranch = stockBranchDR.Oid;
                drRead.BinLocation = binLocationOid;
                drRead.SortOrder = sortOrder;
                // Only a newly created bin row requests a new label; the update path above leaves
                // that field unchanged.
                drRead.NewLabelRequired = true;
                drRead.StockTakeQuantity = quantity;
                drRead.StockTakeQuantityEntered = true;
                drRead.Row["ActiveNeedsToBeSaved"] = true;
            }

            // Merge into current datatable
            dataTable.Merge(dataSet.Tables[0], true);

            // Sorting on the bin column places the merged row among the rows of its bin in the
            // grid.
            grdBinLocations.Sort(grdBinLocations.Columns["BinLocation"], System.ComponentModel.ListSortDirection.Ascending);
            grdBinLocations.Refresh();
        }

        /// <summary>
        /// Sends the entire grid table, changed rows or not, to the service and binds the table
        /// that comes back. AcceptChanges marks the returned rows unchanged, and then each
        /// ActiveNeedsToBeSaved flag is cleared so the Not Saved column empties. Errors are shown
        /// and rethrown so that HandleAccept and HandleCancel can report failure.
        /// </summary>
        private void SaveDetails()
        {
            try
            {
                // Lets get the information from the grid
                DisplayProgress("Saving Details");

                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                // Get the grid's data table
                DataTable dataTable = grdBinLocationsBindingSource.DataSource as DataTable;
               
                // Send information back
                dataTable = stockService.SetStockBranchBinLocationsGivenADataTableOfRecords(dataTable);

                // Set rows to not be active
                dataTable.AcceptChanges();
                // The grid is rebound to whichever table the service returned.
                grdBinLocationsBindingSource.DataSource = dataTable;

                foreach (DataRow dr in dataTable.Rows)
                {
                    dr["ActiveNeedsToBeSaved"] = false;
                }

                DisplayProgress("Save Complete");
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				throw;
			}

		}

        /// <summary>
        /// Saves; the result is true only if SaveDetails finished without throwing.
        /// </summary>
        public override bool HandleAccept()
        {
            bool successful = false;
            
            try
            {
                SaveDetails();
                successful = true;
            }
            catch (Exception ex)
            {
                successful = false;
                StatusStripText = ex.Message;
            }

            return successful;
        }

		/// <summary>
		/// Cancel saves the same way as Accept and returns false if the save fails.
		/// </summary>
		public override bool HandleCancel()
		{
            bool successful = false;
            
            try
            {
                SaveDetails();
                successful = true;
            }
            catch (Exception ex)
            {
                successful = false;
                StatusStripText = ex.Message;
            }

            return successful;
        }

        /// <summary>
        /// Changing the bin or the Not Entered switch filters the grid again and reloads the
        /// quantity box for the first row it selects.
        /// </summary>
        private void comboBox_BinLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            filterGrid();
            refreshQuantity();
        }

        private void switchEdit_NotEntered_CheckedChanged(object sender, EventArgs e)
        {
            filterGrid();
            refreshQuantity();
        }

        /// <summary>
        /// Keywords are applied when the box loses focus, not on each key press.
        /// </summary>
        private void upperCaseEdit_StockKeywords_Leave(object sender, EventArgs e)
        {
            filterGrid();
        }

        /// <summary>
        /// Rebuilds the binding source Filter from the three filter controls and selects the first
        /// visible row. Example with no bin or switch condition: "RED BOLT" becomes
        /// "(StockFullDescription LIKE '%RED%' AND StockFullDescription LIKE '%BOLT%')", so every
        /// word must appear in the description.
        /// </summary>
        private void filterGrid()
        {
            // Get bin location
            int tempIndex = comboBox_BinLocation.SelectedIndex;
            // Reads the Oid by combo index, which depends on the combo listing BinLocationList
            // rows in table order.
            int binLocationOid = (int) BinLocationList.Rows[tempIndex]["BinLocationOid"];

            string strFilter = "";
            if (binLocationOid != -1)
            {
                strFilter += " BinLocation = " + binLocationOid;
            }

            // Handle switch
            if (switchEdit_NotEntered.Checked)
            {
                // The entered flag is a bool column, and comparing it with false keeps only rows
                // that are still false.
                strFilter = HelperString.AddWithAnd(strFilter, "StockTakeQuantityEntered = false");
            }

            // Get stock keywords
            string keywordString = upperCaseEdit_StockKeywords.Text;
            if (!string.IsNullOrEmpty(keywordString))
            {
                // The text is split on single spaces, so two spaces in a row give an empty word,
                // whose pattern '%%' matches any non-null description.
                string [] SplitStr = keywordString.Split(' ');
                strFilter += "AND (";
                foreach (string keyword in SplitStr)
                {
                    strFilter = strFilter + "StockFullDescription LIKE '%" + EscapeLikeValue(keyword) + "%'";
                    strFilter += " AND ";
                }
                // Removes the trailing " AND " left after the last keyword.
                strFilter = strFilter.Remove(strFilter.Length - " AND ".Length);
                // When no earlier condition exists, the string begins with "AND (", and cutting
                // its first four characters leaves the filter starting at the parenthesis.
                if (strFilter.StartsWith("AND ("))
                {
                    strFilter = strFilter.Remove(0, 4);
                }
                strFilter += ")";
            }
            
            // Show new results
            grdBinLocationsBindingSource.Filter = strFilter;

            grdBinLocations.ClearSelection();
            grdBinLocations.Focus();

            // When no rows match, nothing is selected, and Next and Zero Bin then return early.
            if( grdBinLocations.Rows.Count == 0 )
                return;

            // The first cell is selected here so that Next, Zero Bin and refreshQuantity, which
            // read SelectedRows, have a row to act on.
            grdBinLocations.CurrentCell = grdBinLocations[0, 0];
            grdBinLocations.CurrentCell.Selected = true;
        }

        /// <summary>
        /// Makes a keyword literal inside a DataColumn LIKE pattern: the wildcards and brackets are
        /// each wrapped in brackets, and a single quote is doubled for the quoted string. Example:
        /// "50%" becomes "50[%]" and "2'X4" becomes "2''X4".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder escaped = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    escaped.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    escaped.Append("''");
                }
                else
                {
                    escaped.Append(c);
                }
            }
            return escaped.ToString();
        }
	}
}
