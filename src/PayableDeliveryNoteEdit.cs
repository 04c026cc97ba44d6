/*
 * A Windows Forms dialog for editing one delivery note row. On load it clones the caller's row
 * into a one-row table bound to the header controls. It then fetches the note's lines from the
 * payable service and shows them in a grid with a built description. Accepting copies the bound
 * values back into DataRowPassed and hands that row to AcceptHandler; cancelling hands the
 * untouched row to CancelHandler. Once a payable invoice number is set, the form calls
 * SetFormReadOnly and then re-enables only the grid and the view-invoice button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Responsible for derived delivery note objects.
    /// </summary>
    public class PayableDeliveryNoteEdit : BaseEditForm
    {
        #region Instance Variables


        /// <summary>
        /// Line table from the service's delivery note data set; Load rewrites its
        /// StockFullDescription values in memory for display.
        /// </summary>
        public DataTable DeliveryNoteLineDT;

        /// <summary>
        /// Row supplied by the caller before the form loads; it is read to build the clone and the
        /// line query, and written only in HandleAccept.
        /// </summary>
        public DataRow DataRowPassed;

        /// <summary>
        /// Working clone bound through bindingSource1; the view-invoice button reads this copy, not
        /// the caller's row.
        /// </summary>
        private DataRow DataRow;
        #endregion

        /// <summary>
        /// Container that owns both binding sources; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Bound to the header controls; Load replaces its design-time type source with the cloned
        /// one-row table.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private DateEdit dateEdit_ReceivedOn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private StaffLookup staffLookup_ReceivedInBy;
        private System.Windows.Forms.Label label3;
        private BranchLookUp branchLookUp_OverrideBranch;
        private System.Windows.Forms.Label label4;
        private IntegerEdit integerEdit_PayableInvoiceNo;
        private System.Windows.Forms.Label label5;
        private UpperCaseEdit upperCaseEdit_SupplierDeliveryNoteNo;
        private System.Windows.Forms.Label label6;
        private MemoEdit memoEdit_InternalNotes;
        private Button button_ViewPayableInvoice;
        private System.Windows.Forms.Label label7;
        private UpperCaseEdit upperCaseEdit_SupplierGoodsReturnAuthority;
        private System.Windows.Forms.Label label8;
        private MemoEdit memoEdit_SupplierGoodsReturnedNotes;
        private DataGridViewBase dataGridViewBase_DeliveryNoteLines;
        /// <summary>
        /// Feeds the grid; Load points it at DeliveryNoteLineDT and filters it by the note's Oid.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource_DeliveryNoteLines;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private UpperCaseEdit upperCaseEdit_SupplierGoodsReturnMethodNotes;
        private System.Windows.Forms.Label label13;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public PayableDeliveryNoteEdit()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Fetches the purchase-order management role and passes it to the user role check
                // before the form loads.
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ManagePurchaseOrderSecurityRole);
            }
        }

        #endregion

        #region Event Handlers

        #region PayableDeliveryNoteEdit_Load(object sender, EventArgs e)

        /// <summary>
        /// Event handler delegate for form load.
        /// </summary>
        /// <param name="sender">object that sent the event</param>
        /// <param name="e">any arguments with the event</param>
        private void PayableDeliveryNoteEdit_Load(object sender, EventArgs e)
        {
            // Editing a clone leaves the caller's row unchanged until HandleAccept copies values
            // back, so a cancelled edit leaves no trace there.
            DataTable dataTable = VeldazoDR.CreateTableAndCloneRow(this.DataRowPassed);
            this.button_Accept.Text = "Accept(F10)";
            this.bindingSource1.DataSource = dataTable;
            // The cloned table holds the single copied row.
            this.DataRow = dataTable.Rows[0];

            dataGridViewBase_DeliveryNoteLines.SetDefaultsForADataGridView();

            // Get the delivery note data set
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(this.DataRowPassed);
            // Lines are looked up by the Oid of the caller's row.
            DataSet ds = payableService.GetDeliveryNoteDataSet(deliveryNoteDR.Oid);
            this.DeliveryNoteLineDT = ds.Tables["DeliveryNoteLine"];

            bindingSource_DeliveryNoteLines.DataSource = DeliveryNoteLineDT;
            dataGridViewBase_DeliveryNoteLines.DataSource = bindingSource_DeliveryNoteLines;
            dataGridViewBase_DeliveryNoteLines.AutoResizeColumns();

            #region Manipulate textboxes for description


            string poNotes, stockName, stockCode;
            // Builds the grid text per line. For example, code "AB1", name "Bolt" and notes
            // "Short" give "AB1 Bolt - Short". Notes with an empty name give just "Short". With no
            // notes the result is "AB1 Bolt", or " Bolt" when the code is empty.
            foreach (DataRow dataRow in DeliveryNoteLineDT.Rows)
            {
                poNotes = HelperObject.ObjectToString(dataRow["PurchaseOrderLineSupplierNotes"]);
                stockName = HelperObject.ObjectToString(dataRow["StockFullDescription"]);
                stockCode = HelperObject.ObjectToString(dataRow["StockCode"]);
                if (!string.IsNullOrEmpty(poNotes))
                {
                    if (!string.IsNullOrEmpty(stockName))
                    {
                        dataRow["StockFullDescription"] = stockCode + " " + stockName + " - " + poNotes;
                    }
                    else
                    {
                        dataRow["StockFullDescription"] = poNotes;
                    }
                }
                else
                {
                    dataRow["StockFullDescription"] = stockCode + " " + stockName;
                }
            }
            #endregion


            // Keeps only lines whose DeliveryNote equals this note's Oid; the Oid is concatenated
            // directly into the filter expression.
            bindingSource_DeliveryNoteLines.Filter = " DeliveryNote = " + deliveryNoteDR.Oid;

            // SetFormReadOnly runs first, so the grid and the view button must be re-enabled after
            // it.
            if (deliveryNoteDR.PayableInvoice > 0)
            {
                SetFormReadOnly();
                this.dataGridViewBase_DeliveryNoteLines.Enabled = true;
                this.button_ViewPayableInvoice.Enabled = true;
                this.StatusStripText = "You may not update a Delivery Note once the Payable Invoice has been received (" + deliveryNoteDR.PayableInvoice + ")";
            }

            // An Oid of zero or less is treated as a new note and gets " - NEW" in the title.
            // Otherwise the title gains the purchase order code and the supplier delivery note,
            // and the Oid is shown in the status panel.
            if (deliveryNoteDR.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text = this.Text + " " + deliveryNoteDR.PurchaseOrderCode + " " + deliveryNoteDR.SupplierDeliveryNote;
                this.SetStatusPanelOid(deliveryNoteDR.Oid.ToString());
            }
        }

        #endregion

        #region HandleAccept()

        /// <summary>
        /// Used to validate and then make updates to the database. Overrides the base class method.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                // Pushes pending control values into the clone; without this, the last edit could
                // be missing from the copy.
                this.bindingSource1.EndEdit();

                // Writes the edited values into the caller's row, which is what AcceptHandler
                // receives.
                VeldazoDR.CopyFromBindingSourceToRow(this.bindingSource1, this.DataRowPassed);

                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(this.DataRowPassed);

                if (this.AcceptHandler != null)
                {
                    this.AcceptHandler(this.DataRowPassed);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the copy or from the handler shows its message in the status
                // strip, and the method returns false.
                this.StatusStripText = ex.Message;
            }
            return false;
        }

        #endregion HandleAccept()

        #region HandleCancel()

        /// <summary>
        /// Used to cancel edit operations if required.
        /// </summary>
        public override bool HandleCancel()
        {
            // Discards the pending binding edit on the clone. DataRowPassed was never written, so
            // CancelHandler gets the original values.
            this.bindingSource1.CancelEdit();
            if (this.CancelHandler != null)
            {
                this.CancelHandler(this.DataRowPassed);
            }
            return true;
        }

        #endregion HandleCancel()

        private void button_ViewPayableInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the working clone; only a positive invoice number opens the modal invoice
                // view.
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(this.DataRow);
                if (deliveryNoteDR.PayableInvoice > 0)
                {
                    PayableInvoiceView payableInvoiceView = new PayableInvoiceView();
                    payableInvoiceView.PayableInvoiceOid = deliveryNoteDR.PayableInvoice;
                    payableInvoiceView.StartPosition = FormStartPosition.CenterScreen;
                    payableInvoiceView.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Failures while opening the view are shown in the status strip instead of being
                // thrown.
                this.StatusStripText = ex.Message;
            }
        }



        #endregion Event Handlers

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components only when disposing explicitly, then lets the
            // base form dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            dateEdit_ReceivedOn = new DateEdit();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            staffLookup_ReceivedInBy = new StaffLookup();
            label3 = new System.Windows.Forms.Label();
            branchLookUp_OverrideBranch = new BranchLookUp();
            label4 = new System.Windows.Forms.Label();
            integerEdit_PayableInvoiceNo = new IntegerEdit();
            label5 = new System.Windows.Forms.Label();
            upperCaseEdit_SupplierDeliveryNoteNo = new UpperCaseEdit();
            label6 = new System.Windows.Forms.Label();
            memoEdit_InternalNotes = new MemoEdit();
            button_ViewPayableInvoice = new Button();
            label7 = new System.Windows.Forms.Label();
            upperCaseEdit_SupplierGoodsReturnAuthority = new UpperCaseEdit();
            label8 = new System.Windows.Forms.Label();
            memoEdit_SupplierGoodsReturnedNotes = new MemoEdit();
            dataGridViewBase_DeliveryNoteLines = new DataGridViewBase();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bindingSource_DeliveryNoteLines = new System.Windows.Forms.BindingSource(components);
            upperCaseEdit_SupplierGoodsReturnMethodNotes = new UpperCaseEdit();
            label13 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewBase_DeliveryNoteLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource_DeliveryNoteLines)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(590, 426);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(490, 426);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(DeliveryNoteDR);
            // 
            // dateEdit_ReceivedOn
            // 
            this.dateEdit_ReceivedOn.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit_ReceivedOn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ReceivedDateTime", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "dd-MMM-yy"));
            this.dateEdit_ReceivedOn.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit_ReceivedOn.Location = new System.Drawing.Point(13, 36);
            this.dateEdit_ReceivedOn.Name = "dateEdit_ReceivedOn";
            this.dateEdit_ReceivedOn.ReadOnly = true;
            this.dateEdit_ReceivedOn.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_ReceivedOn.TabIndex = 1;
            this.dateEdit_ReceivedOn.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Received On";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Received In by";
            // 
            // staffLookup_ReceivedInBy
            // 
            this.staffLookup_ReceivedInBy.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivedInByStaff", true));
            this.staffLookup_ReceivedInBy.IntValue = 0;
            this.staffLookup_ReceivedInBy.Location = new System.Drawing.Point(13, 75);
            this.staffLookup_ReceivedInBy.Name = "staffLookup_ReceivedInBy";
            this.staffLookup_ReceivedInBy.ReadOnly = true;
            this.staffLookup_ReceivedInBy.Size = new System.Drawing.Size(190, 20);
            this.staffLookup_ReceivedInBy.TabIndex = 3;
            this.staffLookup_ReceivedInBy.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Override Branch";
            // 
            // branchLookUp_OverrideBranch
            // 
            this.branchLookUp_OverrideBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
            this.branchLookUp_OverrideBranch.IntValue = 0;
            this.branchLookUp_OverrideBranch.Location = new System.Drawing.Point(12, 114);
            this.branchLookUp_OverrideBranch.Name = "branchLookUp_OverrideBranch";
            this.branchLookUp_OverrideBranch.ReadOnly = true;
            this.branchLookUp_OverrideBranch.Size = new System.Drawing.Size(190, 20);
            this.branchLookUp_OverrideBranch.TabIndex = 5;
            this.branchLookUp_OverrideBranch.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Payable Invoice";
            // 
            // integerEdit_PayableInvoiceNo
            // 
            this.integerEdit_PayableInvoiceNo.BackColor = System.Drawing.Color.DimGray;
            this.integerEdit_PayableInvoiceNo.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayableInvoice", true));
            this.integerEdit_PayableInvoiceNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_PayableInvoiceNo.ForeColor = System.Drawing.Color.Magenta;
            this.integerEdit_PayableInvoiceNo.Location = new System.Drawing.Point(12, 153);
            this.integerEdit_PayableInvoiceNo.Name = "integerEdit_PayableInvoiceNo";
            this.integerEdit_PayableInvoiceNo.ReadOnly = true;
            this.integerEdit_PayableInvoiceNo.Size = new System.Drawing.Size(97, 20);
            this.integerEdit_PayableInvoiceNo.TabIndex = 7;
            this.integerEdit_PayableInvoiceNo.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(217, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Supplier Delivery Note No";
            // 
            // upperCaseEdit_SupplierDeliveryNoteNo
            // 
            this.upperCaseEdit_SupplierDeliveryNoteNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierDeliveryNoteNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierDeliveryNote", true));
            this.upperCaseEdit_SupplierDeliveryNoteNo.Location = new System.Drawing.Point(220, 35);
            this.upperCaseEdit_SupplierDeliveryNoteNo.MaxLength = 70;
            this.upperCaseEdit_SupplierDeliveryNoteNo.Name = "upperCaseEdit_SupplierDeliveryNoteNo";
            this.upperCaseEdit_SupplierDeliveryNoteNo.Size = new System.Drawing.Size(203, 20);
            this.upperCaseEdit_SupplierDeliveryNoteNo.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(217, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Internal Notes";
            // 
            // memoEdit_InternalNotes
            // 
            this.memoEdit_InternalNotes.AcceptsReturn = true;
            this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
            this.memoEdit_InternalNotes.Location = new System.Drawing.Point(220, 75);
            this.memoEdit_InternalNotes.MaxLength = 255;
            this.memoEdit_InternalNotes.Multiline = true;
            this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
            this.memoEdit_InternalNotes.Size = new System.Drawing.Size(203, 65);
            this.memoEdit_InternalNotes.TabIndex = 11;
            // 
            // button_ViewPayableInvoice
            // 
            this.button_ViewPayableInvoice.Location = new System.Drawing.Point(220, 171);
            this.button_ViewPayableInvoice.Name = "button_ViewPayableInvoice";
            this.button_ViewPayableInvoice.Size = new System.Drawing.Size(156, 23);
            this.button_ViewPayableInvoice.TabIndex = 12;
            this.button_ViewPayableInvoice.Text = "View Payable Invoice";
            this.button_ViewPayableInvoice.UseVisualStyleBackColor = true;
            this.button_ViewPayableInvoice.Click += new System.EventHandler(this.button_ViewPayableInvoice_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(471, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(158, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Supplier Goods Return Authority";
            // 
            // upperCaseEdit_SupplierGoodsReturnAuthority
            // 
            this.upperCaseEdit_SupplierGoodsReturnAuthority.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierGoodsReturnAuthority.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierGoodsReturnAuthority", true));
            this.upperCaseEdit_SupplierGoodsReturnAuthority.Location = new System.Drawing.Point(474, 36);
            this.upperCaseEdit_SupplierGoodsReturnAuthority.MaxLength = 70;
            this.upperCaseEdit_SupplierGoodsReturnAuthority.Name = "upperCaseEdit_SupplierGoodsReturnAuthority";
            this.upperCaseEdit_SupplierGoodsReturnAuthority.Size = new System.Drawing.Size(203, 20);
            this.upperCaseEdit_SupplierGoodsReturnAuthority.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(472, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(203, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Supplier Goods Returned Notes - Reason";
            // 
            // memoEdit_SupplierGoodsReturnedNotes
            // 
            this.memoEdit_SupplierGoodsReturnedNotes.AcceptsReturn = true;
            this.memoEdit_SupplierGoodsReturnedNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierGoodsReturnedNotes", true));
            this.memoEdit_SupplierGoodsReturnedNotes.Location = new System.Drawing.Point(474, 75);
            this.memoEdit_SupplierGoodsReturnedNotes.MaxLength = 2000;
            this.memoEdit_SupplierGoodsReturnedNotes.Multiline = true;
            this.memoEdit_SupplierGoodsReturnedNotes.Name = "memoEdit_SupplierGoodsReturnedNotes";
            this.memoEdit_SupplierGoodsReturnedNotes.Size = new System.Drawing.Size(203, 65);
            this.memoEdit_SupplierGoodsReturnedNotes.TabIndex = 16;
            // 
            // dataGridViewBase_DeliveryNoteLines
            // 
            this.dataGridViewBase_DeliveryNoteLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_DeliveryNoteLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_DeliveryNoteLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Quantity});
            this.dataGridViewBase_DeliveryNoteLines.Location = new System.Drawing.Point(12, 199);
            this.dataGridViewBase_DeliveryNoteLines.Name = "dataGridViewBase_DeliveryNoteLines";
            this.dataGridViewBase_DeliveryNoteLines.Size = new System.Drawing.Size(665, 212);
            this.dataGridViewBase_DeliveryNoteLines.TabIndex = 21;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StockFullDescription";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Stock Description";
            this.Column1.Name = "Column1";
            this.Column1.Width = 500;
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N1";
            dataGridViewCellStyle2.NullValue = null;
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            // 
            // bindingSource_DeliveryNoteLines
            // 
            this.bindingSource_DeliveryNoteLines.DataSource = typeof(DeliveryNoteLineDR);
            // 
            // upperCaseEdit_SupplierGoodsReturnMethodNotes
            // 
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierGoodsReturnedMethodNotes", true));
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Location = new System.Drawing.Point(393, 173);
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.MaxLength = 70;
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Name = "upperCaseEdit_SupplierGoodsReturnMethodNotes";
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Size = new System.Drawing.Size(284, 20);
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.TabIndex = 20;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(390, 150);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(290, 20);
            this.label13.TabIndex = 19;
            this.label13.Text = "Goods Returned -  Method ( Courier ticket or how returned )";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayableDeliveryNoteEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 473);
            this.Controls.Add(this.upperCaseEdit_SupplierGoodsReturnMethodNotes);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dataGridViewBase_DeliveryNoteLines);
            this.Controls.Add(this.memoEdit_SupplierGoodsReturnedNotes);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.upperCaseEdit_SupplierGoodsReturnAuthority);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.button_ViewPayableInvoice);
            this.Controls.Add(this.memoEdit_InternalNotes);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.upperCaseEdit_SupplierDeliveryNoteNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.integerEdit_PayableInvoiceNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.branchLookUp_OverrideBranch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.staffLookup_ReceivedInBy);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateEdit_ReceivedOn);
            this.Name = "PayableDeliveryNoteEdit";
            this.Text = "Payable Delivery Note Edit";
            this.Load += new System.EventHandler(this.PayableDeliveryNoteEdit_Load);
            this.Controls.SetChildIndex(this.dateEdit_ReceivedOn, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.staffLookup_ReceivedInBy, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.branchLookUp_OverrideBranch, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.integerEdit_PayableInvoiceNo, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupplierDeliveryNoteNo, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.memoEdit_InternalNotes, 0);
            this.Controls.SetChildIndex(this.button_ViewPayableInvoice, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupplierGoodsReturnAuthority, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.memoEdit_SupplierGoodsReturnedNotes, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_DeliveryNoteLines, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupplierGoodsReturnMethodNotes, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryNoteLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_DeliveryNoteLines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
