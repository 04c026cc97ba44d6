/*
 * Browses security groups, in two modes. It builds a SQL query from the code, keyword and active
 * filters, loads the result through CommonService into a DataTable and binds that table to the
 * grid. Add and edit open SecurityGroupEdit, whose AcceptHandler hands back the saved DataSet. The
 * callbacks then refresh only that group's row by querying it again by Oid. In lookup mode, accept
 * passes the highlighted row to the caller's AcceptHandler instead of opening the editor.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.ClientBusinessDelegate;
using Veldazo.Util;
using Veldazo.ErrorHandling;
using Veldazo.BusinessRules;
using Veldazo.Domain;
using Veldazo.RequestHandling.ReportRequest;
using Newtonsoft.Json;
using Veldazo.ResponseHandling.ReportResponse;
using DevExpress.XtraReports.UI;
using Veldazo.Reports;
using Veldazo.SearchBuilder;

#endregion

namespace Veldazo
{
    public class SecurityGroupBrowse : BaseBrowseForm
    {
        #region Fields (2)

        /// <summary>
        /// Holds the table last bound by loadDataSetAndAssignToGrid; EditCompleteCallback and
        /// HandleDelete search and change this table, so they need a load to have run.
        /// </summary>
        private System.Data.DataTable DataTable;
        /// <summary>
        /// Stays null until the Load handler assigns it, so every query method here depends on Load
        /// having run first.
        /// </summary>
        CommonService cService = null;

        #endregion Fields

        #region Constructors (1)

        public SecurityGroupBrowse()
            : base()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (20)

        // Private Methods (16) 

        private string GetBaseSelectSql()
        {
            // Both the full load and the single-row refresh start from this select, so they return
            // the same columns when one row is copied over another.
            string sql = "SELECT ";
            sql += " SecurityGroup.* ";
            sql += " FROM SecurityGroup ";
            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // Acts as an anchor condition, so each optional filter below can simply append " AND
            // ...".
            string sqlWhere = " WHERE SecurityGroup.OID is not null ";

            //if checked then return active groups
            if (switchEdit_Active.Checked)
            {
                sqlWhere += " AND SecurityGroup.Active = 1";
            }

            //if looking for something, search for the start of the code
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string safeCode = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Matches codes by prefix: typing AD finds ADMIN and ADMINISTRATORS.
                sqlWhere += " AND SecurityGroup.Code like '" + safeCode + "%'";
            }

            //if looking for something, search each keyword in code and description
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string valuesToFind = upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so every word must appear;
                // "SALES ADMIN" gives two LIKE conditions.
                for (int count = 0; count < HelperString.FieldCount(valuesToFind, ' '); count++)
                { 
                    string splitValue = HelperString.SqlSafe(HelperString.Field(valuesToFind, count, ' '));
                    // Joins code and description with a space, so one word may match in either
                    // column; coalesce keeps a null column from nulling the whole text.
                    sqlWhere += " AND coalesce(SecurityGroup.Code,'') +' '+ coalesce(SecurityGroup.Description,'') like '%" + splitValue + "%' ";//search uses wildcard pre and post
                }
            }

            string sql = GetBaseSelectSql();
            sql += sqlWhere;
            sql += " ORDER BY SecurityGroup.Code ";
            DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);
            DataTable = ds.Tables[0];
            dataGridViewBase1.DataSource = DataTable;
            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
            // Focus goes to the grid when there are rows to pick from, otherwise back to the code
            // box to refine the search.
            if (DataTable.Rows.Count > 0)
            {
                dataGridViewBase1.Focus();
            }
            else { 
                upperCaseEdit_Code.Focus(); }
        }

        public override bool HandleAccept()
        {
            // Lookup mode returns the chosen group to the caller; browse mode opens the editor and
            // returns false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        // Wraps the highlighted grid row as a SecurityGroupDR before handing it to
                        // AcceptHandler; any exception here is shown and accept fails.
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        SecurityGroupDR securitygroup = new SecurityGroupDR(row);
                        AcceptHandler(securitygroup);
                    }
                    return true;
                }
                catch (Exception theException)
                {
                    this.StatusStripText = theException.Message;
                    return false;
                }
            }
            else
            {
                HandleEdit();
                return false;
            }
        }

        public override void HandleClear()
        {
            // Restores the same defaults the form starts with, active only and no text filters,
            // then reloads.
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-reads one group by Oid and copies it into the existing grid row. If the query does
        /// not find exactly one row, the grid row keeps its old values, but it is still scrolled
        /// into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();
            sql += " WHERE SecurityGroup.Oid=" + oid + " ";
            DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow rowFromReport = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(rowFromReport, browseRow);
            }
            dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
        }

        /// <summary>
        /// Wraps each row in a SecurityGroupDR and discards the wrapper, so any effect of this step
        /// happens in that constructor; callers ignore the returned table.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dt = ds.Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                SecurityGroupDR newRow = new SecurityGroupDR(row);
            }
            return dt;
        }

        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The browse may be closed while the editor is still open, so the callback stops
                // here before touching disposed controls.
                if (this.IsDisposed)
                {
                    return;
                }

                DataSet savedDataSet = callBackObject as DataSet;
                if (savedDataSet == null)
                {
                    return;
                }

                // Only the first row of the saved DataSet is read; it supplies the new Oid.
                SecurityGroupDR dr = new SecurityGroupDR(savedDataSet.Tables[0].Rows[0]);

                DataTable grid = dataGridViewBase1.DataSource as DataTable;

                // If there is no backing datatable then load one from database.
                if (grid == null)
                {
                    // When the grid has no table yet, it is bound to a table holding only the new
                    // group.
                    string sql = GetBaseSelectSql();
                    sql += " WHERE SecurityGroup.Oid = " + dr.Oid;
                    DataSet ds = cService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(ds);
                    dataGridViewBase1.DataSource = ds.Tables[0];
                }
                else
                {
                    // should be OK to update here since we know the item is 
                    // unique and we check for duplicate entry in the dataedit.
                    DataRow rowToUpdate = grid.NewRow();
                    // Adds the row with only its Oid set, then fills it by re-query, so the row
                    // already belongs to the grid's table when it is filled and shown.
                    grid.Rows.Add(rowToUpdate);
                    rowToUpdate["Oid"] = dr.Oid;
                    UpdateRowFromSelectQuery(dr.Oid, rowToUpdate);
                }
            }
            catch (Exception theException)
            {
                this.StatusStripText = theException.Message;
            }
        }

        public override void HandleAdd()
        {
            try
            {
                // Checks create permission first; if the check throws, the message goes to the
                // status strip and no editor opens.
                DataTable crud = cService.GetSecurityGroupNewCrudTable();
                SecurityCrudDR.CheckCreatePermitted(crud);

                // Builds an unsaved group with placeholder values, active, code NEW, for the user
                // to overwrite in the editor.
                DataSet dataSet = SecurityGroupDR.ConstructDataSet();
                SecurityGroupDR dr = new SecurityGroupDR(dataSet);
                dr.Active = true;
                dr.Code = "NEW";
                dr.Description = "New";

                SecurityGroupEdit form = new SecurityGroupEdit();
                form.MdiParent = this.MdiParent;
                form.DataSet = dataSet;
                // AddCompleteCallback inserts the saved group into this browse's grid.
                form.AcceptHandler = new Callback(AddCompleteCallback);
                form.Show();
            }
            catch (Exception theException)
            {
                this.StatusStripText = theException.Message;
            }
        }

        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }
            try
            {

                // If the save was ok then update the row in the browser's datatable
                DataSet savedDataSet = callbackObject as DataSet;
                // A null or empty DataSet means nothing was saved, so the grid is left as it is.
                if (savedDataSet != null && savedDataSet.Tables[0].Rows.Count > 0)
                {
                    // Assumes the Oid column holds an int; any other type throws and is shown in
                    // the status strip.
                    int savedOid = (int)savedDataSet.Tables[0].Rows[0]["Oid"];
                    // Scans rows linearly and stops at the first matching Oid, refreshing only
                    // that row.
                    foreach (DataRow browseRow in DataTable.Rows)
                    {
                        SecurityGroupDR dr = new SecurityGroupDR(browseRow);
                        if (dr.Oid == savedOid)
                        {
                            UpdateRowFromSelectQuery(savedOid, browseRow);
                            break;
                        }
                    }
                }
            }
            catch (Exception theException)
            {
                this.StatusStripText = theException.Message;
            }
        }

        public override void HandleEdit()
        {
            try
            {
                DataRow browseRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                SecurityGroupDR dr = new SecurityGroupDR(browseRow);
                int oid = dr.Oid;

                // Loads the full group from the service by Oid instead of editing the grid row
                // directly.
                DataSet dataSet = cService.GetSecurityGroupDataSet(oid);

                SecurityGroupEdit form = new SecurityGroupEdit();
                form.MdiParent = this.MdiParent;
                form.DataSet = dataSet;
                form.AcceptHandler = new Callback(EditCompleteCallback);
                form.MaximiseHeight = true;
                form.Show();
            }
            catch (Exception theException)
            {
                this.StatusStripText = theException.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                DataRow browseRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                SecurityGroupDR dr = new SecurityGroupDR(browseRow);
                int oid = dr.Oid;
                // Deletes on the server first; if this throws, the row stays in the grid.
                cService.DeleteSecurityGroup(oid);
                DataTable.Rows.Remove(dr.Row);
            }
            catch (Exception theException)
            {
                this.StatusStripText = theException.Message;
            }
        }

        /// <summary>
        /// Assigns the service before loading, since loadDataSetAndAssignToGrid uses cService.
        /// </summary>
        private void SecurityGroupBrowse_Load(object sender, EventArgs e)
        {
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            this.SetDefaultControlDetails(dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
 
        #endregion Methods

        private System.ComponentModel.IContainer components;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridViewBase1;
        /// <summary>
        /// Column1 to Column3 are bound to the Code, Description and Active fields of the loaded
        /// table.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets switchEdit_Active to checked, so the first load shows only active groups, the same
        /// state that HandleClear restores.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityGroupBrowse));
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
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(337, 297);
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
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 297);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(113, 277);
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
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 297);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(7, 277);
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
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, -2);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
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
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Active";
            this.Column3.FillWeight = 50F;
            this.Column3.HeaderText = "Active";
            this.Column3.Name = "Column3";
            // 
            // SecurityGroupBrowse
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
            this.Name = "SecurityGroupBrowse";
            this.Text = "Security Group Browse";
            this.Load += new System.EventHandler(this.SecurityGroupBrowse_Load);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
