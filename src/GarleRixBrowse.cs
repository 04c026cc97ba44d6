/*
 * Lets the user search a national price-file table with code, keyword, supplier, category, group,
 * discount-group, obsolete and duplicate filters, and shows up to 300 matches in a grid. Each
 * search builds a SQL WHERE clause from the controls, appends it to a shared SELECT, and binds the
 * resulting DataTable's DefaultView to the grid. A thread-pool worker then walks that same table,
 * looks up local stock links and the best payable contract per row, and writes the results back on
 * the UI thread through Invoke. The local filter switches apply a DataView RowFilter over those
 * computed columns. Accept either hands the selected row to a lookup caller or opens an edit form
 * whose callback re-reads the edited row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Threading;

namespace Veldazo
{
	/// <summary>
	/// Browse form over the price file, built on the shared Search, Clear, Accept and Cancel
	/// handling of BaseBrowseForm.
	/// </summary>
	public class GarleRixBrowse : BaseBrowseForm
	{
		#region Data Fields
		/// <summary>
		/// Holds the table from the most recent query that ran; the background pricing pass and the
		/// edit callback both read this field, so replacing it mid-pass changes which rows later
		/// work touches.
		/// </summary>
		private DataTable DataTable = null;
		private System.ComponentModel.IContainer components;
		private DataGridViewBase dataGridView1;
		private System.Windows.Forms.Label label1;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.BindingSource bindingSource1;
		private GarleRixCategoryLookUp garleRixCategoryLookUp1;
		private System.Windows.Forms.Label label_Restriction;
        private GarleRixGroupLookUp garleRixGroupLookUp1;
        private System.Windows.Forms.Label label7;
        private GarleRixDiscountGroupLookUp garleRixDiscountGroupLookUp1;
        private SwitchEdit switchEdit_DuplicateIssues;
        private SwitchEdit switchEdit_Obsolete;
        public NationalSupplierLookUp nationalSupplierLookUp1;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn brandDataGridViewTextBoxColumn;
        private SwitchEdit switchEdit_HasLocalStockLink;
        private SwitchEdit switchEdit_NoLocalStockLink;
        private SwitchEdit switchEdit_HasPayableContract;
        private SwitchEdit switchEdit_NoPayableContract;
        private GroupBox groupBox1;
        private DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn NationalSupplierName;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn unitDescriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ColumnGarleRixDiscountGroupCode;
        private DataGridViewTextBoxColumn ColumnDiscountPercent;
        private DataGridViewTextBoxColumn OurDiscountPercent;
        private DataGridViewTextBoxColumn ColumnBuyPrice;
        private DataGridViewTextBoxColumn OurBuyPrice;
        private DataGridViewTextBoxColumn GarleRixGroupCode;
        private DataGridViewTextBoxColumn Barcode;
        private DataGridViewTextBoxColumn LastSignificantChangeDateTime;
        private DataGridViewLinkColumn SupplierDeclarationOfConformityURL;
        private DataGridViewTextBoxColumn ObsoleteDate;
        private DataGridViewTextBoxColumn ReplacementAlternateCode;
        private DataGridViewTextBoxColumn StandardisedCode;
        private DataGridViewTextBoxColumn PointOfSaleNotes;
		#endregion
        
		
        #region Constructors & Destructors
		public GarleRixBrowse()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            // Gives the group lookup a reference to the category lookup, so the two controls are
            // linked before the form loads.
            garleRixGroupLookUp1.GarleRixCategoryLookUp = garleRixCategoryLookUp1;		
		}
		#endregion

        #region Load Methods
		/// <summary>
		/// Returns the SELECT and FROM with joins but no WHERE, so callers must append their own
		/// clause. TOP 300 matches the restriction label. IsLinkedByLocalStock and PayableContract
		/// are placeholder columns that the background pass fills in later and that RowFilter
		/// expressions refer to.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sql = 
                "SELECT " +
                        "  Top 300 " +
                        "  GarleRix.*, " +
                        " NationalSupplier.Name as NationalSupplierName, " +
                        " GarleRixDiscountGroup.Code as GarleRixDiscountGroupCode, " +
                        " GarleRixGroup.Code as GarleRixGroupCode, " +
                        " GarleRixCategory.Code as GarleRixCategoryCode, " +
                        "'' As IsLinkedByLocalStock, " +
                        "0 As PayableContract, ";
			// For clients other than the IsDalderoVeldazoClient kind, the "our" columns start at
			// zero; otherwise they start as copies of the row's own discount and buy price.
			if(!ClientApplicationManager.Instance.IsDalderoVeldazoClient)
			{
				sql+=" 0.00 As OurDiscountPercent, "+
					 " 0.00 As OurBuyPrice "; 
			}
			else
			{
				sql+=	" GarleRix.DiscountPercent As OurDiscountPercent, "+
					" GarleRix.BuyPrice As OurBuyPrice ";
			}
			// The INNER JOIN drops items without a matching NationalSupplier, while the LEFT joins
			// keep items that have no group, category or discount group.
			sql+=" FROM GarleRix " +
					"\tINNER JOIN NationalSupplier on NationalSupplier.Oid = GarleRix.NationalSupplier " +
					"\tLEFT OUTER JOIN GarleRixGroup on GarleRixGroup.Oid = GarleRix.GarleRixGroup " +
					"\tLEFT OUTER JOIN GarleRixCategory on GarleRixCategory.Oid = GarleRixGroup.GarleRixCategory " +
                    "\tLEFT OUTER JOIN GarleRixDiscountGroup on GarleRixDiscountGroup.Oid = GarleRix.GarleRixDiscountGroup ";

			return sql;
		}

		/// <summary>
		/// Clauses are only appended when a filter holds a value, and doSearch records whether any
		/// did; if none did, no query runs and the grid keeps its previous rows.
		/// </summary>
		private void loadDataSetAndAssignToGrid()
		{
			this.Cursor = Cursors.WaitCursor;
			bool doSearch = false;
            // Oid <> 0 lets every later condition begin with AND.
            string whereClause = " WHERE  GarleRix.Oid <> 0 ";

			if(!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
				// The code is a prefix match against three code columns, so "AB" finds "AB123"
				// whether it is the Code, the ReplacementAlternateCode or the StandardisedCode.
				whereClause = whereClause + " AND (GarleRix.Code LIKE'" + code + "%' OR GarleRix.ReplacementAlternateCode LIKE'" + code + "%' OR GarleRix.StandardisedCode LIKE'" + code + "%')";
				doSearch = true;
			}
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keywords = upperCaseEdit_Keywords.Text;
				// Each space-separated word adds its own AND condition, so every word must appear
				// somewhere in the combined text, in any order. "RED VALVE" gives two LIKE '%…%'
				// conditions. The coalesce calls stop one null column from making the whole
				// concatenation null.
				for(int keywordCounter = 0; keywordCounter < HelperString.FieldCount(keywords, ' '); keywordCounter ++)
				{
					string word = HelperString.SqlSafe(HelperString.Field(keywords, keywordCounter, ' '));
					whereClause = whereClause + " AND coalesce(GarleRix.Code,'') +' '+ coalesce(GarleRix.ReplacementAlternateCode,'') +' '+ coalesce(GarleRix.StandardisedCode,'') +' '+ coalesce(GarleRix.Description,'') +' '+ coalesce(GarleRix.Brand,'') +' '+ coalesce(GarleRix.ManufactureMarking,'') LIKE '%" + word + "%'";
					doSearch = true;
				}
			}
            // A lookup Value of 0 means no selection, and that filter is skipped.
            if ((int)nationalSupplierLookUp1.Value != 0)
			{
				whereClause = whereClause + " AND GarleRix.NationalSupplier=" + (int)nationalSupplierLookUp1.Value;
				doSearch = true;
			}
            if ((int)garleRixCategoryLookUp1.Value != 0)
            {
				// The category is read through the LEFT-joined group, so once a category is
				// chosen, items with no group cannot match.
				whereClause = whereClause + " AND GarleRixGroup.GarleRixCategory=" + (int)garleRixCategoryLookUp1.Value;
				doSearch = true;
			}
            if ((int)garleRixGroupLookUp1.Value != 0)
            {
				whereClause = whereClause + " AND GarleRix.GarleRixGroup=" + (int)garleRixGroupLookUp1.Value;
				doSearch = true;
			}
            if ((int)garleRixDiscountGroupLookUp1.Value != 0)
            {
                whereClause = whereClause + " AND GarleRix.garleRixDiscountGroup=" + (int)garleRixDiscountGroupLookUp1.Value;
                doSearch = true;
            }
            // Hiding obsolete items does not set doSearch, so this switch alone never triggers a
            // query.
            if (!switchEdit_Obsolete.Checked)
			{
				whereClause=whereClause+" AND GarleRix.ObsoleteDate is null";
			}
			// Limits results to codes that appear more than once across the whole GarleRix
			// table, not only within the other filters.
			if(switchEdit_DuplicateIssues.Checked)
			{
				whereClause=whereClause+" AND GarleRix.Code in ( ";
				whereClause=whereClause+ " SELECT Code FROM [GarleRix] ";
				whereClause=whereClause+ " GROUP BY Code ";
				whereClause=whereClause+ " HAVING COUNT(Code) > 1 ";
				whereClause=whereClause+ " ) ";
				doSearch = true;
			}
            if (doSearch)
            {
                string selectSql = GetBaseSelectSql();
                selectSql += whereClause;
                // Ordering by code together with TOP 300 returns the first 300 codes that match.
                selectSql += " ORDER BY GarleRix.Code ";

                CommonService commonService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
                DataTable = commonService.GetDataTableFromSql(selectSql);
                // Description substitution happens before binding, so the grid never shows the
                // unsubstituted text for these rows.
                setNonDBFieldsInDataTable(DataTable);
                // Binding the DataView rather than the table lets applyLocalFilters find a
                // DataView as the DataSource and set RowFilter on it.
                dataGridView1.DataSource = DataTable.DefaultView;

                dataGridView1.Focus();			
            }
            else
			{
				upperCaseEdit_Code.Focus();
			}
			this.Cursor = Cursors.Default;
			dataGridView1.Cursor = Cursors.Default;

			// The contract lookups are queued after the cursor is reset, so the grid can be used
			// while per-row values fill in.
			System.Threading.ThreadPool.QueueUserWorkItem(findContractPricingMethod);
		}

		/// <summary>
		/// Makes two database queries per row on a worker thread. Only the writes to the row are
		/// marshalled to the UI thread, and the grid's row colours and the local filters depend on
		/// those writes.
		/// </summary>
		private void findContractPricingMethod(object state)
		{
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            try
            {
                // Runs on a thread-pool thread and, through the UI thread, writes into the same
                // DataTable the grid is bound to, so it walks the table loaded by the most recent search. Any exception
                // stops the loop silently, which leaves the remaining rows with their placeholder
                // link and contract values.
                foreach (DataRow garleRixRow in DataTable.Rows)
                {
                    DataTable contractsForGarleRixTable = payableService.GetDataTableOfValidContractsForGarleRix(garleRixRow, ClientApplicationManager.Instance.StaffBranchOid);
                    DatabaseManagerDR databaseManagerDR = ClientApplicationManager.Instance.DatabaseManagerDR;
                    GarleRixDR garleRixDR = new GarleRixDR(garleRixRow);

                    // A row counts as locally linked only when exactly one PayableStock row
                    // matches both its supplier and its code; no match or several matches leave
                    // the placeholder.
                    DataTable dt = commonService.GetDataTableFromSql("Select Oid from PayableStock WHERE NationalSupplierOid = " + garleRixDR.NationalSupplier + " AND SupplierStockCode = '" + HelperString.SqlSafe(garleRixDR.Code) + "'");
                    PayableContractDR payableContractDR = PayableContractDR.GetPayableContractBestStandardForGarleRix(contractsForGarleRixTable, garleRixDR, 0, databaseManagerDR);
                    // Invoke blocks the worker until the UI thread has applied the values, so each
                    // row is finished before the next one is queried.
                    this.Invoke((MethodInvoker)delegate
                    {
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        garleRixRow["IsLinkedByLocalStock"] = "Y";
                    }

                    if (payableContractDR != null)
                    {
                        garleRixRow["PayableContract"] = payableContractDR.Oid;
                        // A nonzero contract discount wins. Otherwise the discount is derived from
                        // prices: with a list Price of 50.00 and a contract Price of 40.00, (50 −
                        // 40) / 50 × 100 = 20.00. If neither applies, the value from the SQL
                        // stays.
                        if (payableContractDR.DiscountPercent != 0)
                        {
                            garleRixRow["OurDiscountPercent"] = payableContractDR.DiscountPercent;
                        }
                        else if (payableContractDR.Price > 0 && garleRixDR.Price > 0)
                        {
                            decimal discountPercent = Math.Round((garleRixDR.Price - payableContractDR.Price) / garleRixDR.Price * 100.00m, 2);
                            garleRixRow["OurDiscountPercent"] = discountPercent;
                        }
                        // Whenever a contract is found, its NettPrice replaces the buy price, even
                        // when the discount was left untouched.
                        garleRixRow["OurBuyPrice"] = payableContractDR.NettPrice;
                    }
                    });
                }
            }
            catch (Exception)
            {
            }
		}

        /// <summary>
        /// Replaces each row's Description with its ReplacementDescription when that value is
        /// non-empty, working through a GarleRixDR built on the row. It returns the same table it
        /// was given.
        /// </summary>
        private DataTable setNonDBFieldsInDataTable(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
				GarleRixDR garleRixDR = new GarleRixDR(row);
				if(!string.IsNullOrEmpty(garleRixDR.ReplacementDescription))
				{
					garleRixDR.Description = garleRixDR.ReplacementDescription;
				}
            }
            
            return table;
        }
		#endregion
		
		#region Button Event Methods
		/// <summary>
		/// In lookup mode it hides the form and passes the highlighted row to AcceptHandler, then
		/// returns true. If reading the selection or the handler throws, the form is shown again.
		/// With no handler set, nothing happens, but true is still returned. Outside lookup mode it
		/// opens the editor and returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if(InLookup)
			{
				try
				{
					if(AcceptHandler!=null)
					{
						DataRow selectedRow = dataGridView1.GetHighlightedDataRowFromDataGridView();
						GarleRixDR selectedGarleRixDR = new GarleRixDR(selectedRow); 
						this.Visible=false;
						AcceptHandler(selectedGarleRixDR);
					}
				}
				catch
				{
					this.Visible=true;
				}
				return true;
			}
			HandleEdit();
			return false;
		}

		/// <summary>
		/// Clears the text and lookup filters but leaves every switch as it is. The search that
		/// follows therefore runs no query unless the duplicate switch is still checked.
		/// </summary>
		public override void HandleClear()
		{
			upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            garleRixCategoryLookUp1.Value = 0;
            garleRixDiscountGroupLookUp1.Value = 0;
            nationalSupplierLookUp1.Value = 0;
            garleRixGroupLookUp1.Value = 0;
			HandleSearch();
		}
		
		/// <summary>
		/// Any error from building or running the query is shown in the status strip rather than
		/// raised.
		/// </summary>
		public override void HandleSearch()
		{
			try
			{
				loadDataSetAndAssignToGrid();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}
	
        /// <summary>
        /// Re-runs the base select for one Oid and copies the result into the existing browse row,
        /// so the row keeps its place in the grid. If the select does not return exactly one row,
        /// the row is left as it was, but it is still scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
			string selectSql = GetBaseSelectSql();
			selectSql+=" WHERE GarleRix.Oid=" + oid + " ";
            CommonService commonService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(selectSql);

			if(dataSet.Tables[0].Rows.Count==1)
			{
				DataRow sourceRow = dataSet.Tables[0].Rows[0];
				VeldazoDR.CopyFromOneRowToAnotherRow(sourceRow, browseRow);
			}
			dataGridView1.SetRowVisibleInDataGridView(browseRow);
		}

		/// <summary>
		/// The edit form can finish after this browse has closed, so a disposed form ignores the
		/// callback.
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		{
			if(IsDisposed)
				return;
			try
			{
				DataSet dataSet = callbackObject as DataSet;
				if(dataSet!=null && dataSet.Tables[0].Rows.Count>0)
				{
					// The Oid comes from the first row of the first table in the returned DataSet.
					// Only the first matching row in the current results is refreshed, and an item
					// outside the current results is ignored.
					int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];
					foreach(DataRow row in DataTable.Rows)
					{
						GarleRixDR garleRixDR = new GarleRixDR(row);
						if(garleRixDR.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid,row);
							break;
						}
					}
				}
			}
			catch(Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}
        /// <summary>
        /// The security role is checked before anything is loaded. A failed check, a missing
        /// selection or a service error is reported in the status strip and no editor opens.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                // Get the StockManager Row from the Database
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();

                // Assert that the current User has the right SecurityRole
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.MaintenanceSecurityRole);

                // Get the Datarow from the GridView
                DataRow dataRow = dataGridView1.GetHighlightedDataRowFromDataGridView();
                GarleRixDR garleRixDR = new GarleRixDR(dataRow);
                int garleRixOid=garleRixDR.Oid;

                // Get the DataSet from the GarleRixService
                GarleRixService garleRixService = ClientApplicationManager.Instance.GarleRixFactory.GetGarleRixService();
                DataSet dataSet = garleRixService.GetGarleRixDataSet(garleRixOid);

                // Create and show edit form
                GarleRixEdit garleRixEdit = new GarleRixEdit();
                // The editor is opened non-modally under the same MDI parent, and
                // EditCompleteCallback is how its changes come back into this grid.
                garleRixEdit.MdiParent = this.MdiParent;
                garleRixEdit.DataSet = dataSet;
                garleRixEdit.AcceptHandler = new Veldazo.Callback(this.EditCompleteCallback);
                garleRixEdit.Show();
            }
            catch(Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }
  		#endregion

        /// <summary>
        /// Hides the raw discount group, discount percent and buy price columns for clients other
        /// than the IsDalderoVeldazoClient kind, then runs the first search. Unless a filter
        /// already holds a value at this point, that first search only moves focus to the code box.
        /// </summary>
        private void GarleRixBrowse_Load(object sender, EventArgs e)
		{
			SetDefaultControlDetails(dataGridView1);
			if(!ClientApplicationManager.Instance.IsDalderoVeldazoClient)
			{
				ColumnDiscountPercent.Visible=false;
				ColumnGarleRixDiscountGroupCode.Visible=false;
				ColumnBuyPrice.Visible=false;
			}

            // Load The Data
            loadDataSetAndAssignToGrid();
		}
		#region View Filters
        /// <summary>
        /// Colours the whole row each time one of its cells is formatted. A row stays Linen until
        /// the background pass marks it "Y", and then turns white on its next repaint. Header
        /// cells, which have a negative index, are skipped.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                int colIndex = e.ColumnIndex;
                int rowIndex = e.RowIndex;

                if (rowIndex >= 0 && colIndex >= 0)
                {
                    DataGridViewRow row = dataGridView1.Rows[rowIndex];
                    DataRowView dataRowView = row.DataBoundItem as DataRowView;
                    DataRow dataRow = dataRowView.Row;

                    string isLinked = HelperObject.ObjectToString(dataRow["IsLinkedByLocalStock"]);

                    Color backColor = Color.White;
                    if (isLinked != "Y")
                    {
                        backColor = Color.Linen;
                    }
                    row.DefaultCellStyle.BackColor = backColor;
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Builds one RowFilter from the four switches, combined with AND. Checking both "Has" and
        /// "No" for the same column gives a filter that matches nothing. Rows the background pass
        /// has not reached yet still hold placeholders, so they are filtered as unlinked and
        /// without a contract.
        /// </summary>
        private void applyLocalFilters()
        {
            try
            {
                DataView dataViewGrid = dataGridView1.DataSource as DataView;
                string whereClause = string.Empty;
                if (switchEdit_HasLocalStockLink.Checked)
                {
                    whereClause = "IsLinkedByLocalStock = 'Y'";
                }
                if (switchEdit_NoLocalStockLink.Checked)
                {
                    whereClause = HelperString.AddWithAnd(whereClause, "IsLinkedByLocalStock <> 'Y'");
                }
                if (switchEdit_HasPayableContract.Checked)
                {
                    whereClause = HelperString.AddWithAnd(whereClause, "PayableContract > 0");
                }
                if (switchEdit_NoPayableContract.Checked)
                {
                    whereClause = HelperString.AddWithAnd(whereClause, "PayableContract = 0");
                }
                if (!string.IsNullOrEmpty(whereClause))
                {
                    dataViewGrid.RowFilter = whereClause;
                }
                else
                {
                    dataViewGrid.RowFilter = string.Empty;
                }
                // When the view ends up empty, the filter is removed and the status strip explains
                // why. If the search itself returned no rows and no switch is checked, the message
                // reads only " would find no Rows".
                if (dataViewGrid.Count == 0)
                {
                    dataViewGrid.RowFilter = string.Empty;
                    throw new Exception(whereClause + " would find no Rows");
                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }
        /// <summary>
        /// Each switch handler re-applies the full set of switches, not just the one that changed.
        /// </summary>
        private void switchEdit_HasLocalStockLink_CheckedChanged(object sender, EventArgs e)
        {
            applyLocalFilters();
        }

        private void switchEdit_NoLocalStockLink_CheckedChanged(object sender, EventArgs e)
        {
            applyLocalFilters();
        }

        private void switchEdit_HasPayableContract_CheckedChanged(object sender, EventArgs e)
        {
            applyLocalFilters();
        }

        private void switchEdit_NoPayableContract_CheckedChanged(object sender, EventArgs e)
        {
            applyLocalFilters();
        }
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the designer's component container along with the form.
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
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Designer layout. AutoGenerateColumns is off, so only the listed columns appear, each
		/// bound by DataPropertyName to a column of the query. The grid's initial BindingSource
		/// over GarleRixDR is replaced by a DataView after the first search that runs.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarleRixBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new DataGridViewBase();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label_Restriction = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.garleRixDiscountGroupLookUp1 = new Veldazo.GarleRixDiscountGroupLookUp();
            this.garleRixGroupLookUp1 = new Veldazo.GarleRixGroupLookUp();
            this.garleRixCategoryLookUp1 = new Veldazo.GarleRixCategoryLookUp();
            this.nationalSupplierLookUp1 = new Veldazo.NationalSupplierLookUp();
            this.switchEdit_DuplicateIssues = new Veldazo.SwitchEdit();
            this.switchEdit_Obsolete = new Veldazo.SwitchEdit();
            this.switchEdit_HasLocalStockLink = new Veldazo.SwitchEdit();
            this.switchEdit_NoLocalStockLink = new Veldazo.SwitchEdit();
            this.switchEdit_HasPayableContract = new Veldazo.SwitchEdit();
            this.switchEdit_NoPayableContract = new Veldazo.SwitchEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NationalSupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGarleRixDiscountGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OurDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBuyPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OurBuyPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GarleRixGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastSignificantChangeDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierDeclarationOfConformityURL = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ObsoleteDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplacementAlternateCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StandardisedCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PointOfSaleNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(367, 524);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(473, 524);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(689, 525);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(579, 525);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.NationalSupplierName,
            this.Column1,
            this.unitDescriptionDataGridViewTextBoxColumn,
            this.priceDataGridViewTextBoxColumn,
            this.ColumnGarleRixDiscountGroupCode,
            this.ColumnDiscountPercent,
            this.OurDiscountPercent,
            this.ColumnBuyPrice,
            this.OurBuyPrice,
            this.GarleRixGroupCode,
            this.Barcode,
            this.LastSignificantChangeDateTime,
            this.SupplierDeclarationOfConformityURL,
            this.ObsoleteDate,
            this.ReplacementAlternateCode,
            this.StandardisedCode,
            this.PointOfSaleNotes});
            this.dataGridView1.DataSource = this.bindingSource1;
            this.dataGridView1.Location = new System.Drawing.Point(3, -1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(789, 385);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.GarleRixDR);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(4, 385);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(201, 405);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(326, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(4, 472);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(189, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "National Supplier";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(201, 472);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(189, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Stock Category";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(398, 472);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(189, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "Stock Group";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(201, 385);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(326, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "Keywords (Code,  Description, Brand, Manufacture Markings) ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(4, 405);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(189, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label_Restriction
            // 
            this.label_Restriction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Restriction.BackColor = System.Drawing.SystemColors.Info;
            this.label_Restriction.Location = new System.Drawing.Point(551, 387);
            this.label_Restriction.Name = "label_Restriction";
            this.label_Restriction.Size = new System.Drawing.Size(238, 20);
            this.label_Restriction.TabIndex = 13;
            this.label_Restriction.Text = "The stock list is restricted to a maximum of 300";
            this.label_Restriction.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.Location = new System.Drawing.Point(4, 425);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(189, 20);
            this.label7.TabIndex = 5;
            this.label7.Text = "TALDAZA Discount Group";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // garleRixDiscountGroupLookUp1
            // 
            this.garleRixDiscountGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.garleRixDiscountGroupLookUp1.IntValue = 0;
            this.garleRixDiscountGroupLookUp1.Location = new System.Drawing.Point(4, 445);
            this.garleRixDiscountGroupLookUp1.Name = "garleRixDiscountGroupLookUp1";
            this.garleRixDiscountGroupLookUp1.ReadOnly = false;
            this.garleRixDiscountGroupLookUp1.Size = new System.Drawing.Size(189, 20);
            this.garleRixDiscountGroupLookUp1.TabIndex = 6;
            this.garleRixDiscountGroupLookUp1.Value = 0;
            // 
            // garleRixGroupLookUp1
            // 
            this.garleRixGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.garleRixGroupLookUp1.IntValue = 0;
            this.garleRixGroupLookUp1.Location = new System.Drawing.Point(398, 492);
            this.garleRixGroupLookUp1.Name = "garleRixGroupLookUp1";
            this.garleRixGroupLookUp1.ReadOnly = false;
            this.garleRixGroupLookUp1.Size = new System.Drawing.Size(189, 20);
            this.garleRixGroupLookUp1.TabIndex = 12;
            this.garleRixGroupLookUp1.Value = 0;
            // 
            // garleRixCategoryLookUp1
            // 
            this.garleRixCategoryLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.garleRixCategoryLookUp1.IntValue = 0;
            this.garleRixCategoryLookUp1.Location = new System.Drawing.Point(201, 492);
            this.garleRixCategoryLookUp1.Name = "garleRixCategoryLookUp1";
            this.garleRixCategoryLookUp1.ReadOnly = false;
            this.garleRixCategoryLookUp1.Size = new System.Drawing.Size(189, 20);
            this.garleRixCategoryLookUp1.TabIndex = 10;
            this.garleRixCategoryLookUp1.Value = 0;
            // 
            // nationalSupplierLookUp1
            // 
            this.nationalSupplierLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nationalSupplierLookUp1.IntValue = 0;
            this.nationalSupplierLookUp1.Location = new System.Drawing.Point(4, 492);
            this.nationalSupplierLookUp1.Name = "nationalSupplierLookUp1";
            this.nationalSupplierLookUp1.ReadOnly = false;
            this.nationalSupplierLookUp1.Size = new System.Drawing.Size(189, 20);
            this.nationalSupplierLookUp1.TabIndex = 8;
            this.nationalSupplierLookUp1.Value = 0;
            // 
            // switchEdit_DuplicateIssues
            // 
            this.switchEdit_DuplicateIssues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_DuplicateIssues.Location = new System.Drawing.Point(204, 428);
            this.switchEdit_DuplicateIssues.Name = "switchEdit_DuplicateIssues";
            this.switchEdit_DuplicateIssues.Size = new System.Drawing.Size(186, 20);
            this.switchEdit_DuplicateIssues.TabIndex = 15;
            this.switchEdit_DuplicateIssues.Text = "Show Duplicate Issues";
            this.switchEdit_DuplicateIssues.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_DuplicateIssues.UseVisualStyleBackColor = true;
            // 
            // switchEdit_Obsolete
            // 
            this.switchEdit_Obsolete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Obsolete.Location = new System.Drawing.Point(204, 448);
            this.switchEdit_Obsolete.Name = "switchEdit_Obsolete";
            this.switchEdit_Obsolete.Size = new System.Drawing.Size(186, 20);
            this.switchEdit_Obsolete.TabIndex = 16;
            this.switchEdit_Obsolete.Text = "Show Obsolete Items";
            this.switchEdit_Obsolete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_Obsolete.UseVisualStyleBackColor = true;
            // 
            // switchEdit_HasLocalStockLink
            // 
            this.switchEdit_HasLocalStockLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_HasLocalStockLink.Location = new System.Drawing.Point(3, 11);
            this.switchEdit_HasLocalStockLink.Name = "switchEdit_HasLocalStockLink";
            this.switchEdit_HasLocalStockLink.Size = new System.Drawing.Size(129, 20);
            this.switchEdit_HasLocalStockLink.TabIndex = 103;
            this.switchEdit_HasLocalStockLink.Text = "Has Local Stock Link";
            this.switchEdit_HasLocalStockLink.UseVisualStyleBackColor = true;
            this.switchEdit_HasLocalStockLink.CheckedChanged += new System.EventHandler(this.switchEdit_HasLocalStockLink_CheckedChanged);
            // 
            // switchEdit_NoLocalStockLink
            // 
            this.switchEdit_NoLocalStockLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NoLocalStockLink.Location = new System.Drawing.Point(3, 29);
            this.switchEdit_NoLocalStockLink.Name = "switchEdit_NoLocalStockLink";
            this.switchEdit_NoLocalStockLink.Size = new System.Drawing.Size(129, 20);
            this.switchEdit_NoLocalStockLink.TabIndex = 104;
            this.switchEdit_NoLocalStockLink.Text = "No Local Stock Link";
            this.switchEdit_NoLocalStockLink.UseVisualStyleBackColor = true;
            this.switchEdit_NoLocalStockLink.CheckedChanged += new System.EventHandler(this.switchEdit_NoLocalStockLink_CheckedChanged);
            // 
            // switchEdit_HasPayableContract
            // 
            this.switchEdit_HasPayableContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_HasPayableContract.Location = new System.Drawing.Point(3, 49);
            this.switchEdit_HasPayableContract.Name = "switchEdit_HasPayableContract";
            this.switchEdit_HasPayableContract.Size = new System.Drawing.Size(129, 20);
            this.switchEdit_HasPayableContract.TabIndex = 105;
            this.switchEdit_HasPayableContract.Text = "Has Payable Contract";
            this.switchEdit_HasPayableContract.UseVisualStyleBackColor = true;
            this.switchEdit_HasPayableContract.CheckedChanged += new System.EventHandler(this.switchEdit_HasPayableContract_CheckedChanged);
            // 
            // switchEdit_NoPayableContract
            // 
            this.switchEdit_NoPayableContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NoPayableContract.Location = new System.Drawing.Point(3, 67);
            this.switchEdit_NoPayableContract.Name = "switchEdit_NoPayableContract";
            this.switchEdit_NoPayableContract.Size = new System.Drawing.Size(129, 20);
            this.switchEdit_NoPayableContract.TabIndex = 106;
            this.switchEdit_NoPayableContract.Text = "No Payable Contract";
            this.switchEdit_NoPayableContract.UseVisualStyleBackColor = true;
            this.switchEdit_NoPayableContract.CheckedChanged += new System.EventHandler(this.switchEdit_NoPayableContract_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.switchEdit_HasPayableContract);
            this.groupBox1.Controls.Add(this.switchEdit_NoLocalStockLink);
            this.groupBox1.Controls.Add(this.switchEdit_NoPayableContract);
            this.groupBox1.Controls.Add(this.switchEdit_HasLocalStockLink);
            this.groupBox1.Location = new System.Drawing.Point(644, 420);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(143, 92);
            this.groupBox1.TabIndex = 107;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Local Filters";
            // 
            // codeDataGridViewTextBoxColumn
            // 
            this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
            this.codeDataGridViewTextBoxColumn.HeaderText = "TALDAZA Supplier Code";
            this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
            // 
            // NationalSupplierName
            // 
            this.NationalSupplierName.DataPropertyName = "NationalSupplierName";
            this.NationalSupplierName.FillWeight = 150F;
            this.NationalSupplierName.HeaderText = "TALDAZA Supplier Name";
            this.NationalSupplierName.Name = "NationalSupplierName";
            this.NationalSupplierName.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "FullDescription";
            this.Column1.FillWeight = 400F;
            this.Column1.HeaderText = "Full Description";
            this.Column1.Name = "Column1";
            // 
            // unitDescriptionDataGridViewTextBoxColumn
            // 
            this.unitDescriptionDataGridViewTextBoxColumn.DataPropertyName = "UnitDescription";
            this.unitDescriptionDataGridViewTextBoxColumn.FillWeight = 50F;
            this.unitDescriptionDataGridViewTextBoxColumn.HeaderText = "Unit Description";
            this.unitDescriptionDataGridViewTextBoxColumn.Name = "unitDescriptionDataGridViewTextBoxColumn";
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "Price";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N3";
            dataGridViewCellStyle7.NullValue = null;
            this.priceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.priceDataGridViewTextBoxColumn.FillWeight = 75F;
            this.priceDataGridViewTextBoxColumn.HeaderText = "Price";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            // 
            // ColumnGarleRixDiscountGroupCode
            // 
            this.ColumnGarleRixDiscountGroupCode.DataPropertyName = "GarleRixDiscountGroupCode";
            this.ColumnGarleRixDiscountGroupCode.HeaderText = "TALDAZA Discount Group";
            this.ColumnGarleRixDiscountGroupCode.Name = "ColumnGarleRixDiscountGroupCode";
            this.ColumnGarleRixDiscountGroupCode.ReadOnly = true;
            // 
            // ColumnDiscountPercent
            // 
            this.ColumnDiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n2";
            this.ColumnDiscountPercent.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnDiscountPercent.HeaderText = "TALDAZA Discount Pcnt";
            this.ColumnDiscountPercent.Name = "ColumnDiscountPercent";
            // 
            // OurDiscountPercent
            // 
            this.OurDiscountPercent.DataPropertyName = "OurDiscountPercent";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "n2";
            this.OurDiscountPercent.DefaultCellStyle = dataGridViewCellStyle9;
            this.OurDiscountPercent.HeaderText = "Our Discount Percent";
            this.OurDiscountPercent.Name = "OurDiscountPercent";
            // 
            // ColumnBuyPrice
            // 
            this.ColumnBuyPrice.DataPropertyName = "BuyPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "n3";
            this.ColumnBuyPrice.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnBuyPrice.FillWeight = 75F;
            this.ColumnBuyPrice.HeaderText = "TALDAZA Buy Price";
            this.ColumnBuyPrice.Name = "ColumnBuyPrice";
            // 
            // OurBuyPrice
            // 
            this.OurBuyPrice.DataPropertyName = "OurBuyPrice";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "n3";
            this.OurBuyPrice.DefaultCellStyle = dataGridViewCellStyle11;
            this.OurBuyPrice.HeaderText = "Our Buy Price";
            this.OurBuyPrice.Name = "OurBuyPrice";
            // 
            // GarleRixGroupCode
            // 
            this.GarleRixGroupCode.DataPropertyName = "GarleRixGroupCode";
            this.GarleRixGroupCode.HeaderText = "TALDAZA Stock Group";
            this.GarleRixGroupCode.Name = "GarleRixGroupCode";
            this.GarleRixGroupCode.ReadOnly = true;
            // 
            // Barcode
            // 
            this.Barcode.DataPropertyName = "Barcode";
            this.Barcode.HeaderText = "Barcode";
            this.Barcode.Name = "Barcode";
            // 
            // LastSignificantChangeDateTime
            // 
            this.LastSignificantChangeDateTime.DataPropertyName = "LastSignificantChangeDateTime";
            dataGridViewCellStyle12.Format = "dd-MMM-yy";
            this.LastSignificantChangeDateTime.DefaultCellStyle = dataGridViewCellStyle12;
            this.LastSignificantChangeDateTime.HeaderText = "Last Changed";
            this.LastSignificantChangeDateTime.Name = "LastSignificantChangeDateTime";
            // 
            // SupplierDeclarationOfConformityURL
            // 
            this.SupplierDeclarationOfConformityURL.DataPropertyName = "SupplierDeclarationOfConformityURL";
            this.SupplierDeclarationOfConformityURL.HeaderText = "SupplierDeclarationOfConformityURL";
            this.SupplierDeclarationOfConformityURL.Name = "SupplierDeclarationOfConformityURL";
            this.SupplierDeclarationOfConformityURL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SupplierDeclarationOfConformityURL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ObsoleteDate
            // 
            this.ObsoleteDate.DataPropertyName = "ObsoleteDate";
            dataGridViewCellStyle13.Format = "dd-MMM-yy";
            this.ObsoleteDate.DefaultCellStyle = dataGridViewCellStyle13;
            this.ObsoleteDate.HeaderText = "ObsoleteDate";
            this.ObsoleteDate.Name = "ObsoleteDate";
            // 
            // ReplacementAlternateCode
            // 
            this.ReplacementAlternateCode.DataPropertyName = "ReplacementAlternateCode";
            this.ReplacementAlternateCode.HeaderText = "Replacement Alternate Code";
            this.ReplacementAlternateCode.Name = "ReplacementAlternateCode";
            // 
            // StandardisedCode
            // 
            this.StandardisedCode.DataPropertyName = "StandardisedCode";
            this.StandardisedCode.HeaderText = "Standardised Code";
            this.StandardisedCode.Name = "StandardisedCode";
            // 
            // PointOfSaleNotes
            // 
            this.PointOfSaleNotes.DataPropertyName = "PointOfSaleNotes";
            this.PointOfSaleNotes.HeaderText = "Point Of Sale Notes";
            this.PointOfSaleNotes.Name = "PointOfSaleNotes";
            // 
            // GarleRixBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.switchEdit_Obsolete);
            this.Controls.Add(this.switchEdit_DuplicateIssues);
            this.Controls.Add(this.garleRixDiscountGroupLookUp1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.garleRixGroupLookUp1);
            this.Controls.Add(this.label_Restriction);
            this.Controls.Add(this.garleRixCategoryLookUp1);
            this.Controls.Add(this.nationalSupplierLookUp1);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "GarleRixBrowse";
            this.Text = "National Price File Browse";
            this.Load += new System.EventHandler(this.GarleRixBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.nationalSupplierLookUp1, 0);
            this.Controls.SetChildIndex(this.garleRixCategoryLookUp1, 0);
            this.Controls.SetChildIndex(this.label_Restriction, 0);
            this.Controls.SetChildIndex(this.garleRixGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.garleRixDiscountGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.switchEdit_DuplicateIssues, 0);
            this.Controls.SetChildIndex(this.switchEdit_Obsolete, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
