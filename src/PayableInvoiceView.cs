/*
 * Shows one payable invoice read-only: its header fields, its lines and its general ledger
 * analysis rows, plus a button that previews the posted GL journal. The caller sets
 * PayableInvoiceOid, and the Load handler reads it. Load then fetches the invoice row, the account
 * transaction it points to, the lines joined to stock, branch and department codes, and the
 * analysis rows joined to account, tax, branch and department codes. It binds the results to
 * read-only controls and two grids. The account transaction row is kept in a field so the journal
 * button can later read its journal number.
 */
using Veldazo.Report;
namespace Veldazo
{
    public class PayableInvoiceView : BaseEditForm
    {
        #region Global Variables
        /// <summary>
        /// Oid of the invoice to display. Set it before the form's Load event fires, because every
        /// query in Load is built from it; left at 0 the queries look for Oid 0.
        /// </summary>
        public int PayableInvoiceOid = 0;
        /// <summary>
        /// Filled during Load and read by the View Journal click handler; it stays null until Load
        /// has run.
        /// </summary>
        private AccountTransactionDR accountTransactionDR;
        #endregion


        #region Windows Control Constructors

        public PayableInvoiceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of the queries matters: the invoice row is loaded first because the
        /// transaction and analysis queries filter on its AccountTransaction value and the lines
        /// query filters on its Oid.
        /// </summary>
        private void PayableInvoiceView_Load(object sender, System.EventArgs e)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            GeneralLedgerService generalLedgerService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
            GeneralLedgerManagerDR generalLedgerManagerDR = generalLedgerService.GetGeneralLedgerManagerDR();

            // A user without the report role still sees the whole invoice; only the journal button
            // is disabled.
            if(!ClientApplicationManager.Instance.DoesUserContainSecurityRole(generalLedgerManagerDR.ReportSecurityRole))
            {
                this.button_ViewJournal.Enabled = false;
            }

            //  Get the Payable Invoice
            string sql = "SELECT * FROM PayableInvoice WHERE Oid = " + PayableInvoiceOid;
            System.Data.DataSet ds = commonService.GetDataSetFromSql(sql);
            PayableInvoiceDR payableInvoiceDR = new PayableInvoiceDR(ds);

            
            //  Get the associated accountTransactionDR;
            sql = "SELECT * FROM AccountTransaction WHERE Oid = " + payableInvoiceDR.AccountTransaction;
            System.Data.DataSet accountTransactionDS = commonService.GetDataSetFromSql(sql);
            this.accountTransactionDR = new AccountTransactionDR(accountTransactionDS);
            
            //  Populate the basic bits
            this.payableAccountLookUp1.IntValue = payableInvoiceDR.PayableAccount;
            this.branchLookUp1.IntValue = payableInvoiceDR.Branch;
            this.dateEdit1.DateTimeValue = accountTransactionDR.TransactionDate;
            this.dateEdit_Due.DateTimeValue = accountTransactionDR.DueDate;
            this.upperCaseEdit_SupplierInvoiceNo.Text = payableInvoiceDR.SupplierInvoiceNo;
            this.memoEdit1.Text = payableInvoiceDR.PurchaseOrderDetails;
            this.moneyEdit1.DecimalValue = accountTransactionDR.Amount;
            // The stored rounding amount is shown with its sign flipped, so a stored 0.03 displays
            // as -0.03.
            this.moneyEdit2.DecimalValue = -payableInvoiceDR.RoundingAmount;
            this.SetStatusPanelOid(this.PayableInvoiceOid.ToString());
            // The Oid is appended to the designer title, so invoice 42 shows "Payable Invoice View
            // 42".
            this.Text = this.Text  + " " + PayableInvoiceOid.ToString();

            //  Populate Lines
            sql = "SET CONCAT_NULL_YIELDS_NULL OFF; ";
            sql += "SELECT PayableInvoiceLine.*, "; 
            sql += " Stock.Code as StockCode, ";
            sql += " Stock.FullDescription as StockFullDescription, ";
            sql += " Branch.Code as BranchCode,  ";
            sql += " Department.Code as DepartmentCode  ";
           
            sql += " FROM PayableInvoiceLine";
            // The outer joins keep lines that have no stock item or override branch or department;
            // for those lines the joined code columns come back null.
            sql += " LEFT OUTER JOIN Stock on Stock.Oid = PayableInvoiceLine.Stock ";
            sql += " LEFT OUTER JOIN Branch on Branch.Oid = PayableInvoiceLine.OverrideBranch ";
            sql += " LEFT OUTER JOIN Department on Department.Oid = PayableInvoiceLine.OverrideDepartment ";

