/*
 * Browses Region records in a grid, filtered by an Active switch, a code prefix and
 * space-separated keywords that are concatenated into one SQL string and run through the common
 * service. Accept in lookup mode hands the highlighted row to AcceptHandler; otherwise it opens
 * the editor. Add and edit open a RegionEdit form with a callback. After a save, the callback
 * re-queries that one row by Oid, copies its fields into the grid row and highlights it. The
 * DataTable field holds the last successful search result, and the edit callback and delete both
 * read it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class RegionBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Assigned only when a search returns a data set. Before the first such search it is null,
        /// and a search that returns null clears the grid but leaves this field holding the
        /// previous table.
        /// </summary>
        private System.Data.DataTable DataTable;   //Data Table for the master grid
        private System.ComponentModel.IContainer components;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;


        public RegionBrowse()
        {
            
            InitializeComponent();
            

        }

        /// <summary>
        /// Returns every Region column with no WHERE clause, so callers must append their own. The
        /// list search and the single-row refresh share it, so a refreshed row has the same columns
        /// as the listed rows.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql;

            sql = "SELECT ";
            sql += " Region.* ";
            sql += " FROM Region ";


            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {

            // Opening with a fixed condition lets each optional filter below start with AND,
            // whichever of them apply.
            string whereClause = " WHERE Region.OID is not null ";


            if (switchEdit_Active.Checked)
            {
                whereClause += " AND Region.Active = 1";
            }

            // Prefix match on code: typing NO produces Region.Code like 'NO%'.
            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string safeCode = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                whereClause += " AND Region.Code like '" + safeCode + "%'";
            }

            // Each space-separated field adds its own AND condition, so every keyword must occur
            // somewhere in code, a space and description. For example, NORTH EAST adds one clause
            // with '%NORTH%' and another with '%EAST%'. Coalesce keeps a null code or description
            // from making the whole concatenation null.
            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywords = upperCaseEdit_Keywords.Text;
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                    string safeKeyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
                    whereClause += " AND coalesce(Region.Code,'') +' '+ coalesce(Region.Description,'') like '%" + safeKeyword + "%' ";
                }
            }

            string selectClause = GetBaseSelectSql();
            selectClause += whereClause;
            selectClause += " ORDER BY Region.Code ";

            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            System.Data.DataSet dataSet = service.GetDataSetFromSql(selectClause.ToString());

            // Only the first table of the result is bound. A null result leaves the grid empty.
            if (dataSet != null)
            {
                DataTable = dataSet.Tables[0];
                dataGridView1.DataSource = DataTable;
            }
            else
            {
                dataGridView1.DataSource = null;
            }

        }


        /// <summary>
        /// In lookup mode, wraps the highlighted row in RegionDR and passes it to AcceptHandler. It
        /// returns true when that succeeds or no handler is set, and false with the message in the
        /// status strip if it throws. Outside lookup mode it opens the editor and returns false.
        /// </summary>
        public override bool HandleAccept()
        {

            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow highlightedRow;
               
                        highlightedRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);

                        RegionDR regionDR = new RegionDR(highlightedRow);

                        AcceptHandler(regionDR);

                

                    }
                }
                catch (Exception exception)
                {
                    StatusStripText = exception.Message;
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
        /// Resets the filters to Active on with empty code and keywords, then reruns the search.
        /// </summary>
        public override void HandleClear()
        {
            switchEdit_Active.Checked = true;

            this.upperCaseEdit_Code.Text = "";
            this.upperCaseEdit_Keywords.Text = "";

            HandleSearch();


        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            this.dataGridView1.Focus();
        }



        /// <summary>
        /// Re-reads one region by oid and copies Active, Code and Description into browseRow. Oid
        /// is not copied, so the caller must have set it. If the query returns no row or more than
        /// one, browseRow is left unchanged but is still found and highlighted below.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {

            // reload the row data in the browser
            string selectQuery = GetBaseSelectSql();

            selectQuery = selectQuery + " WHERE Region.Oid=" + oid + " ";

            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet dataSet = service.GetDataSetFromSql(selectQuery);

            if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
            {
                DataRow srcRow = dataSet.Tables[0].Rows[0];

                RegionDR destBrowseRegionDR = new RegionDR(browseRow);
                RegionDR srcRegionDR = new RegionDR(srcRow);

                //don't update oid (it has been updated already)

                destBrowseRegionDR.Active = srcRegionDR.Active;
                destBrowseRegionDR.Code = srcRegionDR.Code;
                destBrowseRegionDR.Description = srcRegionDR.Description;
            }

            //set the highlighted record
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // Matches by reference to the very DataRow passed in, and assumes every grid row
                // is bound to a DataRowView.
                DataRowView dataRowView = (DataRowView)r.DataBoundItem;
                if (dataRowView.Row == browseRow)
                {
                    if (!r.Displayed)
                    {
                        // Scrolls only when the row is off screen, so a visible row does not move.
                        dataGridView1.FirstDisplayedScrollingRowIndex = r.Index;
                    }
                    dataGridView1.CurrentCell = r.Cells[0];
                    r.Selected = true;
                    r.Cells[0].Selected = true;
                    break;
                }
            }
        }


        /// <summary>
        /// RegionEdit calls this after saving a new record. The returned data set supplies only the
        /// new Oid; the other values come from a fresh query. If the grid has no bound table, one
        /// is built from RegionDR.DBColumnDefinitions. That table is not stored in the DataTable
        /// field.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                DataSet dataSet = callBackObject as DataSet;


                // A null callback object, or one that is not a DataSet, is ignored.
                if (dataSet == null)
                {
                    return;
                }


                DataTable regionDataTable = dataGridView1.DataSource as DataTable;
                if (regionDataTable == null)
                {
                    regionDataTable = new DataTable();
                    VeldazoDR.AddColumnsToTable(regionDataTable, RegionDR.DBColumnDefinitions);
                    dataGridView1.DataSource = regionDataTable;
                }


                DataRow destDataRow = regionDataTable.NewRow();
                // The empty row is added before it is filled, so the highlight loop in
                // UpdateRowFromSelectQuery can find it in the grid.
                regionDataTable.Rows.Add(destDataRow);


                RegionDR regionDataRow = new RegionDR(dataSet.Tables[0].Rows[0]);

                // Set here because UpdateRowFromSelectQuery deliberately skips Oid.
                destDataRow["Oid"] = regionDataRow.Oid;


                UpdateRowFromSelectQuery(regionDataRow.Oid, destDataRow);


            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }

        }


        /// <summary>
        /// Builds a standalone one-row Region table with default values and gives it to RegionEdit
        /// inside a new DataSet. Nothing reaches the server here. The grid changes only if the
        /// editor calls AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {

            try
            {
                DataTable region = new DataTable("Region");
                VeldazoDR.AddColumnsToTable(region, RegionDR.DBColumnDefinitions);

                DataRow row = region.NewRow();

                //Set default values
                RegionDR regionDR = new RegionDR(row);

                regionDR.Active = true;    
    
                //The following are NOT NULL in the database


                regionDR.Code = "NEW";
                regionDR.Description = "New";

                region.Rows.Add(row);



                RegionEdit regionEdit = new RegionEdit();
                regionEdit.MdiParent = this.MdiParent;

                //Create a new data set and put the new table in it
                regionEdit.DataSet = new System.Data.DataSet();
                regionEdit.DataSet.Tables.Add(region);

                //Setup a callback to call if we terminate the add with a save
                regionEdit.AcceptHandler = new Callback(this.AddCompleteCallback);

                regionEdit.Show();

            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Returns null when there is no current row or it is not bound to a DataRowView.
        /// HandleEdit and HandleDelete turn that null into an exception shown in the status strip.
        /// </summary>
        private RegionDR GetFromCurrentRow()
        {

            DataGridViewRow dataGridViewRow = dataGridView1.CurrentRow;
            if(dataGridViewRow==null)
                return null;
            DataRowView dataRowView = dataGridViewRow.DataBoundItem as DataRowView;

            if (dataRowView == null)
                return null;

            DataRow dataRow = dataRowView.Row;
            if (dataRow == null)
                return null;

            return new RegionDR(dataRow);


        }

        /// <summary>
        /// Takes the Oid from the first returned row, so the Oid column must hold an int for the
        /// cast. It scans the DataTable field for the first matching row and refreshes it. If the
        /// edited record is not in the current results, the grid is left unchanged.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

             try
             {
                 DataSet dataSet = callbackObject as DataSet; 

                 if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                 {
                     int oid = (int) dataSet.Tables[0].Rows[0]["Oid"];

                    //Get the refresh, find it in the browser and update it with the refresh
                    foreach (DataRow dataRow in DataTable.Rows)
                    {
                        RegionDR thisRegionDR = new RegionDR(dataRow);
                        if (thisRegionDR.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, dataRow);    
                            break;
                        }
                    }

                 }

             }

             catch (Exception exception)
             {
                 StatusStripText = exception.Message;
             }      
        }

        /// <summary>
        /// The editor receives a fresh data set from GetRegionDataSet rather than the grid row, so
        /// it starts from the server's current values. Any failure is reported in the status strip.
        /// </summary>
        public override void HandleEdit()
        {

            try
            {


                RegionDR browseRegionDR = GetFromCurrentRow();
                if (browseRegionDR == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }

                int oid = browseRegionDR.Oid;

                //Get the refresh
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = service.GetRegionDataSet(oid);

                //Launch the editor with a specific callback
                RegionEdit regionEdit = new RegionEdit();
                regionEdit.MdiParent = this.MdiParent;
                regionEdit.DataSet = dataSet;

                //Setup a callback to call if we terminate the edit with a save
                regionEdit.AcceptHandler = new Callback(this.EditCompleteCallback);

                regionEdit.Show();

            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }      
        }

        /// <summary>
        /// Deletes on the server first. The grid row is removed only if that call does not throw,
        /// and it must belong to the DataTable field.
        /// </summary>
        public override void HandleDelete()
        {

           
            try
            {



                RegionDR browseRegionDR = GetFromCurrentRow();
                if(browseRegionDR==null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                int oid = browseRegionDR.Oid;

                //Delete it on the server
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                service.DeleteRegion(oid);

                //Remove it from the mastergrid
                DataTable.Rows.Remove(browseRegionDR.Row);

            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Applies the default grid settings, then runs the first search with whatever filter state
        /// the controls start with.
        /// </summary>
        private void RegionBrowse_Load_1(object sender, System.EventArgs e)
        {
            SetDefaultControlDetails(this.dataGridView1);

            loadDataSetAndAssignToGrid();
            this.dataGridView1.Focus();

        }

        #region Windows Form Designer generated code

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
        /// The three grid columns bind by DataPropertyName to Code, Description and Active from the
        /// query. EditMode EditProgrammatically keeps the user from typing into the cells, so
        /// changes go through RegionEdit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegionBrowse));
            this.switchEdit_Active = new SwitchEdit();
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(190, 531);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(300, 531);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(520, 531);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(410, 531);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Location = new System.Drawing.Point(336, 498);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_Active.TabIndex = 5;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(112, 498);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(112, 478);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(6, 498);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(6, 478);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Active});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(632, 475);
            this.dataGridView1.TabIndex = 0;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.FillWeight = 50F;
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.Width = 50;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 200F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.FillWeight = 50F;
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Width = 50;
            // 
            // RegionBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 588);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "RegionBrowse";
            this.Text = "Region Browse";
            this.Load += new System.EventHandler(this.RegionBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
