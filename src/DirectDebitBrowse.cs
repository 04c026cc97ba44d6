/*
 * Lists direct debits in a grid, filtered by the controls below it, and opens DirectDebitEdit
 * forms to add or change them. On load the form gets its services and runs the first query, and
 * Search and Clear rerun it. The edit forms are shown without blocking, and their results come
 * back through AddCompleteCallback or EditCompleteCallback. Those callbacks re-read single rows
 * with the same base SELECT, so refreshed rows carry the same columns as the grid. The DataTable
 * field holds the bound table that the edit, delete and refresh code works on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VeldazoClient;
using System.ComponentModel;
using VeldazoV7DataDefinition.Common;
using Veldazo;
using VeldazoAbstractClientServices;
using Veldazo.DataDefinition;

namespace Veldazo
{
	/// <summary>
	/// Browse application class.  Note this has one master Oid - a transaction Oid.
	/// </summary>
	public class DirectDebitBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Set by loadDataSetAndAssignToGrid; until the first load it is null, and the edit
        /// callback and HandleDelete work against it.
        /// </summary>
        private DataTable DataTable = null;
        /// <summary>
        /// Used for every SELECT the form runs; it must be set in the Load handler before any
        /// query.
        /// </summary>
        private CommonService cService = null;

        /// <summary>
        /// Used for the create-permission check and for fetching and deleting single direct debits.
        /// </summary>
        private CommonService gService = null;//general methods including saving

        private System.ComponentModel.IContainer components = null;
        public SwitchEdit switchEdit_Active;
        private Label label2;
        private Label label1;
        private DataGridViewBase dataGridViewBase1;
        private BindingSource bindingSource1;
        private DateEdit dateEdit1;
        public AccountLookup accountLookup1;
        public SwitchEdit switchEdit_DirectDebitStatementBalance;
        public SwitchEdit switchEdit_RecurringFixedAmount;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;  


		public DirectDebitBrowse()
		{
			InitializeComponent();
		}

        /// <summary>
        /// The LEFT JOINs keep direct debits that have no matching account or entity. COALESCE
        /// turns missing parts into empty strings, so an entity description "A" with no account
        /// gives "A ". The alias AccountDescription is the property the Account grid column binds
        /// to.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql = "SELECT ";
            sql += " DirectDebit.*, ";
            sql += " coalesce(Entity.Description,'') + ' ' + coalesce(Account.Description,'') as AccountDescription ";
            sql += " FROM DirectDebit ";
            sql += "\tLEFT JOIN Account on Account.Oid = DirectDebit.Account ";
            sql += "\tLEFT JOIN Entity on Entity.Oid = Account.MainEntity ";
            return sql;
        }

		/// <summary>
		/// Builds the WHERE clause from the filter controls. DateTime.MinValue means no date, and
		/// account 0 means no account. For example, with Active checked and the other filters empty
		/// it gives "WHERE DirectDebit.OID is not null AND DirectDebit.PostedDateTime is null". The
		/// always-true OID test lets every filter start with AND.
		/// </summary>
		private void loadDataSetAndAssignToGrid()
		{
			string filterSql = " WHERE DirectDebit.OID is not null ";

			if (switchEdit_Active.Checked)
			{
				filterSql += " AND DirectDebit.PostedDateTime is null";
			}

			if (dateEdit1.DateTimeValue != DateTime.MinValue)
			{
				filterSql += " AND DirectDebit.TransactionDate = "
					+ HelperDate.FormatSQLDate(dateEdit1.DateTimeValue);
			}

			if (accountLookup1.IntValue != 0)
			{
				filterSql += " AND DirectDebit.Account = " + accountLookup1.IntValue;
			}

			if (switchEdit_DirectDebitStatementBalance.Checked)
			{
				filterSql += " AND Account.DirectDebitStatementBalance = 1";
			}

			// Rows whose account flag is null or has no account fail both this test and the one
			// above. With both switches checked, the two conditions cancel each other and no rows
			// match.
			if (switchEdit_RecurringFixedAmount.Checked)
			{
				filterSql += " AND NOT Account.DirectDebitStatementBalance = 1";
			}

			string sql = GetBaseSelectSql();
            sql += filterSql;
            sql += " ORDER BY DirectDebit.TransactionDate ";

			DataSet ds = cService.GetDataSetFromSql(sql);
			setNonDBFieldsInDataSet(ds);
			DataTable = ds.Tables[0];

			// Then we can assign to a grid view
			dataGridViewBase1.DataSource = DataTable;

            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

			// Focus moves to the grid when rows were found, otherwise to the date box so the user
			// can change the filter.
			if (DataTable.Rows.Count > 0)
			{
				dataGridViewBase1.Focus();
			}
			else
			{
				dateEdit1.Focus();
			}
		}

        /// <summary>
        /// Forces this browse application in edit mode, or if in import mode, passes data row back to the parent edit
        /// application.
        /// </summary>
        /// <returns>Bool indicating success/failure.</returns>
        public override bool HandleAccept()
        {
            // In lookup mode, the highlighted row is wrapped and passed to the caller's
            // AcceptHandler. It returns true on success, or when no handler is set, and false if
            // an exception occurs. Otherwise Accept opens the highlighted row for editing and
            // returns false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                        DirectDebitDR onlyRow = new DirectDebitDR(dataRow);

                        AcceptHandler(onlyRow);
                    }
                }
                catch (Exception ex)
                {
                    StatusStripText = ex.Message;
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

		/// <summary>
		/// Clear Handler
		/// </summary>
		public override void HandleClear()
		{
			// Clear resets Active, the date and the account, then searches again. The account is
			// reset only when its lookup is enabled, so a disabled lookup keeps its value. The two
			// statement-balance switches keep their state.
			switchEdit_Active.Checked = true;
			dateEdit1.DateTimeValue = DateTime.MinValue;

			if (accountLookup1.Enabled)
			{
				accountLookup1.IntValue = 0;
			}

			HandleSearch();
		}

		/// <summary>
		/// Search Handler
		/// </summary>
		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

        /// <summary>
        /// Updates (assigns new values) a specific row in a given data row of the dataset.
        /// </summary>
        /// <param name="oid"></param>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Get the row out of the database
            string sql = GetBaseSelectSql();
            sql += " WHERE DirectDebit.Oid=" + oid + " ";
            DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);

            // The database row is copied into browseRow only when exactly one row comes back.
            // Either way, the grid is then scrolled to browseRow.
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow dataRowFromDataBase = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(dataRowFromDataBase, browseRow);
            }

            dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
        }

        /// <summary>
        /// Wraps each row of the first table in a DirectDebitDR without keeping the wrapper, and
        /// returns that table.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dataTable = ds.Tables[0];

            foreach (DataRow dataRow in dataTable.Rows)
            {
                DirectDebitDR directDebit = new DirectDebitDR(dataRow);
            }

            return dataTable;
        }

        /// <summary>
        /// Callback handler for Added record.
        /// </summary>
        /// <param name="businessObject">Dataset.</param>
        private void AddCompleteCallback(object callBackObject)
        {
			// This callback method is invoked when the window is being disposed or has been disposed.  In
			// this case, we can't do anything, so ignore - we've been added - just return
			if (this.IsDisposed)
			{
				return;
			}

            try
            {
				DataSet objectDataSet = callBackObject as DataSet;

				// Anything other than a DataSet is ignored; the first row of the first table is
				// expected to carry the new Oid.
				if (objectDataSet == null)
				{
					return;
				}

                // Get the newly inserted Oid
                DirectDebitDR dataRow = new DirectDebitDR(objectDataSet.Tables[0].Rows[0]);

                DataTable dataTable = this.dataGridViewBase1.DataSource as DataTable;

                // Refresh the grid with current DataSet from database if table wasn't already bound
                if (dataTable == null)
                {
                    string sql = GetBaseSelectSql();
                    sql += " WHERE DirectDebit.Oid = " + dataRow.Oid;
                    DataSet ds = cService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(ds);
                    this.dataGridViewBase1.DataSource = ds.Tables[0];
                }
                else
                {
                    // The blank row is added to the bound table first and given its Oid, then
                    // filled from the database and scrolled into view.
                    DataRow dataRowNew = dataTable.NewRow();
                    dataTable.Rows.Add(dataRowNew);
                    dataRowNew["Oid"] = dataRow.Oid;
                    UpdateRowFromSelectQuery(dataRow.Oid, dataRowNew);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

		public override void HandleAdd()
		{
			try
			{
				// The permission check runs before anything is built; any exception from it or
				// later steps is shown in the status strip and no form opens.
				DataTable crudTable = gService.GetDirectDebitNewCrudTable();

                SecurityCrudDR.CheckCreatePermitted(crudTable);

				DataSet ds = DirectDebitDR.ConstructDataSet();

                DirectDebitDR newDirectDebitDR = new DirectDebitDR(ds);

				newDirectDebitDR.EnteredDateTime = DateTime.Now;
				// The new record is prefilled with the current time and the account chosen in the
				// filter, which is 0 when none is selected.
				newDirectDebitDR.Account = accountLookup1.IntValue;

				DirectDebitEdit dirDebitEditForm = new DirectDebitEdit();

				dirDebitEditForm.MdiParent = this.MdiParent;

				dirDebitEditForm.DataSet = ds;

                // Show does not block, so the grid is updated later, when the edit form calls
                // AddCompleteCallback.
                dirDebitEditForm.AcceptHandler = new Callback(AddCompleteCallback);

				dirDebitEditForm.Show();
			}
			catch (Exception ex)
			{
                StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Callback handler for Edit record.
		/// </summary>
		/// <param name="businessObject">Dataset.</param>
		private void EditCompleteCallback(object callbackObject)
		{
			// This callback method is invoked when the window is being disposed or has been disposed.  In
			// this case, we can't do anything, so ignore - simply return
			if (this.IsDisposed)
			{
				return;
			}

			try
			{
				DataSet dataSetWithEditedRow = callbackObject as DataSet;

				// Get only row changed in dataset as passed back as a dataset - this is passed back from the edit
				if ((dataSetWithEditedRow != null) && (dataSetWithEditedRow.Tables[0].Rows.Count > 0))
				{
					// Finds the edited row by Oid with a linear scan of the bound table. If no row
					// matches, for example because the filters exclude it, nothing is refreshed.
					int oid = (int) dataSetWithEditedRow.Tables[0].Rows[0]["Oid"];
					foreach (DataRow dataRow in DataTable.Rows)
					{
						DirectDebitDR directDebitDR = new DirectDebitDR(dataRow);

						if (directDebitDR.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid, dataRow);							
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				// Get the business objects
				DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				DirectDebitDR directDebitDR = new DirectDebitDR(row);

				int oid = directDebitDR.Oid;

                // The edit form gets a fresh copy fetched by Oid, not the grid row, so the grid
                // changes only through EditCompleteCallback.
                DataSet ds = gService.GetDirectDebitDataSet(oid);

				DirectDebitEdit dirDebitEditForm = new DirectDebitEdit();

				dirDebitEditForm.MdiParent = this.MdiParent;

				dirDebitEditForm.DataSet = ds;

				dirDebitEditForm.AcceptHandler = new Callback( EditCompleteCallback);

				dirDebitEditForm.Show();
			}
			catch (Exception ex)
			{
                StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Delete Handler
		/// </summary>
		public override void HandleDelete()
		{
			try
			{
				// Get the business objects
				DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				DirectDebitDR directDebitDR = new DirectDebitDR(dataRow);

				int oid = directDebitDR.Oid;

				// The server delete runs first, so if it throws, the row stays in the grid and the
				// error is shown.
				gService.DeleteDirectDebit(oid);

				DataTable.Rows.Remove(directDebitDR.Row);
			}
			catch (Exception ex)
			{
                StatusStripText = ex.Message;
			}
		}

        private void DirectDebitBrowse_Load(object sender, EventArgs e)
        {
            // Both fields are filled from the same factory call. They must be set before the first
            // load, because loadDataSetAndAssignToGrid queries through cService.
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();

            gService = ClientApplicationManager.Instance.Factory.GetCommonService();

            SetDefaultControlDetails(dataGridViewBase1);

            loadDataSetAndAssignToGrid();

            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the Load event to DirectDebitBrowse_Load. It also binds
        /// grid columns by name to query columns, including AccountDescription from
        /// GetBaseSelectSql.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DirectDebitBrowse));
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
            global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label1 = new global::System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.accountLookup1 = new Veldazo.AccountLookup();
            this.bindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
            this.dateEdit1 = new Veldazo.DateEdit();
            this.switchEdit_DirectDebitStatementBalance = new Veldazo.SwitchEdit();
            this.switchEdit_RecurringFixedAmount = new Veldazo.SwitchEdit();
            this.Column5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((global::System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new global::System.Drawing.Point(210, 477);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((global::System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new global::System.Drawing.Point(320, 477);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new global::System.Drawing.Point(540, 477);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new global::System.Drawing.Point(430, 477);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new global::System.Drawing.Point(330, 426);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new global::System.Drawing.Size(134, 20);
            this.switchEdit_Active.TabIndex = 5;
            this.switchEdit_Active.Text = "Active / Not Posted";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new global::System.Drawing.Point(110, 426);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(214, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Account";
            this.label2.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new global::System.Drawing.Point(4, 426);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Transaction Date";
            this.label1.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column3});
            this.dataGridViewBase1.EditMode = global::System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new global::System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new global::System.Drawing.Size(643, 423);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // accountLookup1
            // 
            this.accountLookup1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new global::System.Drawing.Point(110, 446);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new global::System.Drawing.Size(214, 20);
            this.accountLookup1.TabIndex = 4;
            this.accountLookup1.Value = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(DirectDebitDR);
            // 
            // dateEdit1
            // 
            this.dateEdit1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit1.Location = new global::System.Drawing.Point(4, 446);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new global::System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 2;
            // 
            // switchEdit_DirectDebitStatementBalance
            // 
            this.switchEdit_DirectDebitStatementBalance.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_DirectDebitStatementBalance.Location = new global::System.Drawing.Point(460, 426);
            this.switchEdit_DirectDebitStatementBalance.Name = "switchEdit_DirectDebitStatementBalance";
            this.switchEdit_DirectDebitStatementBalance.Size = new global::System.Drawing.Size(180, 20);
            this.switchEdit_DirectDebitStatementBalance.TabIndex = 103;
            this.switchEdit_DirectDebitStatementBalance.Text = "Direct Debit Statement Balance";
            this.switchEdit_DirectDebitStatementBalance.UseVisualStyleBackColor = true;
            // 
            // switchEdit_RecurringFixedAmount
            // 
            this.switchEdit_RecurringFixedAmount.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_RecurringFixedAmount.Location = new global::System.Drawing.Point(460, 446);
            this.switchEdit_RecurringFixedAmount.Name = "switchEdit_RecurringFixedAmount";
            this.switchEdit_RecurringFixedAmount.Size = new global::System.Drawing.Size(180, 20);
            this.switchEdit_RecurringFixedAmount.TabIndex = 104;
            this.switchEdit_RecurringFixedAmount.Text = "Recurring Fixed Amount";
            this.switchEdit_RecurringFixedAmount.UseVisualStyleBackColor = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "Entered Date ";
            this.Column5.Name = "Column5";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            dataGridViewCellStyle2.NullValue = null;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "Transaction Date";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "AccountDescription";
            this.Column2.FillWeight = 200F;
            this.Column2.HeaderText = "Account";
            this.Column2.Name = "Column2";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "InternalNotes";
            this.Column4.FillWeight = 200F;
            this.Column4.HeaderText = "Notification Notes";
            this.Column4.Name = "Column4";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Amount";
            dataGridViewCellStyle3.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "Amount";
            this.Column3.Name = "Column3";
            // 
            // DirectDebitBrowse
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(643, 525);
            this.Controls.Add(this.switchEdit_RecurringFixedAmount);
            this.Controls.Add(this.switchEdit_DirectDebitStatementBalance);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.accountLookup1);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "DirectDebitBrowse";
            this.Text = "Direct Debit Browse";
            this.Load += new global::System.EventHandler(this.DirectDebitBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.accountLookup1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_DirectDebitStatementBalance, 0);
            this.Controls.SetChildIndex(this.switchEdit_RecurringFixedAmount, 0);
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
