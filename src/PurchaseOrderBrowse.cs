/*
 * Searches purchase orders. The filter controls under the results grid build a SQL SELECT from a
 * shared base query plus AND-ed conditions, run it through the common service and bind the first
 * result table to the grid. After each load, every row gets a status text column computed on the
 * client. Add, edit, copy and deliver-in open other edit forms. Their accept callbacks re-query
 * only the affected order and either copy it into the matching grid row or append it as a new row,
 * so the other loaded rows keep their state. The DataTable field keeps the currently bound results
 * so the edit callback can find rows by Oid.
 */
using System;
using System.Windows.Forms;
using System.Data;         

namespace Veldazo
{
	/// <summary>
	/// Summary description for PurchaseOrderBrowse.
	/// </summary>
	public class PurchaseOrderBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Container for designer components; Dispose releases it only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label7;

		/// <summary>
		/// Supplier filter; an IntValue of 0 means no supplier condition is added.
		/// </summary>
		private PayableAccountLookUp payableAccountLookUp1;
		/// <summary>
		/// A non-zero IntValue filters on PurchaseOrderLine.Stock, through the line join that
		/// closes the base query.
		/// </summary>
		private StockLookUp stockLookUp1;
		/// <summary>
		/// Text that must appear somewhere in a line's supplier notes followed by its stock
		/// description.
		/// </summary>
		private UpperCaseEdit upperCaseEdit_LineItem;
		private StaffLookup staffLookup1;
		/// <summary>
		/// A non-zero IntValue matches orders linked to this receivable account in any of four ways
		/// (see the UNION below).
		/// </summary>
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private BranchLookUp branchLookUp1;
		private DateEdit dateEdit_Start;
		private DateEdit dateEdit_End;
		/// <summary>
		/// Date for the missing-invoices filter; DateTime.MinValue means it is unset.
		/// </summary>
		private DateEdit dateEdit_MissingInvoices;
		private DataGridViewBase dataGridViewBase1;
		/// <summary>
		/// Space-separated keywords; every keyword must match for an order to be kept.
		/// </summary>
		public UpperCaseEdit upperCaseEdit_Keywords;
		/// <summary>
		/// Holds enumPurchaseOrderStatusSelection values; the search casts SelectedValue straight
		/// to that enum.
		/// </summary>
		public BaseCombo BaseCombo_Status;
		/// <summary>
		/// 0 leaves out TOP; any other value both limits the rows and on its own is enough to run a
		/// search.
		/// </summary>
		public IntegerEdit IntegerEdit_TopNumber;
		private System.Windows.Forms.Label label9;
        /// <summary>
        /// Prefix of a supplier delivery note that has no payable invoice yet.
        /// </summary>
        public UpperCaseEdit upperCaseEdit_NonInvoicedDeliveryNote;
        private System.Windows.Forms.Button button_DeliverIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayableAccountDescription;
        /// <summary>
        /// Bound to InternalNotes and given a larger fill weight than the other columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderedDate;
        /// <summary>
        /// Bound to a placeholder column that the SQL returns empty and setNonDBFieldsInDataSet
        /// fills in.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseOrderStatusString;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StaffCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransportDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpectedDeliveryDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalExcludingTaxAmount;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Prefix for the supplier contract reference, matched on the order header or on any of its
        /// lines.
        /// </summary>
        private UpperCaseEdit upperCaseEdit_SupContract;
        private System.Windows.Forms.Button button_CreateNewPurchaseOrder;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// When checked, the search appends the restriction built from the staff reporting branch
        /// table.
        /// </summary>
        public SwitchEdit switchEdit_StaffReportingBranch;
        /// <summary>
        /// When checked, the search appends the restriction built from the staff input branch
        /// table; the Load handler checks it.
        /// </summary>
        public SwitchEdit switchEdit_StaffInputBranch;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseOrderBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.stockLookUp1 = new Veldazo.StockLookUp();
            this.upperCaseEdit_LineItem = new Veldazo.UpperCaseEdit();
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.dateEdit_Start = new Veldazo.DateEdit();
            this.dateEdit_End = new Veldazo.DateEdit();
            this.IntegerEdit_TopNumber = new Veldazo.IntegerEdit();
            this.dateEdit_MissingInvoices = new Veldazo.DateEdit();
            this.BaseCombo_Status = new Veldazo.BaseCombo();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayableAccountDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchaseOrderStatusString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StaffCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransportDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpectedDeliveryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.upperCaseEdit_NonInvoicedDeliveryNote = new Veldazo.UpperCaseEdit();
            this.button_DeliverIn = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.upperCaseEdit_SupContract = new Veldazo.UpperCaseEdit();
            this.button_CreateNewPurchaseOrder = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.switchEdit_StaffReportingBranch = new Veldazo.SwitchEdit();
            this.switchEdit_StaffInputBranch = new Veldazo.SwitchEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(380, 526);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(482, 526);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(686, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(584, 526);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(686, 324);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 54);
            this.label8.TabIndex = 25;
            this.label8.Text = "Delivery Notes received up to date ( Missing Invoices )";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.Location = new System.Drawing.Point(686, 398);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 20);
            this.label13.TabIndex = 23;
            this.label13.Text = "Top Number";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(5, 318);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Keywords (Code,  Internal Notes,  Last Supplier Delivery Note)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Location = new System.Drawing.Point(380, 317);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 20);
            this.label10.TabIndex = 27;
            this.label10.Text = "Staff";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(380, 478);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(359, 20);
            this.label4.TabIndex = 23;
            this.label4.Text = "Line item description";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(380, 397);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(239, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(380, 357);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(239, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "Receivable Account";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.Location = new System.Drawing.Point(380, 438);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 20);
            this.label11.TabIndex = 19;
            this.label11.Text = "Start Date";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.Location = new System.Drawing.Point(479, 438);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 20);
            this.label12.TabIndex = 21;
            this.label12.Text = "End Date";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(5, 398);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(194, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "Supplier (Payable Account)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(5, 438);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(359, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Stock";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.Location = new System.Drawing.Point(204, 398);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 20);
            this.label7.TabIndex = 7;
            this.label7.Text = "Branch";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(5, 338);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(359, 20);
            this.upperCaseEdit_Keywords.TabIndex = 2;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(5, 418);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(194, 20);
            this.payableAccountLookUp1.TabIndex = 6;
            this.payableAccountLookUp1.Value = 0;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new System.Drawing.Point(5, 458);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(359, 20);
            this.stockLookUp1.TabIndex = 10;
            this.stockLookUp1.Value = 0;
            // 
            // upperCaseEdit_LineItem
            // 
            this.upperCaseEdit_LineItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_LineItem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_LineItem.Location = new System.Drawing.Point(380, 498);
            this.upperCaseEdit_LineItem.Name = "upperCaseEdit_LineItem";
            this.upperCaseEdit_LineItem.Size = new System.Drawing.Size(359, 20);
            this.upperCaseEdit_LineItem.TabIndex = 24;
            // 
            // staffLookup1
            // 
            this.staffLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(380, 337);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(239, 20);
            this.staffLookup1.TabIndex = 14;
            this.staffLookup1.Value = 0;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(380, 377);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(239, 20);
            this.receivableAccountLookUp1.TabIndex = 16;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(204, 418);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(160, 20);
            this.branchLookUp1.TabIndex = 8;
            this.branchLookUp1.Value = 0;
            // 
            // dateEdit_Start
            // 
            this.dateEdit_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_Start.Location = new System.Drawing.Point(380, 458);
            this.dateEdit_Start.Name = "dateEdit_Start";
            this.dateEdit_Start.Size = new System.Drawing.Size(90, 20);
            this.dateEdit_Start.TabIndex = 20;
            // 
            // dateEdit_End
            // 
            this.dateEdit_End.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_End.Location = new System.Drawing.Point(482, 458);
            this.dateEdit_End.Name = "dateEdit_End";
            this.dateEdit_End.Size = new System.Drawing.Size(90, 20);
            this.dateEdit_End.TabIndex = 22;
            // 
            // IntegerEdit_TopNumber
            // 
            this.IntegerEdit_TopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IntegerEdit_TopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.IntegerEdit_TopNumber.Location = new System.Drawing.Point(686, 418);
            this.IntegerEdit_TopNumber.Name = "IntegerEdit_TopNumber";
            this.IntegerEdit_TopNumber.Size = new System.Drawing.Size(100, 20);
            this.IntegerEdit_TopNumber.TabIndex = 24;
            // 
            // dateEdit_MissingInvoices
            // 
            this.dateEdit_MissingInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_MissingInvoices.Location = new System.Drawing.Point(686, 378);
            this.dateEdit_MissingInvoices.Name = "dateEdit_MissingInvoices";
            this.dateEdit_MissingInvoices.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_MissingInvoices.TabIndex = 22;
            // 
            // BaseCombo_Status
            // 
            this.BaseCombo_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BaseCombo_Status.DataSource = null;
            this.BaseCombo_Status.DisplayMember = "";
            this.BaseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaseCombo_Status.Location = new System.Drawing.Point(380, 417);
            this.BaseCombo_Status.Name = "BaseCombo_Status";
            this.BaseCombo_Status.ReadOnly = false;
            this.BaseCombo_Status.Size = new System.Drawing.Size(239, 21);
            this.BaseCombo_Status.TabIndex = 18;
            this.BaseCombo_Status.ValueMember = "";
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.PayableAccountDescription,
            this.Column1,
            this.OrderedDate,
            this.PurchaseOrderStatusString,
            this.BranchCode,
            this.StaffCode,
            this.TransportDateTime,
            this.ExpectedDeliveryDate,
            this.TotalExcludingTaxAmount});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 302);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // PayableAccountDescription
            // 
            this.PayableAccountDescription.DataPropertyName = "PayableAccountDescription";
            this.PayableAccountDescription.HeaderText = "Supplier";
            this.PayableAccountDescription.Name = "PayableAccountDescription";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "InternalNotes";
            this.Column1.FillWeight = 250F;
            this.Column1.HeaderText = "Internal Notes";
            this.Column1.Name = "Column1";
            // 
            // OrderedDate
            // 
            this.OrderedDate.DataPropertyName = "OrderedDate";
            this.OrderedDate.HeaderText = "Ordered";
            this.OrderedDate.Name = "OrderedDate";
            // 
            // PurchaseOrderStatusString
            // 
            this.PurchaseOrderStatusString.DataPropertyName = "PurchaseOrderStatusString";
            this.PurchaseOrderStatusString.HeaderText = "Status";
            this.PurchaseOrderStatusString.Name = "PurchaseOrderStatusString";
            // 
            // BranchCode
            // 
            this.BranchCode.DataPropertyName = "BranchCode";
            this.BranchCode.HeaderText = "Branch";
            this.BranchCode.Name = "BranchCode";
            // 
            // StaffCode
            // 
            this.StaffCode.DataPropertyName = "StaffCode";
            this.StaffCode.HeaderText = "Staff";
            this.StaffCode.Name = "StaffCode";
            // 
            // TransportDateTime
            // 
            this.TransportDateTime.DataPropertyName = "TransportDateTime";
            dataGridViewCellStyle1.Format = "dd-MMM-yy HH:mm";
            dataGridViewCellStyle1.NullValue = null;
            this.TransportDateTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.TransportDateTime.HeaderText = "Sent";
            this.TransportDateTime.Name = "TransportDateTime";
            // 
            // ExpectedDeliveryDate
            // 
            this.ExpectedDeliveryDate.DataPropertyName = "ExpectedDeliveryDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.ExpectedDeliveryDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.ExpectedDeliveryDate.HeaderText = "Expected";
            this.ExpectedDeliveryDate.Name = "ExpectedDeliveryDate";
            // 
            // TotalExcludingTaxAmount
            // 
            this.TotalExcludingTaxAmount.DataPropertyName = "TotalExcludingTaxAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.TotalExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.TotalExcludingTaxAmount.HeaderText = "Total (exc)";
            this.TotalExcludingTaxAmount.Name = "TotalExcludingTaxAmount";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(5, 358);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(194, 20);
            this.label9.TabIndex = 3;
            this.label9.Text = "Non Invoiced Supplier Delivery Note";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_NonInvoicedDeliveryNote
            // 
            this.upperCaseEdit_NonInvoicedDeliveryNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_NonInvoicedDeliveryNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_NonInvoicedDeliveryNote.Location = new System.Drawing.Point(5, 378);
            this.upperCaseEdit_NonInvoicedDeliveryNote.Name = "upperCaseEdit_NonInvoicedDeliveryNote";
            this.upperCaseEdit_NonInvoicedDeliveryNote.Size = new System.Drawing.Size(194, 20);
            this.upperCaseEdit_NonInvoicedDeliveryNote.TabIndex = 4;
            // 
            // button_DeliverIn
            // 
            this.button_DeliverIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DeliverIn.Location = new System.Drawing.Point(452, 308);
            this.button_DeliverIn.Name = "button_DeliverIn";
            this.button_DeliverIn.Size = new System.Drawing.Size(144, 23);
            this.button_DeliverIn.TabIndex = 26;
            this.button_DeliverIn.Text = "Deliver In Highlighted P/O";
            this.button_DeliverIn.UseVisualStyleBackColor = true;
            this.button_DeliverIn.Click += new System.EventHandler(this.button_DeliverIn_Click);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.Location = new System.Drawing.Point(5, 478);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(359, 20);
            this.label14.TabIndex = 11;
            this.label14.Text = "Supplier Contract Ref. Begins With*";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_SupContract
            // 
            this.upperCaseEdit_SupContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_SupContract.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupContract.Location = new System.Drawing.Point(5, 498);
            this.upperCaseEdit_SupContract.Name = "upperCaseEdit_SupContract";
            this.upperCaseEdit_SupContract.Size = new System.Drawing.Size(194, 20);
            this.upperCaseEdit_SupContract.TabIndex = 12;
            // 
            // button_CreateNewPurchaseOrder
            // 
            this.button_CreateNewPurchaseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CreateNewPurchaseOrder.Location = new System.Drawing.Point(608, 308);
            this.button_CreateNewPurchaseOrder.Name = "button_CreateNewPurchaseOrder";
            this.button_CreateNewPurchaseOrder.Size = new System.Drawing.Size(178, 23);
            this.button_CreateNewPurchaseOrder.TabIndex = 103;
            this.button_CreateNewPurchaseOrder.Text = "Create New P/O from Highlighted";
            this.button_CreateNewPurchaseOrder.UseVisualStyleBackColor = true;
            this.button_CreateNewPurchaseOrder.Click += new System.EventHandler(this.button_CreateNewPurchaseOrder_Click);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.Location = new System.Drawing.Point(5, 521);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(299, 20);
            this.label15.TabIndex = 104;
            this.label15.Text = "*Start search string with % changes search to Contains";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_StaffReportingBranch
            // 
            this.switchEdit_StaffReportingBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_StaffReportingBranch.Location = new System.Drawing.Point(584, 468);
            this.switchEdit_StaffReportingBranch.Name = "switchEdit_StaffReportingBranch";
            this.switchEdit_StaffReportingBranch.Size = new System.Drawing.Size(202, 20);
            this.switchEdit_StaffReportingBranch.TabIndex = 106;
            this.switchEdit_StaffReportingBranch.Text = "Staff Reporting Branch Restriction";
            this.switchEdit_StaffReportingBranch.UseVisualStyleBackColor = true;
            // 
            // switchEdit_StaffInputBranch
            // 
            this.switchEdit_StaffInputBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_StaffInputBranch.Location = new System.Drawing.Point(584, 442);
            this.switchEdit_StaffInputBranch.Name = "switchEdit_StaffInputBranch";
            this.switchEdit_StaffInputBranch.Size = new System.Drawing.Size(202, 20);
            this.switchEdit_StaffInputBranch.TabIndex = 105;
            this.switchEdit_StaffInputBranch.Text = "Staff Input Branch Restriction";
            this.switchEdit_StaffInputBranch.UseVisualStyleBackColor = true;
            // 
            // PurchaseOrderBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.switchEdit_StaffReportingBranch);
            this.Controls.Add(this.switchEdit_StaffInputBranch);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.button_CreateNewPurchaseOrder);
            this.Controls.Add(this.upperCaseEdit_SupContract);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.button_DeliverIn);
            this.Controls.Add(this.upperCaseEdit_NonInvoicedDeliveryNote);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.BaseCombo_Status);
            this.Controls.Add(this.dateEdit_MissingInvoices);
            this.Controls.Add(this.IntegerEdit_TopNumber);
            this.Controls.Add(this.dateEdit_End);
            this.Controls.Add(this.dateEdit_Start);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.upperCaseEdit_LineItem);
            this.Controls.Add(this.stockLookUp1);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Name = "PurchaseOrderBrowse";
            this.Text = "Purchase Order Browse";
            this.Load += new System.EventHandler(this.PurchaseOrderBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.stockLookUp1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_LineItem, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.dateEdit_Start, 0);
            this.Controls.SetChildIndex(this.dateEdit_End, 0);
            this.Controls.SetChildIndex(this.IntegerEdit_TopNumber, 0);
            this.Controls.SetChildIndex(this.dateEdit_MissingInvoices, 0);
            this.Controls.SetChildIndex(this.BaseCombo_Status, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_NonInvoicedDeliveryNote, 0);
            this.Controls.SetChildIndex(this.button_DeliverIn, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupContract, 0);
            this.Controls.SetChildIndex(this.button_CreateNewPurchaseOrder, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.switchEdit_StaffInputBranch, 0);
            this.Controls.SetChildIndex(this.switchEdit_StaffReportingBranch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Table bound by the last search or add callback. EditCompleteCallback scans its rows to
		/// find the one to refresh.
		/// </summary>
		private System.Data.DataTable DataTable ;
   
		/// <summary>
		/// Constructor
		/// </summary>
		public PurchaseOrderBrowse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// NotSelected is the starting value, so the first search adds no status condition.
			BaseCombo_Status.InitialiseComboUsingEnum(typeof(enumPurchaseOrderStatusSelection), enumPurchaseOrderStatusSelection.NotSelected);
		}

		/// <summary>
		/// GetBaseSelectSql
		/// </summary>
		/// <returns></returns>
		private string GetBaseSelectSql(int topNumber)
		{ 
			// The setting covers the whole batch, so the line-item filter's SupplierNotes + Stock
			// description concatenation does not turn NULL when one part is NULL.
			string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT "; // protection against possible null string concatenation
			// The PurchaseOrderLine join at the end returns one row per line, so DISTINCT folds
			// them back into one row per order.
			sql += " DISTINCT ";  //added to stop multiple rows appearing due to SalesOrder line joins in Invoice..
			// For example, 50 gives "SELECT DISTINCT TOP 50 PurchaseOrder.Oid ..."; 0 leaves TOP
			// out.
			if (topNumber!= 0)
			{
				sql += " TOP "+topNumber;
			}
			sql += " PurchaseOrder.Oid ,PurchaseOrder.Code, "; // Don't consider blank code as alias as may cause problem with dotNET database sources
			sql += " (Entity.Description + ' - ' + Account.Description) AS PayableAccountDescription, " ;
			sql += " Branch.Code AS BranchCode , Staff.Code AS StaffCode, " ;
			sql += " PurchaseOrder.OrderDate AS OrderedDate, " ;
			sql += " PurchaseOrder.PurchaseOrderStatus AS PurchaseOrderStatus, " ;
			// Empty placeholder, because the status text is computed on the client from the
			// numeric PurchaseOrderStatus after loading.
			sql += " '' as PurchaseOrderStatusString, " ;
			sql += " PurchaseOrder.TransportDateTime, PurchaseOrder.ExpectedDeliveryDate, " ;
			// Correlated subquery netting discount per line. For example, quantity 10 at price 5
			// with 20 percent off gives 10*5*0.8 = 40. It is NULL for an order with no lines;
			// 100.0 keeps the division from being integer division.
			sql += " (SELECT SUM(Quantity * Price * (1 - DiscountPercent / 100.0)) FROM PurchaseOrderLine WHERE (PurchaseOrder = PurchaseOrder.OID) GROUP BY PurchaseOrder) AS TotalExcludingTaxAmount,  " ;
			sql += " PurchaseOrder.InternalNotes " ;

			sql += " FROM PurchaseOrder " ;
			sql += " LEFT OUTER JOIN PayableAccount ON PurchaseOrder.PayableAccount = PayableAccount.OID " ;
			sql += " LEFT OUTER JOIN Account ON PayableAccount.OID = Account.OID " ;
			sql += " LEFT OUTER JOIN Entity ON Account.MainEntity = Entity.OID " ;
			sql += " LEFT OUTER JOIN Branch ON PurchaseOrder.Branch = Branch.OID " ;
			sql += " LEFT OUTER JOIN Staff ON PurchaseOrder.Staff = Staff.OID " ;
			// The line-item filter also relies on this join: its INNER JOIN to Stock in joinClause
			// comes after it and refers to PurchaseOrderLine.
			sql += " LEFT OUTER JOIN PurchaseOrderLine ON PurchaseOrder.OID = PurchaseOrderLine.PurchaseOrder "; // needed in case stock criteria
			// Returned with no WHERE, so each caller appends its own clause.
			return sql ;
		}
		
		/// <summary>
		/// LoadDataSetAndAssignToGrid
		/// </summary>
		public void LoadDataSetAndAssignToGrid()
		{
			string sql = GetBaseSelectSql(IntegerEdit_TopNumber.IntValue);

			Cursor = Cursors.WaitCursor; 
			
			// Set only when some filter has a value. If it stays false, no query runs, so an empty
			// form never loads every order.
			bool defaultCriteria = false ;
			// use an always true condition because extra criteria are appended using AND
			string whereClause = " WHERE PurchaseOrder.OID is not null ";
			// Joins collect here apart from the conditions, because they must be appended before
			// the WHERE text.
			string joinClause = "";   

			if(!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keywordsString = HelperString.SqlSafe(upperCaseEdit_Keywords.Text);
				// For example, "RED PUMP" adds two conditions, like '%RED%' and like '%PUMP%', on
				// the combined code, number, notes and delivery note text. All words must appear,
				// in any order.
				for(int i=0;i < HelperString.FieldCount(keywordsString,' ');i++)
				{
					string keyword = HelperString.Field(keywordsString,i,' ');
					whereClause +=  " AND coalesce(PurchaseOrder.Code,'') +' '+ coalesce(PurchaseOrder.PurchaseOrderNo,'') +' '+ coalesce(PurchaseOrder.InternalNotes,'') +' '+ coalesce(PurchaseOrder.LastSupplierDeliveryNote,'') like '%"+keyword+"%' ";
				} 
				defaultCriteria = true ;
			} 

			// The restriction text comes from StaffInputBranchDR and is appended as it is; both
			// switches can be on together.
			if(switchEdit_StaffInputBranch.Checked)
			{
				whereClause += StaffInputBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffInputBranchDT);
			}
			if(switchEdit_StaffReportingBranch.Checked)
			{
				whereClause += StaffInputBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffReportingBranchDT);
			}

			if(!string.IsNullOrEmpty(upperCaseEdit_NonInvoicedDeliveryNote.Text))
			{
				string noninvoicedDNote = HelperString.SqlSafe(upperCaseEdit_NonInvoicedDeliveryNote.Text);
				// Keeps orders that have an uninvoiced delivery note whose supplier note begins
				// with the entered text.
				whereClause +=  "AND PurchaseOrder.OID in (SELECT PurchaseOrder FROM DeliveryNote WHERE PayableInvoice is null and SupplierDeliveryNote like '"+noninvoicedDNote+"%' ) ";
				defaultCriteria = true ;
			}

			// The lookups use 0 to mean unset, so each one adds a condition only for a chosen
			// record.
			if (payableAccountLookUp1.IntValue != 0)
			{
				defaultCriteria = true ;
				whereClause += " AND PurchaseOrder.PayableAccount = "+ payableAccountLookUp1.IntValue ;
			}
			if (branchLookUp1.IntValue != 0)
			{
				defaultCriteria = true ;
				whereClause += " AND PurchaseOrder.Branch = "+ branchLookUp1.IntValue ;
			}
			if (stockLookUp1.IntValue != 0)
			{
				defaultCriteria = true ;
				// An order matches if any of its lines is this stock; DISTINCT stops one order
				// showing once per matching line.
				whereClause += " AND PurchaseOrderLine.Stock = "+ stockLookUp1.IntValue ;
			}
			if (staffLookup1.IntValue != 0)
			{
				defaultCriteria = true ;
				whereClause += " AND PurchaseOrder.Staff = "+ staffLookup1.IntValue ;
			}
			// NotSelected adds nothing; the other choices compare PurchaseOrderStatus numerically,
			// so they depend on the numeric order of enumPurchaseOrderStatus.
			enumPurchaseOrderStatusSelection statusSelected = (enumPurchaseOrderStatusSelection) BaseCombo_Status.SelectedValue;
			if(statusSelected != enumPurchaseOrderStatusSelection.NotSelected)
			{
				defaultCriteria = true ;
				// Every status below Invoiced.
				if(statusSelected == enumPurchaseOrderStatusSelection.CompleteButNotInvoiced)  
				{
					whereClause += " AND PurchaseOrder.PurchaseOrderStatus < "+ (int) enumPurchaseOrderStatus.Invoiced ;
				}

				// From ReceivedandStocked up to, but not including, Completed.
				if(statusSelected == enumPurchaseOrderStatusSelection.Outstanding)  
				{
					whereClause += " AND PurchaseOrder.PurchaseOrderStatus < "+ (int) enumPurchaseOrderStatus.Completed ;
					whereClause += " AND PurchaseOrder.PurchaseOrderStatus >= "+ (int) enumPurchaseOrderStatus.ReceivedandStocked ;
				}
				if(statusSelected == enumPurchaseOrderStatusSelection.Open)  
				{
					whereClause += " AND PurchaseOrder.PurchaseOrderStatus = "+ (int) enumPurchaseOrderStatus.Open ;
				}
				// Every status except Completed.
				if(statusSelected == enumPurchaseOrderStatusSelection.OutstandingConfirmedAndUnconfirmed)  
				{
					whereClause += " AND PurchaseOrder.PurchaseOrderStatus <> "+ (int) enumPurchaseOrderStatus.Completed ;
				}
			}
			// DateTime.MinValue marks an unset date, which HandleClear writes back.
			if(dateEdit_Start.DateTimeValue != System.DateTime.MinValue)
			{
				defaultCriteria = true ;
				whereClause += " AND PurchaseOrder.OrderDate >= "+HelperDate.SqlSafe(dateEdit_Start.DateTimeValue);
			} 
			if(dateEdit_End.DateTimeValue != System.DateTime.MinValue)
			{
				defaultCriteria = true ;
				whereClause += " AND PurchaseOrder.OrderDate <= "+HelperDate.SqlSafe(dateEdit_End.DateTimeValue) ;
			}
			// Uses < on the next day so the whole chosen day is included. For example, picking the
			// 5th (with no time part) keeps notes received before midnight starting the 6th.
			DateTime missingInvoicesDate = dateEdit_MissingInvoices.DateTimeValue;
			if(missingInvoicesDate != System.DateTime.MinValue)
			{
				defaultCriteria = true ;
				whereClause += " AND " +
					"(exists(select DeliveryNote.Oid from dbo.DeliveryNote where " +
					"(DeliveryNote.OID is not null and (PurchaseOrder.OID = DeliveryNote.PurchaseOrder)\r\n\t\t\t\t\t"+
					"AND (DeliveryNote.PayableInvoice is null) AND (DeliveryNote.ReceivedDateTime < "+ HelperString.SqlSafe(missingInvoicesDate.AddDays(1)) +"))))";
			}
			// Four-way UNION: an allocation straight to the account, an allocation to a sales
			// order of the account, an allocation to a line of such a sales order, or the order's
			// own ReceivableAccount.
			if(receivableAccountLookUp1.IntValue != 0)
			{
				int ReceivableAccountIntValue = receivableAccountLookUp1.IntValue ;
				defaultCriteria = true;
				whereClause += " AND  PurchaseOrder.OID in ( " ;
				whereClause += "	SELECT PurchaseOrderLine.PurchaseOrder FROM PurchaseOrderLineAllocation  " ;
				whereClause += " 		LEFT JOIN PurchaseOrderLine on 	PurchaseOrderLine.OID = PurchaseOrderLineAllocation.PurchaseOrderLine " ;
				whereClause += " 		WHERE PurchaseOrderLineAllocation.ReceivableAccount = "+ReceivableAccountIntValue ;
				whereClause += " 	UNION SELECT PurchaseOrderLine.PurchaseOrder FROM PurchaseOrderLineAllocation  " ;
				whereClause += " 		LEFT JOIN PurchaseOrderLine on 	PurchaseOrderLine.OID = PurchaseOrderLineAllocation.PurchaseOrderLine " ;
				whereClause += " 		LEFT JOIN SalesOrder on SalesOrder.Oid = PurchaseOrderLineAllocation.ReceivableSalesOrder	 " ;
				whereClause += " 		WHERE SalesOrder.ReceivableAccount = "+ReceivableAccountIntValue ;
				whereClause += " 	UNION SELECT PurchaseOrder FROM PurchaseOrderLineAllocation " ;
				whereClause += " 		LEFT JOIN PurchaseOrderLine on 	PurchaseOrderLine.OID = PurchaseOrderLineAllocation.PurchaseOrderLine " ;
				whereClause += " 		LEFT JOIN SalesOrderLine on SalesOrderLine.Oid = PurchaseOrderLineAllocation.SalesOrderLine " ;
				whereClause += " 		LEFT JOIN SalesOrder on SalesOrder.Oid = SalesOrderLine.SalesOrder " ;
				whereClause += " 		WHERE SalesOrder.ReceivableAccount = "+ReceivableAccountIntValue ;
				whereClause += " 	UNION SELECT PurchaseOrder.Oid FROM PurchaseOrder " ;
				whereClause += " 		WHERE PurchaseOrder.ReceivableAccount = "+ReceivableAccountIntValue ;
				whereClause += " 	) " ;
			}
			// The trailing % makes both matches prefix matches.
			if(!string.IsNullOrEmpty(upperCaseEdit_SupContract.Text))
			{
				defaultCriteria = true ;
				string supplContract = HelperString.SqlSafe(upperCaseEdit_SupContract.Text);
				whereClause += " AND ( PurchaseOrder.SupplierContractRef like '"+supplContract+"%' OR ";
				whereClause += "  PurchaseOrder.oid in ( SELECT PurchaseOrderLine.PurchaseOrder FROM PurchaseOrderLine where PurchaseOrderLine.SupplierContractRef  like '"+supplContract+"%' ) ";
				whereClause += "  ) " ;
			}
			// Contains match. Its INNER JOIN to Stock also drops lines that have no stock.
			if(!string.IsNullOrEmpty(upperCaseEdit_LineItem.Text))
			{
				defaultCriteria = true ;
				string lineItemSC = HelperString.SqlSafe(upperCaseEdit_LineItem.Text);
				whereClause += " AND ( PurchaseOrderLine.SupplierNotes +' '+ Stock.DescriptionLineOne like '%"+lineItemSC+"%' ) ";
				joinClause += " INNER JOIN Stock on Stock.Oid = PurchaseOrderLine.Stock ";
			}
			// A top number alone runs the search. Combined with the ORDER BY below, it returns the
			// N orders with the highest Oid.
			if(IntegerEdit_TopNumber.IntValue != 0)
			{
				defaultCriteria = true ;
			}

			if(defaultCriteria)
			{
				// Joins go first, then the WHERE text, then ORDER BY; the SQL would be invalid in
				// any other order.
				sql += joinClause; 
				sql += whereClause ; 
				sql += " ORDER BY PurchaseOrder.Oid DESC ";

				CommonService commonservice = ClientApplicationManager.Instance.Factory.GetCommonService();
				var originaldataset = commonservice.GetDataSetFromSql(sql);
				DataTable = originaldataset.Tables[0]; // make class member variable so available to call back
				if(originaldataset != null)
				{
					// Fills the status text before binding, so the grid never shows the empty
					// placeholder.
					setNonDBFieldsInDataSet(originaldataset);
					dataGridViewBase1.DataSource = DataTable;
					DisplayProgress("Count: "+dataGridViewBase1.Rows.Count.ToString()); 
					// Focus goes to the grid when there are results, otherwise back to the
					// keywords box for a new search.
					if(dataGridViewBase1.Rows.Count > 0)
					{
						dataGridViewBase1.Focus() ;
					}
					else
					{		
						upperCaseEdit_Keywords.Focus() ;
					}
				}
				else
				{
					dataGridViewBase1.DataSource = null;
					upperCaseEdit_Keywords.Focus() ;
				}
			}
			else
			{
				upperCaseEdit_Keywords.Focus() ;
			}
			// Resets the cursor on both the form and the grid after the wait cursor was set above.
			Cursor = Cursors.Default;  
			dataGridViewBase1.Cursor = Cursors.Default;  
		}

		/// <summary>
		/// In lookup mode, passes the highlighted row as a PurchaseOrderDR to AcceptHandler and
		/// returns true; on an exception it shows the message and returns false. Outside lookup
		/// mode, accept opens the highlighted order for editing and returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if(InLookup)
			{
				try
				{
					// Accept for this lookup form is to pass selected row back
					if(AcceptHandler != null)
					{
						DataRow dr =  DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dr);
						AcceptHandler(purchaseOrderDR);
					}
				}
				catch (Exception ex)
				{
					StatusStripText =ex.Message;
					return false ;
				}
				return true ;
			}
			// not lookup
			HandleEdit(); 
			return false ;
		}

		/// <summary>
		/// Resets the listed filters to their unset values (empty text, 0, NotSelected, MinValue)
		/// and then searches. If no filter is left set, that search runs no query and the grid
		/// keeps its earlier rows.
		/// </summary>
		public override void HandleClear()
		{
			upperCaseEdit_Keywords.Text = "";
			upperCaseEdit_LineItem.Text = "" ;
			receivableAccountLookUp1.IntValue = 0;
			payableAccountLookUp1.IntValue = 0;
			branchLookUp1.IntValue = 0;
			staffLookup1.IntValue = 0;
			stockLookUp1.IntValue = 0 ;
			BaseCombo_Status.SelectedValue = enumPurchaseOrderStatusSelection.NotSelected ;
			dateEdit_End.DateTimeValue = System.DateTime.MinValue ;
			dateEdit_MissingInvoices.DateTimeValue = System.DateTime.MinValue ;
			dateEdit_Start.DateTimeValue = System.DateTime.MinValue ;
			IntegerEdit_TopNumber.IntValue = 0;
			HandleSearch();
		}
		public override void HandleSearch()
		{
			// Delegates to LoadDataSetAndAssignToGrid, the only place where filters become SQL.
			LoadDataSetAndAssignToGrid(); // special for purchase order
		}
		
		/// <summary>
		/// Re-runs the base query for one Oid with no TOP and none of the current filters. It adds
		/// the status text and copies the single result into browseRow. If zero rows come back,
		/// browseRow stays as it was. Either way the row is then scrolled into view.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sql = GetBaseSelectSql(0);
			sql += " WHERE PurchaseOrder.Oid="+oid+" "; // since sql only returns one record
			CommonService commonservice = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet originalDataSet = commonservice.GetDataSetFromSql(sql);
			if(originalDataSet!= null)
			{
				setNonDBFieldsInDataSet(originalDataSet);
				if(originalDataSet.Tables[0].Rows.Count == 1) // since sql only returns one record
				{ 
					DataRow selectRow = originalDataSet.Tables[0].Rows[0];
					VeldazoDR.CopyFromOneRowToAnotherRow(selectRow,browseRow);
				}
			}
			DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1,browseRow);
		}

		/// <summary>
		/// Writes each row's PurchaseOrderStatus enum text into the placeholder column in place. It
		/// returns the same table, which callers ignore.
		/// </summary>
		private  DataTable setNonDBFieldsInDataSet(DataSet ds)
		{
			DataTable dt = ds.Tables[0] ;
			foreach (DataRow dr in dt.Rows)
			{
				PurchaseOrderDR aDR = new PurchaseOrderDR(dr);
				dr["PurchaseOrderStatusString"] = aDR.PurchaseOrderStatus.ToString() ;
			}
			return dt ;
		}

		/// <summary>
		/// Accept callback for a new or copied order. The first row of the returned dataset gives
		/// the new Oid. With no table bound, it binds a table holding just that order; otherwise it
		/// appends a row and fills it from the database. Errors go to the status strip.
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				// Closing the browse form while the edit form is still open would otherwise make
				// the callback work on a disposed grid.
				if(IsDisposed)
				{
					return;
				}// could happen if user closed window before return call back
				DataSet newdataset = callBackObject as DataSet ;
				if(newdataset == null)
				{
					return ;
				}
				PurchaseOrderDR newPurchaseOrderDR = new PurchaseOrderDR(newdataset.Tables[0].Rows[0]);


				DataTable browseTable = dataGridViewBase1.DataSource as DataTable ;
				if(browseTable==null)
				{
					// for searched sql loaded grid, unstored data resulting from new form will be lost if loaded new ad hoc sql
					string sql = GetBaseSelectSql(0);
					sql += " WHERE PurchaseOrder.Oid = " + newPurchaseOrderDR.Oid ;
					CommonService commonservice = ClientApplicationManager.Instance.Factory.GetCommonService();
					DataSet dsnew = commonservice.GetDataSetFromSql(sql);
					setNonDBFieldsInDataSet(dsnew);
					DataTable = dsnew.Tables[0]; // make class member variable so available to call back
					dataGridViewBase1.DataSource = DataTable;
				}
				else
				{ // just add the new row to the grid datasource so as not to loose unstored changes elsewhere
					// The row is added to the table before it is filled, so
					// SetRowVisibleInDataGridView can find it among the grid's rows.
					DataRow browseRow = browseTable.NewRow();
					browseTable.Rows.Add(browseRow);
					browseRow["Oid"] = newPurchaseOrderDR.Oid;
					UpdateRowFromSelectQuery(newPurchaseOrderDR.Oid,browseRow);
				}
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message ;
			} 
		}
		/// <summary>
		/// The permission check runs before any form is created, so if it throws, no edit form
		/// opens and the message goes to the status strip.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				PayableService aPayableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				DataSet ds = aPayableService.GetNewPurchaseOrderDataSet();
				SecurityCrudDR.CheckCreatePermitted(ds.Tables["SecurityCrud"]);
				PurchaseOrderEdit aForm = new PurchaseOrderEdit();
				aForm.MdiParent = MdiParent;
				aForm.DataSet = ds;
				PurchaseOrderDR poDR = new PurchaseOrderDR(ds);
				// A new order with no branch gets GetFirstBranchForDay before the form is shown.
				if(poDR.Branch == 0)
				{
					poDR.Branch = ClientApplicationManager.Instance.GetFirstBranchForDay;
				}
				aForm.AcceptHandler = new Callback(AddCompleteCallback); 
				aForm.Show();
				// Focus is set after Show, once the form is visible.
				aForm.staffLookup1.Focus();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message ;
			}
		}


		/// <summary>
		/// Wraps whichever grid row is highlighted.
		/// </summary>
		private PurchaseOrderDR GetFromCurrentRow()
		{
			DataRow dr =  DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
			return new PurchaseOrderDR(dr);
		}
		/// <summary>
		/// Finds the browse row whose Oid matches the saved order and refreshes only that row. An
		/// Oid that is not in DataTable leaves the grid unchanged.
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		{
			if(IsDisposed)
			{
				return;
			}// could happen if user closed window before return call back
			try
			{
				DataSet ds = callbackObject as DataSet ;
				if(ds != null)
				{
					if(ds.Tables[0].Rows.Count>0)
					{
						// Assumes the Oid column of the returned first table holds a boxed int.
						int selectOid = (int)ds.Tables[0].Rows[0][ "Oid" ];

						foreach(DataRow browseRow in DataTable.Rows)
						{
							PurchaseOrderDR arow = new PurchaseOrderDR(browseRow);
							if(arow.Oid == selectOid)
							{
								UpdateRowFromSelectQuery(selectOid,browseRow);
								break;
							}  
						}
					}
				}
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
		/// <summary>
		/// Reloads the full order dataset for the highlighted Oid instead of using the grid row,
		/// then opens it with EditCompleteCallback as the refresh hook.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				PurchaseOrderDR arow = GetFromCurrentRow();
				if(arow==null)
				{
					throw (new Exception("Highlighted record not found to edit"));
				}
				int theOid = arow.Oid ;
				PayableService aPayableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				DataSet ds = aPayableService.GetPurchaseOrderDataSet(theOid);
				PurchaseOrderEdit aForm = new PurchaseOrderEdit();
				aForm.MdiParent = MdiParent;
				aForm.DataSet = ds;
				aForm.AcceptHandler = new Callback(EditCompleteCallback);
				aForm.MaximiseHeight = true;
				aForm.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message ;
			}
		}
		/// <summary>
		/// Never deletes. It always ends in the catch and shows the message in the status strip.
		/// </summary>
		public override void HandleDelete()
		{
			try
			{
				throw new Exception("Purchase order may not be deleted from here.  Please edit the purchase order and delete using the 'Incorrect P/O Delete' button");
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Turns on the branch lookup's input-branch restriction and the input-branch switch, so
		/// searches are restricted until the user unticks it.
		/// </summary>
		private void PurchaseOrderBrowse_Load_1(object sender, EventArgs e)
		{
			SetDefaultControlDetails(dataGridViewBase1);
			branchLookUp1.RestrictStaffInputBranch = true ;
			switchEdit_StaffInputBranch.Checked = true;
		}

		private void label1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Opens the goods-in form with its defaults loaded and shown, then sets its purchase order
		/// lookup to the highlighted order's Oid and focuses it.
		/// </summary>
		private void button_DeliverIn_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow dr =  dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				PurchaseOrderDR purchaseOrderDR =  new PurchaseOrderDR(dr);
				PayableReceiveGoodsInEdit payableDeliveryNoteEdit = new PayableReceiveGoodsInEdit();
				payableDeliveryNoteEdit.MdiParent = this.MdiParent;
				payableDeliveryNoteEdit.MaximiseHeight = true;
				payableDeliveryNoteEdit.DefaultsArePermittedOnForm = true;
				payableDeliveryNoteEdit.GetDefaults();
				payableDeliveryNoteEdit.Show();
				payableDeliveryNoteEdit.purchaseOrderLookUp1.IntValue = purchaseOrderDR.Oid ;
				payableDeliveryNoteEdit.purchaseOrderLookUp1.Focus();
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}	
		}

		/// <summary>
		/// Copies the highlighted order into a new unsaved order: supplier, qualifying internal
		/// notes and all lines. It opens the copy in the edit form, which reports back through
		/// AddCompleteCallback.
		/// </summary>
		private void button_CreateNewPurchaseOrder_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow dr =  dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				int poOIDTocopyFrom = HelperObject.ObjectToInt(dr["Oid"]);
				
				PayableService aPayableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				DataSet dsPOToCopyFrom = aPayableService.GetPurchaseOrderDataSet(poOIDTocopyFrom);
				PurchaseOrderDR poToCopyFromDR = new PurchaseOrderDR(dsPOToCopyFrom);
				// The create permission is checked against the SecurityCrud table of the source
				// order's dataset.
				SecurityCrudDR.CheckCreatePermitted(dsPOToCopyFrom.Tables["SecurityCrud"]);
				
				DataSet ds = aPayableService.GetNewPurchaseOrderDataSet();
				PurchaseOrderDR newPoDR = new PurchaseOrderDR(ds);

				newPoDR.PayableAccount = poToCopyFromDR.PayableAccount;
				// Notes starting with "FOR S/O " (in any letter case, because of ToUpper) are not
				// carried over.
				if(!string.IsNullOrEmpty(poToCopyFromDR.InternalNotes) && !poToCopyFromDR.InternalNotes.ToUpper().StartsWith("FOR S/O "))
				{
					newPoDR.InternalNotes = poToCopyFromDR.InternalNotes ; // should be phrased such that we know it was generated from PO
				}
				// copy the lines from the previous PO
				DataTable newPOLinesDT = ds.Tables["PurchaseOrderLine"];
				// New lines get the distinct non-positive Oids 0, -1, -2 and so on; three lines
				// get 0, -1 and -2.
				int newLineNextOid = 0 ;
				foreach(DataRow aPurchaseOrderLineDR in dsPOToCopyFrom.Tables["PurchaseOrderLine"].Rows)
				{
					PurchaseOrderLineDR poLineToCopyFromDR = new PurchaseOrderLineDR(aPurchaseOrderLineDR);
					DataRow newPOLineRow = newPOLinesDT.NewRow();
					newPOLinesDT.Rows.Add(newPOLineRow);
					PurchaseOrderLineDR newPOLineDR = new PurchaseOrderLineDR(newPOLineRow);
					// The whole row is copied first, so the resets that follow overwrite the
					// copied Oid, supplied quantities, parent order and expected date.
					VeldazoDR.CopyFromOneRowToAnotherRow(poLineToCopyFromDR.Row,newPOLineDR.Row);
					newPOLineRow["Oid"] = newLineNextOid ;
					newLineNextOid -- ;
					newPOLineDR.SuppliedQuantity = 0 ;
					// Nothing has been supplied on the new order, so the full ordered quantity is
					// outstanding.
					newPOLineDR.NotYetSuppliedQuantity = newPOLineDR.Quantity ;
					newPOLineDR.PurchaseOrder = 0 ;
					newPOLineDR.SuppliedQuantity = 0 ;
					newPOLineDR.ExpectedDeliveryDate = System.DateTime.MinValue;
				}

				PurchaseOrderEdit aForm = new PurchaseOrderEdit();
				aForm.DataSet = ds;
				aForm.MdiParent = this.MdiParent;
				aForm.MaximiseHeight = true;
				aForm.AcceptHandler = new Callback(AddCompleteCallback); 
				aForm.DefaultsArePermittedOnForm = true;
				aForm.GetDefaults();
				aForm.Show();
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}			
		}
	}
}
