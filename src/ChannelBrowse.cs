/*
 * Lists Channel records in a grid, filtered by an Active switch, a code prefix and space-separated
 * keywords, and lets the user add, edit or delete them. Searching builds SQL text, runs it through
 * CommonService.GetDataSetFromSql, binds the first returned table to the grid and keeps it in the
 * DataTable field. Add and edit open a ChannelEdit whose accept callback re-reads that one channel
 * by Oid, copies Active, Code and Description into the matching grid row, then scrolls to and
 * selects it. In lookup mode, accept hands the highlighted row, wrapped in a ChannelDR, to
 * AcceptHandler instead of opening an editor.
 */
namespace Veldazo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.Drawing;

    public class ChannelBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Table from the last search that returned a dataset; EditCompleteCallback and
        /// HandleDelete work on its rows. A null search result clears the grid's source but leaves
        /// this field on the previous table.
        /// </summary>
        private DataTable DataTable;

        public ChannelBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets sql to select channel records
        /// </summary>
        private string GetBaseSelectSql()
        {
            // make clause
            string sql = "SELECT ";
            sql += " Channel.*";
            sql += " FROM Channel ";

            // The text ends in a space after the table name, so callers append a WHERE clause
            // straight onto it.
            return sql;
        }

        /// <summary>
        /// Loads the dataset from the database based on the search window.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            // make clause
            string whereClause = " WHERE Channel.OID is not null ";
            // With the switch on, only active channels are listed; with it off, active and
            // inactive both appear.
            if (this.switchEdit_Active.Checked)
            {
                whereClause += " AND Channel.Active = 1";
            }
            // The code box is a prefix match: "TV" becomes like 'TV%' and finds TV, TVA or TV1.
            if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
            {
                string safeCode = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
                whereClause += " AND Channel.Code like '" + safeCode  + "%'";
            }
            // make keyword clause
            if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
            {
                string keywords = this.upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so every word must appear
                // somewhere in Code plus a space plus Description; "SKY NEWS" yields two like
                // '%…%' clauses. The coalesce calls stop a null column from making the whole
                // concatenation null and dropping the row.
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                    string safeKeyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
                    whereClause += " AND coalesce(Channel.Code,'') +' '+ coalesce(Description,'') like '%" + safeKeyword + "%' ";
                }
            }

            string query = this.GetBaseSelectSql();
            query += whereClause;
            // Rows are ordered by code, so the grid opens in code order.
            query += " ORDER BY Channel.Code ";

            // Do the search
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(query);

            // A null dataset unbinds the grid entirely rather than showing an empty table.
            if (ds != null)
            {
                this.DataTable = ds.Tables[0];
                this.dataGridViewBase1.DataSource = this.DataTable;
            }
            else
            {
                this.dataGridViewBase1.DataSource = null;
            }
        }

        /// <summary>
        /// In lookup mode it returns true after passing the highlighted channel to AcceptHandler,
        /// or false after showing any exception in the status strip. Outside lookup mode accept
        /// acts as edit and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (this.InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
                        ChannelDR chan;
                        chan = new ChannelDR(dr);                        
                        this.AcceptHandler(chan);
                    }
                }
                catch (System.Exception exception)
                {
                    StatusStripText = exception.Message;
                    return false;
                }
                return true;
            }
            // Outside lookup mode, accept falls through to opening the editor for the current row.
            this.HandleEdit();
            return false;
        }

        /// <summary>
        /// Puts the filters back to their defaults (active only, no code, no keywords) and searches
        /// again, so the grid always matches the cleared filters.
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
            // Focus moves to the grid so the keyboard works on the results straight away.
            this.dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-reads one channel by oid and copies Active, Code and Description into browseRow
        /// through ChannelDR wrappers. If the query returns no row or several, the row is left as
        /// it was but is still scrolled to and selected.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // make select statement
            string query = this.GetBaseSelectSql();
            // oid is an int, so it goes into the text as a plain number.
            query += " WHERE Channel.Oid=" + oid + " ";
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(query);

            if (ds != null && ds.Tables[0].Rows.Count == 1)
            {
                DataRow chan = ds.Tables[0].Rows[0];
                ChannelDR browse = new ChannelDR(browseRow);
                ChannelDR incomingChan = new ChannelDR(chan);

                browse.Active = incomingChan.Active;
                browse.Code = incomingChan.Code;
                browse.Description = incomingChan.Description;
            }


            // Loop till row is found
            foreach (DataGridViewRow row in this.dataGridViewBase1.Rows)
            {
                DataRowView rowView = (DataRowView)row.DataBoundItem;

                // See if this is the correct row that was editted - using the pointer is the
                // best way - as oid may be duplicated if new records have been added to the
                // the browser showing oid's of 0
                if (rowView.Row == browseRow)
                {
                    // Scroll to and select this row
                    if (!row.Displayed)
                    {
                        // The grid scrolls only when the row is off screen, so a visible row stays
                        // where it is.
                        this.dataGridViewBase1.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                    // CurrentCell is set as well as Selected, so the keyboard cursor and the
                    // highlight both land on the row.
                    this.dataGridViewBase1.CurrentCell = row.Cells[0];
                    row.Selected = true;
                    row.Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Accept callback for the ChannelEdit opened by HandleAdd. It appends a blank row to the
        /// grid's table, sets only its Oid from the first row of the returned dataset, then fills
        /// the other fields with UpdateRowFromSelectQuery.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The browse form may be closed while the edit form is still open, so the callback
                // returns without doing anything.
                if (this.IsDisposed)
                {
                    return;
                }

                DataSet DS = callBackObject as DataSet;
                if (DS == null)
                {
                    return;
                }
                // get datatable
                DataTable dtable = this.dataGridViewBase1.DataSource as DataTable;
                // When no table is bound (for instance after a search returned null), a new empty
                // table is created and bound so the row has a home.
                if (dtable == null)
                {
                    dtable = new DataTable();
                    this.dataGridViewBase1.DataSource = dtable;
                }
                // Add new row
                DataRow dr = dtable.NewRow();
                // The row joins the table before UpdateRowFromSelectQuery runs, because that
                // method finds the grid row by reference among the bound rows.
                dtable.Rows.Add(dr);

                // An empty returned table makes this throw; the catch shows the message in the
                // status strip.
                ChannelDR record = new ChannelDR(DS.Tables[0].Rows[0]);
                dr["Oid"] = record.Oid;

                this.UpdateRowFromSelectQuery(record.Oid, dr);
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Builds a standalone one-row Channel table with Active true, Code "NEW" and Description
        /// "New", then opens ChannelEdit on it. Saving is left to the edit form, and
        /// AddCompleteCallback adds the result to the grid.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataTable table = new DataTable("Channel");
                // Columns must exist before NewRow so the ChannelDR setters below have fields to
                // write to.
                VeldazoDR.AddColumnsToTable(table, ChannelDR.DBColumnDefinitions);
                DataRow myNewrow = table.NewRow();

                ChannelDR cdr = new ChannelDR(myNewrow);
                cdr.Active = true;
                cdr.Code = "NEW";
                cdr.Description = "New";

                table.Rows.Add(myNewrow);

                ChannelEdit channelEdit = new ChannelEdit();
                channelEdit.MdiParent = this.MdiParent;
                // The edit form gets a fresh DataSet holding only this table, named "Channel".
                channelEdit.DataSet = new DataSet();
                channelEdit.DataSet.Tables.Add(table);
                channelEdit.AcceptHandler = new Callback(this.AddCompleteCallback);
                channelEdit.Show();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Returns null when there is no current row, when the row is not bound to a DataRowView,
        /// or when the view has no row. Callers turn that null into a status-strip message.
        /// </summary>
        private ChannelDR GetFromCurrentRow()
        {
            DataGridViewRow row = this.dataGridViewBase1.CurrentRow;
            if (row == null)
            {
                return null;
            }
            DataRowView view = row.DataBoundItem as DataRowView;
            if (view == null)
            {
                return null;
            }
            DataRow dataRow = view.Row;
            if (dataRow == null)
            {
                return null;
            }
            return new ChannelDR(dataRow);
        }

        /// <summary>
        /// After an edit is accepted, reads the Oid of the first returned row and walks DataTable
        /// for the first browse row with that Oid, then refreshes it from the database. A non-int
        /// Oid makes the cast throw, and the catch reports it.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (!this.IsDisposed)
            {
                try
                {
                    DataSet editedSet = callbackObject as DataSet;

                    if (editedSet != null && editedSet.Tables[0].Rows.Count > 0)
                    {
                        // Get the editted record
                        int incomingOid = (int)editedSet.Tables[0].Rows[0]["Oid"];
                        // Loop till row is found
                        foreach (DataRow browseRow in this.DataTable.Rows)
                        {
                            ChannelDR checkChannel = new ChannelDR(browseRow);
                            if (checkChannel.Oid == incomingOid)
                            {
                                this.UpdateRowFromSelectQuery(incomingOid, browseRow);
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
        }

        /// <summary>
        /// Edits a fresh copy from GetChannelDataSet by the current row's Oid rather than the grid
        /// row, so the editor gets the full record and not only the shown columns.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                // Must get and highlited row
                ChannelDR channelDR = this.GetFromCurrentRow();
                if (channelDR == null)
                {
                    // Throwing here routes the message into the status strip through the catch
                    // below.
                    throw new Exception("Highlighted record not found to edit");
                }

                int oid = channelDR.Oid;
                // Get channel from database
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet channelDataSet = commonService.GetChannelDataSet(oid);

                ChannelEdit channelEdit = new ChannelEdit();
                channelEdit.MdiParent = this.MdiParent;
                channelEdit.DataSet = channelDataSet;
                channelEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
                channelEdit.Show();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Handle the deletion of an existing channel
        /// </summary>
        public override void HandleDelete()
        {
            // The grid row is removed only after DeleteChannel returns, so a failed delete leaves
            // the grid unchanged.
            try
            {
                // Must get and highlited row
                ChannelDR channelDR = this.GetFromCurrentRow();
                if (channelDR == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                int oid = channelDR.Oid;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                commonService.DeleteChannel(oid); // This will error if it cannot delete - which will be trapped

                this.DataTable.Rows.Remove(channelDR.Row);
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Default control details are applied to the grid before the first load, then the
        /// unfiltered-but-active search runs.
        /// </summary>
        private void ChannelBrowse_Load(object sender, EventArgs e)
        {
            this.SetDefaultControlDetails(this.dataGridViewBase1);
            this.loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }

        #region Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Only the designer-created components container is disposed here; the base form
            // disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelBrowse));
            this.switchEdit_Active = new SwitchEdit();
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.White;
            this.button_Cancel.ForeColor = System.Drawing.Color.Black;
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.UseVisualStyleBackColor = false;
            // 
            // button_Accept
            // 
            this.button_Accept.BackColor = System.Drawing.Color.White;
            this.button_Accept.ForeColor = System.Drawing.Color.Black;
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.UseVisualStyleBackColor = false;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(337, 299);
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
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 299);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(113, 279);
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
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 299);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(7, 279);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.AutoGenerateColumns = false;
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.activeDataGridViewCheckBoxColumn});
            this.dataGridViewBase1.DataSource = this.bindingSource1;
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
            this.dataGridViewBase1.TabIndex = 0;
            // 
            // codeDataGridViewTextBoxColumn
            // 
            this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
            this.codeDataGridViewTextBoxColumn.HeaderText = "Code";
            this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.FillWeight = 300F;
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // activeDataGridViewCheckBoxColumn
            // 
            this.activeDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            this.activeDataGridViewCheckBoxColumn.FillWeight = 50F;
            this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
            this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
            this.activeDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(ChannelDR);
            // 
            // ChannelBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ChannelBrowse";
            this.Text = "Channel Browse";
            this.Load += new System.EventHandler(this.ChannelBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The filter controls are public so a caller can preset them before showing the form, as
        /// EntityGroupLookup does with EntityGroupBrowse.
        /// </summary>
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Columns are fixed by DataPropertyName (Code, Description, Active) with
        /// AutoGenerateColumns off. The designer binds it to bindingSource1, but
        /// loadDataSetAndAssignToGrid replaces that with a DataTable.
        /// </summary>
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
        
        #endregion
    }
}
