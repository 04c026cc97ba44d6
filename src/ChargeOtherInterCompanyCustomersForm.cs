/*
 * Lets a user take a receivable invoice posted in this database and re-create it in another branch
 * or company database, charging a client chosen there. Load fills the database combo from a
 * ';'-separated setting. Leaving the account lookup lists that account's recent unallocated
 * transactions. Choosing a database or typing a client code lists matching receivable accounts
 * from the other database. Accept copies the highlighted invoice and its lines, reprices each line
 * against the other database, and creates a sundry invoice there plus a payable invoice against
 * this company's transfer account. It then marks the source transaction as allocated.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using VeldazoClient;
using VeldazoAbstractClientServices;
using Veldazo;

namespace Veldazo
{
	public class ChargeOtherInterCompanyCustomersForm : BaseEditForm
	{
		/// <summary>
		/// Service proxies are fetched from the application factory when the form is constructed;
		/// every handler below uses these shared instances.
		/// </summary>
		CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
		ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
		PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
		StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
        AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private System.Windows.Forms.Label label2;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.Label label1;
		private BaseCombo baseCombo1;
		private System.Windows.Forms.Label label3;
		private DataGridViewBase dataGridViewBase_ReceivableAccount;
		private UpperCaseEdit upperCaseEdit_ClientAccount;
		private Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;

		/// <summary>
		/// Outside the designer, the constructor asks the application manager to check the user
		/// against the inter-company charging role held by the receivable manager record.
		/// </summary>
		public ChargeOtherInterCompanyCustomersForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            if (!this.DesignMode)
            {

                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR rmDR = rService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(rmDR.InterCompanyChargingSecurityRole);


            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing; the base form still gets its
			// call in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.baseCombo1 = new Veldazo.BaseCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridViewBase_ReceivableAccount = new Veldazo.DataGridViewBase();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upperCaseEdit_ClientAccount = new Veldazo.UpperCaseEdit();
            this.button1 = new Veldazo.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ReceivableAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(691, 526);
            this.button_Cancel.TabStop = false;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(395, 526);
            this.button_Accept.Size = new System.Drawing.Size(290, 22);
            this.button_Accept.Text = "Charge highlighted Invoice to Highlighted Client (F10)";
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(0, 20);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(370, 20);
            this.receivableAccountLookUp1.TabIndex = 1;
            this.receivableAccountLookUp1.Value = 0;
            this.receivableAccountLookUp1.Leave += new System.EventHandler(this.receivableAccountLookUp1_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(370, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Receivable Account of associated Branch / Company";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 47);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(791, 332);
            this.dataGridViewBase1.TabIndex = 4;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "TransactionDate";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "AccountTransactionTypeCode";
            this.Column2.HeaderText = "AccountTransactionTypeCode";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "OurReference";
            this.Column3.HeaderText = "OurReference";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "YourReference";
            this.Column4.HeaderText = "YourReference";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Description";
            this.Column5.FillWeight = 200F;
            this.Column5.HeaderText = "Description";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "Amount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column6.HeaderText = "Amount";
            this.Column6.Name = "Column6";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(395, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(361, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Other Branch / Company  Database";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo1
            // 
            this.baseCombo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo1.DataSource = null;
            this.baseCombo1.DisplayMember = "";
            this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo1.Location = new System.Drawing.Point(395, 20);
            this.baseCombo1.Name = "baseCombo1";
            this.baseCombo1.ReadOnly = false;
            this.baseCombo1.Size = new System.Drawing.Size(361, 21);
            this.baseCombo1.TabIndex = 3;
            this.baseCombo1.TabStop = false;
            this.baseCombo1.SelectedValueChanged += new System.EventHandler(this.baseCombo1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(8, 410);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(217, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Client to Charge in Other Database";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_ReceivableAccount
            // 
            this.dataGridViewBase_ReceivableAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_ReceivableAccount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_ReceivableAccount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column7,
            this.Column8});
            this.dataGridViewBase_ReceivableAccount.Location = new System.Drawing.Point(234, 410);
            this.dataGridViewBase_ReceivableAccount.Name = "dataGridViewBase_ReceivableAccount";
            this.dataGridViewBase_ReceivableAccount.Size = new System.Drawing.Size(558, 110);
            this.dataGridViewBase_ReceivableAccount.TabIndex = 8;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "EntityCode";
            this.Column9.HeaderText = "Entity Code";
            this.Column9.Name = "Column9";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Code";
            this.Column7.HeaderText = "Account Code";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Description";
            this.Column8.FillWeight = 200F;
            this.Column8.HeaderText = "Description";
            this.Column8.Name = "Column8";
            // 
            // upperCaseEdit_ClientAccount
            // 
            this.upperCaseEdit_ClientAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_ClientAccount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_ClientAccount.Location = new System.Drawing.Point(8, 430);
            this.upperCaseEdit_ClientAccount.Name = "upperCaseEdit_ClientAccount";
            this.upperCaseEdit_ClientAccount.Size = new System.Drawing.Size(217, 20);
            this.upperCaseEdit_ClientAccount.TabIndex = 7;
            this.upperCaseEdit_ClientAccount.TextChanged += new System.EventHandler(this.upperCaseEdit_ReceivableAccount_TextChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(0, 382);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(792, 22);
            this.button1.TabIndex = 5;
            this.button1.TabStop = false;
            this.button1.Text = "Mark All Highlighted Transactions as Processed (This should only be done once whe" +
                "n starting the system off to remove all unwanted transactions)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ChargeOtherInterCompanyCustomersForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.upperCaseEdit_ClientAccount);
            this.Controls.Add(this.dataGridViewBase_ReceivableAccount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.baseCombo1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label2);
            this.Name = "ChargeOtherInterCompanyCustomersForm";
            this.Text = "Charge Other Inter Company Customers Form";
            this.Load += new System.EventHandler(this.ChargeOtherInterCompanyCustomersForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.baseCombo1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_ReceivableAccount, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_ClientAccount, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ReceivableAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Fills the database combo from the database manager's OtherDatabaseNames, one item per
        /// field that HelperString yields with ';' as separator, then applies grid defaults to both
        /// grids.
        /// </summary>
        private void ChargeOtherInterCompanyCustomersForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                DatabaseManagerDR dbManagerDR = this.cService.GetDatabaseManagerDR();
                string otherDatabaseNames = dbManagerDR.OtherDatabaseNames;
                // An empty setting leaves nothing to charge against, so it is raised as an error
                // and lands in the catch below.
                if (string.IsNullOrEmpty(otherDatabaseNames))
                {
                    throw new Exception("Other database connection string not set up in database manager");
                }

                for (int i = 0; i < HelperString.FieldCount(otherDatabaseNames, ';'); i++)
                {
                    this.baseCombo1.Items.Add(HelperString.Field(otherDatabaseNames, i, ';'));
                }

                this.dataGridViewBase1.SetDefaultsForADataGridView();
                this.dataGridViewBase_ReceivableAccount.SetDefaultsForADataGridView();
            }
            catch (Exception ex)
            {
                // Any load failure makes the whole form read-only and shows the message in the
                // status strip, so no invoice can be posted without a target database list.
                this.SetFormReadOnly();
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Cancel is allowed unconditionally; the form keeps no pending edits of its own to guard.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary>
        /// Marks every selected transaction as allocated to the other system without creating any
        /// invoice in the other database, and only for an administrator.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!ClientApplicationManager.Instance.IsUserAdmin)
                {
                    throw new Exception("You have to be the administrator to selet this option");
                }

                ArrayList rows = this.dataGridViewBase1.GetSelectedDataRows();

                // Each row is marked with its own service call, so an exception part-way leaves
                // earlier rows marked. Rows are not removed from the grid here, unlike after
                // Accept.
                foreach (DataRow r in rows)
                {
                    AccountTransactionDR transactionDR = new AccountTransactionDR(r);
                    this.aService.AccountTransactionMarkOtherSystemAllocated(transactionDR.Oid);
                    
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void receivableAccountLookUp1_Leave(object sender, System.EventArgs e)
        {
            // The lookup also loses focus while its own browse dialog is open; returning here
            // avoids loading transactions before a choice is made.
            if (this.receivableAccountLookUp1.InHandleBrowse)
            {
                return;
            }
            try
            {
                int oid = this.receivableAccountLookUp1.IntValue;
                // An IntValue of 0 means no account is selected, so the transaction grid is left
                // as it is.
                if (oid == 0)
                {
                    return;
                }

                LoadTransactions(oid);

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }




        }

        /// <summary>
        /// Posts the highlighted transaction's invoice into the database selected in the combo, for
        /// the client highlighted in the lower grid. It returns false on success and on failure, so
        /// the form stays open for the next transaction.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {

                DatabaseManagerDR this_corp_DR = this.cService.GetDatabaseManagerDR();

                // The prefix identifies this company in the other database. The supplier account
                // there is the prefix plus "-S", e.g. prefix "BR1" gives account code "BR1-S".
                if (HelperString.EmptyTrimmedString(this_corp_DR.ThisDatabaseAccountPrefixForTransfers))
                {
                    throw new Exception("This Database Account Prefix for transfers in other databases has not been set up.");
                }


                DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                AccountTransactionDR tranDR = new AccountTransactionDR(row);

                DataRow rowClientRow = this.dataGridViewBase_ReceivableAccount.GetHighlightedDataRowFromDataGridView();
                AccountDR clientRowDR = new AccountDR(rowClientRow);

                string payableAccountCode = this_corp_DR.ThisDatabaseAccountPrefixForTransfers + "-S";

                string otherDatabaseName = this.baseCombo1.SelectedItem as string;

                DataTable payableDataTable = this.cService.GetDataTableFromSqlInOtherDatabase("SELECT * FROM Account WHERE Code='" + HelperString.SqlSafe(payableAccountCode) + "'", otherDatabaseName);
                // Exactly one matching account is required; zero or several matches stop the
                // posting before anything is written.
                if (payableDataTable.Rows.Count != 1)
                {
                    throw new Exception("Payable account with a code of [" + payableAccountCode + "] not found in other database.");
                }
                AccountDR payableAccountDR = new AccountDR(payableDataTable.Rows[0]);



                // The dataset holds two tables named ReceivableInvoice and ReceivableInvoiceLine,
                // built from the record classes' column definitions, and is handed whole to the
                // receivable service.
                DataSet dataSet = new DataSet();

                DataTable dataTableInvoice = new DataTable("ReceivableInvoice");
                VeldazoDR.AddColumnsToTable(dataTableInvoice, ReceivableInvoiceDR.DBColumnDefinitions);
                ReceivableInvoiceDR.AddNonDBColumnsToTable(dataTableInvoice);
                dataSet.Tables.Add(dataTableInvoice);

                DataTable dataTableInvoiceLine = new DataTable("ReceivableInvoiceLine");
                VeldazoDR.AddColumnsToTable(dataTableInvoiceLine, ReceivableInvoiceLineDR.DBColumnDefinitions);
                dataSet.Tables.Add(dataTableInvoiceLine);


                // The transaction must have a receivable invoice in this database; only the first
                // matching invoice row is copied.
                string sql = "SELECT * FROM ReceivableInvoice WHERE AccountTransaction=" + tranDR.Oid;

                DataTable dataTableReceivableInvoice = this.cService.GetDataTableFromSql(sql);
                if (dataTableReceivableInvoice.Rows.Count <= 0)
                {
                    throw new Exception("This transaction is not a Receivable Invoice");
                }

                // The new row is added to its table before the copy, then repointed at the client
                // account picked from the other database.
                DataRow receivableInvoiceRow = dataTableInvoice.NewRow();
                dataTableInvoice.Rows.Add(receivableInvoiceRow);
                VeldazoDR.CopyFromOneRowToAnotherRow(dataTableReceivableInvoice.Rows[0], receivableInvoiceRow);

                ReceivableInvoiceDR receivableInvoiceDR = new ReceivableInvoiceDR(receivableInvoiceRow);
                receivableInvoiceDR.ReceivableAccount = clientRowDR.Oid;
                receivableInvoiceDR.BillToReceivableAccount = clientRowDR.Oid;

                // We are putting this transaction in as independent of every database - set Oid to zero 

                receivableInvoiceDR.Row["Oid"] = 0;

                // Lines are read through the source invoice's Oid from the query result, because
                // the copied row's Oid has just been set to 0.
                sql = "SELECT ReceivableInvoiceLine.* ";
                sql += " FROM ReceivableInvoiceLine ";
                sql += " WHERE ReceivableInvoice=" + (int)dataTableReceivableInvoice.Rows[0]["Oid"];
                DataTable dataTableReceivableInvoiceLine = this.cService.GetDataTableFromSql(sql);

                if (dataTableReceivableInvoiceLine.Rows.Count == 0)
                {
                    throw new Exception("This invoice has no lines.  Transaction cannot be posted to other database.");
                }

                // Each source line is copied. Its stock is then mapped by code, in two steps: the
                // local Stock Oid gives the code, and the code must match exactly one Stock row in
                // the other database.
                foreach (DataRow dataRow in dataTableReceivableInvoiceLine.Rows)
                {
                    ReceivableInvoiceLineDR rilDR = new ReceivableInvoiceLineDR(dataRow);

                    DataRow newReceivableLineInvoiceDataRow = dataTableInvoiceLine.NewRow();
                    dataTableInvoiceLine.Rows.Add(newReceivableLineInvoiceDataRow);
                    VeldazoDR.CopyFromOneRowToAnotherRow(dataRow, newReceivableLineInvoiceDataRow);

                    ReceivableInvoiceLineDR newReceivableInvoiceLineDR = new ReceivableInvoiceLineDR(newReceivableLineInvoiceDataRow);

                    // Must search for stock item and get new code
                    // If not found throw an error.

                    sql = "SELECT * FROM Stock WHERE Oid = " + newReceivableInvoiceLineDR.Stock;
                    DataTable dataTableStock = this.cService.GetDataTableFromSql(sql);
                    if (dataTableStock.Rows.Count != 1)
                    {
                        throw new Exception("Stock internal record with Oid=" + newReceivableInvoiceLineDR.Stock + " not found");
                    }

                    string stockCode = HelperObject.ObjectToString(dataTableStock.Rows[0]["Code"]);

                    sql = "SELECT * FROM Stock WHERE Code = '" + HelperString.SqlSafe(stockCode) + "' ";

                    dataTableStock = this.cService.GetDataTableFromSqlInOtherDatabase(sql, otherDatabaseName);
                    if (dataTableStock.Rows.Count != 1)
                    {
                        throw new Exception("Stock code [" + stockCode + "] not found in other database.");
                    }

                    int otherDatabaseStockOid = HelperObject.ObjectToInt(dataTableStock.Rows[0]["Oid"]);

                    decimal price;
                    decimal discountPercent;
                    string unitOfMeasureFam;
                    string vatFam;


                    // Pricing is looked up in the other database for the chosen client, today's
                    // date, the mapped stock Oid and the line quantity, rather than the
                    // transaction date.
                    this.rService.ReceivableAccountFindDiscountRateAndPriceInOtherDatabase(
                        clientRowDR.Oid,
                        DateTime.Today,
                        otherDatabaseStockOid,
                        newReceivableInvoiceLineDR.Quantity,
                            out price,
                            out discountPercent,
                            out unitOfMeasureFam,
                            out vatFam,
                            otherDatabaseName
                        );

                    // A returned price of 0 is treated as no price found, and the line keeps the
                    // price and discount copied from the source.
                    if (price != 0)
                    {
                        newReceivableInvoiceLineDR.Price = price;
                        newReceivableInvoiceLineDR.DiscountPercent = discountPercent;
                    }



                    // The charged line never falls below the source line's excluding-tax amount.
                    // If the source line is 100.00 and the repriced copy 80.00, the source price
                    // and discount are restored; a repriced 120.00 is kept.
                    if (rilDR.ExcludingTaxAmount > newReceivableInvoiceLineDR.ExcludingTaxAmount)
                    {
                        newReceivableInvoiceLineDR.Price = rilDR.Price;
                        newReceivableInvoiceLineDR.DiscountPercent = rilDR.DiscountPercent;

                    }

                    // The copied line goes out with Stock set to 0, so no stock Oid from either
                    // database travels with it.
                    newReceivableInvoiceLineDR.Stock = 0;

                    // We are putting this transaction in as independent of every database - set Oid to zero 
                    newReceivableInvoiceLineDR.Row["Oid"] = 0;

                }

                // The sundry invoice carries the transaction's own reference, description and
                // date, with the local reference appended, e.g. "Widgets" and "INV12" give
                // "Widgets Ex:INV12".
                this.rService.ReceivableInvoiceCreateSundryInvoiceInOtherDatabase(dataSet, tranDR.YourReference, tranDR.Description + " Ex:" + tranDR.OurReference, tranDR.TransactionDate, otherDatabaseName);


                // Create an invoice.

                DataTable payableLineDataTable = new DataTable("PayableInvoiceLine");
                // Payable lines are built from the original local lines, not the repriced copies.
                // Only description, discount, price and quantity are set on each one.
                VeldazoDR.AddColumnsToTable(payableLineDataTable, PayableInvoiceLineDR.DBColumnDefinitions);
                PayableInvoiceLineDR.AddNonDBColumnsToTable(payableLineDataTable);


                foreach (DataRow dataRow in dataTableReceivableInvoiceLine.Rows)
                {
                    ReceivableInvoiceLineDR receivableLineDR = new ReceivableInvoiceLineDR(dataRow);

                    DataRow newPayableInvoiceLineDataRow = payableLineDataTable.NewRow();
                    payableLineDataTable.Rows.Add(newPayableInvoiceLineDataRow);

                    PayableInvoiceLineDR newPayableInvoiceLineDR = new PayableInvoiceLineDR(newPayableInvoiceLineDataRow);

                    newPayableInvoiceLineDR.Description = receivableLineDR.Description;
                    newPayableInvoiceLineDR.DiscountPercent = receivableLineDR.DiscountPercent;
                    newPayableInvoiceLineDR.Price = receivableLineDR.Price;
                    newPayableInvoiceLineDR.Quantity = receivableLineDR.Quantity;


                  
                }


                // The payable invoice is raised in the other database against the "-S" supplier
                // account found earlier, with the local reference prefixed "EX-".
                this.pService.PayableInvoiceCreateInvoiceInOtherDatabase(payableLineDataTable, "EX-" + tranDR.OurReference, tranDR.YourReference, tranDR.Description, tranDR.TransactionDate, payableAccountDR.Oid, otherDatabaseName);


              

                // The transaction is marked allocated only after both invoice calls return, so a
                // failure in either leaves it listed and unmarked.
                this.aService.AccountTransactionMarkOtherSystemAllocated(tranDR.Oid);
                // Removing the row from the bound table drops it from the grid without reloading,
                // and focus returns to the transaction list for the next pick.
                row.Table.Rows.Remove(row);
                this.dataGridViewBase1.Focus();
                return false;

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Lists the account's transactions with a non-zero amount and a date after 60 days before
        /// today. Rows already marked as allocated (OtherSystemAllocated non-null and non-zero) are
        /// left out, and the rest are sorted oldest first.
        /// </summary>
        private void LoadTransactions(int accountOid)
        {




            string sql = "SELECT AccountTransaction.*, ";
            sql += " AccountTransactionType.Code as AccountTransactionTypeCode ";

            sql += " FROM AccountTransaction ";

            sql += " INNER JOIN AccountTransactionType on AccountTransactionType.Oid = AccountTransaction.AccountTransactionType ";

            sql += " WHERE Account=" + accountOid;
            sql += " AND AccountTransaction.Amount <> 0 ";
            // The comparison is strict, so a transaction dated exactly 60 days ago is not shown.
            sql += " AND TransactionDate > " + HelperDate.SqlSafe(DateTime.Today.AddDays(-60));
            sql += " AND ( OtherSystemAllocated is null or OtherSystemAllocated = 0 ) ";
            sql += " ORDER BY AccountTransaction.TransactionDate ";

            DataSet dataSet = this.cService.GetDataSetFromSql(sql);

            DataTable dataTableAccountTransaction = dataSet.Tables[0];

            this.dataGridViewBase1.DataSource = dataTableAccountTransaction;

        }


        /// <summary>
        /// Shows active receivable accounts in the selected other database whose account code or
        /// entity code starts with the typed text. Each row's description joins the entity and
        /// account descriptions.
        /// </summary>
        private void LoadOtherDatabasePossibleReceivableAccounts()
        {
            string otherDatabaseName = this.baseCombo1.SelectedItem as string;
            if (string.IsNullOrEmpty(otherDatabaseName))
            {
                return;

            }
            // Nothing is queried until a database is chosen and at least two characters are typed,
            // e.g. "A" shows nothing while "AB" matches "ABC01". Below that the grid keeps its
            // previous rows.
            string accountCodeEntered = this.upperCaseEdit_ClientAccount.Text;
            if (string.IsNullOrEmpty(accountCodeEntered))
            {
                return;
            }

            if (accountCodeEntered.Length < 2)
            {
                return;
            }
            string sql = "SELECT Account.Oid, ";
            sql += " Account.Code, ";
            sql += " Entity.Code as EntityCode, ";
            sql += " coalesce(Entity.Description,'') + ' '+ coalesce(Account.Description,'') as Description ";
            sql += " FROM Account ";
            sql += " INNER JOIN ReceivableAccount on ReceivableAccount.Oid = Account.Oid";
            sql += " INNER JOIN Entity on Entity.Oid = Account.MainEntity ";
            sql += " WHERE Account.Active = 1";
            sql += " AND  ( Account.Code LIKE '" + HelperString.SqlSafe(accountCodeEntered) + "%'";
            sql += " OR Entity.Code LIKE '" + HelperString.SqlSafe(accountCodeEntered) + "%' ) ";

            sql += " ORDER BY Entity.Code ";

            DataTable dataTable = this.cService.GetDataTableFromSqlInOtherDatabase(sql, otherDatabaseName);
            this.dataGridViewBase_ReceivableAccount.DataSource = dataTable;


        }


        /// <summary>
        /// Wired to SelectedValueChanged; reloads the client candidates for the newly chosen
        /// database and reports query errors in the status strip.
        /// </summary>
        private void baseCombo1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                LoadOtherDatabasePossibleReceivableAccounts();
               
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Runs on every keystroke, so each change of two or more characters issues a fresh query
        /// against the other database.
        /// </summary>
        private void upperCaseEdit_ReceivableAccount_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                LoadOtherDatabasePossibleReceivableAccounts();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void upperCaseEdit_PayableAccount_TextChanged(object sender, System.EventArgs e)
        {

        }



	}
}
