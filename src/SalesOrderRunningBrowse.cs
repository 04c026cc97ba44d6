/*
 * Lists sales orders that are on hold for invoicing for one chosen receivable account, and lets
 * the user add, edit, delete or pick one of them. A search builds a parameterised sp_executesql
 * batch from GetBaseSelectSql plus a WHERE clause, loads the result into the shared DataTable
 * field and binds it to the grid. Status-like integer columns are turned into enum names on the
 * client after each load. Add and edit open a non-modal SalesOrderEdit whose accept callback later
 * refreshes or inserts the matching grid row through UpdateRowFromSelectQuery. Edit first reads
 * the order's edit lock and asks before overriding another user's lock.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Browse form built on BaseBrowseForm; the inherited Search, Clear, Accept and Cancel buttons
    /// drive the overridden Handle methods below.
    /// </summary>
    public class SalesOrderRunningBrowse : BaseBrowseForm
    {
        #region Designer Fields

        /// <summary>
        /// Container for designer components, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridViewBase dataGridViewBase1;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        /// <summary>
        /// Holds the summed Total of the loaded rows; it is read-only and skips tab stops.
        /// </summary>
        private MoneyEdit moneyEdit_TotalExcludingTax;
        private System.Windows.Forms.Label label_TotalExcluding;
        #endregion Designer Fields

        /// <summary>
        /// Dispose of resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finaliser
            // pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Last table loaded into the grid; shared by the search, the add and edit callbacks and
        /// delete, and null until a search or first add has loaded one.
        /// </summary>
        private System.Data.DataTable DataTable;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderRunningBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.moneyEdit_TotalExcludingTax = new Veldazo.MoneyEdit();
            this.label_TotalExcluding = new System.Windows.Forms.Label();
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
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 474);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ClientOrderNo";
            this.Column2.HeaderText = "Client Order No";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Entered";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "ClientOrderReference";
            this.Column4.HeaderText = "Client Order Reference";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "InternalNotes";
            this.Column5.FillWeight = 200F;
            this.Column5.HeaderText = "Internal Notes";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "StatusString";
            this.Column6.HeaderText = "Status";
            this.Column6.Name = "Column6";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "RequiredDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column8.HeaderText = "Required Date";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "FirstDeliveredDate";
            dataGridViewCellStyle3.Format = "dd-MMM-yy";
            this.Column9.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column9.HeaderText = "First Delivered";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "LastDeliveredDate";
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column10.HeaderText = "Last Delivered";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "FirstInvoicedDate";
            dataGridViewCellStyle5.Format = "dd-MMM-yy";
            this.Column11.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column11.HeaderText = "First Invoiced";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "LastInvoicedDate";
            dataGridViewCellStyle6.Format = "dd-MMM-yy";
            this.Column12.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column12.HeaderText = "Last Invoiced";
            this.Column12.Name = "Column12";
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(4, 497);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(299, 20);
            this.receivableAccountLookUp1.TabIndex = 2;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(4, 477);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(299, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Receivable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit_TotalExcludingTax
            // 
            this.moneyEdit_TotalExcludingTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moneyEdit_TotalExcludingTax.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalExcludingTax.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalExcludingTax.Location = new System.Drawing.Point(699, 497);
            this.moneyEdit_TotalExcludingTax.Name = "moneyEdit_TotalExcludingTax";
            this.moneyEdit_TotalExcludingTax.ReadOnly = true;
            this.moneyEdit_TotalExcludingTax.Size = new System.Drawing.Size(90, 20);
            this.moneyEdit_TotalExcludingTax.TabIndex = 114;
            this.moneyEdit_TotalExcludingTax.TabStop = false;
            // 
            // label_TotalExcluding
            // 
            this.label_TotalExcluding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_TotalExcluding.Location = new System.Drawing.Point(699, 477);
            this.label_TotalExcluding.Name = "label_TotalExcluding";
            this.label_TotalExcluding.Size = new System.Drawing.Size(90, 20);
            this.label_TotalExcluding.TabIndex = 113;
            this.label_TotalExcluding.Text = "Total Excl";
            this.label_TotalExcluding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SalesOrderRunningBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.moneyEdit_TotalExcludingTax);
            this.Controls.Add(this.label_TotalExcluding);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "SalesOrderRunningBrowse";
            this.Text = " Running  Orders ( Sales orders on hold)";
            this.Load += new System.EventHandler(this.SalesOrderRunningBrowse_Load);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label_TotalExcluding, 0);
            this.Controls.SetChildIndex(this.moneyEdit_TotalExcludingTax, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Designer


        #region Constructors

        /// <summary>
        /// The designer must build the controls before they can be hidden below.
        /// </summary>
        public SalesOrderRunningBrowse()
        {
            // required by designer
            this.InitializeComponent();

            // Outside design mode the total box and its label are hidden, so the total computed
            // during a search is set on an invisible control.
            if (!DesignMode)
            {
                // We want them visible in design mode but non visible at run time
                this.moneyEdit_TotalExcludingTax.Visible = false;
                this.label_TotalExcluding.Visible = false;
            }
        }

        #endregion Constructors

        #region Public Instance Methods

        /// <summary>
        /// Builds the SELECT part of an sp_executesql call, leaving the N'...' statement literal
        /// open so callers can append a WHERE clause, the ORDER BY and the closing quote. Because
        /// the statement sits inside a T-SQL string literal, every quote inside it is doubled: ''
        /// '' becomes the literal ' ' when the statement runs. A topNumber of 0 omits TOP entirely,
        /// which UpdateRowFromSelectQuery relies on.
        /// </summary>
        private string GetBaseSelectSql(int topNumber)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            
            // CONCAT_NULL_YIELDS_NULL OFF makes string + NULL return the string, so the
            // ReceivableDescription concatenation still gives text when one description is NULL.
            sb.Append("exec sp_executesql N'SET CONCAT_NULL_YIELDS_NULL OFF;");
            sb.Append("\r\n SELECT ");
            if (topNumber != 0)
            {
                sb.Append(" TOP " + topNumber + " ");
            }
            sb.Append("\r\n  SO.Oid, ");
            // The ' ' placeholder columns exist only so the returned DataTable has WarningMessage
            // and the *String columns for the client to fill in after loading.
            sb.Append("\r\n  '' '' as WarningMessage, ");
            sb.Append("\r\n  SO.Code, ");
            sb.Append("\r\n     ");
            // Joins the entity and account descriptions with a dash only when both are non-empty:
            // 'Main' and 'North' give 'Main-North', while 'Main' and '' give 'Main'.
            sb.Append("\r\n\t   case when len(E.Description) > 0 and len(A.Description) >0 then ");
            sb.Append("\r\n\t\tE.Description +''-''+A.Description  ");
            sb.Append("\r\n      else  ");
            sb.Append("\r\n\tE.Description +A.Description ");
            sb.Append("\r\n\tend as ReceivableDescription   , ");
            sb.Append("\r\n  SO.ClientOrderNo, ");
            sb.Append("\r\n  SO.ClientOrderReference, ");
            sb.Append("\r\n  SO.InvoiceCreateTime, ");
            sb.Append("\r\n  '' '' as InvoiceCreateTimeString, ");
            sb.Append("\r\n  SO.EnteredDatetime, ");
            sb.Append("\r\n  SO.InternalNotes, ");
            sb.Append("\r\n  B.Code As BranchCode, ");
            sb.Append("\r\n  SO.Status, ");
            sb.Append("\r\n  '' '' as StatusString, ");
            sb.Append("\r\n  SO.InvoiceStatus, ");
            sb.Append("\r\n  '' '' as InvoiceStatusString, ");
            sb.Append("\r\n  SO.MarginStatus, ");
            sb.Append("\r\n  '' '' as MarginStatusString, ");
            sb.Append("\r\n  SO.RequiredDate, ");
            sb.Append("\r\n  SO.FirstDeliveredDate, ");
            sb.Append("\r\n  SO.LastDeliveredDate, ");
            sb.Append("\r\n  SO.FirstInvoicedDate, ");
            sb.Append("\r\n  SO.LastInvoicedDate, ");

            // Order value before tax: each line contributes Quantity * Price * (1 -
            // DiscountPercent / 100.0), so 2 units at 50 with 10 percent discount add 2 * 50 * 0.9
            // = 90. An order with no lines gets NULL here.
            sb.Append("\r\n  (SELECT SUM(Quantity * Price* (1 - DiscountPercent / 100.0)) FROM SalesOrderLine WHERE  (SalesOrder = SO.OID) GROUP BY SalesOrder) as Total ");

            sb.Append("\r\n  From SalesOrder SO ");
            // Inner joins drop any order whose receivable account, branch or account's main entity
            // row is missing.
            sb.Append("\r\n  INNER JOIN Account A On SO.ReceivableAccount = A.Oid ");
            sb.Append("\r\n  INNER JOIN Branch B On SO.Branch = B.Oid ");
            sb.Append("\r\n  INNER JOIN Entity E On A.MainEntity = E.Oid ");

            return sb.ToString();
        }

        /// <summary>
        /// Runs the search for the chosen receivable account, binds the result to the grid and sums
        /// the totals. With no account chosen (IntValue 0) nothing is queried and the grid is
        /// unbound instead.
        /// </summary>
        public void LoadDataSetAndAssignToGrid()
        {
            this.Cursor = Cursors.WaitCursor;
            this.DataTable = null;
            bool testTime = false;
            string sbWhere = "";
            sbWhere = "\r\n  WHERE SO.OID is not null ";
            // Only orders whose invoice-create-time setting is OnHoldWithPackingSlipNumber are
            // listed; the enum's integer value is written straight into the SQL text.
            sbWhere += "\r\n  AND  SO.InvoiceCreateTime = " + (int)enumReceivableAccountInvoiceCreateTime.OnHoldWithPackingSlipNumber;
            // The less-than test relies on the integer order of the invoice status enum: only
            // statuses numbered below InvoiceCreated are kept.
            sbWhere += "\r\n  AND  SO.InvoiceStatus < " + (int)enumSalesOrderInvoiceStatus.InvoiceCreated;

            string sqlParam = "";
            string sqlParamValues = "";
            string sqlTop = "";
            
            // The account is passed as a sp_executesql parameter, declared in sqlParam and
            // assigned in sqlParamValues, rather than written into the WHERE text.
            if (this.receivableAccountLookUp1.IntValue != 0)
            {
                sbWhere = sbWhere + "\r\n  AND SO.ReceivableAccount = @ReceivableAccount";
                sqlParam = HelperString.AddWithComma(sqlParam, "@ReceivableAccount int");
                sqlParamValues = HelperString.AddWithComma(sqlParamValues, "\r\n @ReceivableAccount = " + this.receivableAccountLookUp1.IntValue);
                testTime = true;
            }

            // testTime is true only when an account was chosen, so this branch is the only path
            // that queries.
            if (testTime)
            {
                int topNumber = 0;
                // topNumber starts at 0, so this always caps the result at 1000 rows.
                if (topNumber == 0)
                {
                    topNumber = 1000;
                }
                string selectSql = GetBaseSelectSql(topNumber);
                selectSql = selectSql + sqlTop;
                selectSql = selectSql + sbWhere;
                // The trailing quote closes the N'...' statement literal opened in
                // GetBaseSelectSql, so the WHERE clause must already be appended before it.
                selectSql = selectSql + "\r\n ORDER BY SO.OID DESC '";

                if (!String.IsNullOrEmpty(sqlParam))
                {
                    // Adds the parameter declaration and its value assignments as the further
                    // sp_executesql arguments after the statement, e.g. N'@ReceivableAccount int'
                    // followed by @ReceivableAccount = 42.
                    selectSql = HelperString.AddWithComma(selectSql, "\r\n N'" + sqlParam + "'");
                    selectSql = HelperString.AddWithComma(selectSql, "\r\n " + sqlParamValues);
                }

                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = service.GetDataSetFromSql(selectSql);

                // Assumes the service returned a DataSet with at least one table; otherwise the
                // exception goes to the caller.
                this.DataTable = ds.Tables[0];

                // Fills the placeholder string columns with enum names; each unbox cast needs the
                // boxed value to match the enum's underlying type, and DBNull values keep the ' '
                // placeholder.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (row["Status"] != System.DBNull.Value)
                    {
                        row["StatusString"] = ((enumSalesOrderStatus)row["Status"]).ToString();
                    }
                    if (row["MarginStatus"] != System.DBNull.Value)
                    {
                        row["MarginStatusString"] = ((enumSalesOrderMarginStatus)row["MarginStatus"]).ToString();
                    }
                    if (row["InvoiceCreateTime"] != System.DBNull.Value)
                    {
                        row["InvoiceCreateTimeString"] = ((enumReceivableAccountInvoiceCreateTime)row["InvoiceCreateTime"]).ToString();
                    }
                    if (row["InvoiceStatus"] != System.DBNull.Value)
                    {
                        row["InvoiceStatusString"] = ((enumSalesOrderInvoiceStatus)row["InvoiceStatus"]).ToString();
                    }
                }

                this.dataGridViewBase1.DataSource = this.DataTable;

                decimal to= 0;
                // Deleted rows are skipped because reading their fields would throw; rows removed
                // by HandleDelete are taken out of the collection rather than marked, and the
                // total is not recomputed then.
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        to += HelperObject.ObjectToDecimal(dr["Total"]);
                    }

                }
                this.moneyEdit_TotalExcludingTax.DecimalValue = to;

                // The count shown is the grid's row count, which can include the grid's new-row
                // line if the grid allows adding rows.
                this.DisplayProgress("Count: " + this.dataGridViewBase1.Rows.Count.ToString());
                // With results focus goes to the grid, otherwise back to the account lookup so the
                // user can pick again.
                if (this.dataGridViewBase1.Rows.Count > 0)
                {
                    this.dataGridViewBase1.Focus();
                }
                else
                {
                    this.receivableAccountLookUp1.Focus();
                }
            }
            else
            {
                this.dataGridViewBase1.DataSource = null;
                this.receivableAccountLookUp1.Focus();
            }
            this.Cursor = Cursors.Default;
            this.dataGridViewBase1.Cursor = Cursors.Default;
        }

        /// <summary>
        /// In lookup mode hands the highlighted row, wrapped as a SalesOrderDR, to the caller's
        /// AcceptHandler and returns true; any exception is shown in the status strip and returns
        /// false. Outside lookup mode Accept opens the highlighted order for editing and returns
        /// false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (this.InLookup)
            {
                // act as a lookup
                try
                {
                    if (this.AcceptHandler != null)
                    {		// create an instance of the DR
                        DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
                        SalesOrderDR instance = new SalesOrderDR(dr);
                        AcceptHandler(instance);
                    }
                }
                catch (Exception excp)
                {
                    this.StatusStripText = excp.Message;
                    return false;
                }
                return true;
            }
            else
            {
                // Edit Mode
                this.HandleEdit();
                return false;

            }
        }


        /// <summary>
        /// Resetting the account to 0 makes the following search take the no-account path, so Clear
        /// empties the grid instead of listing every account's orders.
        /// </summary>
        public override void HandleClear()
        {
            this.receivableAccountLookUp1.IntValue = 0;
            this.HandleSearch();
        }

        /// <summary>
        /// Focusing the grid afterwards overrides the focus LoadDataSetAndAssignToGrid gave the
        /// lookup when nothing was found.
        /// </summary>
        public override void HandleSearch()
        {
            this.LoadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }

        #endregion Public Instance Methods

        #region Callbacks

        /// <summary>
        /// Re-reads one order by Oid and copies every returned column into browseRow, then scrolls
        /// to and selects that row. The query has no TOP and only the Oid filter, so the row is
        /// refreshed even if the order no longer meets the on-hold filters. browseRow's table must
        /// contain every column the query returns, which holds when it was loaded from
        /// GetBaseSelectSql.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string selectSql = GetBaseSelectSql(0);
            string sqlParam = "";
            string sqlParamValues = "";
            selectSql = selectSql + "\r\n WHERE SO.OID is not null and SO.Oid=  @Oid ";
            sqlParam = HelperString.AddWithComma(sqlParam, "@Oid int ");
            sqlParamValues = HelperString.AddWithComma(sqlParamValues, "\r\n @Oid = " + oid);
            selectSql = selectSql + "\r\n ORDER BY SO.OID DESC '";

            if (!String.IsNullOrEmpty(sqlParam))
            {
                selectSql = HelperString.AddWithComma(selectSql, "\r\n N'" + sqlParam + "'");
                selectSql = HelperString.AddWithComma(selectSql, "\r\n " + sqlParamValues);
            }

            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = service.GetDataSetFromSql(selectSql);
            // Anything other than exactly one returned row leaves browseRow unchanged, but the
            // selection step below still runs.
            if (ds != null && ds.Tables[0].Rows.Count == 1)
            {
                DataRow newBrowseRow = ds.Tables[0].Rows[0];
                SalesOrderDR targetDR = new SalesOrderDR(browseRow);
                SalesOrderDR sourceDR = new SalesOrderDR(newBrowseRow);
                targetDR.Code = sourceDR.Code;
                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    browseRow[col.ColumnName] = newBrowseRow[col.ColumnName];
                }

                // The copy above brought back the ' ' placeholders, so the enum names are computed
                // again here exactly as during a search.
                if (newBrowseRow["Status"] != System.DBNull.Value)
                {
                    browseRow["StatusString"] = ((enumSalesOrderStatus)newBrowseRow["Status"]).ToString();
                }
                if (newBrowseRow["MarginStatus"] != System.DBNull.Value)
                {
                    browseRow["MarginStatusString"] = ((enumSalesOrderMarginStatus)newBrowseRow["MarginStatus"]).ToString();
                }
                if (newBrowseRow["InvoiceCreateTime"] != System.DBNull.Value)
                {
                    browseRow["InvoiceCreateTimeString"] = ((enumReceivableAccountInvoiceCreateTime)newBrowseRow["InvoiceCreateTime"]).ToString();
                }
                if (newBrowseRow["InvoiceStatus"] != System.DBNull.Value)
                {
                    browseRow["InvoiceStatusString"] = ((enumSalesOrderInvoiceStatus)newBrowseRow["InvoiceStatus"]).ToString();
                }
                
            }


            // Each grid row's bound item is cast to DataRowView, so the grid must be bound to a
            // DataTable or DataView; the first cell of the matching row becomes current and the
            // row is scrolled into view if hidden.
            foreach (DataGridViewRow testRow in this.dataGridViewBase1.Rows)
            {
                DataRowView drv = (DataRowView)testRow.DataBoundItem;
                DataView dv = drv.DataView;

                if (drv.Row == browseRow)
                {
                    if (!testRow.Displayed)
                    {
                        this.dataGridViewBase1.FirstDisplayedScrollingRowIndex = testRow.Index;
                    }
                    this.dataGridViewBase1.CurrentCell = testRow.Cells[0];
                    testRow.Selected = true;
                    testRow.Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Initial edit complete handler to update the browse, and setup
        /// edit state if required
        /// </summary>
        /// <param name="callBackObject"></param>
        private void AddCompleteCallback(object callBackObject)
        {
            // Called by SalesOrderEdit after a new order is accepted; the returned DataSet's first
            // table is read as the saved sales order.
            try
            {

                //  Is there anything to do on here
                if (this.IsDisposed)
                {
                    return;
                }
                DataSet returnedDataSet = callBackObject as DataSet;
                if (returnedDataSet == null)
                {
                    // Dialog was aborted, nothing to do
                    return;
                }


                // A null DataSource means no search has loaded a table yet, so instead of adding a
                // row a table is loaded holding just the new order.
                DataTable browseTable = this.dataGridViewBase1.DataSource as DataTable;
                SalesOrderDR dr = new SalesOrderDR(returnedDataSet.Tables[0].Rows[0]);
                if (browseTable == null)
                {
                    // this first save.  Make sure the data view is matched 
                    // to the overall clause


                    this.Cursor = Cursors.WaitCursor;
                    this.DataTable = null;
                    string sbWhere = "";

                    sbWhere = "\r\n  WHERE SO.OID is not null ";
                    // This load filters on the on-hold setting and the new Oid but not on invoice
                    // status; a new order without the on-hold setting gives an empty table, and
                    // focus returns to the lookup.
                    sbWhere += "\r\n  AND  SO.InvoiceCreateTime = " + (int)enumReceivableAccountInvoiceCreateTime.OnHoldWithPackingSlipNumber;


                    string sqlParam = "";
                    string sqlParamValues = "";
                    string sqlTop = "";
                    sbWhere = sbWhere + "\r\n  AND SO.Oid = @Oid";
                    sqlParam = HelperString.AddWithComma(sqlParam, "@Oid int");
                    sqlParamValues = HelperString.AddWithComma(sqlParamValues, "\r\n @Oid = " + dr.Oid);



                    // As in the search, topNumber always becomes 1000.
                    int topNumber = 0;
                    if (topNumber == 0)
                    {
                        topNumber = 1000;
                    }
                    string selectSql = GetBaseSelectSql(topNumber);
                    selectSql = selectSql + sqlTop;
                    selectSql = selectSql + sbWhere;
                    selectSql = selectSql + "\r\n ORDER BY SO.OID DESC '";

                    if (!String.IsNullOrEmpty(sqlParam))
                    {
                        selectSql = HelperString.AddWithComma(selectSql, "\r\n N'" + sqlParam + "'");
                        selectSql = HelperString.AddWithComma(selectSql, "\r\n " + sqlParamValues);
                    }

                    CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet ds = service.GetDataSetFromSql(selectSql);

                    this.DataTable = ds.Tables[0];

                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        if (row["Status"] != System.DBNull.Value)
                        {
                            row["StatusString"] = ((enumSalesOrderStatus)row["Status"]).ToString();
                        }
                         if (row["MarginStatus"] != System.DBNull.Value)
                        {
                            row["MarginStatusString"] = ((enumSalesOrderMarginStatus)row["MarginStatus"]).ToString();
                        }
                        if (row["InvoiceCreateTime"] != System.DBNull.Value)
                        {
                            row["InvoiceCreateTimeString"] = ((enumReceivableAccountInvoiceCreateTime)row["InvoiceCreateTime"]).ToString();
                        }
                        if (row["InvoiceStatus"] != System.DBNull.Value)
                        {
                            row["InvoiceStatusString"] = ((enumSalesOrderInvoiceStatus)row["InvoiceStatus"]).ToString();
                        }
                    }

                    this.dataGridViewBase1.DataSource = this.DataTable;

                    this.DisplayProgress("Count: " + this.dataGridViewBase1.Rows.Count.ToString());
                    if (this.dataGridViewBase1.Rows.Count > 0)
                    {
                        this.dataGridViewBase1.Focus();
                    }
                    else
                    {
                        this.receivableAccountLookUp1.Focus();
                    }
                }
                else
                {
                    // With a table already bound, a blank row carrying only the Oid is added and
                    // then filled and selected by UpdateRowFromSelectQuery; the total box is not
                    // updated here.
                    DataRow theRow;
                    theRow = browseTable.NewRow();
                    theRow["Oid"] = dr.Oid;
                    browseTable.Rows.Add(theRow);
                    this.UpdateRowFromSelectQuery(dr.Oid, theRow);
                }

            }
            catch (Exception excp)
            {
                // set and display status
                this.StatusStripText = excp.Message;
            }
            finally
            {
                // Runs on every exit path, including the early returns, so a wait cursor set above
                // never stays.
                this.Cursor = Cursors.Default;
                this.dataGridViewBase1.Cursor = Cursors.Default;
            }

        }

        #endregion Callbacks

        #region Button Handlers

        /// <summary>
        /// Called via the button handler to Add a new record.  This
        /// delegates to the framework.
        /// </summary>
        public override void HandleAdd()
        {
            // Builds an in-memory DataSet with SalesOrder, SalesOrderLine and PackingSlip tables,
            // fills a new order row with defaults and opens a non-modal SalesOrderEdit on it; the
            // result arrives later in AddCompleteCallback. Any failure is shown in the status
            // strip.
            try
            {

                // Object dependencies
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // Account rules decide below whether the current staff member is filled in or left
                // for the user to enter.
                ReceivableManagerDR accountRuleDR = service.GetReceivableManagerDR();
                DataSet ds = new DataSet();
                DataTable soDT = new DataTable("SalesOrder");
                ds.Tables.Add(soDT);
                DataTable solDT = new DataTable("SalesOrderLine");
                ds.Tables.Add(solDT);
                DataTable pslDT = new DataTable("PackingSlip");
                ds.Tables.Add(pslDT);
                // The packing slip table gets only its database columns, while the order and line
                // tables also get non-database columns.
                VeldazoDR.AddColumnsToTable(pslDT, PackingSlipDR.DBColumnDefinitions);


                // Sales Order
                VeldazoDR.AddColumnsToTable(soDT, SalesOrderDR.DBColumnDefinitions);
                SalesOrderDR.AddNonDBColumnsToTable(soDT);
                DataRow newRow = soDT.NewRow();
                SalesOrderDR soDR = new SalesOrderDR(newRow);

                soDR.EnteredDateTime = System.DateTime.Now;
                int currentStaffOid = ClientApplicationManager.Instance.StaffOid;
                if (accountRuleDR.SalesOrderStaffMustBeEntered == false)
                {
                    soDR.EnteredByStaff = currentStaffOid;
                    soDR.ThisPackingSlipStaff = currentStaffOid;
                }


                // Branch defaults to 0 and takes the first row of the staff member's input branch
                // table when one exists.
                DataTable branchDT = ClientApplicationManager.Instance.StaffInputBranchDT;
                soDR.Branch = 0;
                if (branchDT != null && branchDT.Rows.Count > 0)
                {
                    soDR.Branch = HelperObject.ObjectToInt(branchDT.Rows[0]["Branch"]);
                }
                soDR.EnteredDateTime = System.DateTime.Now;
                soDR.PackingSlipStatus = enumSalesOrderPackingSlipStatus.NoRelevantLinesInInput;
                soDR.Status = enumSalesOrderStatus.Unchecked;
                soDR.InvoiceStatus = enumSalesOrderInvoiceStatus.NoInvoice;

                // Only a chosen account (above 0) is copied onto the new order.
                if (this.receivableAccountLookUp1.IntValue > 0)
                {
                    soDR.ReceivableAccount = this.receivableAccountLookUp1.IntValue;
                }
               
                // A fresh order code is requested from the receivable service before the edit form
                // opens.
                soDR.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderGetNewCode();

                // Sales Order Line
                VeldazoDR.AddColumnsToTable(solDT, SalesOrderLineDR.DBColumnDefinitions);
                SalesOrderLineDR.AddNonDBColumnsToTable(solDT);


                // now add to the data table
                soDT.Rows.Add(newRow);

                // Now create the dialog and display it
                SalesOrderEdit salesOrderEdit = new SalesOrderEdit();
                salesOrderEdit.MdiParent = this.MdiParent;
                salesOrderEdit.DataSet = ds;
                salesOrderEdit.AcceptHandler = new Callback(this.AddCompleteCallback);
                salesOrderEdit.MaximiseHeight = true;
                salesOrderEdit.Show();
                // The form is shown first so that focus on the staff lookup can take effect.
                salesOrderEdit.staffLookup_EnteredByStaff.Focus();
            }
            catch (Exception excp)
            {
                // display the error
                this.StatusStripText = excp.Message;
            }

        }


        /// <summary>
        /// Method to retrieve an instance of the SalesOrderDR based
        /// on the currently selected datagrid row
        /// </summary>
        /// <returns></returns>
        private SalesOrderDR GetFromCurrentRow()
        {
            // retrieve the row
            DataGridViewRow dgvRow = this.dataGridViewBase1.CurrentRow;
            // Each step returns null rather than throwing, so callers see one null result for no
            // current row, an unbound row or a missing DataRow.
            if (dgvRow == null)
            {
                return null;
            }

            // retrieve the binder row view
            DataRowView rowView = dgvRow.DataBoundItem as DataRowView;
            if (rowView == null)
            {
                return null;
            }

            // finally the datarow
            DataRow dr = rowView.Row;
            if (dr == null)
            {
                return null;
            }

            return new SalesOrderDR(dr);
        }

        /// <summary>
        /// Initial edit complete handler to update the browse, and setup
        /// edit state if required
        /// </summary>
        /// <param name="callbackObject"></param>
        private void EditCompleteCallback(object callbackObject)
        {
            // The browse may have been closed while the edit form stayed open; nothing is
            // refreshed then.
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                // reset the grid reference
                DataSet returnedDataSet = callbackObject as DataSet;
                if (returnedDataSet != null && returnedDataSet.Tables[0].Rows.Count > 0)
                {
                    // Finds the edited order in the loaded table by Oid and refreshes only that
                    // row; the unbox cast needs Oid to be a boxed int. If no search has loaded a
                    // table, DataTable is null and the error lands in the status strip.
                    int oid = (int)returnedDataSet.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow browseRow in this.DataTable.Rows)
                    {
                        SalesOrderDR row = new SalesOrderDR(browseRow);
                        if (row.Oid == oid)
                        {
                            this.UpdateRowFromSelectQuery(oid, browseRow);
                            break;
                        }
                    }

                }
            }
            catch (Exception excp)
            {
                // set and display status
                this.StatusStripText = excp.Message;
            }

        }

        /// <summary>
        /// Edit the currently highlighted row.
        /// </summary>
        public override void HandleEdit()
        {
            // Reads the order's edit lock before opening it; if another user holds the lock, the
            // user must confirm before the lock is cleared and the edit form opens. Errors,
            // including no highlighted row, go to the status strip.
            try
            {

                SalesOrderDR container = this.GetFromCurrentRow();
                if (container == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }

                int OrderOid = container.Oid;
                bool allowEDIT = true;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // check if this record is already being edited
                string sqlStr =  "Select " +
                    "EditLockByUser, " +
                    "EditLockDateTime, " +
                    "U.Description " +
                    "from .[dbo].[SalesOrder] SO\r\n";
                sqlStr += "\t\t\t\tleft outer join .[dbo].[User] U On SO.EditLockByUser = U.Oid \r\n";
                // The Oid is an int taken from the loaded row and is written directly into the SQL
                // text.
                sqlStr += $"\t\t\t\tWHERE SO.Oid={OrderOid}";

                DataSet ds = commonService.GetDataSetFromSql(sqlStr);

                if (ds == null || ds.Tables.Count == 0)
                {
                    // No table and no row both get the same message, since either means the order
                    // could not be read.
                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }

                DataTable dtSalesOrder = ds.Tables[0];
                if (dtSalesOrder == null || dtSalesOrder.Rows.Count == 0)
                {
                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }

                DataRow drSalesOrder = dtSalesOrder.Rows[0];
                int editLockByUser = HelperObject.ObjectToInt(drSalesOrder["EditLockByUser"]);
                DateTime dateEditStartedAt = HelperObject.ObjectToDateTime(drSalesOrder["EditLockDateTime"]);

                // A lock user of 0 is read as no lock, so the form opens without asking.
                if (editLockByUser != 0)
                {
                    // edit started
                    string msg = "Sales Order is currently being edited by " + HelperObject.ObjectToString(drSalesOrder["Description"]) + ".\r\n";
                    msg = msg + "The edit was started " + dateEditStartedAt.ToLongDateString() + " at " + dateEditStartedAt.ToLongTimeString() + ".\r\n";
                    msg = msg + "Are you sure you wish to continue?";
                    // The default button is No, so pressing Enter leaves the lock in place and
                    // opens nothing.
                    DialogResult dr = MessageBox.Show(
                         msg,
                         "WARNING",
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Warning,
                         MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        allowEDIT = true;
                        // The existing lock is cleared before the order is loaded for editing.
                        clearEditLock(OrderOid);
                    }
                    else
                    {
                        allowEDIT = false;
                    }
                }


                if (allowEDIT)
                {
                    ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    // The result of this edit arrives later through EditCompleteCallback.
                    DataSet ds2 = service.GetSalesOrderDataSet(true, OrderOid);

                    SalesOrderEdit instance = new SalesOrderEdit();
                    instance.MdiParent = this.MdiParent;
                    instance.DataSet = ds2;
                    instance.AcceptHandler = new Callback(this.EditCompleteCallback);
                    instance.Show();
                    instance.MaximiseHeight = true;
                    instance.staffLookup_PackingSlipStaff.Focus();
                }

            }
            catch (Exception excp)
            {
                // display the error
                this.StatusStripText = excp.Message;
            }

        }
        /// <summary>
        /// Asks the receivable service to unlock the order; an Oid of 0 is ignored.
        /// </summary>
        private void clearEditLock(int OrderOid)
        {
            if (OrderOid != 0)
            {
                ClientApplicationManager.Instance.Factory.GetReceivableService().UnlockSalesOrder(OrderOid);
            }
        }

        /// <summary>
        /// Called via the toolbar button to delete a record.  This 
        /// delegates to the framework
        /// </summary>
        public override void HandleDelete()
        {
            // The server delete runs first, so if it throws, the grid row is kept and the message
            // goes to the status strip.
            try
            {
                SalesOrderDR container = this.GetFromCurrentRow();
                if (container == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int iOid = container.Oid;

                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                service.DeleteSalesOrder(iOid);

                // Rows.Remove takes the row out of the table rather than marking it Deleted; the
                // displayed total is not recalculated.
                this.DataTable.Rows.Remove(container.Row);

            }
            catch (Exception excp)
            {
                // display the error
                this.StatusStripText = excp.Message;
            }
        }

        #endregion Button Handlers

        /// <summary>
        /// Hands the grid to the base form's SetDefaultControlDetails once the form loads, after
        /// the constructor has built the controls.
        /// </summary>
        private void SalesOrderRunningBrowse_Load(object sender, EventArgs e)
        {
            SetDefaultControlDetails(this.dataGridViewBase1);
        }
    }
}
