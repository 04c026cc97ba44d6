/*
 * Shows the supplier payable contracts for one stock item in a dialog and lets the user pick one.
 * On load it either shows a table the caller passed in or, when given StockOid, gets the stock row
 * and its valid contracts from services. Those services fill the read-only cost displays and
 * decide whether to hide the price warning label. The grid reads through a binding source, is
 * sorted by nett price ascending, and is filtered by the contract type chosen in the combo, and
 * changing the combo filters it again. Accepting stores the highlighted row in
 * PayableContractSelectedDR unless it belongs to another branch, and cancelling clears it. Callers
 * set StockOid or PayableContractPassedInDataTable, and optionally BranchOid, before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security;
using System.Windows.Forms;
using System.Net.Mail;

namespace Veldazo
{
    /// <summary>
    /// Summary description for PayableContractSelectionForm.
    /// </summary>
    public class PayableContractSelectionForm : Veldazo.BaseEditForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridViewBase dataGridViewBase_PayableContract;
        private MemoEdit memoEdit1;
        private PriceEdit priceEdit_StandardCost;
        private PriceEdit priceEdit_LastBuyCost;
        private PriceEdit priceEdit_NegotiatedCost;
        private PriceEdit priceEdit_LastReeiptCost;
        private BaseCombo baseCombo_ContractType;
        private Label label_NormalBuyWarning;
        private Label label7;
        private Label label8;
        private Label label24;
        private Label label11;
        private Label label22;
        private Label label33;
        private BindingSource bindingSource_Stock;
        private BindingSource bindingSource_PayableContract;
        private GeneralTextEdit generalTextEdit1;
        private Label label1;
        private DataGridViewTextBoxColumn PayableAccountDescription;
        private DataGridViewTextBoxColumn SupplierContractRef;
        private DataGridViewTextBoxColumn InternalNotes;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn BranchCode;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn DiscountPercent;
        private DataGridViewTextBoxColumn NettPrice;
        private DataGridViewTextBoxColumn MinimumOrderQuantity;
        private DataGridViewTextBoxColumn DetailsOfContract;

        /// <summary>
        /// Must be non-zero whenever PayableContractPassedInDataTable is null, otherwise Load
        /// throws.
        /// </summary>
        public int StockOid;
        /// <summary>
        /// Zero or negative turns off the branch check in HandleAccept.
        /// </summary>
        public int BranchOid;
        /// <summary>
        /// When set, it is shown as it is and no stock data is fetched, so the stock displays stay
        /// unbound and the warning label is never evaluated.
        /// </summary>
        public DataTable PayableContractPassedInDataTable;
        /// <summary>
        /// The chosen contract, filled by HandleAccept and set to null by HandleCancel.
        /// </summary>
        public PayableContractDR PayableContractSelectedDR;
        /// <summary>
        /// The table behind the grid, taken either from the caller's table or from the contract
        /// service.
        /// </summary>
        private DataTable payableContractDT;

		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null) components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableContractSelectionForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase_PayableContract = new Veldazo.DataGridViewBase();
            this.PayableAccountDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierContractRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InternalNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NettPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinimumOrderQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailsOfContract = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memoEdit1 = new Veldazo.MemoEdit();
            this.bindingSource_Stock = new System.Windows.Forms.BindingSource(this.components);
            this.priceEdit_StandardCost = new Veldazo.PriceEdit();
            this.priceEdit_LastBuyCost = new Veldazo.PriceEdit();
            this.priceEdit_NegotiatedCost = new Veldazo.PriceEdit();
            this.priceEdit_LastReeiptCost = new Veldazo.PriceEdit();
            this.baseCombo_ContractType = new Veldazo.BaseCombo();
            this.label_NormalBuyWarning = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.bindingSource_PayableContract = new System.Windows.Forms.BindingSource(this.components);
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PayableContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Stock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_PayableContract)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(653, 454);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(553, 454);
            this.button_Accept.Text = "Select (F10)";
            // 
            // dataGridViewBase_PayableContract
            // 
            this.dataGridViewBase_PayableContract.AllowUserToAddRows = false;
            this.dataGridViewBase_PayableContract.AllowUserToDeleteRows = false;
            this.dataGridViewBase_PayableContract.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridViewBase_PayableContract.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_PayableContract.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PayableAccountDescription,
            this.SupplierContractRef,
            this.InternalNotes,
            this.Column1,
            this.Column2,
            this.BranchCode,
            this.Price,
            this.DiscountPercent,
            this.NettPrice,
            this.MinimumOrderQuantity,
            this.DetailsOfContract});
            this.dataGridViewBase_PayableContract.Location = new System.Drawing.Point(0, 137);
            this.dataGridViewBase_PayableContract.Name = "dataGridViewBase_PayableContract";
            this.dataGridViewBase_PayableContract.ReadOnly = true;
            this.dataGridViewBase_PayableContract.Size = new System.Drawing.Size(765, 324);
            this.dataGridViewBase_PayableContract.TabIndex = 0;
            this.dataGridViewBase_PayableContract.DoubleClick += new System.EventHandler(this.dataGridViewBase_PayableContract_DoubleClick);
            // 
            // PayableAccountDescription
            // 
            this.PayableAccountDescription.DataPropertyName = "PayableAccountDescription";
            this.PayableAccountDescription.HeaderText = "Supplier";
            this.PayableAccountDescription.Name = "PayableAccountDescription";
            this.PayableAccountDescription.ReadOnly = true;
            // 
            // SupplierContractRef
            // 
            this.SupplierContractRef.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.SupplierContractRef.DataPropertyName = "SupplierContractRef";
            this.SupplierContractRef.HeaderText = "Contract Ref";
            this.SupplierContractRef.Name = "SupplierContractRef";
            this.SupplierContractRef.ReadOnly = true;
            this.SupplierContractRef.Width = 92;
            // 
            // InternalNotes
            // 
            this.InternalNotes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.InternalNotes.DataPropertyName = "InternalNotes";
            this.InternalNotes.FillWeight = 200F;
            this.InternalNotes.HeaderText = "Internal Notes";
            this.InternalNotes.Name = "InternalNotes";
            this.InternalNotes.ReadOnly = true;
            this.InternalNotes.Width = 98;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Entered";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "EffectiveDate";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "Effective";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // BranchCode
            // 
            this.BranchCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.BranchCode.DataPropertyName = "BranchCode";
            this.BranchCode.FillWeight = 50F;
            this.BranchCode.HeaderText = "Brn";
            this.BranchCode.Name = "BranchCode";
            this.BranchCode.ReadOnly = true;
            this.BranchCode.Width = 48;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n3";
            this.Price.DefaultCellStyle = dataGridViewCellStyle3;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // DiscountPercent
            // 
            this.DiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.DiscountPercent.DefaultCellStyle = dataGridViewCellStyle4;
            this.DiscountPercent.HeaderText = "Disc%";
            this.DiscountPercent.Name = "DiscountPercent";
            this.DiscountPercent.ReadOnly = true;
            // 
            // NettPrice
            // 
            this.NettPrice.DataPropertyName = "NettPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n3";
            this.NettPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.NettPrice.HeaderText = "Nett Price";
            this.NettPrice.Name = "NettPrice";
            this.NettPrice.ReadOnly = true;
            // 
            // MinimumOrderQuantity
            // 
            this.MinimumOrderQuantity.DataPropertyName = "MinimumOrderQuantity";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n1";
            this.MinimumOrderQuantity.DefaultCellStyle = dataGridViewCellStyle6;
            this.MinimumOrderQuantity.HeaderText = "Min Qty";
            this.MinimumOrderQuantity.Name = "MinimumOrderQuantity";
            this.MinimumOrderQuantity.ReadOnly = true;
            // 
            // DetailsOfContract
            // 
            this.DetailsOfContract.DataPropertyName = "DetailsOfContract";
            this.DetailsOfContract.HeaderText = "Details";
            this.DetailsOfContract.Name = "DetailsOfContract";
            this.DetailsOfContract.ReadOnly = true;
            // 
            // memoEdit1
            // 
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.BackColor = System.Drawing.Color.DimGray;
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Stock, "BuyingInstructions", true));
            this.memoEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.memoEdit1.Location = new System.Drawing.Point(233, 27);
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(297, 58);
            this.memoEdit1.TabIndex = 3;
            this.memoEdit1.TabStop = false;
            // 
            // bindingSource_Stock
            // 
            this.bindingSource_Stock.DataSource = typeof(Veldazo.StockDR);
            // 
            // priceEdit_StandardCost
            // 
            this.priceEdit_StandardCost.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_StandardCost.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Stock, "StandardCostPrice", true));
            this.priceEdit_StandardCost.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_StandardCost.Location = new System.Drawing.Point(548, 27);
            this.priceEdit_StandardCost.Name = "priceEdit_StandardCost";
            this.priceEdit_StandardCost.ReadOnly = true;
            this.priceEdit_StandardCost.Size = new System.Drawing.Size(100, 20);
            this.priceEdit_StandardCost.TabIndex = 5;
            this.priceEdit_StandardCost.TabStop = false;
            // 
            // priceEdit_LastBuyCost
            // 
            this.priceEdit_LastBuyCost.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_LastBuyCost.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Stock, "LastPurchaseCostPrice", true));
            this.priceEdit_LastBuyCost.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_LastBuyCost.Location = new System.Drawing.Point(656, 26);
            this.priceEdit_LastBuyCost.Name = "priceEdit_LastBuyCost";
            this.priceEdit_LastBuyCost.ReadOnly = true;
            this.priceEdit_LastBuyCost.Size = new System.Drawing.Size(100, 20);
            this.priceEdit_LastBuyCost.TabIndex = 9;
            this.priceEdit_LastBuyCost.TabStop = false;
            // 
            // priceEdit_NegotiatedCost
            // 
            this.priceEdit_NegotiatedCost.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_NegotiatedCost.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Stock, "NegotiatedCostPrice", true));
            this.priceEdit_NegotiatedCost.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_NegotiatedCost.Location = new System.Drawing.Point(548, 65);
            this.priceEdit_NegotiatedCost.Name = "priceEdit_NegotiatedCost";
            this.priceEdit_NegotiatedCost.ReadOnly = true;
            this.priceEdit_NegotiatedCost.Size = new System.Drawing.Size(100, 20);
            this.priceEdit_NegotiatedCost.TabIndex = 7;
            this.priceEdit_NegotiatedCost.TabStop = false;
            // 
            // priceEdit_LastReeiptCost
            // 
            this.priceEdit_LastReeiptCost.BackColor = System.Drawing.Color.DimGray;
            this.priceEdit_LastReeiptCost.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Stock, "LastReceivedInCostPrice", true));
            this.priceEdit_LastReeiptCost.ForeColor = System.Drawing.Color.Magenta;
            this.priceEdit_LastReeiptCost.Location = new System.Drawing.Point(656, 65);
            this.priceEdit_LastReeiptCost.Name = "priceEdit_LastReeiptCost";
            this.priceEdit_LastReeiptCost.ReadOnly = true;
            this.priceEdit_LastReeiptCost.Size = new System.Drawing.Size(100, 20);
            this.priceEdit_LastReeiptCost.TabIndex = 11;
            this.priceEdit_LastReeiptCost.TabStop = false;
            // 
            // baseCombo_ContractType
            // 
            this.baseCombo_ContractType.DataSource = null;
            this.baseCombo_ContractType.DisplayMember = "";
            this.baseCombo_ContractType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_ContractType.Location = new System.Drawing.Point(548, 103);
            this.baseCombo_ContractType.Name = "baseCombo_ContractType";
            this.baseCombo_ContractType.ReadOnly = false;
            this.baseCombo_ContractType.Size = new System.Drawing.Size(209, 21);
            this.baseCombo_ContractType.TabIndex = 13;
            this.baseCombo_ContractType.ValueMember = "";
            // 
            // label_NormalBuyWarning
            // 
            this.label_NormalBuyWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_NormalBuyWarning.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label_NormalBuyWarning.Location = new System.Drawing.Point(8, 29);
            this.label_NormalBuyWarning.Name = "label_NormalBuyWarning";
            this.label_NormalBuyWarning.Size = new System.Drawing.Size(204, 63);
            this.label_NormalBuyWarning.TabIndex = 1;
            this.label_NormalBuyWarning.Text = "Normal Buy Price Lower than Contracts";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(548, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(225, 18);
            this.label7.TabIndex = 12;
            this.label7.Text = "Payable Contract Type";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(233, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(297, 18);
            this.label8.TabIndex = 2;
            this.label8.Text = "Stock Special Buying Instructions";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(656, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(102, 19);
            this.label24.TabIndex = 10;
            this.label24.Text = "Last Receipt Cost";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(548, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 18);
            this.label11.TabIndex = 4;
            this.label11.Text = "Standard Cost";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(656, 7);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(102, 19);
            this.label22.TabIndex = 8;
            this.label22.Text = "Last Buy Cost";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(548, 47);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(102, 18);
            this.label33.TabIndex = 6;
            this.label33.Text = "Negotiated Cost";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bindingSource_PayableContract
            // 
            this.bindingSource_PayableContract.DataSource = typeof(Veldazo.PayableContractDR);
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Stock, "FullDescription", true));
            this.generalTextEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit1.Location = new System.Drawing.Point(233, 103);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.ReadOnly = true;
            this.generalTextEdit1.Size = new System.Drawing.Size(297, 20);
            this.generalTextEdit1.TabIndex = 4;
            this.generalTextEdit1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(233, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(297, 18);
            this.label1.TabIndex = 104;
            this.label1.Text = "Stock Full Description";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayableContractSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 488);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label_NormalBuyWarning);
            this.Controls.Add(this.baseCombo_ContractType);
            this.Controls.Add(this.priceEdit_LastReeiptCost);
            this.Controls.Add(this.priceEdit_NegotiatedCost);
            this.Controls.Add(this.priceEdit_LastBuyCost);
            this.Controls.Add(this.priceEdit_StandardCost);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.dataGridViewBase_PayableContract);
            this.Name = "PayableContractSelectionForm";
            this.Text = "Payable Contract Selection";
            this.Load += new System.EventHandler(this.PayableContractSelectionForm_Load);
            this.Controls.SetChildIndex(this.dataGridViewBase_PayableContract, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.memoEdit1, 0);
            this.Controls.SetChildIndex(this.priceEdit_StandardCost, 0);
            this.Controls.SetChildIndex(this.priceEdit_LastBuyCost, 0);
            this.Controls.SetChildIndex(this.priceEdit_NegotiatedCost, 0);
            this.Controls.SetChildIndex(this.priceEdit_LastReeiptCost, 0);
            this.Controls.SetChildIndex(this.baseCombo_ContractType, 0);
            this.Controls.SetChildIndex(this.label_NormalBuyWarning, 0);
            this.Controls.SetChildIndex(this.label33, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label24, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PayableContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Stock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_PayableContract)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }		
		#endregion

        public PayableContractSelectionForm()
        {
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

            // The combo gets its default value here, before Load runs, so the cast in
            // SetFilterAndDisplayData finds an enum value on the first pass.
            baseCombo_ContractType.InitialiseComboUsingEnum(typeof(enumPayableContractTypeSelection), enumPayableContractTypeSelection.Current);
            
            // Service calls are skipped inside the designer, where no application factory exists.
            if (!DesignMode)
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManager = payableService.GetPayableManagerDR();
                List<int> viewRoles = new List<int>();
                viewRoles.Add(payableManager.ViewSecurityRole);
                viewRoles.Add(payableManager.ContractViewSecurityRole);
                viewRoles.Add(payableManager.MaintenanceSecurityRole);
                // The payable view, contract view and maintenance roles are all checked at
                // construction, before any contract data is fetched.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(viewRoles);
            }
        }

        private void PayableContractSelectionForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
            
            //Use PayableContractPassedInDataTable to display the records passed in
            if (this.PayableContractPassedInDataTable != null)
            {
                this.payableContractDT = this.PayableContractPassedInDataTable;
            }
            //Use StockOid to get the data to populate the display data with
            else
            {
                // If neither a table nor a stock id was supplied, there is nothing to show, so
                // loading stops with an exception.
                if (this.StockOid != 0)
                {
                    StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                    PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                    
                    //Get the Stock Object
                    DataSet StockDS = stockService.GetStockDataSet(false, this.StockOid, false, false, false, false, false, false, false, false);
                    // Only the first table is bound, so the stock displays show a single stock
                    // row.
                    this.bindingSource_Stock.DataSource = StockDS.Tables[0]; //Should only have 1 row

                    //Get the Contracts for the Stock
                    DataSet PayableContractDS = payableService.GetDataSetOfValidContractsForStock(this.StockOid);
                    this.payableContractDT = PayableContractDS.Tables[0];

                    //Check if Contract Warning Label should be visible
                    checkAndSetWarningLabel(PayableContractDS, StockDS);
                }
                else
                {
                    throw new Exception("PayableContractSelectionForm.Load() Called when no stock item set");
                }
            }
         
            //Set dataGridViewBase
            this.bindingSource_PayableContract.DataSource = this.payableContractDT;
            this.dataGridViewBase_PayableContract.SetDefaultsForADataGridView();
            this.dataGridViewBase_PayableContract.DataSource = this.bindingSource_PayableContract;
            // Sorting by the NettPrice column puts the cheapest contract first, and the filter
            // applied next keeps this order.
            this.dataGridViewBase_PayableContract.Sort(this.NettPrice, ListSortDirection.Ascending);
            this.SetFilterAndDisplayData();

            // The handler is attached only after the binding source has data, so earlier combo
            // changes cannot filter an unbound source.
            baseCombo_ContractType.SelectedValueChanged += new EventHandler(baseCombo_ContractType_SelectedValueChanged);
        }

        /// <summary>
        /// Compares the buy price for the stock item in Stock Dr with the contracts in a contract DS
        /// If a contract price is greater than the buy price there is currently a better buy price available.
        /// </summary>
        /// <param name="payableContractDS">Data Set continains payable contracts</param>
        /// <param name="stockDS">Data Set for a stock dr</param>
        private void checkAndSetWarningLabel(DataSet payableContractDS, DataSet stockDS)
        {
            // The stock row and the contract rows are wrapped in their DR types so that both price
            // calculations use the same stock row.
            StockDR stockDR = new StockDR(stockDS);

            //Expected buy price, where nothing is a contract.
            decimal expectedBuyPrice = stockDR.GetExpectedBestBuyPriceExcludingContracts();

            bool ShowWarning = false;
            // A zero expected price skips the comparison, leaves ShowWarning false, and so hides
            // the label.
            if (expectedBuyPrice != 0)
            {
                DataTable payableContractTable = payableContractDS.Tables[0]; //There should only be one.
                PayableContractDR payableContractDR;
                // Every row is checked with no early exit. For example, with an expected price of
                // 10.00 and contracts at 9.50 and 10.20, the 10.20 contract turns the warning on.
                // A contract at exactly 10.00 does not.
                foreach (DataRow aRow in payableContractTable.Rows)
                {
                    payableContractDR = new PayableContractDR(aRow);
                    decimal contractBuyPrice = payableContractDR.GetBuyPriceGivenAStockDR(stockDR);

                    //If a contract price is above the expected buy price show warning label.
                    if (contractBuyPrice > expectedBuyPrice)
                    {
                        ShowWarning = true;
                    }
                }
            }

            // This method only ever hides the label, so when the warning is needed it stays
            // visible as the designer set it.
            if (!ShowWarning)
            {
                label_NormalBuyWarning.Visible = false;
            }
        }

        private void SetFilterAndDisplayData()
        {
            
            //Filter
            string filterExpression = "";
            
            // The unboxing cast needs SelectedValue to hold an enumPayableContractTypeSelection. A
            // null or other type throws here.
            enumPayableContractTypeSelection contractType = (enumPayableContractTypeSelection)this.baseCombo_ContractType.SelectedValue;
            if (contractType == enumPayableContractTypeSelection.Normal)
            {
                // The filter compares the integer value of the enum, so PayableContractType must
                // be stored as that integer in the table.
                filterExpression = " PayableContractType = " + ((int)enumPayableContractTypeSelection.Normal).ToString();
            }
            else if (contractType == enumPayableContractTypeSelection.Current)
            {
                filterExpression = " PayableContractType = " + ((int)enumPayableContractTypeSelection.Current).ToString();
            }

            // Any selection other than Normal or Current leaves the expression empty, which
            // removes the filter and shows every row.
            this.bindingSource_PayableContract.Filter = filterExpression;
        }

        public override bool HandleCancel()
        {
            // Returning true lets the dialog close, and the selection is cleared so the caller can
            // tell a cancel from a pick.
            this.PayableContractSelectedDR = null;
            return true;
        }

        public override bool HandleAccept()
        {
            // Any failure, such as having no highlighted row or picking a contract for another
            // branch, ends in a status message and false, which keeps the dialog open.
            try
            {
                //Get Selected
                DataRow selectedRow = dataGridViewBase_PayableContract.GetHighlightedDataRowFromDataGridView();

                //Check that Contract is not for another Branch
                this.PayableContractSelectedDR = new PayableContractDR(selectedRow);
                
                // A branch of zero on either side means no branch restriction. For example,
                // BranchOid 3 with a contract branch of 5 is rejected, but BranchOid 3 with
                // contract branch 0 is accepted.
                if ((this.BranchOid > 0) && (this.PayableContractSelectedDR.Branch > 0) && (this.BranchOid != this.PayableContractSelectedDR.Branch))
                {
                    throw new Exception("Contract must be not be for another Branch");
                }

                return true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

            return false;
        }

        private void baseCombo_ContractType_SelectedValueChanged(object sender, EventArgs e)
        {
            SetFilterAndDisplayData();
        }

        private void dataGridViewBase_PayableContract_DoubleClick(object sender, EventArgs e)
        {
            // A double-click closes the form as if Accept had been chosen.
            this.FormCloseRequestBy = enumFormCloseRequestedBy.Accept;
            this.Close();
        }
}
}