            sql += " WHERE PayableInvoiceLine.PayableInvoice = " + payableInvoiceDR.Oid;
          
            System.Data.DataSet payableInvoiceLineDS = commonService.GetDataSetFromSql(sql);
            System.Data.DataTable payableInvoiceLineTable = payableInvoiceLineDS.Tables[0];

            // Extra columns are added to the table before the loop, so every row already has them
            // when it is wrapped and edited below.
            PayableInvoiceLineDR.AddNonDBColumnsToTable(payableInvoiceLineTable);
            // The tax record is cached between iterations and fetched again only when a line's tax
            // Oid differs from the cached one. Lines with taxes A, A, B, A therefore cause three
            // fetches.
            TaxDR taxDR = null;
            foreach (System.Data.DataRow dataRow in payableInvoiceLineTable.Rows)
            {
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow);
                if(taxDR == null || taxDR.Oid != payableInvoiceLineDR.Tax)
                {
                    System.Data.DataSet taxDS = commonService.GetTaxDataSet(false, payableInvoiceLineDR.Tax);
                    taxDR = new TaxDR(taxDS);
                }
                payableInvoiceLineDR.SetTax(taxDR);
                payableInvoiceLineDR.Quantity = payableInvoiceLineDR.Quantity;
                // A line with a null or empty description takes the stock item's full description
                // from the joined StockFullDescription column.
                if(string.IsNullOrEmpty(payableInvoiceLineDR.Description))
                {
                    payableInvoiceLineDR.Description = HelperObject.ObjectToString(dataRow["StockFullDescription"]);
                }
            }


            this.dataGridViewBase_Lines.SetDefaultsForADataGridView();
            // The grid binds to the same table the loop just edited, so the values set on each
            // line are what the grid displays.
            this.dataGridViewBase_Lines.DataSource = payableInvoiceLineTable;
            
            //  Populate Analysis
            sql = "SELECT AccountTransactionAnalysis.*, ";
            sql += " GeneralLedgerAccount.Code as GeneralLedgerAccountCode, ";
            sql += " GeneralLedgerAccount.Description as GeneralLedgerAccountDescription, ";
            // The analysis rows have no stored excluding-tax figure, so the query derives one: an
            // Amount of 115.00 with TaxAmount1 of 15.00 gives 100.00. The analysis grid's
            // excluding-tax column binds to this alias.
            sql += " AccountTransactionAnalysis.Amount - AccountTransactionAnalysis.TaxAmount1 as ExcludingTaxAmount, ";
            sql += " Branch.Code as BranchCode, ";
            sql += " Department.Code as DepartmentCode, ";
            sql += " V7Tax.Code as TaxCode ";
            
            sql += " FROM AccountTransactionAnalysis";
            sql += " LEFT OUTER JOIN GeneralLedgerAccount on GeneralLedgerAccount.Oid = AccountTransactionAnalysis.GeneralLedgerAccount ";
            sql += " LEFT OUTER JOIN V7Tax on V7Tax.Oid = AccountTransactionAnalysis.Tax ";
            sql += " LEFT OUTER JOIN Branch on Branch.Oid = AccountTransactionAnalysis.OverrideBranch ";
            sql += " LEFT OUTER JOIN Department on Department.Oid = AccountTransactionAnalysis.OverrideDepartment ";
            sql += " WHERE AccountTransaction=" + payableInvoiceDR.AccountTransaction;

            System.Data.DataSet dataSet = commonService.GetDataSetFromSql(sql);
            System.Data.DataTable payableInvoiceAnalysisTable = dataSet.Tables[0];

