/*
 * Shows withholding tax records in a grid that can be filtered by an active switch, a code prefix
 * and keywords. A search builds SQL text, gets a DataSet from the common service, adds a
 * TypeDescription column computed on the client, and binds the table to the grid. Add and edit
 * open a WithholdingTaxEdit form without blocking and give it a callback. When that callback runs,
 * the affected record is read again by Oid, copied into its grid row, and that row is scrolled to
 * and selected. Delete asks the server first and then removes the row from the local table. The
 * DataTable field holds the current search result that edit and delete work on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using VeldazoAbstractClientServices;

namespace Veldazo
{
  /// <summary>
  /// Buttons, InLookup, AcceptHandler, StatusStripText and SetDefaultControlDetails come from
  /// BaseBrowseForm; the Handle methods below override its button actions.
  /// </summary>
  public class WithholdingTaxBrowse : BaseBrowseForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public SwitchEdit switchEdit_Active;
    public UpperCaseEdit upperCaseEdit_Keywords;
    private System.Windows.Forms.Label label2;
    public UpperCaseEdit upperCaseEdit_Code;
    private System.Windows.Forms.Label label1;
    private DataGridViewBase dataGridView1;
    private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
    private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
    private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
    private System.Windows.Forms.DataGridViewTextBoxColumn colType;
    private System.Windows.Forms.DataGridViewCheckBoxColumn colActive;
    /// <summary>
    /// Holds the last successful search result bound to the grid. It is null until a load returns
    /// data, and each search replaces it with a new table.
    /// </summary>
    private DataTable DataTable;
 
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if (disposing == true && components != null)
        components.Dispose();

      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WithholdingTaxBrowse));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.switchEdit_Active = new Veldazo.SwitchEdit();
      this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
      this.label2 = new System.Windows.Forms.Label();
      this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
      this.label1 = new System.Windows.Forms.Label();
      this.dataGridView1 = new Veldazo.DataGridViewBase();
      this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      ( (System.ComponentModel.ISupportInitialize)( this.dataGridView1 ) ).BeginInit();
      this.SuspendLayout();
      // 
      // button_Search
      // 
      this.button_Search.BackColor = System.Drawing.Color.White;
      this.button_Search.ForeColor = System.Drawing.Color.Black;
      this.button_Search.Image = ( (System.Drawing.Image)( resources.GetObject( "button_Search.Image" ) ) );
      this.button_Search.Location = new System.Drawing.Point( 171, 325 );
      this.button_Search.UseVisualStyleBackColor = false;
      // 
      // button_Clear
      // 
      this.button_Clear.BackColor = System.Drawing.Color.White;
      this.button_Clear.ForeColor = System.Drawing.Color.Black;
      this.button_Clear.Image = ( (System.Drawing.Image)( resources.GetObject( "button_Clear.Image" ) ) );
      this.button_Clear.Location = new System.Drawing.Point( 273, 325 );
      this.button_Clear.UseVisualStyleBackColor = false;
      // 
      // button_Cancel
      // 
      this.button_Cancel.Image = null;
      this.button_Cancel.Location = new System.Drawing.Point( 477, 326 );
      // 
      // button_Accept
      // 
      this.button_Accept.Image = null;
      this.button_Accept.Location = new System.Drawing.Point( 375, 326 );
      // 
      // switchEdit_Active
      // 
      this.switchEdit_Active.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.switchEdit_Active.Checked = true;
      this.switchEdit_Active.Location = new System.Drawing.Point( 477, 299 );
      this.switchEdit_Active.Name = "switchEdit_Active";
      this.switchEdit_Active.Size = new System.Drawing.Size( 100, 20 );
      this.switchEdit_Active.TabIndex = 5;
      this.switchEdit_Active.Text = "Active";
      this.switchEdit_Active.UseVisualStyleBackColor = true;
      // 
      // upperCaseEdit_Keywords
      // 
      this.upperCaseEdit_Keywords.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.upperCaseEdit_Keywords.Location = new System.Drawing.Point( 110, 299 );
      this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
      this.upperCaseEdit_Keywords.Size = new System.Drawing.Size( 361, 20 );
      this.upperCaseEdit_Keywords.TabIndex = 4;
      // 
      // label2
      // 
      this.label2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.label2.Location = new System.Drawing.Point( 110, 279 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 214, 20 );
      this.label2.TabIndex = 3;
      this.label2.Text = "Keywords";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // upperCaseEdit_Code
      // 
      this.upperCaseEdit_Code.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.upperCaseEdit_Code.Location = new System.Drawing.Point( 4, 299 );
      this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
      this.upperCaseEdit_Code.Size = new System.Drawing.Size( 100, 20 );
      this.upperCaseEdit_Code.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.label1.Location = new System.Drawing.Point( 4, 279 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 100, 20 );
      this.label1.TabIndex = 1;
      this.label1.Text = "Code";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // dataGridView1
      // 
      this.dataGridView1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colDescription,
            this.colRate,
            this.colType,
            this.colActive} );
      this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      this.dataGridView1.Location = new System.Drawing.Point( 3, 0 );
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.Size = new System.Drawing.Size( 586, 276 );
      this.dataGridView1.TabIndex = 0;
      // 
      // colCode
      // 
      this.colCode.DataPropertyName = "Code";
      this.colCode.FillWeight = 50F;
      this.colCode.HeaderText = "Code";
      this.colCode.Name = "colCode";
      this.colCode.ReadOnly = true;
      // 
      // colDescription
      // 
      this.colDescription.DataPropertyName = "Description";
      this.colDescription.FillWeight = 200F;
      this.colDescription.HeaderText = "Description";
      this.colDescription.Name = "colDescription";
      this.colDescription.ReadOnly = true;
      // 
      // colRate
      // 
      this.colRate.DataPropertyName = "Rate";
      dataGridViewCellStyle1.Format = "N2";
      this.colRate.DefaultCellStyle = dataGridViewCellStyle1;
      this.colRate.FillWeight = 50F;
      this.colRate.HeaderText = "Rate";
      this.colRate.Name = "colRate";
      this.colRate.ReadOnly = true;
      // 
      // colType
      // 
      this.colType.DataPropertyName = "TypeDescription";
      this.colType.HeaderText = "Type";
      this.colType.Name = "colType";
      this.colType.ReadOnly = true;
      // 
      // colActive
      // 
      this.colActive.DataPropertyName = "Active";
      this.colActive.FillWeight = 50F;
      this.colActive.HeaderText = "Active";
      this.colActive.Name = "colActive";
      this.colActive.ReadOnly = true;
      this.colActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.colActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      // 
      // WithholdingTaxBrowse
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 592, 373 );
      this.Controls.Add( this.switchEdit_Active );
      this.Controls.Add( this.upperCaseEdit_Keywords );
      this.Controls.Add( this.label2 );
      this.Controls.Add( this.upperCaseEdit_Code );
      this.Controls.Add( this.label1 );
      this.Controls.Add( this.dataGridView1 );
      this.Name = "WithholdingTaxBrowse";
      this.Text = "Withholding Tax Browse";
      this.Load += new System.EventHandler(this.WithholdingTaxBrowse_Load_1);
      this.Controls.SetChildIndex( this.button_Search, 0 );
      this.Controls.SetChildIndex( this.button_Clear, 0 );
      this.Controls.SetChildIndex( this.dataGridView1, 0 );
      this.Controls.SetChildIndex( this.label1, 0 );
      this.Controls.SetChildIndex( this.upperCaseEdit_Code, 0 );
      this.Controls.SetChildIndex( this.label2, 0 );
      this.Controls.SetChildIndex( this.button_Accept, 0 );
      this.Controls.SetChildIndex( this.button_Cancel, 0 );
      this.Controls.SetChildIndex( this.upperCaseEdit_Keywords, 0 );
      this.Controls.SetChildIndex( this.switchEdit_Active, 0 );
      ( (System.ComponentModel.ISupportInitialize)( this.dataGridView1 ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();

    }
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    public WithholdingTaxBrowse()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }
    #endregion

    #region Private Methods      
 
    /// <summary>
    /// Returns only the SELECT and FROM parts, so callers append their own WHERE. The search and
    /// the single-row refresh share the same column list, which lets their columns be matched by
    /// name when copying.
    /// </summary>
    private string GetBaseSelectSql()
    {
      string sql = "SELECT ";
      sql += " WithholdingTax.*";

      sql += " FROM WithholdingTax ";
      return sql;
    }

    private void loadDataSetAndAssignToGrid()
    {
      // Because this condition is always true, every later filter can start with AND without
      // checking whether a WHERE clause already exists.
      string where = " WHERE WithholdingTax.OID is not null ";

      // When the switch is checked, only rows with Active = 1 are listed; when it is unchecked,
      // active and inactive rows are both listed.
      if (switchEdit_Active.Checked)
      {
        where += " AND WithholdingTax.Active = 1";
      }

      if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
      {
        // The code filter matches a prefix: typing AB produces Code like 'AB%'.
        string codeText = HelperString.SqlSafe(upperCaseEdit_Code.Text);
        where += " AND WithholdingTax.Code like '" + codeText + "%'";
      }

      if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
      {
        string keywords = upperCaseEdit_Keywords.Text;
        // Each space-separated word adds its own AND clause, so every word has to appear somewhere
        // in code plus description. For example, VAT 5 gives two LIKE clauses. The coalesce calls
        // stop a null code or description from turning the whole concatenation into null.
        for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
        {
          string key = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
          where += " AND coalesce(WithholdingTax.Code,'') +' '+ coalesce(Description,'') like '%" + key + "%' ";
        }
      }

      string sql = GetBaseSelectSql();
      sql += where;
      sql += " ORDER BY WithholdingTax.Code ";

      CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();

      DataSet ds = client.GetDataSetFromSql(sql);
      // If no DataSet comes back, the grid is unbound and shows nothing.
      if (ds != null)
      {
        DataTable = ds.Tables[0];
        // colType is bound to this column, which the database does not provide; it is filled with
        // the name of each row's Type enum value.
        DataTable.Columns.Add("TypeDescription", typeof(string));

      
        foreach (DataRow dr in DataTable.Rows)
        {
          WithholdingTaxDR withholdingTaxDR =  new WithholdingTaxDR(dr);
          dr["TypeDescription"] = withholdingTaxDR.Type.ToString();
        }

        dataGridView1.DataSource = DataTable;
      }
      else
      {
        dataGridView1.DataSource = null;
      }
    }

    #endregion

    #region DataActions

    /// <summary>
    /// Called when the accept button is hit.
    /// </summary>
    public override bool HandleAccept()
    {
      // Are we being invoke on result
      if (InLookup)
      {
        try
        {
          // In lookup mode the highlighted row is wrapped and passed to the caller's handler. Any
          // exception is shown in the status strip and makes the method return false.
          if (AcceptHandler != null)
          {
            DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
            var withholdingTaxDR =  new WithholdingTaxDR(dr);
            AcceptHandler(withholdingTaxDR);
          }
        }
        catch (System.Exception e)
        {
          StatusStripText = e.Message;
          return false;
        }

        return true;
      }
      else
      {
        // Allow edit through double click in search window
        HandleEdit();

        // Outside lookup mode, accepting opens the editor for the current row and always returns
        // false.
        return false;
      }
    }

    #endregion

    #region ButtonActions

    #region HandleClear----

    /// <summary>
    /// Called when the clear button is hit.
    /// </summary>
    public override void HandleClear()
    {
      // Clearing puts the filters back to their defaults, active only with empty code and
      // keywords, and then runs the search again.
      switchEdit_Active.Checked = true;
      upperCaseEdit_Code.Text = "";
      upperCaseEdit_Keywords.Text = "";
      
      HandleSearch();
    }

	#endregion

    #region HandleSearch----

    /// <summary>
    /// Called when the search button is hit.
    /// </summary>
    public override void HandleSearch()
    {
      loadDataSetAndAssignToGrid();
      dataGridView1.Focus();
    }
    #endregion

    #region Add

    /// <summary>
    /// Updates a row in the browse.
    /// </summary>
    private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
    {
      // We need the current row in the data set to change
      string sql = GetBaseSelectSql();
      // oid is an int, so only digits are added to the SQL.
      sql += " WHERE WithholdingTax.Oid=" + oid + " ";

      CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();


      DataSet newDs = client.GetDataSetFromSql(sql);
      if (newDs != null)
      {
        // The browse row is changed only when exactly one row comes back. In every other case its
        // values stay as they were, but it is still located and selected below.
        if (newDs.Tables[0].Rows.Count == 1)
        {
          DataRow newRow = newDs.Tables[0].Rows[0];
          var browseDR =  new WithholdingTaxDR(browseRow);
           var newDBDR =  new WithholdingTaxDR(newRow);

          // Change the values
          browseDR.Active = newDBDR.Active;
          browseDR.Code = newDBDR.Code;
          browseDR.Description = newDBDR.Description;
          // Copies every column that both tables have, so the whole row matches the database and
          // not just the three properties set above.
          foreach (DataColumn col in newRow.Table.Columns)
          {
            if (browseRow.Table.Columns.Contains(col.ColumnName))
            {
              browseRow[col.ColumnName] = newRow[col];
            }
          }
          // TypeDescription is not a database column, so it is worked out again from the refreshed
          // Type.
          browseRow["TypeDescription"] = newDBDR.Type.ToString();
        }
      }

      // Finds the grid row bound to browseRow by reference, scrolls to it if it is off screen, and
      // makes its first cell current and selected.
      foreach (DataGridViewRow dgvr in dataGridView1.Rows)
      {
        DataRowView drv = (DataRowView)dgvr.DataBoundItem;
        DataView dv = drv.DataView;

        if (drv.Row == browseRow)
        {
          if (!dgvr.Displayed)
          {
            dataGridView1.FirstDisplayedScrollingRowIndex = dgvr.Index;
          }

          dataGridView1.CurrentCell = dgvr.Cells[0];
          dgvr.Selected = true;
          dgvr.Cells[0].Selected = true;
          break;
        }
      }
    }

    private void AddCompleteCallback(object callBackObject)
    {
      try
      {
        // We are closed down stomped on the delegate
        if (this.IsDisposed)
        {
          return;
        }

        // Cast to dataset
        DataSet updatedRemoteDataSet = callBackObject as DataSet;
        if (updatedRemoteDataSet == null)
        {
          return;
        }

        // Get access to data table
        DataTable browseTable = dataGridView1.DataSource as DataTable;
        // If no search result is bound yet, an empty table with the database columns plus
        // TypeDescription is built so the new record can still be shown.
        if (browseTable == null)
        {
          browseTable = new DataTable();
          VeldazoDR.AddColumnsToTable(browseTable, WithholdingTaxDR.DBColumnDefinitions);
          browseTable.Columns.Add("TypeDescription", typeof(string));
          dataGridView1.DataSource = browseTable;
        }

        // Create a new empty row and add to grid, we'll put info into it 
        DataRow browseRow = browseTable.NewRow();
        // The row is added before it is filled, so the grid already has a row bound to it that
        // UpdateRowFromSelectQuery can find and select.
        browseTable.Rows.Add(browseRow);

        // Only the first returned row is read, and its Oid is the key for the refresh that
        // follows.
        var updatedDR =  new WithholdingTaxDR(updatedRemoteDataSet.Tables[0].Rows[0]);
        browseRow["Oid"] = updatedDR.Oid;

        UpdateRowFromSelectQuery(updatedDR.Oid, browseRow);
      }
      catch (System.Exception e)
      {
        StatusStripText = e.Message;
        return;
      }
    }

    // Presents a WithholdingTaxEdit form for collection of information for a new 
    // WithholdingTax record.
    public override void HandleAdd()
    {
      try
      {
        // Builds a table with one row using the database column definitions and fills it with
        // defaults. Active is true, Code is NEW, Description is New and Type is Net.
        DataTable dt = new DataTable("WithholdingTax");
        VeldazoDR.AddColumnsToTable(dt, WithholdingTaxDR.DBColumnDefinitions);

        // Create new WithholdingTax record, setting some defaults
        DataRow dr = dt.NewRow();
        var withholdingTaxDR =  new WithholdingTaxDR(dr);
        withholdingTaxDR.Active = true;
        withholdingTaxDR.Code = "NEW";
        withholdingTaxDR.Description = "New";
        withholdingTaxDR.Type = enumWithholdingTaxType.Net;
        dt.Rows.Add(dr);
 
        WithholdingTaxEdit newWithholdingTaxEditForm = new WithholdingTaxEdit();
        newWithholdingTaxEditForm.MdiParent = MdiParent;
        newWithholdingTaxEditForm.DataSet = new DataSet();
        newWithholdingTaxEditForm.DataSet.Tables.Add(dt);
        newWithholdingTaxEditForm.AcceptHandler = new Callback(AddCompleteCallback);
        // The editor opens without blocking, and its result comes back through
        // AddCompleteCallback.
        newWithholdingTaxEditForm.Show();

      }
      catch (System.Exception e)
      {
        StatusStripText = e.Message;
        return;
      }
    }
    #endregion

    #region Edit

    /// <summary>
    /// Returns null at any missing link: no current grid row, a row not bound to a DataRowView, or
    /// a view with no row.
    /// </summary>
    private WithholdingTaxDR GetFromCurrentRow()
    {
      // Get DataRowView from datagrid
      DataGridViewRow dgvr = dataGridView1.CurrentRow;
      if (dgvr == null)
      {
        return null;
      }

      DataRowView drv = dgvr.DataBoundItem as DataRowView;
      if (drv == null)
      {
        return null;
      }

      // Get DataRow from DataRowView
      DataRow dr = drv.Row;
      if (dr == null)
      {
        return null;
      }
	  
		return new WithholdingTaxDR ( dr );
    }

    private void EditCompleteCallback(object callbackObject)
    {
      if (this.IsDisposed)
      {
        return;
      }

      try
      {
        DataSet remoteDataSet = callbackObject as DataSet;
        // Table 0 needs at least one row. Its Oid is read with a direct cast to int, and a failure
        // there goes to the status strip.
        if (remoteDataSet != null && remoteDataSet.Tables[0].Rows.Count > 0)
        {

          // Updated row returned from edit
          int remoteOid = (int)remoteDataSet.Tables[0].Rows[0]["Oid"];

          // Locate in local data table
          foreach (DataRow browseDR in DataTable.Rows)
          {
            // Searches the DataTable field one row at a time for a matching Oid, and only the
            // first match is refreshed.
            var withholdingTaxDR =  new WithholdingTaxDR(browseDR);
            if (withholdingTaxDR.Oid == remoteOid)
            {
              UpdateRowFromSelectQuery(remoteOid, browseDR);

              // Found the index
              break;
            }
          }
        }
      }
      catch (System.Exception e)
      {
        StatusStripText = e.Message;
        return;
      }
    }

    /// <summary>
    /// Edit the highlighted dgv row.
    /// </summary>
    public override void HandleEdit()
    {
      try
      {
        WithholdingTaxDR withholdingTaxDR = GetFromCurrentRow();
        if (withholdingTaxDR == null)
        {
          // Throwing here sends a missing selection to the catch, which shows it as a status
          // message.
          throw new System.Exception("Highlighted record not found to edit");
        }

        int oid = withholdingTaxDR.Oid;

        // Get remote dataset
        CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();
        // The editor gets a fresh copy of the record from the server, not the grid row itself.
        DataSet dsWithholdingTax = client.GetWithholdingTaxDataSet(oid);

        WithholdingTaxEdit frmWithholdingTaxEdit = new WithholdingTaxEdit();
        frmWithholdingTaxEdit.MdiParent = MdiParent;
        frmWithholdingTaxEdit.DataSet = dsWithholdingTax;
        frmWithholdingTaxEdit.AcceptHandler = new Callback(EditCompleteCallback);
        frmWithholdingTaxEdit.Show();
      }
      catch(System.Exception e)
      {
        StatusStripText = e.Message;
      }
    }
 
    #endregion

    #region Delete
    /// <summary>
    /// Called when the delete button is hit
    /// </summary>
    public override void HandleDelete()
    {
      try
      {
        WithholdingTaxDR withholdingTaxDR = GetFromCurrentRow();
        if (withholdingTaxDR == null)
        {
          throw new System.Exception("Highlighted record not found to delete");
        }
        int oid = withholdingTaxDR.Oid;

        // Fire off the delete request on the server
        CommonService client = ClientApplicationManager.Instance.Factory.GetCommonService();
        // The server delete runs first. If it throws, the row is never removed and stays in the
        // grid.
        client.DeleteWithholdingTax(oid);

        // Remove it from the grid data source
        DataTable.Rows.Remove(withholdingTaxDR.Row);
      }
      catch(System.Exception e)
      {
        StatusStripText = e.Message;
      }
    }
    #endregion
    #endregion

    private void WithholdingTaxBrowse_Load_1(object sender, EventArgs e)
    {
      // On load the grid's default settings are applied first, then the first search runs with the
      // active switch checked as set in the designer.
      SetDefaultControlDetails(dataGridView1);

      // Initial default search
      loadDataSetAndAssignToGrid();
      dataGridView1.Focus();
    }
   }
}
