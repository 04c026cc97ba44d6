/*
 * Lists sales promotions in a grid, filtered by an active switch, a code prefix and
 * space-separated keywords, and optionally capped by a top count. loadDataSetAndAssignToGrid adds
 * a WHERE clause to the statement from GetBaseSelectSql, runs it through the common service and
 * binds the first returned table to the grid and the DataTable field. Add and edit open
 * SalesPromotionEdit without blocking and pass a callback. When the edit form reports back, the
 * callback re-reads that promotion by Oid and copies it into a grid row, so the grid shows the
 * saved values without a full reload. In lookup mode, Accept hands the highlighted row to
 * AcceptHandler instead of opening the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class SalesPromotionBrowse : BaseBrowseForm
	{
        private System.ComponentModel.IContainer components;
        private IntegerEdit integerEdit_Top;
        private Label label3;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private Label label1;
        private DataGridViewBase dataGridViewBase1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewCheckBoxColumn Column3;
        private DataTable DataTable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesPromotionBrowse));
            this.integerEdit_Top = new Veldazo.IntegerEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(150, 326);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(260, 326);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(480, 326);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(370, 326);
            // 
            // integerEdit_Top
            // 
            this.integerEdit_Top.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_Top.Location = new System.Drawing.Point(336, 298);
            this.integerEdit_Top.Name = "integerEdit_Top";
            this.integerEdit_Top.Size = new System.Drawing.Size(100, 20);
            this.integerEdit_Top.TabIndex = 109;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(336, 278);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 108;
            this.label3.Text = "Top Number";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(446, 298);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 110;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(116, 298);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(116, 278);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 106;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(10, 298);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(10, 278);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.Column3});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 1);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(592, 274);
            this.dataGridViewBase1.TabIndex = 103;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Active";
            this.Column3.HeaderText = "Active";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // SalesPromotionBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.integerEdit_Top);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "SalesPromotionBrowse";
            this.Text = "Sales Promotion Browse";
            this.Load += new System.EventHandler(this.SalesPromotionBrowse_Load);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.integerEdit_Top, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		public SalesPromotionBrowse()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Builds only the SET, SELECT and FROM part; callers append WHERE and ORDER BY. A
		/// topNumber of 0 adds no TOP clause: 25 gives "SELECT TOP 25 SalesPromotion.*", while 0
		/// gives "SELECT SalesPromotion.*". With CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats a
		/// NULL operand in string concatenation as empty for the batch.
		/// </summary>
		private string GetBaseSelectSql(int topNumber)
		{
			string myQuery = "SET CONCAT_NULL_YIELDS_NULL OFF ;"
				+ " SELECT ";
			if (topNumber != 0)
			{
				myQuery = myQuery + " TOP " + topNumber;
			}
			myQuery = myQuery + " SalesPromotion.* ";
			myQuery = myQuery + " FROM SalesPromotion ";
			return myQuery;
		}

		private void loadDataSetAndAssignToGrid()
		{
			// The condition is always true, so every later filter can start with AND whichever
			// filters apply.
			string myWhereClause = " WHERE SalesPromotion.OID is not null ";
			if (this.switchEdit_Active.Checked == true)
			{
				myWhereClause = myWhereClause + " AND SalesPromotion.Active = 1";
			}

			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				string safeString = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
				// The code filter matches a prefix: typing AB finds AB1 and ABX but not XAB.
				myWhereClause = myWhereClause + " AND SalesPromotion.Code like '" + safeString + "%'";			}


			if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
			{
				string str = this.upperCaseEdit_Keywords.Text;
				// Each space-separated word adds its own AND condition against code plus
				// description. For "SUMMER SALE", both words must appear somewhere in that text,
				// in any order.
				for (int i = 0; i < HelperString.FieldCount(str, ' '); i++)
				{
					string safeString = HelperString.SqlSafe(HelperString.Field(str, i, ' '));
					myWhereClause = myWhereClause + " AND coalesce(SalesPromotion.Code,'') +' '+ coalesce(Description,'') like '%" + safeString + "%' ";
				}
			}
			// An empty or zero top box gives IntValue 0, which means no row limit.
			string rSQLString = this.GetBaseSelectSql(this.integerEdit_Top.IntValue);
			rSQLString = rSQLString + myWhereClause;
			rSQLString = rSQLString + " ORDER BY SalesPromotion.Code ";
			CommonService myService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = myService.GetDataSetFromSql(rSQLString);
			// A null result clears the grid but leaves the DataTable field holding the previous
			// table.
			if (ds == null)
			{
				dataGridViewBase1.DataSource = null;
				return;
			}
			this.setNonDBFieldsInDataSet(ds);
			// The field is kept because EditCompleteCallback and HandleDelete work on it rather
			// than on the grid's data source.
			this.DataTable = ds.Tables[0];
			dataGridViewBase1.DataSource = this.DataTable;
		}

		/// <summary>
		/// In lookup mode this returns true after the highlighted row goes to AcceptHandler. It
		/// returns false with the message in the status strip if that throws. Outside lookup mode
		/// it opens the editor for the highlighted row and returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if (this.InLookup)
			{
				try
				{
					if (this.AcceptHandler != null)
					{
						DataRow myDataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
						SalesPromotionDR SalesPromotionDR = new SalesPromotionDR(myDataRow);
						this.AcceptHandler(SalesPromotionDR);
					}
				}
				catch (Exception exception)
				{
					this.StatusStripText = exception.Message;
					return false;
				}
				return true;
			}
			this.HandleEdit();
			return false;
		}

		/// <summary>
		/// Resets the switch, code and keywords to their defaults and searches again; the top
		/// number is left as entered.
		/// </summary>
		public override void HandleClear()
		{
			this.switchEdit_Active.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			this.loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Re-reads one promotion by Oid with no row limit. It copies the result into browseRow
		/// only when exactly one row comes back, so a missing record leaves the row as it was. The
		/// row is brought into view in either case.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string myQuery = this.GetBaseSelectSql(0);
			myQuery = myQuery + " WHERE SalesPromotion.Oid=" + oid + " ";
			CommonService myService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet myDataSet = myService.GetDataSetFromSql(myQuery);
			if (myDataSet != null)
			{
				this.setNonDBFieldsInDataSet(myDataSet);
				if (myDataSet.Tables[0].Rows.Count == 1)
				{
					DataRow retrievedRow = myDataSet.Tables[0].Rows[0];
					VeldazoDR.CopyFromOneRowToAnotherRow(retrievedRow, browseRow);
				}
			}
			DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
		}

        /// <summary>
        /// Returns the first table without changing it. Every query path calls it on the fetched
        /// DataSet before the rows are used.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            return ds.Tables[0];
        }

        /// <summary>
        /// The add form calls this on accept with the saved DataSet, whose first row supplies the
        /// new Oid. It returns early if the browse form was closed meanwhile. If the grid has no
        /// table yet, it binds a one-row query result. Otherwise it appends a blank row that
        /// carries only the Oid and fills it from the database.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                    return;

                DataSet ds = callBackObject as DataSet;
                if (ds == null)
                    return;

                SalesPromotionDR SalesPromotionDR = new SalesPromotionDR(ds.Tables[0].Rows[0]);
                DataTable browseDataTable = this.dataGridViewBase1.DataSource as DataTable;
                if (browseDataTable == null)
                {
                    string myQuery = GetBaseSelectSql(0);
                    myQuery = myQuery + " WHERE SalesPromotion.Oid = " + SalesPromotionDR.Oid;
                    CommonService myService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet myDataSet = myService.GetDataSetFromSql(myQuery);
                    this.setNonDBFieldsInDataSet(myDataSet);
                    this.dataGridViewBase1.DataSource = myDataSet.Tables[0];
                }
                else
                {
                    // The row is added before it is filled, so it is already in the grid when
                    // UpdateRowFromSelectQuery brings it into view.
                    DataRow newBrowseRow = browseDataTable.NewRow();
                    browseDataTable.Rows.Add(newBrowseRow);
                    newBrowseRow["Oid"] = SalesPromotionDR.Oid;
                    this.UpdateRowFromSelectQuery(SalesPromotionDR.Oid, newBrowseRow);
                }
            }
            catch (Exception exception)
            {
                this.StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Builds a one-row in-memory table from the SalesPromotion column definitions, with
        /// defaults Active true, Code NEW and Description New, and opens the editor on it. Nothing
        /// is added to the grid until AddCompleteCallback runs.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataTable tempDataTable = new DataTable("SalesPromotion");
                VeldazoDR.AddColumnsToTable(tempDataTable, SalesPromotionDR.DBColumnDefinitions);
                DataRow tempDataRow = tempDataTable.NewRow();
                SalesPromotionDR tempRow = new SalesPromotionDR(tempDataRow);
                tempRow.Active = true;
                tempRow.Code = "NEW";
                tempRow.Description = "New";
                tempDataTable.Rows.Add(tempDataRow);
                SalesPromotionEdit form = new SalesPromotionEdit();
                form.MdiParent = this.MdiParent;
                form.DataSet = new DataSet();
                form.DataSet.Tables.Add(tempDataTable);
                form.AcceptHandler = this.AddCompleteCallback;
                form.Show();
            }
            catch (Exception exception)
            {
                this.StatusStripText = exception.Message;
            }
        }			

        private SalesPromotionDR GetFromCurrentRow()
        {
            DataRow currentRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
            return new SalesPromotionDR(currentRow);
        }

        /// <summary>
        /// Scans the browse table for the row whose Oid matches the saved record and refreshes only
        /// the first match. If none matches, for example because the record was filtered out, the
        /// grid is unchanged. A null or empty DataSet is ignored.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
                return;

            try
            {
                DataSet ds = callbackObject as DataSet;
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        int oid = (int)ds.Tables[0].Rows[0]["Oid"];

                        foreach (DataRow browseRow in this.DataTable.Rows)
                        {
                            SalesPromotionDR brSalesPromotion = new SalesPromotionDR(browseRow);
                            if (brSalesPromotion.Oid == oid)
                            {
                                this.UpdateRowFromSelectQuery(oid, browseRow);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.StatusStripText = exception.Message;
            }
        }

		/// <summary>
		/// The editor gets a fresh DataSet from the receivable service for the highlighted Oid
		/// rather than the grid row itself. Changes come back through EditCompleteCallback.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				SalesPromotionDR highlightRow = this.GetFromCurrentRow();
				if (highlightRow == null)
				{
					throw new Exception("Highlighted record not found to edit");
				}
				int myOid = highlightRow.Oid;
                ReceivableService myService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet myDataSet = myService.GetSalesPromotionDataSet(myOid);
				SalesPromotionEdit form = new SalesPromotionEdit();
				form.MdiParent = this.MdiParent;
				form.DataSet = myDataSet;
				form.AcceptHandler = this.EditCompleteCallback;
				form.Show();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// The server delete runs first. The grid row is removed only if that call does not throw,
		/// so a failed delete leaves the grid untouched and shows the message.
		/// </summary>
		public override void HandleDelete()
		{
			try
			{
				SalesPromotionDR highlightRow = this.GetFromCurrentRow();
				if (highlightRow == null)
				{
					throw new Exception("Highlighted record not found to delete");
				}
				int myOid = highlightRow.Oid;
                ReceivableService myService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				myService.DeleteSalesPromotion(myOid);
				this.DataTable.Rows.Remove(highlightRow.Row);
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// The first load uses the designer default of Active checked, so only active promotions
		/// show until the filters change.
		/// </summary>
		private void SalesPromotionBrowse_Load(object sender, EventArgs e)
		{
			this.SetDefaultControlDetails(this.dataGridViewBase1);
			this.loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}
	}
}