            this.dataGridViewBase_Analysis.SetDefaultsForADataGridView();
            this.dataGridViewBase_Analysis.DataSource = payableInvoiceAnalysisTable;
        }

        #endregion


        #region Handle Methods

        /// <summary>
        /// The form only displays data, so accepting saves nothing and always succeeds; the
        /// designer also hides the Accept button.
        /// </summary>
        public override bool HandleAccept()
        {
            return true;
        }

        /// <summary>
        /// Cancel always lets the form close.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// A GeneralLedgerJournal value of 0 is treated as not posted. That case is thrown so that
        /// the catch block shows the message in the status strip, just like a failure while
        /// building the report. The finally block puts the cursor back to normal in every case.
        /// </summary>
        private void button_ViewJournal_Click(object sender, System.EventArgs e)
        {
            try
            {
                if(this.accountTransactionDR.GeneralLedgerJournal == 0)
                {
                    throw new System.Exception("Payable invoice has not been posted to the GL");
                }

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                Report.GeneralLedgerJournalReport generalLedgerJournalReport = new Report.GeneralLedgerJournalReport();
                generalLedgerJournalReport.JournalNumber = this.accountTransactionDR.GeneralLedgerJournal;
                generalLedgerJournalReport.Instigator = enumGeneralLedgerJournalInstigatorSelector.Undefined;
                // Init is called after JournalNumber and Instigator are set and before
                // ShowPreview.
                generalLedgerJournalReport.Init();
                generalLedgerJournalReport.ShowPreview();
            }
            catch(System.Exception exception)
            {
                this.StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion


        #region Windows Forms Generated Code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Builds a layout where every input control is read-only and the Accept button is hidden.
        /// Each grid column binds through its DataPropertyName to a column name produced in Load,
        /// such as StockCode, DepartmentCode, TaxCode or ExcludingTaxAmount. If a query alias is
        /// renamed, the matching column must be renamed too, or that column will show nothing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.dateEdit_Due = new Veldazo.DateEdit();
            this.upperCaseEdit_SupplierInvoiceNo = new Veldazo.UpperCaseEdit();
            this.memoEdit1 = new Veldazo.MemoEdit();
            this.moneyEdit1 = new Veldazo.MoneyEdit();
            this.dataGridViewBase_Lines = new Veldazo.DataGridViewBase();
            this.StockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountedPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IncludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalulatedLocalCurrencyUnitCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewBase_Analysis = new Veldazo.DataGridViewBase();
            this.OverrideBranchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeneralLedgerAccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeneralLedgerAccountDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.moneyEdit2 = new Veldazo.MoneyEdit();
            this.button_ViewJournal = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Analysis)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(690, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(590, 526);
            this.button_Accept.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(424, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "Associated Purchase Order Details";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 89);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(103, 20);
            this.label11.TabIndex = 4;
            this.label11.Text = "Date";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(424, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 20);
            this.label10.TabIndex = 8;
            this.label10.Text = "Supplier Invoice No";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(685, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "Amount";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(141, 89);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 20);
            this.label8.TabIndex = 6;
            this.label8.Text = "Due Date";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Payable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(12, 29);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = true;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(356, 20);
            this.payableAccountLookUp1.TabIndex = 1;
            this.payableAccountLookUp1.Value = 0;
            // 
            // dateEdit1
            // 
            this.dateEdit1.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit1.Location = new System.Drawing.Point(12, 109);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.ReadOnly = true;
            this.dateEdit1.Size = new System.Drawing.Size(103, 20);
            this.dateEdit1.TabIndex = 5;
            this.dateEdit1.TabStop = false;
            // 
            // dateEdit_Due
            // 
            this.dateEdit_Due.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit_Due.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit_Due.Location = new System.Drawing.Point(141, 109);
            this.dateEdit_Due.Name = "dateEdit_Due";
            this.dateEdit_Due.ReadOnly = true;
            this.dateEdit_Due.Size = new System.Drawing.Size(103, 20);
            this.dateEdit_Due.TabIndex = 7;
            this.dateEdit_Due.TabStop = false;
            // 
            // upperCaseEdit_SupplierInvoiceNo
            // 
            this.upperCaseEdit_SupplierInvoiceNo.BackColor = System.Drawing.Color.DimGray;
            this.upperCaseEdit_SupplierInvoiceNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierInvoiceNo.ForeColor = System.Drawing.Color.Magenta;
            this.upperCaseEdit_SupplierInvoiceNo.Location = new System.Drawing.Point(424, 29);
            this.upperCaseEdit_SupplierInvoiceNo.Name = "upperCaseEdit_SupplierInvoiceNo";
            this.upperCaseEdit_SupplierInvoiceNo.ReadOnly = true;
            this.upperCaseEdit_SupplierInvoiceNo.Size = new System.Drawing.Size(190, 20);
            this.upperCaseEdit_SupplierInvoiceNo.TabIndex = 9;
            // 
            // memoEdit1
            // 
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.BackColor = System.Drawing.Color.DimGray;
            this.memoEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.memoEdit1.Location = new System.Drawing.Point(424, 69);
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(358, 20);
            this.memoEdit1.TabIndex = 10;
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit1.Location = new System.Drawing.Point(685, 29);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.ReadOnly = true;
            this.moneyEdit1.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit1.TabIndex = 13;
            this.moneyEdit1.TabStop = false;
            // 
            // dataGridViewBase_Lines
            // 
            this.dataGridViewBase_Lines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_Lines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Lines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockCode,
            this.StockDescription,
            this.BranchCode,
            this.Column2,
            this.Quantity,
            this.Price,
            this.DiscountPercent,
            this.DiscountedPrice,
            this.ExcludingTaxAmount,
            this.IncludingTaxAmount,
            this.CalulatedLocalCurrencyUnitCost});
            this.dataGridViewBase_Lines.Location = new System.Drawing.Point(0, 151);
            this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
            this.dataGridViewBase_Lines.Size = new System.Drawing.Size(792, 250);
            this.dataGridViewBase_Lines.TabIndex = 14;
            // 
            // StockCode
            // 
            this.StockCode.DataPropertyName = "StockCode";
            this.StockCode.HeaderText = "Stock";
            this.StockCode.Name = "StockCode";
            // 
            // StockDescription
            // 
            this.StockDescription.DataPropertyName = "Description";
            this.StockDescription.FillWeight = 300F;
            this.StockDescription.HeaderText = "Description";
            this.StockDescription.Name = "StockDescription";
            // 
            // BranchCode
            // 
            this.BranchCode.DataPropertyName = "BranchCode";
            this.BranchCode.HeaderText = "Override Branch";
            this.BranchCode.Name = "BranchCode";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "DepartmentCode";
            this.Column2.HeaderText = "Override Dept";
            this.Column2.Name = "Column2";
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n1";
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n3";
            this.Price.DefaultCellStyle = dataGridViewCellStyle2;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            // 
            // DiscountPercent
            // 
            this.DiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.DiscountPercent.DefaultCellStyle = dataGridViewCellStyle3;
            this.DiscountPercent.HeaderText = "Disc%";
            this.DiscountPercent.Name = "DiscountPercent";
            // 
            // DiscountedPrice
            // 
            this.DiscountedPrice.DataPropertyName = "DiscountedPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n3";
            this.DiscountedPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.DiscountedPrice.HeaderText = "Discounted Price";
            this.DiscountedPrice.Name = "DiscountedPrice";
            // 
            // ExcludingTaxAmount
            // 
            this.ExcludingTaxAmount.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.ExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle5;
            this.ExcludingTaxAmount.HeaderText = "ExcludingTaxAmount";
            this.ExcludingTaxAmount.Name = "ExcludingTaxAmount";
            // 
            // IncludingTaxAmount
            // 
            this.IncludingTaxAmount.DataPropertyName = "IncludingTaxAmount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.IncludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.IncludingTaxAmount.HeaderText = "IncludingTaxAmount";
            this.IncludingTaxAmount.Name = "IncludingTaxAmount";
            // 
            // CalulatedLocalCurrencyUnitCost
            // 
            this.CalulatedLocalCurrencyUnitCost.DataPropertyName = "CalulatedLocalCurrencyUnitCost";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n3";
            this.CalulatedLocalCurrencyUnitCost.DefaultCellStyle = dataGridViewCellStyle7;
            this.CalulatedLocalCurrencyUnitCost.HeaderText = "Calculated LCU Cost";
            this.CalulatedLocalCurrencyUnitCost.Name = "CalulatedLocalCurrencyUnitCost";
            // 
            // dataGridViewBase_Analysis
            // 
            this.dataGridViewBase_Analysis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_Analysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Analysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OverrideBranchCode,
            this.Column1,
            this.GeneralLedgerAccountCode,
            this.GeneralLedgerAccountDescription,
            this.AExcludingTaxAmount,
            this.TaxCode,
            this.TaxAmount1,
            this.Amount});
            this.dataGridViewBase_Analysis.Location = new System.Drawing.Point(0, 407);
            this.dataGridViewBase_Analysis.Name = "dataGridViewBase_Analysis";
            this.dataGridViewBase_Analysis.Size = new System.Drawing.Size(792, 113);
            this.dataGridViewBase_Analysis.TabIndex = 15;
            // 
            // OverrideBranchCode
            // 
            this.OverrideBranchCode.DataPropertyName = "BranchCode";
            this.OverrideBranchCode.HeaderText = "Override Branch";
            this.OverrideBranchCode.Name = "OverrideBranchCode";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "DepartmentCode";
            this.Column1.HeaderText = "Override Dept";
            this.Column1.Name = "Column1";
            // 
            // GeneralLedgerAccountCode
            // 
            this.GeneralLedgerAccountCode.DataPropertyName = "GeneralLedgerAccountCode";
            this.GeneralLedgerAccountCode.HeaderText = "G/L Code";
            this.GeneralLedgerAccountCode.Name = "GeneralLedgerAccountCode";
            // 
            // GeneralLedgerAccountDescription
            // 
            this.GeneralLedgerAccountDescription.DataPropertyName = "GeneralLedgerAccountDescription";
            this.GeneralLedgerAccountDescription.HeaderText = "G/L Account Description";
            this.GeneralLedgerAccountDescription.Name = "GeneralLedgerAccountDescription";
            // 
            // AExcludingTaxAmount
            // 
            this.AExcludingTaxAmount.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n2";
            this.AExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle8;
            this.AExcludingTaxAmount.HeaderText = "Excluding Tax Amount";
            this.AExcludingTaxAmount.Name = "AExcludingTaxAmount";
            // 
            // TaxCode
            // 
            this.TaxCode.DataPropertyName = "TaxCode";
            this.TaxCode.HeaderText = "Tax Code";
            this.TaxCode.Name = "TaxCode";
            // 
            // TaxAmount1
            // 
            this.TaxAmount1.DataPropertyName = "TaxAmount1";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "n2";
            this.TaxAmount1.DefaultCellStyle = dataGridViewCellStyle9;
            this.TaxAmount1.HeaderText = "Tax Amount";
            this.TaxAmount1.Name = "TaxAmount1";
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "n2";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle10;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(356, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(12, 69);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = true;
            this.branchLookUp1.Size = new System.Drawing.Size(356, 20);
            this.branchLookUp1.TabIndex = 3;
            this.branchLookUp1.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(265, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 20);
            this.label4.TabIndex = 103;
            this.label4.Text = "Rounding Amount";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit2
            // 
            this.moneyEdit2.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit2.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit2.Location = new System.Drawing.Point(268, 109);
            this.moneyEdit2.Name = "moneyEdit2";
            this.moneyEdit2.ReadOnly = true;
            this.moneyEdit2.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit2.TabIndex = 104;
            this.moneyEdit2.TabStop = false;
            // 
            // button_ViewJournal
            // 
            this.button_ViewJournal.Location = new System.Drawing.Point(424, 109);
            this.button_ViewJournal.Name = "button_ViewJournal";
            this.button_ViewJournal.Size = new System.Drawing.Size(143, 23);
            this.button_ViewJournal.TabIndex = 11;
            this.button_ViewJournal.Text = "View GL Journal";
            this.button_ViewJournal.UseVisualStyleBackColor = true;
            this.button_ViewJournal.Click += new System.EventHandler(this.button_ViewJournal_Click);
            // 
            // PayableInvoiceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_ViewJournal);
            this.Controls.Add(this.moneyEdit2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridViewBase_Analysis);
            this.Controls.Add(this.dataGridViewBase_Lines);
            this.Controls.Add(this.moneyEdit1);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.upperCaseEdit_SupplierInvoiceNo);
            this.Controls.Add(this.dateEdit_Due);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayableInvoiceView";
            this.Text = "Payable Invoice View";
            this.Load += new System.EventHandler(this.PayableInvoiceView_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.dateEdit_Due, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupplierInvoiceNo, 0);
            this.Controls.SetChildIndex(this.memoEdit1, 0);
            this.Controls.SetChildIndex(this.moneyEdit1, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_Lines, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_Analysis, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.moneyEdit2, 0);
            this.Controls.SetChildIndex(this.button_ViewJournal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Analysis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private PayableAccountLookUp payableAccountLookUp1;
        private DateEdit dateEdit1;
        private DateEdit dateEdit_Due;
        private UpperCaseEdit upperCaseEdit_SupplierInvoiceNo;
        private MemoEdit memoEdit1;
        private MoneyEdit moneyEdit1;
        private DataGridViewBase dataGridViewBase_Lines;
        private DataGridViewBase dataGridViewBase_Analysis;
        private System.Windows.Forms.Label label3;
        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label4;
        private MoneyEdit moneyEdit2;
        /// <summary>
        /// Analysis grid columns; OverrideBranchCode and Column1 bind to the BranchCode and
        /// DepartmentCode aliases from the analysis query.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn OverrideBranchCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeneralLedgerAccountCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeneralLedgerAccountDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn AExcludingTaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxAmount1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        /// <summary>
        /// Lines grid columns; StockDescription binds to the line's Description column, which Load
        /// fills from the stock description when it is blank.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountedPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludingTaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn IncludingTaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalulatedLocalCurrencyUnitCost;
        private System.Windows.Forms.Button button_ViewJournal;
    }
}
